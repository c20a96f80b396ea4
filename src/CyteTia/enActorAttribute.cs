namespace CyteTia
{
    public enum enActorAttribute
    {
        actor_Attribute_Level = 0,
        ACTOR_ATTRIBUTE_COUNTRYID = 1,
        eCA_Level = 2,
    }
}
