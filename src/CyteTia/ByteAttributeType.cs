namespace CyteTia
{
    public static class ByteAttributeType
    {
        /// <summary>
        /// This takes its value from the net actor macro and changes whenever that macro changes.
        /// </summary>
        public const int eCountry = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY;
    }
}
