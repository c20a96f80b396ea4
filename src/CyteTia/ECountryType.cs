namespace CyteTia
{
    /// <summary>
    /// Country values run 0 to 4; 0 is also the default.
    /// </summary>
    public enum ECountryType
    {
        COUNTRY_QING = 0,
        COUNTRY_YANG = 1,
        COUNTRY_JING = 2,
        COUNTRY_YI = 3,
        COUNTRY_YU = 4,
    }
}
