/*
 * Applies tiling, an offset and a _TintColor value to the renderer's shared material every frame,
 * in edit mode as well.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UV : MonoBehaviour {

	public Vector2 tile = Vector2.one;

	public Vector2 offset = Vector2.zero;

	public Color color =Color.white;

	void Update () {

        SetMaterialColor(color);
	}

    private void SetMaterialColor(Color _color)
    {
        // sharedMaterial is changed, so every renderer that uses this material changes too.
        Material mat = GetComponent<Renderer>().sharedMaterial;
        if (mat)
        {
            mat.mainTextureOffset = offset;
            mat.mainTextureScale = tile;
            mat.SetColor("_TintColor", _color);
        }
    }

    public void Reset(Color _color)
    {
        SetMaterialColor(_color);
    }
}
