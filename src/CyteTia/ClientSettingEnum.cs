namespace CyteTia
{
    /// <summary>
    /// Holds one setting key, whose value is given explicitly.
    /// </summary>
    public enum ClientSettingEnum
    {
        WARDBOOK_REQINFO_DAY = 25,
    }
}
