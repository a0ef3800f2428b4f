/// <summary>
/// Transition edge enum.
/// </summary>
public enum UniWebViewTransitionEdge {
    /// <summary>
    /// No edge, no transition.
    /// </summary>
    None,
    
    /// <summary>
    /// Top edge.
    /// </summary>
    Top,
    
    /// <summary>
    /// Left edge.
    /// </summary>
    Left,
    
    /// <summary>
    /// Bottom edge.
    /// </summary>
    Bottom,
    
    /// <summary>
    /// Right edge.
    /// </summary>
    Right
}
