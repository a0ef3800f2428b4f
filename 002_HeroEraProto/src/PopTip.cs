using UnityEngine;

/// <summary>
/// A speech bubble over an object (the sequencer's dialogue): Create puts the "UI/PopTip" prefab
/// on the target at an offset and scale; SetText writes its label.
/// </summary>
public class PopTip : MonoBehaviour
{
    private UILabel m_Label;

    public static PopTip Create(Transform target, Vector3 offset, Vector3 scale)
    {
        GameObject prefab = Resources.Load("UI/PopTip") as GameObject;
        if (prefab == null)
        {
            return null;
        }
        GameObject go = Instantiate(prefab) as GameObject;
        go.name = prefab.name;
        go.transform.SetParent(target, false);
        go.transform.localPosition = offset;
        go.transform.localScale = scale;
        go.SetActive(true);
        return go.GetComponent<PopTip>() ?? go.AddComponent<PopTip>();
    }

    public void SetText(string text)
    {
        if (m_Label == null)
        {
            m_Label = transform.Find("Label").GetComponent<UILabel>();
        }
        m_Label.text = text;
    }
}
