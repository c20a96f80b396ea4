namespace CyteTia
{
    public static class ePropID
    {
        /// <summary>
        /// Same macro as eAttributes.ATTR_LEVEL and eActorAttr.eActorAttr_Lv.
        /// </summary>
        public const int level = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
    }
}
