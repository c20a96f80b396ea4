namespace CyteTia
{
    public static class Actor_Str_Attribute
    {
        /// <summary>
        /// Same id as the net actor macro for the role name attribute.
        /// </summary>
        public const int ACTOR_STR_NAME = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME;
    }
}
