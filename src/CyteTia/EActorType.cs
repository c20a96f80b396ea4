namespace CyteTia
{
    public static class EActorType
    {
        /// <summary>
        /// Shares its id with EActorStringType.Name, the role name attribute.
        /// </summary>
        public const int HeroName = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME;
    }
}
