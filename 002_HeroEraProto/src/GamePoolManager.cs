/*
 * Keeps one GamePool component per GamePoolType and finds pooled objects by a "pkgID.resID" key.
 * GetOrCreate builds a pool the first time any call names its type, then stores it in poolMap.
 * DestroyPool tears a pool down and removes its entry, so the next request builds a fresh one.
 * Lookups try the requested pool first and, unless findOtherPrefab is false, then try every other
 * pool in poolMap's enumeration order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GamePoolManager
{
	/// <summary>
	/// Built on the first Instance() call; nothing in this class ever resets it.
	/// </summary>
	private static GamePoolManager poolManager;

	public Dictionary<GamePoolType, GamePool> poolMap = new Dictionary<GamePoolType, GamePool>();

	public GamePoolManager()
	{
	}

	public static GamePoolManager Instance()
	{
		if (GamePoolManager.poolManager == null)
		{
			GamePoolManager.poolManager = new GamePoolManager();
		}
		return GamePoolManager.poolManager;
	}

	public void DestroyAllPool()
	{
		// Casts the counter to GamePoolType for values 0 through 10; DestroyPool's lookup passes
		// over any type that has no pool.
		for (int i = 0; i < 11; i++)
		{
			this.DestroyPool((GamePoolType)i);
		}
	}

	public void DestroyPool(GamePoolType poolType)
	{
		GamePool gamePool;
		if (this.poolMap.TryGetValue(poolType, out gamePool) && gamePool != null)
		{
			// Prefabs are released before the host object is deactivated and destroyed. Removing
			// the map entry afterwards lets GetOrCreate rebuild this type on its next use.
			gamePool.DestroyPrefabs();
			gamePool.transform.gameObject.SetActive(false);
			UnityEngine.Object.Destroy(gamePool.gameObject);
			this.poolMap.Remove(poolType);
		}
	}

	public void DestroyPools(GamePoolType[] poolTypes)
	{
		for (int i = 0; i < poolTypes.Length; i++)
		{
			this.DestroyPool(poolTypes[i]);
		}
	}

	public Transform GetObject(string pkgID, string resID, GamePoolType poolType, bool findOtherPrefab = true)
	{
		// The key joins the two ids with a dot, e.g. pkgID "ui" and resID "btn" give "ui.btn".
		// Every public method builds it the same way, so entries match across calls.
		string key = string.Format("{0}.{1}", pkgID, resID);
		// Asking for an object creates the pool for poolType if it does not exist yet.
		GamePool orCreate = this.GetOrCreate(poolType, null);
		if (orCreate != null)
		{
			Transform @object = orCreate.GetObject(key);
			if (@object != null)
			{
				return @object;
			}
			if (findOtherPrefab)
			{
				@object = this.SpawnByOther(key, orCreate);
				if (@object != null)
				{
					return @object;
				}
			}
		}
		return null;
	}

	public void AddGameOjectToPool(string pkgID, string resID, Transform model, GamePoolType poolType)
	{
		string key = string.Format("{0}.{1}", pkgID, resID);
		GamePool orCreate = this.GetOrCreate(poolType, null);
		if (orCreate != null)
		{
			orCreate.AddGameObject(key, model);
		}
	}

	public bool HasObject(string pkgID, string resID, GamePoolType poolType, bool findOtherPrefab = true)
	{
		string key = string.Format("{0}.{1}", pkgID, resID);
		GamePool orCreate = this.GetOrCreate(poolType, null);
		// GetOrCreate never returns null, so this branch always runs; a miss falls through to the
		// other pools.
		if (orCreate != null)
		{
			Transform transform = orCreate.FindTransform(key);
			if (transform != null)
			{
				return true;
			}
		}
		if (findOtherPrefab)
		{
			// The other pools are probed with FindTransform here, whereas GetObject and
			// GetResource fall back through each pool's GetObject.
			Transform transform2 = this.FindByOther(key, orCreate);
			if (transform2 != null)
			{
				return transform2 != null;
			}
		}
		return false;
	}

	public Transform GetResource(string pkgID, string resID, GamePoolType poolType, bool findOtherPrefab = true)
	{
		string key = string.Format("{0}.{1}", pkgID, resID);
		GamePool orCreate = this.GetOrCreate(poolType, null);
		Transform transform = orCreate.GetObject(key);
		if (transform == null && findOtherPrefab)
		{
			transform = this.SpawnByOther(key, orCreate);
		}
		return transform;
	}

	public GameObject SpawnByPrefab(string pkgID, string resID, GamePoolType poolType, Transform prefab, bool isPreLoad = false)
	{
		string key = string.Format("{0}.{1}", pkgID, resID);
		GamePool orCreate = this.GetOrCreate(poolType, null);
		// The pool's AddtoPrefabs produces the Transform returned as its GameObject; isPreLoad is
		// passed through unchanged.
		Transform transform = orCreate.AddtoPrefabs(key, prefab, isPreLoad);
		if (transform == null)
		{
			return null;
		}
		if (transform != null)
		{
			return transform.gameObject;
		}
		return null;
	}

	/// <summary>
	/// A new pool is named after its enum value and marked DontDestroyOnLoad so it survives scene
	/// loads. It is parented under Main.instance, which must exist by then.
	/// </summary>
	private GamePool GetOrCreate(GamePoolType poolType, Transform parent = null)
	{
		GamePool gamePool = null;
		if (!this.poolMap.TryGetValue(poolType, out gamePool))
		{
			GameObject target = new GameObject(poolType.ToString());
			gamePool = target.AddComponent<GamePool>();
			gamePool.poolType = poolType;
			this.poolMap.Add(poolType, gamePool);
			UnityEngine.Object.DontDestroyOnLoad(gamePool.gameObject);
			gamePool.transform.parent = Main.instance.transform;
		}
		return gamePool;
	}

	private Transform SpawnByOther(string key, GamePool pool)
	{
		Transform result = null;
		// Returns the first hit in dictionary order, passing over the pool the caller has already
		// searched.
		foreach (GamePool gamePool in this.poolMap.Values)
		{
			if (gamePool != pool)
			{
				result = gamePool.GetObject(key);
				if (result != null)
				{
					return result;
				}
			}
		}
		return null;
	}

	private Transform FindByOther(string key, GamePool pool)
	{
		Transform result = null;
		foreach (GamePool gamePool in this.poolMap.Values)
		{
			if (gamePool != pool)
			{
				result = gamePool.FindTransform(key);
				if (result != null)
				{
					return result;
				}
			}
		}
		return null;
	}
}
