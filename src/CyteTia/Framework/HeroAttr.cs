namespace CyteTia.Framework
{
    public static class HeroAttr
    {
        public const int HA_COUNTRY_ID = 0;
    }
}
