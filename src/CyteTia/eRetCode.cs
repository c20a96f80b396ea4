namespace CyteTia
{
    public enum eRetCode
    {
        /// <summary>
        /// 0 is the unknown error, so an unset code does not read as success.
        /// </summary>
        ENM_MUSICRST_UNKNOWN_ERR = 0,
        ENM_MUSICRST_SUCEESS = 1,
        ENM_MUSICRST_DOWNING = 2,
    }
}
