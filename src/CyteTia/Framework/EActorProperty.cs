namespace CyteTia.Framework
{
    public enum EActorProperty
    {
        EAP_AwardQuality = 0,
        EAP_CountryID = 1,
        RideID = 2,
        FamilyGID = 3,
        CurTitle = 4,
        SceneID = 5,
        FamilyName = 6,
        ROLE_ATTR_ROLE_ID = 7,
    }
}
