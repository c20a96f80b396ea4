namespace CyteTia
{
    public enum enErrorCode
    {
        /// <summary>
        /// Success is 0, so an unset code reads as success.
        /// </summary>
        enErrorCode_Success = 0,
    }
}
