/// <summary>
/// Links a NowID to its ParentID and carries an IsSelect flag for one soldier evolution entry.
/// </summary>
public struct SoldierEvolutionData
{
	public int NowID;
	public int ParentID;
	public bool IsSelect;
}
