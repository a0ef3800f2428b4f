// ----------------------------------------------
// UI Logo
// ----------------------------------------------
using UnityEngine;
using System.Collections;

#region UILogo
/// <summary>
/// Splash window that shows one logo texture over a black camera background and closes itself after
/// a fixed delay.
/// </summary>
public class UILogo : UIWin
{
    /// <summary>
    /// Seconds the logo stays on screen after it loads.
    /// </summary>
    private const float kDisTotalTime = 2.0f;
    private const int kMaxLogoCount = 2;

    #region Member
    private UITexture Logo;
    #endregion

    #region Property
    Camera CacheCamera
    {
        get
        {
            // Falls back to the first Camera under the UI manager's parent when no UI camera is
            // current.
            return UICamera.currentCamera ?? UIManager.Instance().transform.parent.GetComponentInChildren<Camera>();
        }
    }
    #endregion

    #region Constructor
    public UILogo() { }
    #endregion

    protected override void OnInit()
    {
        Logo = transform.Find("Center/Logo").GetComponent<UITexture>();
    }

    #region Window
    protected override void OnOpen(params object[] args)
    {
        Camera cam = CacheCamera;
        if (cam != null)
        {
            // A solid black clear means nothing else shows behind the logo.
            cam.clearFlags = CameraClearFlags.SolidColor;
            cam.backgroundColor = Color.black;
        }

        StartCoroutine(ExeNext());
    }


    IEnumerator ExeNext()
    {
        // Loaded from Resources when the window opens; if it is missing, the window waits two
        // frames and then closes without showing anything.
        Texture tex = Resources.Load<Texture>("Textures/logo");
        if (tex != null)
        {
            Logo.mainTexture = tex;
            Logo.MakePixelPerfect();

            yield return new WaitForSeconds(kDisTotalTime);
        }
        else
        {
            yield return null;
            yield return null;
        }
        UIManager.Instance().CloseWindow(ID, null);
    }

    protected override void OnClose()
    {
        Camera cam = CacheCamera;
        if (cam != null)
        {
            // Stops the camera from clearing, which undoes the black background set when the
            // window opened.
            cam.clearFlags = CameraClearFlags.Nothing;
        }
        // 底层窗口，关闭享受特权，删除操作
        UIManager.Instance().Destroy(WinID.UILogo);
    }
    #endregion
}
#endregion
