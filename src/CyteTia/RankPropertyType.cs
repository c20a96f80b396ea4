namespace CyteTia
{
    public static class RankPropertyType
    {
        /// <summary>
        /// Declared out of value order. The values run from 0 to 5 with no gaps.
        /// </summary>
        public const int RankPropertyRoleInfo = 3;
        public const int RankPropertyString = 1;
        public const int RankPropertyLong = 0;
        public const int RankPropertyByte = 2;
        public const int RankPropertySerVericeName = 5;
        public const int RankPropertyInt = 4;
    }
}
