namespace CyteTia
{
    public enum ACTOR_ATT
    {
        /// <summary>
        /// Same id as the net actor macro for the base country attribute.
        /// </summary>
        ACTOR_ATT_COUNTRYID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY,
    }
}
