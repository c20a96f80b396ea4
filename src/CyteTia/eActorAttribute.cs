namespace CyteTia
{
    public enum eActorAttribute
    {
        ACTOR_ATT_COUNTRY_ID = 0,
        ACTOR_ATT_LEVEL = 1,
        ACTOR_ATT_MAIN_PROFESSION = 2,
        attr_familysalary = 3,
    }
}
