namespace com.zalvevex.conquer.datebase
{
    /// <summary>
    /// 物品筛选分类
    /// </summary>
    public enum SelectGoodsType
    {
        /// <summary>
        /// The implicit values start at 0, so Max is 4 and counts the filters.
        /// </summary>
        All,            //全部
        Goods,          //物品 （不包含装备）
        ArmsEquip,      //装备
        Food,           //食物
        Max  
    }
}
