namespace CyteTia
{
    public static class eActorAttr
    {
        public const int eActorAttr_Name = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME;
        public const int eActorAttr_Lv = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
        public const int ABI_CLOTHID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_CLOTHES_NO;
        public const int ABI_RIDEID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_RIDE_NO;
        /// <summary>
        /// The only literal here; the other constants come from net actor macros.
        /// </summary>
        public const int ACTOR_ATTR_CONFIG_ID = 1240;
    }
}
