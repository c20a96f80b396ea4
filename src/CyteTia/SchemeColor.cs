namespace CyteTia
{
    /// <summary>
    /// White is value 0, so a default SchemeColor is white.
    /// </summary>
    public enum SchemeColor
    {
        SCHEME_COLOR_WHITE = 0,
    }
}
