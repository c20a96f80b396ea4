namespace CyteTia
{
    /// <summary>
    /// The only option is 0, the default of an unset field.
    /// </summary>
    public enum ENMSettingOption
    {
        SETTING_OPTIONS_FULLFILLED_AUTO_TEAM = 0,
    }
}
