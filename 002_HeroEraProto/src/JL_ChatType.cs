/// <summary>
/// The values start at 1, so 0 is not a defined chat type and an unset field matches no channel.
/// </summary>
public enum JL_ChatType:int
{
	Chat_Secret = 1,//与secretName 密聊
	Chat_System = 2,//系统
	Chat_League = 3,//联盟
	Chat_World = 4,//世界
	Chat_MyCountry = 5,//当前国
	Chat_AllCountry = 6,//全国
}
