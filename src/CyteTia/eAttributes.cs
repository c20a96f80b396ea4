namespace CyteTia
{
    public enum eAttributes
    {
        /// <summary>
        /// Same macro as eActorAttr.eActorAttr_Lv, ePropID.level and enActorAttr.kHeroLevel.
        /// </summary>
        ATTR_LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
    }
}
