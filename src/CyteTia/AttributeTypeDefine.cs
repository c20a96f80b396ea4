namespace CyteTia
{
    public enum AttributeTypeDefine
    {
        /// <summary>
        /// Same id as the net actor macro for the beginner sign-in attribute.
        /// </summary>
        ATTR_BASE_BEGINNER_STATE = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_DURING_BEGINNER_SIGNIN,
    }
}
