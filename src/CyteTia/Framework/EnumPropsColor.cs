namespace CyteTia.Framework
{
    /// <summary>
    /// Orange 6 and White 1 have the same numbers as in EnmuItemColorType; Gray 0 has no
    /// counterpart there.
    /// </summary>
    public enum EnumPropsColor
    {
        Orange = 6,
        Gray = 0,
        White = 1,
    }
}
