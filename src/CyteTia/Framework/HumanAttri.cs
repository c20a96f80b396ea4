namespace CyteTia.Framework
{
    /// <summary>
    /// HA_LEVEL shares the net level id with EPropID.LEVEL and IntAttributeType.eLevel.
    /// </summary>
    public enum HumanAttri
    {
        HA_LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
    }
}
