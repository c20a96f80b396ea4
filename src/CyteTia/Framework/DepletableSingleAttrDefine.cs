namespace CyteTia.Framework
{
    /// <summary>
    /// Level shares its id with the other level aliases taken from the net macro table.
    /// </summary>
    public enum DepletableSingleAttrDefine
    {
        Level = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
    }
}
