namespace CyteTia
{
    public static class EIntAttributeType
    {
        /// <summary>
        /// Matches ENMAttrType.eRoleAttr_level; both use the network level id.
        /// </summary>
        public const int Level = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
    }
}
