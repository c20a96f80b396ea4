namespace CyteTia
{
    public enum StatusCheckTask
    {
        /// <summary>
        /// Values are powers of two, so states can be combined as bit masks.
        /// </summary>
        TASK_ACCEPTABLE = 1,
        TASKING = 2,
        WAIT_COMMIT = 4,
        TASK_FINISH = 8,
        OVER_DUE = 16,
    }
}
