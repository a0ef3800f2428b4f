// Stand-in for NGUI's UICamera, UIRoot, UIAnchor, UIFollowTarget and NGUITools. Touches come from
// the device stand-in, which sends NGUI's OnPress/OnClick messages itself; UICamera keeps the
// cameras and the input switches that the game reads and sets.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public static readonly List<UICamera> list = new List<UICamera>();

    /// <summary>The object under the touch when an event is sent (set by whoever delivers it).</summary>
    public static GameObject hoveredObject;

    public delegate void VoidDelegate(GameObject go);

    /// <summary>Called for every click, whatever object it lands on (set by whoever delivers it).</summary>
    public static VoidDelegate onClick;

    public bool useMouse = true;
    public bool useTouch = true;

    /// <summary>The camera that handles UI events: the first enabled one.</summary>
    public static UICamera current
    {
        get
        {
            foreach (var c in list)
            {
                if (c != null && c.enabled) return c;
            }
            return null;
        }
    }

    public static Camera currentCamera
    {
        get
        {
            var c = current;
            return c != null ? c.GetComponent<Camera>() : null;
        }
    }

    public static Camera mainCamera
    {
        get { return currentCamera; }
    }

    void OnEnable()
    {
        if (!list.Contains(this)) list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }
}

public class UIRoot : MonoBehaviour
{
    public static readonly List<UIRoot> list = new List<UIRoot>();

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }
}

/// <summary>Keeps its object at a side of the screen as seen by the UI camera.</summary>
public class UIAnchor : MonoBehaviour
{
    public enum Side
    {
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        Center,
    }

    public Camera uiCamera;
    public Side side = Side.Center;
    public bool runOnlyOnce = true;

    void Update()
    {
        if (uiCamera == null) uiCamera = UICamera.currentCamera;
        if (uiCamera == null) return;
        float x = 0.5f, y = 0.5f;
        if (side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft) x = 0f;
        else if (side == Side.BottomRight || side == Side.Right || side == Side.TopRight) x = 1f;
        if (side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight) y = 0f;
        else if (side == Side.TopLeft || side == Side.Top || side == Side.TopRight) y = 1f;
        var pos = uiCamera.ViewportToWorldPoint(new Vector3(x, y, 0f));
        pos.z = transform.position.z;
        transform.position = pos;
        if (runOnlyOnce) enabled = false;
    }
}

/// <summary>Keeps a UI object over a world object: the game camera's view of the target, seen by the UI camera.</summary>
public class UIFollowTarget : MonoBehaviour
{
    public Transform target;
    public Camera gameCamera;
    public Camera uiCamera;
    public bool IsVisibleChild = true;

    void LateUpdate()
    {
        if (target == null || gameCamera == null || uiCamera == null) return;
        var view = gameCamera.WorldToViewportPoint(target.position);
        bool visible = view.z > 0f && view.x > 0f && view.x < 1f && view.y > 0f && view.y < 1f;
        var pos = uiCamera.ViewportToWorldPoint(new Vector3(view.x, view.y, 0f));
        pos.z = transform.position.z;
        transform.position = pos;
        if (IsVisibleChild)
        {
            foreach (Transform child in transform)
            {
                if (child.gameObject.activeSelf != visible) child.gameObject.SetActive(visible);
            }
        }
    }
}

public static class NGUITools
{
    public static void Destroy(Object obj)
    {
        if (obj == null) return;
        var go = obj as GameObject;
        if (go != null) go.transform.parent = null;
        Object.Destroy(obj);
    }

    public static void DestroyChildren(Transform t)
    {
        while (t.childCount > 0) Destroy(t.GetChild(0).gameObject);
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = (GameObject)Object.Instantiate(prefab);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }
}
