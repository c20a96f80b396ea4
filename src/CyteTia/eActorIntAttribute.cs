namespace CyteTia
{
    public enum eActorIntAttribute
    {
        StarSuiteId = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_STAR_SUITE_ID,
        RideStarSuiteId = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_RIDE_STAR_SUITE_ID,
        /// <summary>
        /// Ready is a literal; the other members take net actor macro values.
        /// </summary>
        Ready = 1241,
        EquipId = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_WEAPON_NO,
    }
}
