namespace CyteTia
{
    public static class FRAMEWORK
    {
        public enum ATTRIBUTE
        {
            /// <summary>
            /// Uses the role id macro, the same value as the other role id members.
            /// </summary>
            ObjectRoleID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID,
        }
    }
}
