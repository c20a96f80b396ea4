namespace CyteTia
{
    public enum EnmActor_Attri
    {
        ACTOR_ATTRI_COUNTRY = 0,
        ACTOR_ATTRI_COUNTRY_POWER = 1,
    }
}
