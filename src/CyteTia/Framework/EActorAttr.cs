namespace CyteTia.Framework
{
    /// <summary>
    /// ACTOR_ATTR_CHARID has the same value as the other role id aliases, such as
    /// GameActorAttr.eActorAttr_roleID.
    /// </summary>
    public enum EActorAttr
    {
        ACTOR_ATTR_CHARID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID,
    }
}
