namespace CyteTia
{
    /// <summary>
    /// eCharisma is a literal id, while eLevel comes from the net macro table.
    /// </summary>
    public static class IntAttributeType
    {
        public const int eLevel = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
        public const int eCharisma = 1231;
    }
}
