using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the game's resources and keeps their copies in the GamePoolManager's pools. A resource is
/// named by package and name: package "$" means name is a Resources path, name "@" means the
/// package is a single prefab. Also fronts the resource update of the CacheBundle on Main. It lives
/// on its own object, made on first use.
/// </summary>
public class ResourceMgr : MonoBehaviour
{
    private static ResourceMgr s_Instance;

    class Spawned
    {
        public string pkg;
        public string res;
    }

    private Dictionary<GameObject, Spawned> m_Spawned = new Dictionary<GameObject, Spawned>();
    private List<string> m_SpawnList = new List<string>();

    public static ResourceMgr Instance
    {
        get
        {
            if (s_Instance == null)
            {
                GameObject go = new GameObject("ResourceMgr");
                DontDestroyOnLoad(go);
                s_Instance = go.AddComponent<ResourceMgr>();
            }
            return s_Instance;
        }
    }

    /// <summary>The CacheBundle on the Main object.</summary>
    public CacheBundle Cache
    {
        get { return UnityEngine.Object.FindObjectOfType<CacheBundle>(); }
    }

    public string Version
    {
        get { return CGlobleConfig.strVersion_; }
    }

    /// <summary>Spawns still loading (loads here finish at once, so it stays empty).</summary>
    public List<string> SpawnList
    {
        get { return m_SpawnList; }
    }

    public static void GCCollect()
    {
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    static string PathOf(string pkg, string res)
    {
        if (pkg == "$")
        {
            return res;
        }
        if (res == "@")
        {
            return pkg;
        }
        return pkg + "/" + res;
    }

    public void GetResource(string pkg, string res, Action<UnityEngine.Object> onLoaded)
    {
        UnityEngine.Object asset = Resources.Load(PathOf(pkg, res));
        if (onLoaded != null)
        {
            onLoaded(asset);
        }
    }

    /// <summary>A copy of the resource from its pool (loading the prefab the first time), given to onSpawn.</summary>
    public void SpawnByPool(string pkg, string res, Action<GameObject> onSpawn, GamePoolType poolType, bool active = true, bool isPreLoad = false)
    {
        GameObject go = null;
        Transform pooled = GamePoolManager.Instance().GetObject(pkg, res, poolType);
        if (pooled != null)
        {
            go = pooled.gameObject;
        }
        else
        {
            GameObject prefab = Resources.Load(PathOf(pkg, res)) as GameObject;
            if (prefab != null)
            {
                go = GamePoolManager.Instance().SpawnByPrefab(pkg, res, poolType, prefab.transform, isPreLoad);
            }
        }
        if (go != null)
        {
            m_Spawned[go] = new Spawned { pkg = pkg, res = res };
            go.SetActive(active);
        }
        if (onSpawn != null && !isPreLoad)
        {
            onSpawn(go);
        }
    }

    /// <summary>Gives a spawned copy back to its pool.</summary>
    public void DespawnByPool(GameObject go, GamePoolType poolType)
    {
        Spawned spawned;
        if (go == null)
        {
            return;
        }
        if (!m_Spawned.TryGetValue(go, out spawned))
        {
            UnityEngine.Object.Destroy(go);
            return;
        }
        DesSpawnByPool(spawned.pkg, spawned.res, go.transform, poolType);
    }

    /// <summary>Takes a transform, as Model.DesSpawn gives it.</summary>
    public void DesSpawnByPool(string pkg, string res, Transform copy, GamePoolType poolType)
    {
        if (copy == null)
        {
            return;
        }
        m_Spawned.Remove(copy.gameObject);
        GamePoolManager.Instance().AddGameOjectToPool(pkg, res, copy, poolType);
    }

    public void DestroyPool(GamePoolType poolType)
    {
        GamePoolManager.Instance().DestroyPool(poolType);
    }

    public void CleanSpawnList()
    {
        m_SpawnList.Clear();
    }

    /// <summary>Checks the resource packages against the server's list at url.</summary>
    public void CheckNeedUpdateRes(string url, Action<bool> callback)
    {
        CacheBundle cache = Cache;
        cache.m_url = url;
        cache.CheckNeedUpdate(callback);
    }

    /// <summary>Checks the config tables of a server against its list at url.</summary>
    public void UpdateConfiger(string url, int serverId, Action<bool> callback)
    {
        CacheBundle cache = Cache;
        cache.m_resurl = url;
        cache.CheckResNeedUpdate(serverId, callback);
    }

    public void SaveCache()
    {
        Cache.SaveLibrary();
    }

    public void SaveResConfig()
    {
        Cache.SaveResConfig();
    }

    public void UnInit()
    {
        GamePoolManager.Instance().DestroyAllPool();
        m_Spawned.Clear();
        m_SpawnList.Clear();
    }
}
