// Stand-in for the UniWebView in-app browser plug-in: no page is shown; the open view (if any)
// is kept in mUniWebView and closes on a "Close" message.
using UnityEngine;

public class UniWebViewMessage
{
    public string path { get; set; }
}

public class UniWebView : MonoBehaviour
{
    public static UniWebView mUniWebView;

    void OnEnable()
    {
        mUniWebView = this;
    }

    void OnDisable()
    {
        if (mUniWebView == this) mUniWebView = null;
    }

    /// <summary>Closes the view when the message asks for it.</summary>
    public void CloseUniWeb(UniWebView view, UniWebViewMessage message)
    {
        if (view == null || message == null || message.path != "Close") return;
        if (mUniWebView == view) mUniWebView = null;
        Destroy(view.gameObject);
    }
}
