namespace CyteTia
{
    public enum RideColorType
    {
        /// <summary>
        /// CanXiLian compares bColor with this member's byte value.
        /// </summary>
        RIDE_COLOR14 = 0,
    }
}
