namespace CyteTia
{
    public enum eSavageAssaultStatus
    {
        /// <summary>
        /// UN_OPEN is 0 and the default; later states have higher values.
        /// </summary>
        SAVAGEASSAULT_STAT_UN_OPEN = 0,
        SAVAGEASSAULT_STAT_TINGSHU = 1,
        SAVAGEASSAULT_STAT_SIGNING = 2,
        SAVAGEASSAULT_STAT_PRE_FIGHT = 3,
        SAVAGEASSAULT_STAT_FIGHTING = 4,
    }
}
