/*
 * Animates a damage-number label. A new damage value briefly enlarges the label and makes it fully
 * opaque, and Update then shrinks and fades it in steps of 0.1 seconds. Timing uses
 * Time.realtimeSinceStartup, so the effect runs independently of Time.timeScale.
 */
using UnityEngine;

public class JL_FIghtNumScale : MonoBehaviour
{
    public float m_fPreDamage;
    private float m_setDamageTime;
    /// <summary>
    /// Hides the inherited transform property; it is cached in Awake together with the label on the
    /// same object.
    /// </summary>
    private Transform transform;
    private UILabel m_clarity;

    private float m_fScale = 1f;

    private void Awake()
    {
        this.transform = base.GetComponent<Transform>();
        this.m_clarity = this.transform.GetComponent<UILabel>();
        this.ResetScale();
    }


    private void Update()
    {
        // Each step drops the scale by 0.4, with a floor of 1, so a single hit at 1.2 returns to 1
        // on the next step.
        float num = Time.realtimeSinceStartup - this.m_setDamageTime;
        if (num >= 0.1f)
        {
            this.m_setDamageTime = Time.realtimeSinceStartup;
            this.m_fScale -= 0.4f;
            if (this.m_fScale <= 1f)
            {
                this.m_fScale = 1f;
            }
            if (this.transform != null)
            {
                this.transform.localScale = new Vector3(this.m_fScale, this.m_fScale, this.m_fScale);
                // Runs on every step, even at scale 1. Alpha 1 goes to 0.92, then 0.848,
                // approaching 0.2 and never falling below it.
                this.m_clarity.alpha = this.m_clarity.alpha * 0.9f + 0.02f;
            }
        }
    }


    public void SetDamage(float fDamage)
    {
        // Repeated calls with the same value do nothing. Each new value adds 0.2 to the scale,
        // capped at 1.5, so three hits within 0.1 s give 1.2, 1.4, then 1.5.
        if (this.m_fPreDamage != fDamage)
        {
            this.m_fPreDamage = fDamage;
            this.m_setDamageTime = Time.realtimeSinceStartup;
            this.m_fScale += 0.2f;
            if (this.m_fScale >= 1.5f)
            {
                this.m_fScale = 1.5f;
            }
            if (this.transform != null)
            {
                this.m_clarity.alpha = 1f;
                this.transform.localScale = new Vector3(this.m_fScale, this.m_fScale, this.m_fScale);
            }
        }
    }


    /// <summary>
    /// Restarts the step timer so that Update waits a full 0.1 s before its next step.
    /// </summary>
    public void ResetScale()
    {
        this.m_setDamageTime = Time.realtimeSinceStartup;
        this.m_fScale = 1f;
        if (this.transform != null)
        {
            this.transform.localScale = new Vector3(this.m_fScale, this.m_fScale, this.m_fScale);
        }
    }
}
