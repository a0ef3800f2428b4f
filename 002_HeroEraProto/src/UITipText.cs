using System.Collections;
using UnityEngine;

/// <summary>
/// One floating tip text of UITipManager's pool: ShowText shows it with its text for a time, then
/// hides it, which frees it for the next tip.
/// </summary>
public class UITipText : MonoBehaviour
{
    private UILabel m_Label;

    public void OnInit()
    {
        m_Label = transform.Find("Label").GetComponent<UILabel>();
    }

    public void ShowText(string content, float time)
    {
        m_Label.text = content;
        gameObject.SetActive(true);
        StopAllCoroutines();
        StartCoroutine(Hide(time));
    }

    IEnumerator Hide(float time)
    {
        yield return new WaitForSeconds(time);
        gameObject.SetActive(false);
    }
}
