namespace CyteTia
{
    public enum StatusCheckTask
    {
        TASK_ACCEPTABLE = 0,
        TASKING = 0,
        WAIT_COMMIT = 0,
        TASK_FINISH = 0,
        OVER_DUE = 0,
    }
}
