namespace CyteTia
{
    public enum ActorAttributeType
    {
        eHeroCountry = 0,
        eAA_ShowAddExpModeFlag = 1,
    }
}
