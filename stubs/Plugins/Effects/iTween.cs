// Stand-in for the iTween animation plug-in: MoveTo, ScaleTo, ShakePosition and the camera fade
// run as a component on their object, moving the value over the frames of the player loop with
// the chosen easing, then call their oncomplete (a method name sent to oncompletetarget, or a
// delegate taking the tween and oncompleteparams).
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Animates one value per component. Launch replaces any tween of the same kind on the object and
/// reads the shared options. Update then waits out the delay, calls Begin to capture the start
/// values, and applies the eased share of elapsed time each frame. A finished tween loops,
/// reverses, or removes itself and runs its oncomplete.
/// </summary>
public class iTween : MonoBehaviour
{
    /// <summary>
    /// Holds only seven curves, while iTween also has others such as spring, bounce and elastic, so
    /// those names fail here.
    /// </summary>
    public enum EaseType
    {
        linear,
        easeInQuad,
        easeOutQuad,
        easeInOutQuad,
        easeInSine,
        easeOutSine,
        easeInOutSine,
    }

    public enum LoopType
    {
        none,
        loop,
        pingPong,
    }

    enum Kind
    {
        Move,
        Scale,
        Shake,
        Fade,
    }

    static GameObject s_CameraFade;

    Kind mKind;
    Hashtable mArgs;
    /// <summary>
    /// Eases out quadratically by default, where iTween defaults to easeOutExpo.
    /// </summary>
    EaseType mEase = EaseType.easeOutQuad;
    LoopType mLoop = LoopType.none;
    float mTime = 1f;
    float mDelay;
    float mRunning;
    bool mLocal;
    bool mForward = true;
    bool mStarted;
    Vector3[] mPoints;
    Vector3 mAmount;
    float mFadeFrom;
    float mFadeTo;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2) table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        MoveTo(target, Hash("position", position, "time", time));
    }

    /// <summary>Moves to "position", or along "path", in "time" seconds or at "speed".</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Move);
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        Launch(target, Hash("scale", scale, "time", time), Kind.Scale);
    }

    /// <summary>Shakes the local position by up to "amount", less and less, for "time" seconds.</summary>
    public static void ShakePosition(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Shake);
    }

    /// <summary>Adds the full-screen fade texture (clear) over the UI, once.</summary>
    public static GameObject CameraFadeAdd()
    {
        if (s_CameraFade != null) return s_CameraFade;
        s_CameraFade = new GameObject("iTween Camera Fade");
        var tex = s_CameraFade.AddComponent<UITexture>();
        tex.color = new Color(0f, 0f, 0f, 0f);
        tex.depth = 1000000;
        return s_CameraFade;
    }

    /// <summary>Sets the fade to amount at once, then brings it back to where it was.</summary>
    public static void CameraFadeFrom(float amount, float time)
    {
        if (s_CameraFade == null) return;
        var tex = s_CameraFade.GetComponent<UITexture>();
        float back = tex.alpha;
        tex.alpha = amount;
        Launch(s_CameraFade, Hash("time", time, "alpha", back, "easetype", EaseType.linear), Kind.Fade);
    }

    public static void CameraFadeTo(float amount, float time)
    {
        if (s_CameraFade == null) return;
        Launch(s_CameraFade, Hash("time", time, "alpha", amount, "easetype", EaseType.linear), Kind.Fade);
    }

    static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        if (target == null) return;
        foreach (var old in target.GetComponents<iTween>())
        {
            if (old.mKind == kind) Destroy(old);
        }
        var tween = target.AddComponent<iTween>();
        tween.mKind = kind;
        tween.mArgs = args;
        if (args.Contains("easetype")) tween.mEase = args["easetype"] is string ? (EaseType)Enum.Parse(typeof(EaseType), (string)args["easetype"]) : (EaseType)args["easetype"];
        // Takes only a LoopType value, so a string such as "pingPong" fails this cast, while
        // iTween also parses a name.
        if (args.Contains("looptype")) tween.mLoop = (LoopType)args["looptype"];
        if (args.Contains("time")) tween.mTime = Convert.ToSingle(args["time"]);
        if (args.Contains("delay")) tween.mDelay = Convert.ToSingle(args["delay"]);
        if (args.Contains("islocal")) tween.mLocal = (bool)args["islocal"];
    }

    /// <summary>Takes the start values when the delay is over.</summary>
    void Begin()
    {
        mStarted = true;
        var t = transform;
        switch (mKind)
        {
            case Kind.Move:
                Vector3 from = mLocal ? t.localPosition : t.position;
                if (mArgs.Contains("path"))
                {
                    var path = mArgs["path"];
                    var points = path as Vector3[];
                    var transforms = path as Transform[];
                    mPoints = new Vector3[1 + (points != null ? points.Length : transforms.Length)];
                    for (int i = 1; i < mPoints.Length; i++) mPoints[i] = points != null ? points[i - 1] : transforms[i - 1].position;
                }
                else
                {
                    var to = mArgs["position"];
                    mPoints = new Vector3[2];
                    mPoints[1] = to is Transform ? ((Transform)to).position : (Vector3)to;
                }
                mPoints[0] = from;
                if (mArgs.Contains("speed")) mTime = Length(mPoints) / Convert.ToSingle(mArgs["speed"]);
                break;
            case Kind.Scale:
                var scale = mArgs["scale"];
                mPoints = new[] { t.localScale, scale is Transform ? ((Transform)scale).localScale : (Vector3)scale };
                break;
            case Kind.Shake:
                mPoints = new[] { t.localPosition };
                mAmount = (Vector3)mArgs["amount"];
                break;
            case Kind.Fade:
                mFadeFrom = GetComponent<UITexture>().alpha;
                mFadeTo = Convert.ToSingle(mArgs["alpha"]);
                break;
        }
    }

    void Update()
    {
        mRunning += Time.deltaTime;
        if (!mStarted)
        {
            if (mRunning < mDelay) return;
            mRunning -= mDelay;
            Begin();
        }
        bool done = mTime <= 0f || mRunning >= mTime;
        float p = mTime <= 0f ? 1f : Mathf.Clamp01(mRunning / mTime);
        Apply(mForward ? p : 1f - p, done);
        if (!done) return;
        if (mLoop == LoopType.loop)
        {
            mRunning = 0f;
            return;
        }
        if (mLoop == LoopType.pingPong)
        {
            mRunning = 0f;
            mForward = !mForward;
            return;
        }
        Destroy(this);
        Complete();
    }

    void Apply(float percent, bool done)
    {
        float e = Ease(mEase, percent);
        var t = transform;
        switch (mKind)
        {
            case Kind.Move:
                var pos = PointOnPath(mPoints, e);
                if (mArgs.Contains("orienttopath") && (bool)mArgs["orienttopath"] && !done)
                {
                    var ahead = PointOnPath(mPoints, Mathf.Min(1f, e + 0.01f));
                    if ((ahead - pos).sqrMagnitude > 1e-8f) t.LookAt(mLocal && t.parent != null ? t.parent.TransformPoint(ahead) : ahead);
                }
                if (mLocal) t.localPosition = pos;
                else t.position = pos;
                break;
            case Kind.Scale:
                t.localScale = Vector3.Lerp(mPoints[0], mPoints[1], e);
                break;
            case Kind.Shake:
                float left = 1f - percent;
                t.localPosition = done ? mPoints[0] : mPoints[0] + new Vector3(
                    UnityEngine.Random.Range(-mAmount.x, mAmount.x) * left,
                    UnityEngine.Random.Range(-mAmount.y, mAmount.y) * left,
                    UnityEngine.Random.Range(-mAmount.z, mAmount.z) * left);
                break;
            case Kind.Fade:
                GetComponent<UITexture>().alpha = Mathf.Lerp(mFadeFrom, mFadeTo, e);
                break;
        }
    }

    void Complete()
    {
        if (!mArgs.Contains("oncomplete")) return;
        var call = mArgs["oncomplete"];
        var param = mArgs["oncompleteparams"];
        var action = call as Action<iTween, object>;
        if (action != null)
        {
            action(this, param);
            return;
        }
        var target = mArgs["oncompletetarget"] as GameObject ?? gameObject;
        target.SendMessage((string)call, param, SendMessageOptions.DontRequireReceiver);
    }

    static float Length(Vector3[] points)
    {
        float len = 0f;
        for (int i = 1; i < points.Length; i++) len += Vector3.Distance(points[i - 1], points[i]);
        return len;
    }

    /// <summary>The point at the given share of the path's length (straight between its points).</summary>
    static Vector3 PointOnPath(Vector3[] points, float share)
    {
        // Walks straight segments, where iTween runs a path through a curved Catmull-Rom spline,
        // so paths of three or more points turn at sharp corners here.
        float total = Length(points);
        if (total <= 0f || share >= 1f) return share >= 1f ? points[points.Length - 1] : points[0];
        float want = Mathf.Max(0f, share) * total;
        for (int i = 1; i < points.Length; i++)
        {
            float seg = Vector3.Distance(points[i - 1], points[i]);
            if (want <= seg && seg > 0f) return Vector3.Lerp(points[i - 1], points[i], want / seg);
            want -= seg;
        }
        return points[points.Length - 1];
    }

    static float Ease(EaseType ease, float v)
    {
        switch (ease)
        {
            case EaseType.easeInQuad:
                return v * v;
            case EaseType.easeOutQuad:
                return v * (2f - v);
            case EaseType.easeInOutQuad:
                return v < 0.5f ? 2f * v * v : -1f + (4f - 2f * v) * v;
            case EaseType.easeInSine:
                return 1f - Mathf.Cos(v * Mathf.PI * 0.5f);
            case EaseType.easeOutSine:
                return Mathf.Sin(v * Mathf.PI * 0.5f);
            case EaseType.easeInOutSine:
                return 0.5f * (1f - Mathf.Cos(Mathf.PI * v));
            default:
                return v;
        }
    }
}
