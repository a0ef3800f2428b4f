/// <summary>
/// How a soldier's training ends: 1 when its time runs out, 2 finished at once for diamonds.
/// </summary>
public enum EndTrainType
{
    EndTrainType_1 = 1,
    EndTrainType_2 = 2,
}
