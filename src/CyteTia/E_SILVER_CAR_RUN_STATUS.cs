namespace CyteTia
{
    public enum E_SILVER_CAR_RUN_STATUS
    {
        /// <summary>
        /// Arrive is 0, so an unset status reads as arrived.
        /// </summary>
        SSRS_ARRIVE = 0,
        SSRS_ROB = 1,
        SSRS_LOST = 2,
    }
}
