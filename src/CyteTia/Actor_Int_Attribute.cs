namespace CyteTia
{
    public static class Actor_Int_Attribute
    {
        /// <summary>
        /// Level and fighting power ids taken from the net actor macros.
        /// </summary>
        public const int ACTOR_INT_LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
        public const int ACTOR_INT_POWER = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FIGHTING_POWER;
    }
}
