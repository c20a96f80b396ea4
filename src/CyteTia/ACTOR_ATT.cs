namespace CyteTia
{
    public enum ACTOR_ATT
    {
        ACTOR_ATT_COUNTRYID = 0,
    }
}
