namespace CyteTia.Framework
{
    public static class MiscSettingInfo
    {
        public const int MISC_SETTING_HAS_AUTO_RE = 1;
        public const int MISC_SETTING_AUTO_RE_TIME = 0;
    }
}
