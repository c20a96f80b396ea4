namespace CyteTia
{
    /// <summary>
    /// A task's state as the server gives it (net.enmTaskStatus), under the names its readers compare it by.
    /// </summary>
    public static class ENMTaskState
    {
        public const int EN_TaskCanCommit = 3;
        public const int EN_TaskDoing = 2;
        public const int EN_TaskCommited = 4;
        public const int ENM_TASK_STATE_OVER = 4;
        public const int TASK_STATE_PROGRESS = 2;
        public const int TASK_STATE_COMPLETE = 3;
        public const int ENM_TASK_STATE_COMMIT = 3;
        public const int ENM_TASK_STATE_ACCEPT = 2;
    }
}
