namespace CyteTia
{
    public enum EnAttributeId
    {
        /// <summary>
        /// Uses the level macro value, the same as the other level members.
        /// </summary>
        ENM_ATTRIBUTE_ID_LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
    }
}
