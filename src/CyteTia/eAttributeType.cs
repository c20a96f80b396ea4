namespace CyteTia
{
    public static class eAttributeType
    {
        /// <summary>
        /// A const int, so it compares with attribute ids without a cast.
        /// </summary>
        public const int CURHP = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP;
    }
}
