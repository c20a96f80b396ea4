namespace CyteTia
{
    public static class EActorStringType
    {
        /// <summary>
        /// Same id as EActorType.HeroName; both are the role name attribute.
        /// </summary>
        public const int Name = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME;
    }
}
