namespace CyteTia
{
    public enum ENM_ERR_NO
    {
        /// <summary>
        /// Zero is success, which is also this enum's default value.
        /// </summary>
        ENM_ERR_NO_SUCCESS = 0,
    }
}
