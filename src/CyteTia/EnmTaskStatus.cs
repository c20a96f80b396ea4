namespace CyteTia
{
    public enum EnmTaskStatus
    {
        /// <summary>
        /// Quitted is 0, so an unset status reads as quitted.
        /// </summary>
        TASK_STATUS_QUITTED = 0,
    }
}
