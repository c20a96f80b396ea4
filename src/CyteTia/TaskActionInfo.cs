namespace CyteTia
{
    /// <summary>
    /// Display state for one task action button.
    /// </summary>
    public class TaskActionInfo
    {
        public enum eTaskState
        {
            Unknown = 0,
            Finished,
            Unfinished,
            Acceptable,
            Overdue = 4,
            FinishCommited = 5,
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
