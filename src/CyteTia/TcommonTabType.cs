namespace CyteTia
{
    public enum TcommonTabType
    {
        /// <summary>
        /// Zero, so this is also the value of an unset TcommonTabType.
        /// </summary>
        TAB_JIEYI = 0,
    }
}
