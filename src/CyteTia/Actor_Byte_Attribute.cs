namespace CyteTia
{
    public static class Actor_Byte_Attribute
    {
        /// <summary>
        /// Holds the net actor macro id for the base country attribute.
        /// </summary>
        public const int ACTOR_BYTE_RACE = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY;
    }
}
