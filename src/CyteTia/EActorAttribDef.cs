namespace CyteTia
{
    public enum EActorAttribDef
    {
        EACT_Sex = 0,
    }
}
