/// <summary>
/// Render layers the code sets on objects by number.
/// </summary>
public enum LayerEnum
{
    NGUI = 8
}
