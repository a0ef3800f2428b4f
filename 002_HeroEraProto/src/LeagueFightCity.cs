/// <summary>
/// Five cities with explicit values 1 to 5, so 0 names no member.
/// </summary>
public enum LeagueFightCity
{
	LuoYang = 1,
	XuChang = 2,
	JianYe = 3,
	ChengDu = 4,
	DiBaoCheng = 5,
}
