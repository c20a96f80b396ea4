namespace CyteTia
{
    /// <summary>
    /// Mixes fixed numbers with actor attribute macro values; all are compared as attribute ids.
    /// </summary>
    public enum EntityAttributeEnum
    {
        BookHoldState = 1229,
        SnatchedBook = 1230,
        MAX_WEAPON_ID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_WEAPON_NO,
        MAX_EQUIP_ID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_CLOTHES_NO,
    }
}
