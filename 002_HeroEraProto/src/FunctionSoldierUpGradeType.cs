/// <summary>
/// How many levels one soldier upgrade request asks for.
/// </summary>
public enum FunctionSoldierUpGradeType
{
    UpGradeOne = 1,
    UpGradeFive = 5,
}
