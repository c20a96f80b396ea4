namespace CyteTia
{
    public enum EnumActorAttributeDefine
    {
        ACTOR_A_LEVEL = 0,
    }
}
