namespace CyteTia
{
    public enum Round_ScheduleTable
    {
        /// <summary>
        /// Zero is the default, so an unset value reads as ROUND_KING.
        /// </summary>
        ROUND_KING = 0,
    }
}
