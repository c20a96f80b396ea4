namespace CyteTia
{
    public enum eRoleAttr
    {
        /// <summary>
        /// eRA_name uses the same macro as eActorAttr.eActorAttr_Name.
        /// </summary>
        eRA_country = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY,
        eRA_roleID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID,
        eRA_name = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME,
    }
}
