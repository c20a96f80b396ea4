namespace CyteTia
{
    /// <summary>
    /// Indexes 0 to 3 of the time totals, kept as plain ints.
    /// </summary>
    public static class EKvDataConf
    {
        public const int EKvExpDazuoTotalTimeIndex = 0;
        public const int EKvExpLiandanTotalTimeIndex = 1;
        public const int EKvExpXingXiuTotalTimeIndex = 2;
        public const int EKvExpCangJingGeTotalTimeIndex = 3;
    }
}
