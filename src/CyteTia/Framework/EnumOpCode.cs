namespace CyteTia.Framework
{
    /// <summary>
    /// GAME_DEFAULT is 0, which matches default(EnumOpCode).
    /// </summary>
    public enum EnumOpCode
    {
        GAME_DEFAULT = 0,
    }
}
