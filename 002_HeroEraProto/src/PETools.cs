/// <summary>
/// Small string helpers; PPT is the shared instance.
/// </summary>
public class PETools
{
    public static readonly PETools PPT = new PETools();

    /// <summary>
    /// The part of a "left_right" value before its first '_' (the whole value when it has none),
    /// e.g. the server id of "3_1480000000"; null gives an empty string.
    /// </summary>
    public string Getleft(string value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;
        int index = value.IndexOf('_');
        return index < 0 ? value : value.Substring(0, index);
    }
}
