namespace CyteTia
{
    public enum EnmActor_Attri
    {
        /// <summary>
        /// Country takes its value from the actor attribute macro; the other member has a fixed
        /// number.
        /// </summary>
        ACTOR_ATTRI_COUNTRY = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY,
        ACTOR_ATTRI_COUNTRY_POWER = 1223,
    }
}
