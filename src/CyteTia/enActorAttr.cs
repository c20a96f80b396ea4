namespace CyteTia
{
    public enum enActorAttr
    {
        eActorAttr_Name = 0,
        kHeroLevel = 1,
    }
}
