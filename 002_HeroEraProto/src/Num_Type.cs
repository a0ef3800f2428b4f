/// <summary>
/// How a random ability's value is shown: a whole number or a percentage.
/// </summary>
public enum Num_Type
{
    Fighting_capacity_integer = 1,
    Fighting_capacity_percent = 2,
}
