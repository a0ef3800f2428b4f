using UnityEngine;

/// <summary>
/// A fight's full-screen picture (the opening banner): shows a texture for a while, then goes.
/// </summary>
public class FightTextureEffect : MonoBehaviour
{
    public float LifeTime = 2f;
    private UITexture m_kTexture;

    public void SetTexture(string path)
    {
        if (m_kTexture == null)
        {
            m_kTexture = GetComponent<UITexture>();
        }
        m_kTexture.mainTexture = Resources.Load(path) as Texture;
        Destroy(gameObject, LifeTime);
    }
}
