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
            Destroy(m_SceneRoot);
        }
        SceneManager.LoadScene(sceneName);
        GameObject prefab = Resources.Load("Scenes/" + sceneName) as GameObject;
        if (prefab != null)
        {
            m_SceneRoot = Instantiate(prefab) as GameObject;
            m_SceneRoot.name = sceneName;
        }
        StartCoroutine(EndLoad(isAsync, callback));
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
