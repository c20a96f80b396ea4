namespace CyteTia
{
    public static class SharedConstVal
    {
        /// <summary>
        /// Seconds in one day: 24 * 60 * 60 = 86400.
        /// </summary>
        public const int SECOUNT_ONE_DAY = 86400;
    }
}
