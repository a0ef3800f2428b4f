/// <summary>
/// Favour tiers of a friend, from none yet through the fifth tier; NONE is past the last tier.
/// </summary>
public enum EFriendFavourType
{
	EN_FRIEND_FAVOUR_ZERO,
	EN_FRIEND_FAVOUR_FIRST,
	EN_FRIEND_FAVOUR_SECOND,
	EN_FRIEND_FAVOUR_THIRD,
	EN_FRIEND_FAVOUR_FOURTH,
	EN_FRIEND_FAVOUR_FIFTH,
	NONE,
}
