namespace bralevan
{
    public enum ActorAttribute
    {
        ACTOR_ATTR_NAME = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME,
    }
}
