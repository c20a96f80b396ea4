namespace CyteTia.Framework
{
    /// <summary>
    /// Both ids come from the net macro table; Fashion_CustomTitle equals LocalProperty.TitleName.
    /// </summary>
    public static class EnumActorAttribute
    {
        public const int Fashion_CustomTitle = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ACTIVATE_TITLE_NAME;
        public const int Fashion_ViewTitle = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_ACTIVE_TITLE;
    }
}
