namespace CyteTia
{
    public enum AttrTypeIndex
    {
        /// <summary>
        /// Same level id as ATTR_ENUM.ATTR_LEVEL and AttributeDefine.level.
        /// </summary>
        LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
    }
}
