namespace CustomerControls
{
    /// <summary>
    /// Which corners GraphicsPathTool.CreatePath rounds; the others stay square.
    /// </summary>
    public enum RoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom,
        BottomLeft,
        BottomRight
    }
}
