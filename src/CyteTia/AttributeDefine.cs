namespace CyteTia
{
    public static class AttributeDefine
    {
        public const int level = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
        /// <summary>
        /// 1207 is a fixed id that is not taken from the net macros.
        /// </summary>
        public const int Dykong = 1207;
        public const int RunSpeed = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_SPEED;
        public const int OwnerCasterRoleID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_OWNER_ROLEID;
    }
}
