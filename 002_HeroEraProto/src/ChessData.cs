/*
 * Holds three integer lists, reachable by index 0 to 2 through ChessTypeArr, which points at the
 * same list objects as the private fields.
 */
using System.Collections.Generic;

public class ChessData
{
	public List<int>[] ChessTypeArr = new List<int>[3];
	private List<int> Data_A = new List<int>();
	private List<int> Data_B = new List<int>();
	private List<int> Data_C = new List<int>();
    public ChessData()
    {
        ChessTypeArr[0] = Data_A;
        ChessTypeArr[1] = Data_B;
        ChessTypeArr[2] = Data_C;
    }
}
