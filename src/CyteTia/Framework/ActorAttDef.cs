namespace CyteTia.Framework
{
    /// <summary>
    /// Each constant is copied from the net macro table when this assembly compiles, so a change
    /// there needs a rebuild here.
    /// </summary>
    public static class ActorAttDef
    {
        public const int AIA_LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
        public const int AIA_BINDSILVER = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_BIND_SILVER;
        public const int AIA_SILVER = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_SILVER;
    }
}
