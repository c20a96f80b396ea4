namespace bralevan
{
    public enum TaskState
    {
        TASK_STATE_DOING = 0,
        TASK_STATE_COMPLETE = 1,
        TASK_STATE_ACCEPT = 2,
        TASK_STATE_WAIT_APPROVE = 3,
        TASK_STATE_COMMIT_COMPLETE = 4,
    }
}
