namespace CyteTia
{
    public enum EnumProp
    {
        /// <summary>
        /// Each member takes its value from an actor attribute macro, so it compares with attribute
        /// ids.
        /// </summary>
        BattleProf = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_JOB_TYPE,
        Gender = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER,
        Country = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY,
    }
}
