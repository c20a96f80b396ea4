namespace CyteTia
{
    public static class PlayerAttributeType
    {
        /// <summary>
        /// HP and MP take the network macro values, while PAT_IS_CAN_ATTACK is a local constant.
        /// </summary>
        public const int PAT_HP = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP;
        public const int PAT_MP = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_MP;
        public const int PAT_IS_CAN_ATTACK = 1233;
    }
}
