/// <summary>
/// The battle's shared definitions: where a team's generals stand (front, middle, back rows).
/// </summary>
public class BattleDefine
{
    public enum WuJiangPosType
    {
        WuJiangPos_Forward = 1,
        WuJiangPos_Middle = 2,
        WuJiangPos_Backward = 3
    }
}
