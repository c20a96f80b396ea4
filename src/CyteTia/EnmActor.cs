namespace CyteTia
{
    public enum EnmActor
    {
        ROLE_ID = 0,
        BasicKartun_KuaFuType = 1,
    }
}
