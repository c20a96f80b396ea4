namespace CyteTia
{
    public static class GameActorAttr
    {
        public const int eActorAttr_roleID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID;
    }
}
