namespace CyteTia
{
    public enum EPlayerAttrType
    {
        /// <summary>
        /// Both take their values from the actor attribute macros, so they compare with attribute
        /// ids.
        /// </summary>
        CurExp = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_EXP,
        LevelupExp = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_NEXT_LEVEL_EXP,
    }
}
