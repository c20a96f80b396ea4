namespace CyteTia
{
    public enum enmTaskClassify
    {
        /// <summary>
        /// enmTC_Weekly is 0 and the default; TASK_CLASS_MAIN is 1.
        /// </summary>
        enmTC_Weekly = 0,
        TASK_CLASS_MAIN = 1,
    }
}
