/*
 * Replaces each child renderer's shader with the one Shader.Find returns for the same name,
 * caching found shaders by name in a static dictionary shared across calls. Missing or unsupported
 * shaders leave the material unchanged and are not cached, so they are looked up again on later
 * calls.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Shader 管理器
/// </summary>
public class ShaderMgr {
	/// <summary>
	/// Shader字典
	/// </summary>
	static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

	/// <summary>
	/// 检查材质球中的Shader
	/// </summary>
	/// <param name="go"></param>
	public static void Check(GameObject go) {
		Renderer[] renders = go.GetComponentsInChildren<Renderer>();
		foreach (Renderer renderer in renders) {
			try {
				// 渲染器是否合法
				if (!renderer) continue;

				// 材质球Shader是否合法
				Shader shader = renderer.material.shader;
				if (!shader) continue;

				// 从缓存中查看是否存在
				Shader cachedShader;
				if (shaders.TryGetValue(shader.name, out cachedShader)) {
					renderer.material.shader = cachedShader;
					continue;
				}

				cachedShader = Shader.Find(shader.name);
				if (cachedShader == null || !cachedShader.isSupported) {
					continue;
				}
			
				shaders[shader.name] = cachedShader;
				renderer.material.shader = cachedShader;
			} catch (Exception e) {
				// An exception for one renderer is logged and the loop moves on to the next.
				Logger.LogException(e);
			}
		}
	}
}
