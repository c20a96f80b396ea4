namespace CyteTia
{
    public enum ETaskState
    {
        /// <summary>
        /// Waiting commit is 0, so it is this type's default value.
        /// </summary>
        eTaskState_WaitingCommit = 0,
        eTaskState_Doing = 1,
    }
}
