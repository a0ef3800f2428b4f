/// <summary>
/// The direction in which a panel's content was dragged.
/// </summary>
public enum EDragglePanelDirection
{
    Up,
    Down,
    Left,
    Right,
}
