namespace CyteTia
{
    public static class ENMTaskState
    {
        public const int EN_TaskCanCommit = 0;
        public const int EN_TaskDoing = 1;
        public const int EN_TaskCommited = 2;
        public const int ENM_TASK_STATE_OVER = 3;
        public const int TASK_STATE_PROGRESS = 4;
        public const int TASK_STATE_COMPLETE = 5;
        public const int ENM_TASK_STATE_COMMIT = 6;
        public const int ENM_TASK_STATE_ACCEPT = 7;
    }
}
