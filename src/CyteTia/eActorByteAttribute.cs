namespace CyteTia
{
    public enum eActorByteAttribute
    {
        RideStatus = 0,
        Sex = 1,
    }
}
