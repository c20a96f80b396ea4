namespace CyteTia
{
    /// <summary>
    /// PURPLE 5 and ORANGE 6 match Violet and Orange in EnmuItemColorType.
    /// </summary>
    public enum ItemColor
    {
        PURPLE = 5,
        ORANGE = 6,
        ITEM_COLOR_RED = 7,
    }
}
