/// <summary>
/// The members are implicit 0..4 and can serve as array slots. EN_HN_MAX_NUM (5) is the slot count.
/// </summary>
public enum EHeroNode
{
	EN_HN_TP, 	// Type
	EN_HN_MD, 	// MODEL
	EN_HN_RH, 	// Right Hand
	EN_HN_LH, 	// Left Hand
	EN_HN_BM, 	// Buff Main
	/// <summary>
	/// Adding a node before this raises the count, so arrays sized by it grow with it.
	/// </summary>
	EN_HN_MAX_NUM,
}
