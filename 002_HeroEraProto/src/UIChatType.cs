/// <summary>
/// 聊天种类
/// </summary>
public enum UIChatType
{
	/// <summary>
	/// World chat is pinned to zero, Faction follows as one.
	/// </summary>
	World = 0,
	Faction,
}
