using UnityEngine;

/// <summary>
/// What the alliance list rows share: DAtlas, the dynamic atlas their icons are set from (the
/// scene's DynamicAtlas, made empty on first use when the scene holds none).
/// </summary>
public static class Parent
{
    private static DynamicAtlas s_DAtlas;

    public static DynamicAtlas DAtlas
    {
        get
        {
            if (s_DAtlas == null)
            {
                s_DAtlas = Object.FindObjectOfType<DynamicAtlas>();
                if (s_DAtlas == null)
                {
                    s_DAtlas = new GameObject("DynamicAtlas").AddComponent<DynamicAtlas>();
                    s_DAtlas.atlases = new UIAtlas[0];
                }
            }
            return s_DAtlas;
        }
    }
}
