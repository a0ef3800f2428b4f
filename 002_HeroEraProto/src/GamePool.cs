/*
 * Keeps a prefab template and a list of inactive spare instances for each string key, so objects
 * can be reused instead of created every time. AddtoPrefabs registers a template and can hand out
 * an instance. GetObject first takes a spare through GetGameObject and instantiates from the
 * template only when no spare exists. AddGameObject returns an instance by parking it hidden under
 * this transform. DestroyPrefabs destroys the spares and forgets the templates.
 */
using System.Collections.Generic;
using UnityEngine;

public class GamePool : MonoBehaviour
{
    /// <summary>
    /// One template per key. The first registration of a key is the one kept.
    /// </summary>
    protected readonly Dictionary<string, Transform> PrefabsList = new Dictionary<string, Transform>();
    protected readonly Dictionary<string, List<Transform>> GameObjectList = new Dictionary<string, List<Transform>>();
    public string poolName;
    public GamePoolType poolType;

    public void DestroyPrefabs()
    {
        // Templates are only dereferenced, not destroyed. Only the pooled spare instances are
        // destroyed.
        PrefabsList.Clear();
        foreach (var VARIABLE in GameObjectList)
        {
            var list = VARIABLE.Value;
            for (int i = 0; i < list.Count; i++)
            {
                Destroy(list[i].gameObject);
            }
            list.Clear();
        }
        GameObjectList.Clear();
    }

    public Transform FindTransform(string key)
    {
        if (PrefabsList.ContainsKey(key))
        {
            return PrefabsList[key];
        }
        return null;
    }

    public bool HasGameObj(string key)
    {
        if (GameObjectList.ContainsKey(key))
        {
            List<Transform> tList = GameObjectList[key];
            if (tList.Count > 0)
            {
                return true;
            }
        }

        return false;
    }

    public Transform GetObject(string key)
    {
        Transform t = GetGameObject(key);
        if (t != null)
        {
            return t;
        }

        t = FindTransform(key);
        if (t != null)
        {
            // New instances are not parented to the pool. They join it only when passed to
            // AddGameObject.
            GameObject go = Instantiate(t.gameObject) as GameObject;
            go.SetActive(true);
            return go.transform;
        }

        return null;
    }
    public void AddGameObject(string key, Transform tf)
    {
        if (!GameObjectList.ContainsKey(key))
        {
            List<Transform> tfList = new List<Transform>();
            GameObjectList.Add(key, tfList);
        }

        // Under the pool at local 9999 and deactivated, a returned object stays out of sight.
        // Scale and rotation are reset so that a reused object starts uniform.
        tf.parent = transform;
        tf.localPosition = new Vector3(9999, 9999, 9999);
        tf.localScale = new Vector3(1, 1, 1);
        tf.localRotation = Quaternion.identity;
        tf.gameObject.SetActive(false);
        GameObjectList[key].Add(tf);
    }

    public Transform GetGameObject(string key)
    {
        Transform go = null;
        if (GameObjectList.ContainsKey(key))
        {
            List<Transform> tList = GameObjectList[key];
            int i = 0;
            while (i < tList.Count)
            {
                // Destroyed entries compare equal to null in Unity and are removed. The index
                // stays the same after RemoveAt, so the scan goes on until it finds a live object
                // or the list is empty.
                if (tList[i] == null)
                {
                    tList.RemoveAt(i);
                    continue;
                }
                else
                {
                    go = tList[i];
                    tList.RemoveAt(i);
                    go.gameObject.SetActive(true);
                    i++;
                    break;
                }
            }
        }

        return go;
    }

    public Transform AddtoPrefabs(string key, Transform prefab, bool isPreLoad)
    {
        if (PrefabsList.ContainsKey(key))
        {
            // An existing key keeps its original template, and the prefab passed in this call is
            // ignored.
            if (isPreLoad)
            {
                return null;
            }
            else
            {
                return GetObject(key);
            }
        }
        else
        {
            PrefabsList.Add(key, prefab);
            // Preloading only registers the template. No instance is created and the result is
            // null.
            if (isPreLoad)
            {
                return null;
            }
            else
            {
                return GetObject(key);
            }
        }
    }
}
