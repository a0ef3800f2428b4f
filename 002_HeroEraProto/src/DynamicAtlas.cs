/*
 * Holds a list of NGUI atlases and moves a UISprite to whichever atlas contains a requested sprite
 * name. It checks the sprite's current atlas first, then the list in order. On destroy it can
 * unload each atlas texture, and UnInit destroys each listed atlas object.
 */
using UnityEngine;

public class DynamicAtlas : MonoBehaviour {

	/// <summary>
	/// 销毁时卸载图集贴图
	/// </summary>
	public bool ClearOnDestroy = false;

	/// <summary>
	/// 你需要原子集列表,表里的原子集排前面是优先开放原子集
	/// </summary>
	public UIAtlas[] atlases;

	void OnDestroy()
	{
		if(ClearOnDestroy)
		{
			foreach(var altas in atlases)
			{
				if(altas)
				{
					Resources.UnloadAsset (altas.texture);
				}
			}
		}
	}

	/// <summary>
	/// 通过名称的查找目标图集
	/// </summary>
	/// <returns>The atlas.</returns>
	/// <param name="name">Name.</param>
	public UIAtlas GetAtlas (string name)
	{
		// Matches atlases by object name and returns the first match, or null when the array is
		// missing.
		if(atlases == null)
		{
			return null;
		}
		foreach(var TempAltas in atlases)
		{
			if(TempAltas.name == name)
			{
				return TempAltas;
			}
		}
		return null;
	}

	public void SetSprite(UISprite sprite , string spriteName)
	{
		//UISprite有默认的名字栏位可以检查,所以不再多一重复检查
		if(!sprite || string.IsNullOrEmpty (spriteName))
		{
			return;
		}

		//1) 先去当前名称是否存在于UISprite.不存在 再去每个图集搜索
		//1.1  存在栏位检查图集是否存在 不存在仍旧计算图集检查图集名称是否存在目标名
		UIAtlas targetAtlas = sprite.atlas;
		if(targetAtlas)
		{
			UISpriteData targetSprite = targetAtlas.GetSprite(spriteName);
			if(targetSprite != null)
			{
				sprite.spriteName = spriteName;
				return;
			}
		}

		//2) 检查所有动态图集名称是否存在目标名
		foreach(var TempAltas in atlases)
		{
			if(TempAltas != targetAtlas)
			{
				UISpriteData targetSprite = TempAltas.GetSprite(spriteName);
				if(targetSprite != null)
				{
					sprite.atlas = TempAltas;
					sprite.spriteName = spriteName;
					return;
				}
			}
		}
	}

	public void Init()
	{

	}

	public void UnInit()
	{
		foreach(var altas in atlases)
		{
			GameObject.Destroy(altas);//销毁转存图集对象
		}
	}
}
