namespace CyteTia
{
    public enum PropertyDefine
    {
        ROLEID = 0,
        ATTACKMODE = 1,
        COUNTRYID = 2,
        ACTOR_IN_WAR_BATTLE = 3,
        EST_TDIRID = 4,
        ROLENAME = 5,
    }
}
