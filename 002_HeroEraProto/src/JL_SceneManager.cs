using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the game's scenes: the scene's name becomes the active scene and its root object is made
/// from the prefab "Scenes/name" (holding the game's script of that name, if there is one), in
/// place of the last loaded scene's root. Loading runs ElfGameLoad; the callback comes once it ends.
/// </summary>
public class JL_SceneManager : MonoSingleton<JL_SceneManager>
{
    public ElfGameLoad m_ElfGameLoad;
    private GameObject m_SceneRoot;

    protected override void Init()
    {
        m_ElfGameLoad = gameObject.GetComponent<ElfGameLoad>() ?? gameObject.AddComponent<ElfGameLoad>();
    }

    public void LoadSceneByName(string sceneName, bool anim, bool isAsync, Action callback, LoadType loadType)
    {
        ElfGameLoad.IsLoad = true;
        if (m_SceneRoot != null)
        {
            // Main's camera rig, aligned into the scene, goes back to Main before the scene goes
            // (as Main.ReLogin resets it before unloading).
            if (Main.instance.CameraCtrl.transform.IsChildOf(m_SceneRoot.transform))
            {
                Main.instance.CameraCtrl.Reset();
            }
            // the scene goes before the next one wakes, as a scene load unloads it (its objects'
            // OnDestroy, clearing their instances, run before the new scene's Awake sets them)
            DestroyImmediate(m_SceneRoot);
        }
        SceneManager.LoadScene(sceneName);
        GameObject prefab = Resources.Load("Scenes/" + sceneName) as GameObject;
        if (prefab != null)
        {
            m_SceneRoot = Instantiate(prefab) as GameObject;
            m_SceneRoot.name = sceneName;
            if (sceneName == "JL_MainScene")
            {
                SetMainSceneBuildings(m_SceneRoot.transform.Find("Map"));
            }
        }
        StartCoroutine(EndLoad(isAsync, callback));
    }

    /// <summary>
    /// The main scene's buildings as its scene file holds them: Map/Build_1 to Build_19 (the
    /// highest building id the code names), each with its JL_MainsceneBuild, listed by id in the
    /// Map's JL_MainBuiLdEvent (the buildings' states come from the building table).
    /// </summary>
    static void SetMainSceneBuildings(Transform map)
    {
        var list = map.GetComponent<JL_MainBuiLdEvent>().MainSceneBuildList;
        list.Clear();
        for (int id = 1; id <= 19; id++)
        {
            Transform build = map.Find("Build_" + id);
            build.GetComponent<JL_MainsceneBuild>().BuildID = id;
            list.Add(build);
        }
    }

    IEnumerator EndLoad(bool isAsync, Action callback)
    {
        if (isAsync)
        {
            yield return null;
        }
        ElfGameLoad.IsLoad = false;
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>Starts the battle's resource loading (onStart loads them); it ends when all are counted.</summary>
    public void LoadFightData(Action onStart)
    {
        ElfGameLoad.IsLoad = true;
        if (onStart != null)
        {
            onStart();
        }
        StartCoroutine(WaitFightData());
    }

    IEnumerator WaitFightData()
    {
        while (ElfGameLoad.NowDataNum < ElfGameLoad.MaxDataNum)
        {
            yield return null;
        }
        ElfGameLoad.IsLoad = false;
    }

    /// <summary>Loads the config of a bundle while the loading shows.</summary>
    public void LoadConfig(AssetBundle bundle, Action callback)
    {
        ElfGameLoad.IsLoad = true;
        StartCoroutine(EndLoad(true, callback));
    }

    public void ClearLoadPanal(bool clear)
    {
        StopAllCoroutines();
        ElfGameLoad.IsLoad = false;
    }

    /// <summary>Drops the loaded scene and the loading.</summary>
    public void UnloadAll()
    {
        ClearLoadPanal(true);
        if (m_SceneRoot != null)
        {
            Destroy(m_SceneRoot);
            m_SceneRoot = null;
        }
        m_ElfGameLoad.ClearBundle();
    }
}
