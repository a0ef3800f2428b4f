// Stand-in for the HUDText plug-in (floating damage and heal numbers): each Add puts a label
// under the object showing the value ("+N" / "-N" for numbers), which rises, drifts sideways by
// the given slope, fades after its stay time and is removed.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
    class Entry
    {
        public UILabel label;
        public float time;
        public float stay;
        public float drift;
        public Vector3 start;
    }

    const float riseSpeed = 40f;
    const float fadeTime = 1f;

    readonly List<Entry> mList = new List<Entry>();

    public void Add(object obj, Color c, float stayDuration, float xAngle)
    {
        if (!enabled) return;
        string text;
        if (obj is float || obj is int || obj is double || obj is long)
        {
            float val = System.Convert.ToSingle(obj);
            if (val == 0f) return;
            text = (val < 0f ? "-" : "+") + Mathf.RoundToInt(Mathf.Abs(val));
        }
        else
        {
            text = obj != null ? obj.ToString() : string.Empty;
        }
        var go = new GameObject("HUDText");
        go.transform.parent = transform;
        go.transform.localPosition = Vector3.zero;
        var label = go.AddComponent<UILabel>();
        label.text = text;
        label.color = c;
        mList.Add(new Entry { label = label, stay = stayDuration, drift = xAngle, start = Vector3.zero });
    }

    void Update()
    {
        for (int i = mList.Count - 1; i >= 0; i--)
        {
            var e = mList[i];
            e.time += Time.deltaTime;
            float up = riseSpeed * e.time;
            e.label.transform.localPosition = e.start + new Vector3(up * e.drift, up, 0f);
            float fade = e.time - e.stay;
            if (fade > 0f) e.label.alpha = Mathf.Clamp01(1f - fade / fadeTime);
            if (fade >= fadeTime)
            {
                Destroy(e.label.gameObject);
                mList.RemoveAt(i);
            }
        }
    }

    void OnDisable()
    {
        foreach (var e in mList)
        {
            if (e.label != null) Destroy(e.label.gameObject);
        }
        mList.Clear();
    }
}
