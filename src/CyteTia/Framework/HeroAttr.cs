namespace CyteTia.Framework
{
    /// <summary>
    /// HA_COUNTRY_ID equals the other country aliases taken from the net macro table.
    /// </summary>
    public static class HeroAttr
    {
        public const int HA_COUNTRY_ID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY;
    }
}
