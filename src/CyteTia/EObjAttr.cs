namespace CyteTia
{
    public enum EObjAttr
    {
        /// <summary>
        /// Uses the level macro value, so it compares directly with actor attribute ids.
        /// </summary>
        eObjAttr_Int_Level = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
    }
}
