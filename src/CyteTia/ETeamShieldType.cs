namespace CyteTia
{
    public enum ETeamShieldType
    {
        /// <summary>
        /// Not shielded is 0, so an unset field reads as not shielded.
        /// </summary>
        eTeam_NotShield = 0,
    }
}
