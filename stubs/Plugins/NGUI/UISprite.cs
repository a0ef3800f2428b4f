// Stand-in for NGUI's UISprite, UITexture, UIAtlas, UISpriteData, UIFont and UISpriteAnimation:
// a sprite keeps its atlas and sprite name, a texture its image and UV rectangle; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps data only: an atlas finds sprites by name in its list, sprites and textures store their
/// settings, and the animation steps the sprite's name through the atlas's prefixed names in sorted
/// order.
/// </summary>
public class UISpriteData
{
    public string name = "Sprite";
}

public class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial;
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    public Texture texture
    {
        get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; }
    }

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (var s in spriteList)
        {
            if (s.name == name) return s;
        }
        return null;
    }
}

public class UIFont : MonoBehaviour
{
}

public class UISprite : UIWidget
{
    string mSpriteName;

    public UIAtlas atlas;

    public string spriteName
    {
        get { return mSpriteName; }
        // Only stores the name, while NGUI's setter also marks the widget to be rebuilt.
        set { mSpriteName = value; }
    }

    public override Material material
    {
        get { return atlas != null ? atlas.spriteMaterial : base.material; }
        set { base.material = value; }
    }
}

public class UITexture : UIWidget
{
    public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
    public Shader shader;

    public override void MakePixelPerfect()
    {
        if (mainTexture != null) SetDimensions(mainTexture.width, mainTexture.height);
    }
}

/// <summary>Plays a sprite's frames: the sprite names of the atlas that start with namePrefix.</summary>
public class UISpriteAnimation : MonoBehaviour
{
    public int framesPerSecond = 30;
    public string namePrefix = string.Empty;
    public bool loop = true;

    UISprite mSprite;
    readonly List<string> mFrames = new List<string>();
    float mDelta;
    int mIndex;
    bool mActive = true;

    public bool isPlaying
    {
        get { return enabled && mActive; }
    }

    void Start()
    {
        RebuildSpriteList();
    }

    void Update()
    {
        if (!mActive || mFrames.Count < 2 || framesPerSecond <= 0) return;
        mDelta += Time.deltaTime;
        float rate = 1f / framesPerSecond;
        while (mDelta >= rate)
        {
            mDelta -= rate;
            if (++mIndex >= mFrames.Count)
            {
                mIndex = 0;
                mActive = loop;
            }
            if (mActive) mSprite.spriteName = mFrames[mIndex];
        }
    }

    public void RebuildSpriteList()
    {
        if (mSprite == null) mSprite = GetComponent<UISprite>();
        mFrames.Clear();
        if (mSprite == null || mSprite.atlas == null) return;
        foreach (var s in mSprite.atlas.spriteList)
        {
            if (string.IsNullOrEmpty(namePrefix) || s.name.StartsWith(namePrefix)) mFrames.Add(s.name);
        }
        mFrames.Sort();
    }

    public void Play()
    {
        mActive = true;
    }

    public void Pause()
    {
        mActive = false;
    }

    public void ResetToBeginning()
    {
        mActive = true;
        mIndex = 0;
        if (mSprite != null && mFrames.Count > 0) mSprite.spriteName = mFrames[0];
    }
}
