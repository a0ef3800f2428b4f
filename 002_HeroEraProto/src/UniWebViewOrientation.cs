/// <summary>
/// Mask orientation.
/// </summary>
public enum UniWebViewOrientation {
    /// <summary>
    /// Portrait orientation, width < height.
    /// </summary>
    Portrait,
    
    /// <summary>
    /// Landscape orientation, width > height.
    /// </summary>
    LandScape
}
