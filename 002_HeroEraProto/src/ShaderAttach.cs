/*
 * Sets a shader looked up by name at load time on this object's material, then removes the
 * component. Awake finds the shader with Shader.Find and applies it only when it exists and is
 * supported. It goes first to the Renderer's sharedMaterial and otherwise to the UISprite's
 * material.
 */
using UnityEngine;

/// <summary>
/// Shader 挂接脚本，为了解决初始化的Shader在目标平台不支持的情况
/// </summary>
public class ShaderAttach : MonoBehaviour {
    /// <summary>
    /// 挂接 Shader 的路径
    /// </summary>
    public string path;

    void Awake() {
        // 检查路径
        if (string.IsNullOrEmpty(path)) {
            Logger.Log("Invalid Shader Attach Component In GameObject. {0}", name);
            return;
        }

        // 查找 Shader
        Shader shader = Shader.Find(path);
        if (shader == null) {
            Logger.LogError("Can't find the shader : {0}. GameObject. {1}", path, name);
        } else {
            if (!shader.isSupported) {
                Logger.LogError("Unsupported shader : {0}. GameObject. {1}", path, name);
            }
            else {
				// Changing sharedMaterial affects every renderer that uses the same material
				// asset, not just this object.
				if (gameObject.GetComponent<Renderer>() && gameObject.GetComponent<Renderer>().sharedMaterial)
                {
					gameObject.GetComponent<Renderer>().sharedMaterial.shader = shader;
                    return;
                }

                // The UISprite is tried only when there is no renderer with a shared material.
                UISprite sprite = gameObject.GetComponent<UISprite>();
                if (sprite != null && sprite.material != null)
                {
                    sprite.material.shader = shader;
                    return;
                }
            }
        }
    }

    void Start() {
        // Start runs after Awake, so the component removes itself once the shader has been applied
        // and acts only once per object.
        ShaderAttach attach = transform.GetComponent<ShaderAttach>();
        if (attach) {
            Destroy(attach);
        }
    }
}
