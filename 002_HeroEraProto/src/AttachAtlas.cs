/*
 * Swaps a sprite's atlas for the dynamic atlas of the same name, when one exists.
 */
using UnityEngine;

public class AttachAtlas : MonoBehaviour
{
    void Start()
    {
        UISprite sprite = this.GetComponent<UISprite>();

        UIAtlas atlas = UIManager.Instance().GetComponent<DynamicAtlas>().GetAtlas(sprite.atlas.name);
        if (atlas != null)
        {
            sprite.atlas = atlas;
        }
    }
}
