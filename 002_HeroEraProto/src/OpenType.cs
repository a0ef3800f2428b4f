/// <summary>
/// How a tip text is shown: PaoMaDeng scrolls it as a marquee.
/// </summary>
public enum OpenType
{
    Normal,
    PaoMaDeng
}
