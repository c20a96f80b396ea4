namespace CyteTia
{
    public enum AchieveChannelGroup
    {
        /// <summary>
        /// Ride is 0, so it is also the default value of this enum.
        /// </summary>
        Ride = 0,
    }
}
