namespace CyteTia.Framework
{
    public static class enPropertype
    {
        public const int country = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY;
    }
}
