namespace CyteTia.Framework
{
    /// <summary>
    /// Both members equal their net macro ids, so they compare equal to the other role id and
    /// country aliases.
    /// </summary>
    public enum AttributeCreature
    {
        eCrt_RoleID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID,
        eCrt_CountryID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY,
    }
}
