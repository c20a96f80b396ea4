namespace CyteTia
{
    public enum eSysServiceLevel
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        GAME_LEVEL = 0,
    }
}
