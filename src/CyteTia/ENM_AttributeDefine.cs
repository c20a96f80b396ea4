namespace CyteTia
{
    public static class ENM_AttributeDefine
    {
        /// <summary>
        /// A const, so callers take its value at compile time from the actor attribute macro.
        /// </summary>
        public const int ENM_AttributeDefine_country = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY;
    }
}
