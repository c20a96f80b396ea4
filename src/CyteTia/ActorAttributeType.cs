namespace CyteTia
{
    public enum ActorAttributeType
    {
        eHeroCountry = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY,
        /// <summary>
        /// 999 is a fixed id that is not taken from the net macros.
        /// </summary>
        eAA_ShowAddExpModeFlag = 999,
    }
}
