namespace CyteTia
{
    public static class RankPropertyType
    {
        public const int RankPropertyRoleInfo = 0;
        public const int RankPropertyString = 1;
        public const int RankPropertyLong = 2;
        public const int RankPropertyByte = 3;
        public const int RankPropertySerVericeName = 4;
        public const int RankPropertyInt = 5;
    }
}
