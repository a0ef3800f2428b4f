using UnityEngine;
using Race;

/// <summary>
/// The fight scene's script: it holds the battle shown in the scene (a GeMain), opens the fight
/// window, starts the battle on a fresh seed and steps it every frame of the player loop.
/// </summary>
public class JL_FightScene : MonoBehaviour
{
    private static JL_FightScene s_instance;

    public AudioSource FightAudioSource;
    private GeMain m_pkMain;

    /// <summary>
    /// The script on the loaded fight scene's root (with its team anchors), put there when the
    /// fight scene is first asked for.
    /// </summary>
    public static JL_FightScene instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject scene = GameObject.Find("FightScene") ?? new GameObject("FightScene");
                foreach (string anchor in new string[] { "MyInit", "EnemyInit" })
                {
                    if (scene.transform.Find(anchor) == null)
                    {
                        new GameObject(anchor).transform.SetParent(scene.transform, false);
                    }
                }
                s_instance = scene.GetComponent<JL_FightScene>() ?? scene.AddComponent<JL_FightScene>();
            }
            return s_instance;
        }
    }

    public GeMain GetGeMain
    {
        get { return m_pkMain; }
    }

    private void Awake()
    {
        s_instance = this;
        FightAudioSource = gameObject.AddComponent<AudioSource>();
    }

    private void OnDestroy()
    {
        if (m_pkMain != null)
        {
            m_pkMain.RemoveEventListener();
            m_pkMain = null;
        }
        if (s_instance == this)
        {
            s_instance = null;
        }
    }

    public Camera GetUICamera()
    {
        if (UICamera.currentCamera != null)
        {
            return UICamera.currentCamera;
        }
        GameObject camera = GameObject.Find("UIRoot/2DCamera");
        return camera != null ? camera.GetComponent<Camera>() : null;
    }

    /// <summary>
    /// Shows the scene again for a fight whose data is being set up.
    /// </summary>
    public void LoadScene()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Starts the battle whose race data has just been set: the fight window opens first so it
    /// hears the battle's start, then the battle begins on a new seed. A battle the scene held
    /// before (or held when the scene goes) stops hearing the game's events.
    /// </summary>
    public void SetRaceMain(GeMain pkMain)
    {
        if (m_pkMain != null)
        {
            m_pkMain.RemoveEventListener();
        }
        m_pkMain = pkMain;
        NoSingleton<BeRaceData>.Instance().IsInFighting = true;
        UIManager.Instance().OpenWindow(WinID.FightPanel);
        pkMain.Initialize(gameObject, Random.Range(1, int.MaxValue));
    }

    private void Update()
    {
        if (m_pkMain != null)
        {
            m_pkMain.UpdateFrames();
            m_pkMain.Update(Time.deltaTime);
        }
    }
}
