namespace CyteTia
{
    public enum EnmActor
    {
        /// <summary>
        /// Both take their values from the actor attribute macros, so they compare with attribute
        /// ids.
        /// </summary>
        ROLE_ID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID,
        BasicKartun_KuaFuType = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_KUAFU_TYPE,
    }
}
