using System;
using UnityEngine;

/// <summary>
/// An effect object (a spawned particle prefab): it draws in the UI panel it is given, can run
/// again from the start, and PlayMagic spawns one from the pool under a parent for a while.
/// </summary>
public class Magic : MonoBehaviour
{
    public UIPanel m_uiPanel;
    /// <summary>Seconds the effect plays before it is taken down; 0 keeps it.</summary>
    public float LifeTime;
    private float m_fPlayTime;

    public void SetUIPanel(Transform panel)
    {
        m_uiPanel = panel != null ? panel.GetComponent<UIPanel>() : null;
    }

    /// <summary>Starts the effect over; with bActive it is shown as well.</summary>
    public void Reset(bool bActive)
    {
        m_fPlayTime = 0f;
        if (bActive)
        {
            gameObject.SetActive(true);
        }
    }

    private void Update()
    {
        if (LifeTime <= 0f)
        {
            return;
        }
        m_fPlayTime += Time.deltaTime;
        if (m_fPlayTime >= LifeTime)
        {
            gameObject.SetActive(false);
        }
    }

    public static void PlayMagic(string name, string bone, Transform parent, GamePoolType poolType)
    {
        PlayMagic(name, bone, parent, Vector3.zero, poolType, 0f, null, null, null);
    }

    public static void PlayMagic(string name, string bone, Transform parent, Vector3 localPos, GamePoolType poolType, float lifeTime)
    {
        PlayMagic(name, bone, parent, localPos, poolType, lifeTime, null, null, null);
    }

    /// <summary>
    /// Spawns the effect under parent at localPos; it plays lifeTime seconds (0: until taken
    /// down). onLoaded gets the object, panel is the UI panel it draws in, onEnd runs when it ends.
    /// </summary>
    public static void PlayMagic(string name, string bone, Transform parent, Vector3 localPos, GamePoolType poolType, float lifeTime,
        Action<GameObject> onLoaded, Transform panel, Action onEnd)
    {
        if (parent == null)
        {
            return;
        }
        ResourceMgr.Instance.SpawnByPool(name, bone, delegate(GameObject obj)
        {
            if (obj == null)
            {
                return;
            }
            obj.transform.SetParent(parent, false);
            obj.transform.localPosition = localPos;
            Magic magic = Utils.SafeGetComponent<Magic>(obj);
            magic.LifeTime = lifeTime;
            magic.SetUIPanel(panel);
            magic.Reset(true);
            if (onLoaded != null)
            {
                onLoaded(obj);
            }
            if (onEnd != null && lifeTime > 0f)
            {
                magic.StartCoroutine(magic.EndAfter(lifeTime, onEnd));
            }
        }, poolType);
    }

    private System.Collections.IEnumerator EndAfter(float seconds, Action onEnd)
    {
        yield return new WaitForSeconds(seconds);
        onEnd();
    }
}
