namespace bralevan
{
    /// <summary>
    /// Task states as the server's task status codes (net.enmTaskStatus) give them; a task whose
    /// goals are done waits for its commit, so COMPLETE and WAIT_APPROVE share code 3.
    /// </summary>
    public enum TaskState
    {
        TASK_STATE_ACCEPT = 1,
        TASK_STATE_DOING = 2,
        TASK_STATE_WAIT_APPROVE = 3,
        TASK_STATE_COMPLETE = 3,
        TASK_STATE_COMMIT_COMPLETE = 4,
    }
}
