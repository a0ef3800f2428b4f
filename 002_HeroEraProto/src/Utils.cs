using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.zalvevex.conquer.model.helper;

/// <summary>
/// Helpers shared by the game (on the Main object): delayed calls, sounds by the SoundTable, child
/// lookups, layers, names and the quality colours of texts.
/// </summary>
public partial class Utils : MonoBehaviour
{
    /// <summary>The layers (EGameLayerMaker's bits): NGUI 2D, heroes, scene objects.</summary>
    public static readonly int LayerUI = 8;
    public static readonly int LayerHero = 10;
    public static readonly int LayerInteract = 11;

    /// <summary>The NGUI colour of each quality: white, green, blue, purple, gold, red.</summary>
    static readonly string[] QualityColors = { "ffffff", "3ce63c", "3ca0ff", "c83cff", "ffb400", "ff3c3c" };

    private static Utils s_Instance;

    public static Utils Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = FindObjectOfType<Utils>();
            }
            return s_Instance;
        }
    }

    void Awake()
    {
        s_Instance = this;
    }

    public void Init()
    {
        StopAllCoroutines();
    }

    public void UnInit()
    {
        StopAllCoroutines();
    }

    private Dictionary<UnityEngine.Object, float> m_LastClick = new Dictionary<UnityEngine.Object, float>();

    /// <summary>Whether target may act again: false within cd seconds of its last accepted act.</summary>
    public bool CheckCDTime(UnityEngine.Object target, float cd = 1f)
    {
        float last;
        if (m_LastClick.TryGetValue(target, out last) && Time.realtimeSinceStartup - last < cd)
        {
            return false;
        }
        m_LastClick[target] = Time.realtimeSinceStartup;
        return true;
    }

    /// <summary>Makes the assets a spawned prefab refers to ready, then calls onLoaded (they load with it here).</summary>
    public void LoadPrefabAsset(GameObject go, Action onLoaded)
    {
        if (onLoaded != null)
        {
            onLoaded();
        }
    }

    /// <summary>Calls cb after delay seconds.</summary>
    public void DelayCall(float delay, VoidCallback cb)
    {
        StartCoroutine(Delay(delay, cb));
    }

    IEnumerator Delay(float delay, VoidCallback cb)
    {
        yield return new WaitForSeconds(delay);
        if (cb != null)
        {
            cb();
        }
    }

    /// <summary>The text in the NGUI colour of the quality.</summary>
    public static string ChangeColorByQuality(int quality, string text)
    {
        int index = Mathf.Clamp(quality, 0, QualityColors.Length - 1);
        return string.Format("[{0}]{1}[-]", QualityColors[index], text);
    }

    /// <summary>
    /// Greys a button or icon (its sprites, and its labels when greyLabels; children too when
    /// withChildren) or gives it its colour back, and turns its collider on or off.
    /// </summary>
    public static void GreyObject(Transform target, bool grey, bool colliderEnabled = true, bool withChildren = true, bool greyLabels = true)
    {
        if (target == null)
        {
            return;
        }
        Color color = grey ? new Color(0.5f, 0.5f, 0.5f, 1f) : Color.white;
        UIWidget[] widgets = withChildren ? target.GetComponentsInChildren<UIWidget>(true) : target.GetComponents<UIWidget>();
        foreach (UIWidget widget in widgets)
        {
            if (widget is UISprite || widget is UITexture || (greyLabels && widget is UILabel))
            {
                widget.color = color;
            }
        }
        Collider collider = target.GetComponent<Collider>();
        if (collider != null)
        {
            collider.enabled = colliderEnabled;
        }
    }

    public static void GreyObject(GameObject target, bool grey, bool colliderEnabled = true, bool withChildren = true, bool greyLabels = true)
    {
        GreyObject(target == null ? null : target.transform, grey, colliderEnabled, withChildren, greyLabels);
    }

    /// <summary>A button that takes clicks in colour, or greyed without clicks.</summary>
    public static void SetButtonEanble(GameObject button, bool enable)
    {
        GreyObject(button, !enable, enable, true, true);
    }

    public static void SetLabel(UILabel label, string text)
    {
        if (label != null)
        {
            label.text = text;
        }
    }

    static readonly char[] IllegalNameChars = { '\\', '/', ':', '*', '?', '<', '>', '|', ' ', '[', ']' };

    /// <summary>
    /// Whether a name may be used: at least two characters, none of the forbidden characters or
    /// words; otherwise the tip label shows why (it hides when the name passes).
    /// </summary>
    public static bool CheckInputStr(string name, UILabel tips)
    {
        string tip = null;
        if (name.IndexOfAny(IllegalNameChars) >= 0 || Config.instance.ContainIllegalString(name))
        {
            tip = Config.instance.GetTextById(36925);
        }
        else if (name.Length < 2)
        {
            tip = Config.instance.GetTextById(36923);
        }
        if (tips != null)
        {
            tips.text = tip ?? string.Empty;
            tips.gameObject.SetActive(tip != null);
        }
        return tip == null;
    }

    /// <summary>The rows of a table ordered by a column: the last at or below value and the first above it.</summary>
    static void FindStep(IEnumerable<Property> rows, Func<Property, int> key, int value, out Property current, out Property next)
    {
        current = null;
        next = null;
        foreach (Property row in rows)
        {
            int k = key(row);
            if (k <= value && (current == null || k > key(current)))
            {
                current = row;
            }
            else if (k > value && (next == null || k < key(next)))
            {
                next = row;
            }
        }
    }

    /// <summary>The arena post that prestige reaches (Officer's Fame) and the next one; null past the ends.</summary>
    public static void GetPostByFame(int fame, out Property current, out Property next)
    {
        FindStep(Config.instance.GetTable(Config.Table.Officer).Values, row => row.GetProperty<int>(PID.Fame), fame, out current, out next);
    }

    /// <summary>The ladder grade that a score reaches (Stair rows by their score) and the next one.</summary>
    public static void GetStairByScore(int score, out Property current, out Property next)
    {
        var rows = Config.instance.GetTable(Config.Table.Stair);
        var keys = new List<int>(rows.Keys);
        keys.Sort();
        current = null;
        next = null;
        foreach (int key in keys)
        {
            if (rows[key].GetProperty<int>(PID.Stair_point) <= score)
            {
                current = rows[key];
            }
            else
            {
                next = rows[key];
                break;
            }
        }
    }

    /// <summary>The ladder grade of a top-ranked player (the Stair row graded by that name), else by score.</summary>
    public static void GetStairByRank(int score, Daname rank, out Property stair)
    {
        foreach (Property row in Config.instance.GetTable(Config.Table.Stair).Values)
        {
            if (row.GetProperty<string>(PID.Stair_grading, string.Empty) == rank.ToString())
            {
                stair = row;
                return;
            }
        }
        Property next;
        GetStairByScore(score, out stair, out next);
    }

    /// <summary>A bundle's name for the running platform.</summary>
    public static string GetPlatformName(string name)
    {
        string platform = Application.platform == RuntimePlatform.IPhonePlayer ? "ios" : "android";
        return string.Format("{0}_{1}", platform, name).ToLower();
    }

    /// <summary>A role's name with its server: "name[S3]".</summary>
    public static string SetRoleName(string name, int serverId)
    {
        return string.Format("{0}[S{1}]", name, serverId);
    }

    public static T StringToEnum<T>(string value)
    {
        return (T)Enum.Parse(typeof(T), value);
    }

    /// <summary>The SoundTable row of a sound id (an empty row when the table lacks it).</summary>
    public static Property SetSoundTypeID(int id)
    {
        Property row = Config.instance.GetRow(Config.Table.SoundTable, id);
        return row ?? new Property();
    }

    static AudioClip LoadClip(string package, string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        AudioClip clip = Resources.Load(package + "/" + name, typeof(AudioClip)) as AudioClip;
        if (clip == null)
        {
            Logger.LogError("Can't find resouce:{0}.{1}", package, name);
        }
        return clip;
    }

    public static void PlayEffectSound(AudioSource source, string package, string name, float volume = 1f)
    {
        if (source == null)
        {
            return;
        }
        AudioClip clip = LoadClip(package, name);
        if (clip != null)
        {
            source.PlayOneShot(clip, volume);
        }
    }

    public static void PlayButtonEffect(AudioSource source, string package, string name, float volume, bool loop)
    {
        if (source == null)
        {
            return;
        }
        AudioClip clip = LoadClip(package, name);
        if (clip != null)
        {
            source.clip = clip;
            source.volume = volume;
            source.loop = loop;
            source.Play();
        }
    }

    /// <summary>Plays a background music on the source, looping.</summary>
    public static void PlayBGM(AudioSource source, string package, string name, float volume)
    {
        PlayButtonEffect(source, package, name, volume, true);
    }

    public static void PlayAudio(AudioSource source)
    {
        if (source != null && source.clip != null)
        {
            source.Play();
        }
    }

    public static T SafeGetComponent<T>(GameObject go) where T : Component
    {
        T component = go.GetComponent<T>();
        if (component == null)
        {
            component = go.AddComponent<T>();
        }
        return component;
    }

    public static Component SafeGetComponent(GameObject go, Type type)
    {
        Component component = go.GetComponent(type);
        if (component == null)
        {
            component = go.AddComponent(type);
        }
        return component;
    }

    /// <summary>The first T under root, root included.</summary>
    public static T GetChild<T>(Transform root) where T : Component
    {
        return root.GetComponentInChildren<T>(true);
    }

    /// <summary>The T on root's child at path.</summary>
    public static T GetChild<T>(Transform root, string path) where T : Component
    {
        Transform child = root.Find(path);
        return child == null ? null : child.GetComponent<T>();
    }

    public static GameObject GetChildObj(Transform root, string path)
    {
        Transform child = root.Find(path);
        return child == null ? null : child.gameObject;
    }

    /// <summary>The descendant of that name, searched depth first.</summary>
    public static Transform FindNode(Transform root, string name)
    {
        if (root.name == name)
        {
            return root;
        }
        for (int i = 0; i < root.childCount; i++)
        {
            Transform found = FindNode(root.GetChild(i), name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>Whether some ancestor of the transform bears that name.</summary>
    public static bool HasParent(Transform transform, string name)
    {
        for (Transform parent = transform.parent; parent != null; parent = parent.parent)
        {
            if (parent.name == name)
            {
                return true;
            }
        }
        return false;
    }

    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform child in go.GetComponentsInChildren<Transform>(true))
        {
            child.gameObject.layer = layer;
        }
    }

    /// <summary>
    /// Makes parent hold num children, copying its first child as needed; the first num are shown,
    /// the rest hidden.
    /// </summary>
    public static void CopyFixNumChild(Transform parent, int num)
    {
        if (parent.childCount == 0)
        {
            return;
        }
        Transform template = parent.GetChild(0);
        for (int i = parent.childCount; i < num; i++)
        {
            GameObject copy = Instantiate(template.gameObject) as GameObject;
            copy.name = template.name;
            copy.transform.SetParent(parent, false);
        }
        for (int i = 0; i < parent.childCount; i++)
        {
            parent.GetChild(i).gameObject.SetActive(i < num);
        }
    }

    /// <summary>
    /// One copy of template a good ({id, count}) under parent, copies reused and the spare ones
    /// hidden: its icon, border and count, its detail on a click.
    /// </summary>
    public static void ShowGoods(Transform parent, Transform template, List<int[]> goods)
    {
        for (int i = 0; i < Mathf.Max(goods.Count, parent.childCount); i++)
        {
            if (i >= goods.Count)
            {
                parent.GetChild(i).gameObject.SetActive(false);
                continue;
            }
            Transform item = i < parent.childCount ? parent.GetChild(i) : (GameObject.Instantiate(template.gameObject) as GameObject).transform;
            item.SetParent(parent, false);
            item.gameObject.SetActive(true);
            ItemEntity itemData = new ItemEntity(goods[i][0], goods[i][1]);
            item.GetComponent<UISprite>().spriteName = itemData.Icon;
            item.Find("Border").GetComponent<UISprite>().spriteName = itemData.Border + itemData.Quality;
            item.Find("Num").GetComponent<UILabel>().text = "x" + itemData.Count;
            UIEventListener.Get(item.gameObject).onClick = (go) =>
            {
                UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { itemData.Id, itemData.Count });
            };
        }
        parent.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>Shakes the main camera for the seconds given (a hard hit's effect).</summary>
    public static void ShakeCamera(float time)
    {
        if (Camera.main != null)
        {
            iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("amount", new Vector3(0.5f, 0.5f, 0f), "time", time <= 0f ? 1f : time));
        }
    }
}
