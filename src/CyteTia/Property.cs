namespace CyteTia
{
    public enum Property
    {
        PlayIsSubscription = 0,
    }
}
