namespace CyteTia
{
    /// <summary>
    /// Config type values run 0 to 2; 0 is also the default.
    /// </summary>
    public enum DataConfEnum
    {
        EDataConfType_PRIVACY_URL = 0,
        EDataConfType_SERVICE_URL = 1,
        EDataConfType_ALLOWANCE_URL = 2,
    }
}
