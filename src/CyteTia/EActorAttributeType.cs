namespace CyteTia
{
    /// <summary>
    /// Values come from the network attribute ids; Color alone is a fixed number.
    /// </summary>
    public enum EActorAttributeType
    {
        Gender = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER,
        Mount = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_RIDE_NO,
        Weapon = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_WEAPON_NO,
        Cloth = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_CLOTHES_NO,
        Color = 1211,
    }
}
