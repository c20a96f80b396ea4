namespace CyteTia
{
    public enum ATTR_ENUM
    {
        /// <summary>
        /// Same id as the net actor macro for the base level attribute.
        /// </summary>
        ATTR_LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
    }
}
