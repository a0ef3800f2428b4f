namespace com.zalvevex.conquer.datebase
{
    /// <summary>
    /// The numbering starts at 1, so 0 names no panel. PendantType_Max gets 12 implicitly, one past
    /// the last panel.
    /// </summary>
    public enum PendantType
    {
        PendantType_1 = 1, //武将选择界面的武将属性信息
        PendantType_2 = 2, //武将选择界面的武将武技信息
        PendantType_3 = 3, //武将选择界面的武将天赋信息
        PendantType_4 = 4, //武技界面 阵容选择
        PendantType_5 = 5, //武技界面 武将武技选择
        PendantType_6 = 6, //武技界面 武将属性展示
        PendantType_7 = 7, //武技界面 小武技展示
        PendantType_8 = 8, //武技界面 阵容属性展示
        PendantType_9 = 9, //武技界面 建筑武技展示
        PendantType_10 = 10, //武技界面 玩家联盟总体战力
        PendantType_11 = 11, //武技界面 玩家联盟每日增益
        /// <summary>
        /// Range loops should run from 1 to Max - 1. Add new panels before this member.
        /// </summary>
        PendantType_Max
    }
}
