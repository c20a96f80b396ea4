namespace CyteTia
{
    public enum RideConst
    {
        /// <summary>
        /// The only member is 0, the default for this enum.
        /// </summary>
        RIDE_MAX_NUM = 0,
    }
}
