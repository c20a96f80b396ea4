namespace CyteTia.Framework
{
    /// <summary>
    /// Both members track net macro ids; LEVEL equals HumanAttri.HA_LEVEL and LocalProperty.Level.
    /// </summary>
    public enum EPropID
    {
        LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
        TransformID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_TRANS_ID,
    }
}
