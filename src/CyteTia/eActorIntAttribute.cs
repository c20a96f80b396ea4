namespace CyteTia
{
    public enum eActorIntAttribute
    {
        StarSuiteId = 0,
        RideStarSuiteId = 1,
        Ready = 2,
        EquipId = 3,
    }
}
