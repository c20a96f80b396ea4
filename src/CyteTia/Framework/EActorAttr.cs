namespace CyteTia.Framework
{
    public enum EActorAttr
    {
        ACTOR_ATTR_CHARID = 0,
    }
}
