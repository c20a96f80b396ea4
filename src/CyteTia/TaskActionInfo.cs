namespace CyteTia
{
    /// <summary>
    /// Display state for one task action button.
    /// </summary>
    public class TaskActionInfo
    {
        // A task's state as the server sends it (net.enmTaskStatus), which TaskData.TaskState holds.
        public enum eTaskState
        {
            Unknown = 0,
            Acceptable = 1,
            Unfinished = 2,
            Finished = 3,
            FinishCommited = 4,
            Overdue = 6,
        }

        /// <summary>
        /// -1 means no task has been assigned.
        /// </summary>
        public int m_nTaskID = -1;
        public int m_nTaskValue = -1;
        public eTaskState m_eTaskState = eTaskState.Unknown;
        public string m_strBtnText;
        public bool m_bAutoShow = true;
    }
}
