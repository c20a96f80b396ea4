namespace CyteTia
{
    public enum HelpArticals
    {
        HelpArticalID_Ride = 0,
    }
}
