namespace CyteTia
{
    public enum EPlayerAttrName
    {
        /// <summary>
        /// Uses the role id macro value, the same as other role id members.
        /// </summary>
        RoleUid = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID,
    }
}
