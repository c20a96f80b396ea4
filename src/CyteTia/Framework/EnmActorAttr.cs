namespace CyteTia.Framework
{
    /// <summary>
    /// Country, Gold and Silver are compile-time copies of net macro ids; Silver equals
    /// ActorAttDef.AIA_SILVER.
    /// </summary>
    public static class EnmActorAttr
    {
        public const int Country = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY;
        public const int Gold = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_GOLD;
        public const int Silver = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_SILVER;
    }
}
