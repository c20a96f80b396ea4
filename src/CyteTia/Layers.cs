namespace CyteTia
{
    /// <summary>
    /// ClickableNpc is 0, the same as default(Layers).
    /// </summary>
    public enum Layers
    {
        ClickableNpc = 0,
    }
}
