namespace com.zalvevex.conquer.model.helper
{


    /// <summary>
    /// The values start at 1 and Max gets 10 implicitly, so valid permissions run from 1 to 9.
    /// </summary>
    public enum Permissions
    {
        Leader = 1,  // 盟主
        Vice_Leader = 2, //副盟主
        Dismiss = 3,//联盟解散
        Upgrade = 4, //联盟升级
        Elder = 5, //长老
        Compile_Notice = 6, //编辑
        Kick_Out = 7, //踢出
        Approve = 8 , //审批
        Research = 9,//研究所
        Max,
    }
}
