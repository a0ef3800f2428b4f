/// <summary>
/// 计算类型
/// </summary>
public enum MathCalculateTye
{
    /// <summary>
    /// The only member; its value 0 is also the enum's default, so an unset field reads as this
    /// type.
    /// </summary>
    Calculate_1 = 0
}
