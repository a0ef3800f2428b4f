/// <summary>
/// Builds multi-key Comparers for sorting bag items and equipment by named properties. It also
/// declares the bag-category and equipment-attribute enums; GetRarityEquipBye uses the attribute
/// enum to pick the extra property it sorts on.
/// </summary>
public enum ItemBagType
{
    /// <summary>
    /// None is -1, so the members after it continue from 0: vanish is 0 and HeroEquip is 1.
    /// </summary>
    None = -1,
    //物品
    vanish,//消耗品
    //装备
    HeroEquip,//英雄装备
}

/// <summary>
/// Values run from 0 (genGu) to 4 (xueShi) in declaration order.
/// </summary>
public enum EquipAttribute
{
    genGu,//根骨
    qingZhen,//清真
    qiYun,//气运
    liLiang,//力量
    xueShi,//学识
}

public class ItemSort
{
    /// <summary>
    /// The property names are passed as strings and must match members of ItemEntity or
    /// EquipEntity exactly; a renamed property does not cause a compile error.
    /// </summary>
    public static Comparers GetComparerOnQuality()
    {
        return new Comparers("", true, typeof(ItemEntity), "Quality");
    }
    #region Item's Comparers
    /// <summary>
    /// The keys are passed as Quality, then Level, then id.
    /// </summary>
    public static Comparers RarityComparer()
    {
        // 根据品质、等级、
        return new Comparers("", true, typeof(ItemEntity), "Quality", typeof(ItemEntity), "Level", typeof(ItemEntity), "id");
    }

    public static Comparers ItemsLevelComparer()
    {
        // The keys are passed as Level, then quality, then id.
        return new Comparers("", true, typeof(ItemEntity), "Level", typeof(ItemEntity), "quality", typeof(ItemEntity), "id");
    }
    #endregion

    #region Equip's Comparers
    public static Comparers RarityEquipComparer()
    {
        // 根据品质、等级、位置
        return new Comparers("", true, typeof(EquipEntity), "Quality", typeof(EquipEntity), "Level", typeof(EquipEntity), "QualityPosition");
    }

    public static Comparers EquipLevelComparer()
    {
        return new Comparers("", true, typeof(EquipEntity), "Level", typeof(EquipEntity), "Quality", typeof(EquipEntity), "QualityPosition");
    }

    /// <summary>
    /// Each attribute inserts its own EquipEntity property between Level and QualityPosition; genGu
    /// uses LuckNum. Any value outside the five cases returns null, so callers must check the
    /// result before sorting with it.
    /// </summary>
    public static Comparers GetRarityEquipBye(EquipAttribute att)
    {
        switch (att)
        {
            case EquipAttribute.genGu:
                // 根据品质、等级、幸运、位置
                return new Comparers("", true, typeof(EquipEntity), "Quality", typeof(EquipEntity), "Level", typeof(EquipEntity), "LuckNum", typeof(EquipEntity), "QualityPosition");

            case EquipAttribute.qingZhen:
                // 根据品质、等级、清真、位置
                return new Comparers("", true, typeof(EquipEntity), "Quality", typeof(EquipEntity), "Level", typeof(EquipEntity), "QingzhenNum", typeof(EquipEntity), "QualityPosition");

            case EquipAttribute.qiYun:
                // 根据品质、等级、气运、位置
                return new Comparers("", true, typeof(EquipEntity), "Quality", typeof(EquipEntity), "Level", typeof(EquipEntity), "QiyunNum", typeof(EquipEntity), "QualityPosition");

            case EquipAttribute.liLiang:
                // 根据品质、等级、力量、位置
                return new Comparers("", true, typeof(EquipEntity), "Quality", typeof(EquipEntity), "Level", typeof(EquipEntity), "LiliangNum", typeof(EquipEntity), "QualityPosition");

            case EquipAttribute.xueShi:
                // 根据品质、等级、学识、位置
                return new Comparers("", true, typeof(EquipEntity), "Quality", typeof(EquipEntity), "Level", typeof(EquipEntity), "XueshiNum", typeof(EquipEntity), "QualityPosition");

            default:
                return null;
        }
    }
    #endregion
}
