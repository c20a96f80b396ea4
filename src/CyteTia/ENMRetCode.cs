namespace CyteTia
{
    /// <summary>
    /// RetCode_OK is 0, so a zero result code means success.
    /// </summary>
    public enum ENMRetCode
    {
        RetCode_OK = 0,
    }
}
