/// <summary>
/// The king tiers of the stairs, picked by rank once the score reaches the king grade.
/// </summary>
public enum Daname
{
    王者第1名 = 1,
    王者第2名 = 2,
    王者第3名 = 3,
    王者排名前10 = 4,
    王者排名前30 = 5,
    王者排名前50 = 6,
}
