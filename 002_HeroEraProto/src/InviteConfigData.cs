/// <summary>
/// Plain holder of eleven public integer fields, with no methods and all defaults zero.
/// </summary>
public class InviteConfigData
{
    public int id;
    public int descId;
    public int type;
    public int param1;
    public int param2;
    public int Reward;
    public int count;
    public int attainedCount;
    public int isRreard;
    public int Num;
    public int index;
}
