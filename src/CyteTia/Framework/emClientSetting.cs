namespace CyteTia.Framework
{
    public enum emClientSetting
    {
        CLIENT_SETTING_ZOOMINOUT = 0,
        CLIENT_SETTING_VOICE_VOLUM = 1,
    }
}
