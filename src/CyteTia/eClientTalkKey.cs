namespace CyteTia
{
    public enum eClientTalkKey
    {
        /// <summary>
        /// Respect is 0, so an unset key reads as Respect.
        /// </summary>
        Respect = 0,
        Wish = 1,
    }
}
