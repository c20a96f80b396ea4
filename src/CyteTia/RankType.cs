namespace CyteTia
{
    public enum RankType
    {
        /// <summary>
        /// The only member is 0, the default for this enum.
        /// </summary>
        WarFire = 0,
    }
}
