namespace CyteTia
{
    public enum HandType
    {
        Ride = 0,
        Equipment = 1,
        AttMax = 2,
    }
}
