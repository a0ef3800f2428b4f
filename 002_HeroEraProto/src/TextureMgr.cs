/*
 * Deduplicates textures across materials by name through a static dictionary shared by all
 * methods. The first texture seen under a name is cached, and later materials holding a texture
 * with the same name are switched to the cached instance. The Check overloads run this over every
 * renderer under an object. Attach sets a texture from the cache or from Resources
 * "Material/MatCap/", and Detach clears a texture slot and reports the removed name.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 贴图管理器
/// </summary>
public class TextureMgr {
	/// <summary>
	/// 贴图字典
	/// </summary>
	static readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

	/// <summary>
	/// 检查
	/// </summary>
	/// <param name="go"></param>
	/// <param name="propertyName"></param>
	public static void Check(GameObject go, string propertyName) {
		bool replaced = false;

		// 检查对象下的所有渲染器
		Renderer[] renderers = go.GetComponentsInChildren<Renderer>();
		// CheckRepeating is called before the flag test, so every renderer is processed even after
		// one replacement; the flag stays true once set.
		foreach (Renderer renderer in renderers) {
			bool tmp = CheckRepeating(renderer, propertyName);
			if (!replaced) replaced = tmp;
		}

		if (replaced) {
		}
	}

	/// <summary>
	/// 检查
	/// </summary>
	/// <param name="go"></param>
	/// <param name="propertyNames"></param>
	public static void Check(GameObject go, string[] propertyNames) {
		bool replaced = false;

		// 检查对象下的所有渲染器
		Renderer[] renderers = go.GetComponentsInChildren<Renderer>();
		foreach (Renderer renderer in renderers) {
			bool tmp = CheckRepeating(renderer, propertyNames);
			if (!replaced) replaced = tmp;
		}

		if (replaced) {
		}
	}

	/// <summary>
	/// 为渲染器挂接贴图
	/// </summary>
	/// <param name="go"></param>
	/// <param name="propertyName"></param>
	/// <param name="textureName"></param>
	/// <returns></returns>
	public static bool Attach(GameObject go, string propertyName, string textureName) {
		// GetComponentInChildren includes the object itself, and only that first renderer gets the
		// texture.
		Renderer renderer = go.GetComponentInChildren<Renderer>();
		if (!renderer || !renderer.material) return false;
		// 材质不存在目标属性
		if (!renderer.material.HasProperty(propertyName)) {
			return false;
		}

		// 挂接贴图
		Texture texture;
		// A texture already cached under this name is used without loading. Example: "Metal" loads
		// "Material/MatCap/Metal" and caches it under the loaded texture's own name.
		if (!textures.TryGetValue(textureName, out texture)) {
			texture = Resources.Load<Texture>(string.Format("Material/MatCap/{0}", textureName));
		}
		if (texture != null) {
			textures[texture.name] = texture;
			renderer.material.SetTexture(propertyName, texture);
			return true;
		}
		return false;
	}

	/// <summary>
	/// 取下贴图
	/// </summary>
	/// <param name="renderer"></param>
	/// <param name="propertyName"></param>
	/// <param name="detachName"></param>
	/// <returns></returns>
	public static bool Detach(Renderer renderer, string propertyName, out string detachName) {
		// detachName stays empty on every false return.
		detachName = string.Empty;

		if (!renderer || !renderer.material) {
			return false;
		}
		// 材质不存在目标属性
		if (!renderer.material.HasProperty(propertyName)) {
			return false;
		}

		Texture texture = renderer.material.GetTexture(propertyName);
		if (texture == null) {
			return false;
		}

		// The returned name can later be passed to Attach, which checks the cache before loading.
		detachName = texture.name;
		renderer.material.SetTexture(propertyName, null);
		return true;
	}

	/// <summary>
	/// 检查是否存在重复的贴图
	/// </summary>
	/// <param name="renderer"></param>
	/// <param name="propertyName"></param>
	/// <returns></returns>
	public static bool CheckRepeating(Renderer renderer, string propertyName) {
		if (!renderer || !renderer.material) {
			return false;
		}
		// 材质不存在目标属性
		if (!renderer.material.HasProperty(propertyName)) {
			return false;
		}

		Texture texture = renderer.material.GetTexture(propertyName);
		if (texture == null) {
			return false;
		}

		// 如果存在则替换
		Texture cachedTexture;
		// Example: two renderers each holding its own texture named "Rock". The first is cached
		// and returns false, and the second is switched to that cached instance and returns true.
		// Matching is by name only.
		if (textures.TryGetValue(texture.name, out cachedTexture)) {
			renderer.material.SetTexture(propertyName, cachedTexture);
			return true;
		}

		textures[texture.name] = texture;
		return false;
	}

	/// <summary>
	/// 检查是否存在重复的贴图
	/// </summary>
	/// <param name="renderer"></param>
	/// <param name="propertyNames"></param>
	/// <returns></returns>
	public static bool CheckRepeating(Renderer renderer, string[] propertyNames) {
		bool replaced = false;

		if (!renderer || !renderer.material) { 
			return false;
		}

		// Missing properties and empty slots are skipped; the result is true if any property was
		// replaced.
		foreach (string propertyName in propertyNames) {
			// 材质不存在目标属性
			if (!renderer.material.HasProperty(propertyName)) {
				continue;
			}

			Texture texture = renderer.material.GetTexture(propertyName);
			if (texture == null) {
				continue;
			}

			// 如果存在则替换
			Texture cachedTexture;
			if (textures.TryGetValue(texture.name, out cachedTexture)) {
				renderer.material.SetTexture(propertyName, cachedTexture);
				replaced = true;
				continue;
			}

			textures[texture.name] = texture;
		}

		return replaced;
	}

}
