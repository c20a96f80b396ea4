namespace CyteTia
{
    public static class AttributeKey
    {
        /// <summary>
        /// Each constant here takes its id from the net actor macros.
        /// </summary>
        public const int eMilitaryLevel = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_MILITARY_LEVEL;
        public const int eArmsMeritNum = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_AVAILABLE_ARM_MERIT;
        public const int eArmsMeritAcquired = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_TODAY_ARM_MERIT;
        public const int IS_TRANSFORM = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_TRANS_ID;
        /// <summary>
        /// Same id as AttributeDefine.level and Actor_Int_Attribute.ACTOR_INT_LEVEL.
        /// </summary>
        public const int LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
        public const int HP = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP;
    }
}
