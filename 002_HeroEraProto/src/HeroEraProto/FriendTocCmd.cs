namespace HeroEraProto
{
    /// <summary>
    /// Friend notices the server pushes on module CMDType.Friend_Main_Toc_Type (the main system module).
    /// </summary>
    public enum FriendTocCmd
    {
        FRIEND_TOC_CMD_FRIEND_POINT = 7,
    }
}
