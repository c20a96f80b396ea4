namespace CyteTia
{
    public enum ATTRIBUTE
    {
        HeroSpouseRoleID = 0,
        HeroSpouseMarriageStatus = 1,
        ATT_LEVEL = 2,
    }
}
