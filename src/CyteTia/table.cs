namespace CyteTia
{
    public static class table
    {
        /// <summary>
        /// Success is 0, the default of the nested enum.
        /// </summary>
        public enum ErrCodeTbl
        {
            Error_Sys_success = 0,
        }
    }
}
