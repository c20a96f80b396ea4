namespace CyteTia
{
    public static class ENetPlayer
    {
        /// <summary>
        /// A const taken from the role id macro, so callers take its value at compile time.
        /// </summary>
        public const int ean64PlayerID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID;
    }
}
