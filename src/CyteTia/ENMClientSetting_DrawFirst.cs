namespace CyteTia
{
    /// <summary>
    /// The draw-first setting's values, as the settings window sends them (SystemSettingUI: 1, 2, 3).
    /// </summary>
    public enum ENMClientSetting_DrawFirst
    {
        CLIENTSETTING_DRAWFIRST_DRAW = 1,
        CLIENTSETTING_DRAWFIRST_SPEED = 2,
        CLIENTSETTING_DRAWFIRST_AUTO = 3,
    }
}
