namespace CyteTia
{
    public enum enActorAttr
    {
        /// <summary>
        /// Shares macro values with the eActorAttr constants of the same meaning.
        /// </summary>
        eActorAttr_Name = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME,
        kHeroLevel = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
    }
}
