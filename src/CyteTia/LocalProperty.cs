namespace CyteTia
{
    /// <summary>
    /// Mostly compile-time copies of net macro ids; Level, GID and TitleName equal aliases defined
    /// elsewhere. InWorld is a literal, not taken from the table.
    /// </summary>
    public static class LocalProperty
    {
        public const int TitleName = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ACTIVATE_TITLE_NAME;
        public const int RoleName = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME;
        public const int MoveSpeed = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_SPEED;
        public const int Level = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
        public const int NPCCurHealthPoint = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP;
        public const int NPCMaxHealthPoint = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_MAXHP;
        public const int FamilyID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_FAMILY_GID;
        public const int Hide = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GM_INVISIABLE;
        public const int PlayerGID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_OWNER_ROLEID;
        public const int GID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID;
        public const int InWorld = 1232;
    }
}
