namespace CyteTia
{
    public enum eActorByteAttribute
    {
        /// <summary>
        /// Values come from net actor macros, not from a running count.
        /// </summary>
        RideStatus = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_STATE_STATUS,
        Sex = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER,
    }
}
