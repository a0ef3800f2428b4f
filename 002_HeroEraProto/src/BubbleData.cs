using UnityEngine;

/// <summary>
/// A bubble of the shooting activity: rises from its spawn point showing the icon of its ShootList
/// kind (ID).
/// </summary>
public class BubbleData : BaseShootData
{
    public BubbleData(int ID, float Speed)
        : base(ID, Speed)
    {
    }

    protected override string ModelName()
    {
        return "Bubble";
    }

    protected override Vector3 Direction()
    {
        return Vector3.up;
    }

    protected override void OnInit()
    {
        UISprite sprite = GameObjcet.GetComponent<UISprite>();
        if (sprite == null)
        {
            sprite = GameObjcet.gameObject.AddComponent<UISprite>();
        }
        var list = MonoSingleton<ActivityDataManage>.instance.ShootList;
        sprite.spriteName = (ID >= 0 && ID < list.Count) ? list[ID].Icon : string.Empty;
    }
}
