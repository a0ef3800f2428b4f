namespace com.zalvevex.conquer.datebase
{
    /// <summary>
    /// 角色创建数据结构
    /// </summary>
    public enum SelectRoleType
    {
        /// <summary>
        /// The numbering starts at 1, so 0, the default of an unset field, is not a role.
        /// </summary>
        Role_One = 1,           //女战士
        Role_Two = 2,           //男武者
        Role_Three = 3,         //男牧师
        Role_Four = 4, 
    }

    /// <summary>
    /// A separate set that also starts at 1, unrelated to the role numbers above.
    /// </summary>
    public enum SendRoletype
    {
        Create = 1,    //创建
        Login = 2,     //登陆
        Upgrade = 3,   //升级
    }
}
