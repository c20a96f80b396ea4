namespace CyteTia
{
    public enum EnmActorRideStatus
    {
        Riding = 0,
    }
}
