namespace CyteTia.Framework
{
    public enum PropertyTypes
    {
        CountryID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY,
    }
}
