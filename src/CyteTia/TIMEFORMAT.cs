namespace CyteTia
{
    public enum TIMEFORMAT
    {
        /// <summary>
        /// ENM_TIMEFORMAT_Y_m_d is 0, so it is the default format.
        /// </summary>
        ENM_TIMEFORMAT_Y_m_d = 0,
    }
}
