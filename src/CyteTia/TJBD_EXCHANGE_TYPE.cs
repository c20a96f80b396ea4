namespace CyteTia
{
    public enum TJBD_EXCHANGE_TYPE
    {
        /// <summary>
        /// TIMES_DAY is 0 and so the default; TIMES_CYCLE is 1.
        /// </summary>
        ENM_TJBD_EXCHANGE_TYPE_TIMES_DAY = 0,
        ENM_TJBD_EXCHANGE_TYPE_TIMES_CYCLE = 1,
    }
}
