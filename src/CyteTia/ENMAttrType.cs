namespace CyteTia
{
    public enum ENMAttrType
    {
        /// <summary>
        /// Shares the network level id with EIntAttributeType.Level.
        /// </summary>
        eRoleAttr_level = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
    }
}
