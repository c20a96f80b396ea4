namespace CyteTia.Framework
{
    /// <summary>
    /// Declaration order does not matter here: the values still run White 1, Blue 2, Yellow 3,
    /// Green 4, Violet 5, Orange 6.
    /// </summary>
    public enum EnmuItemColorType
    {
        Yellow = 3,
        Green = 4,
        Violet = 5,
        Orange = 6,
        White = 1,
        Blue = 2,
    }
}
