namespace CyteTia
{
    public enum EnFollowArmyState
    {
        /// <summary>
        /// Starts at 1, so the default value 0 names no member.
        /// </summary>
        ENFOLLOW_CAPTAIN = 1,
    }
}
