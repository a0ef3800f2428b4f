/// <summary>
/// 邮件操作类型
/// </summary>
public enum MailUnitType
{
    /// <summary>
    /// Values start at 1, so 0 is not a member; each later member is one more than the one above,
    /// so inserting or reordering shifts every later value.
    /// </summary>
    EN_MAIL_UNIT_NONE = 1,			// 打开邮件列表
    EN_MAIL_UNIT_ATTACH,			// 点击领取全部附件
    EN_MAIL_UNIT_ENEMY,				// 点击报仇
    EN_MAIL_UNIT_GET_PACK,			// 点击领取背包
    EN_MAIL_UNIT_CHECK,				// 点击查看
    EN_MAIL_UNIT_REPLY,				// 添加消息玩家
};


/// <summary>
/// 附件结构体描述
/// </summary>
public struct Mail_ContentAttach
{
    // 物品ID,以结构表为准
    public int Goods_ID;
    // 物品数量
    public int Goods_Num;
    // 参数:类型为
    // 武将:武将经验,参数为空
    // 将魂:经验、进阶,参数为空
    // 装备:神力值XXX
    // 宝物:神力值XXX
    // 绝艺:神力值XXX
    // 特技:神力值XXX
    public string Goods_Prama;
}
