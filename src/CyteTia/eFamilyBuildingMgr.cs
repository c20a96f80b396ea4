namespace CyteTia
{
    public static class eFamilyBuildingMgr
    {
        /// <summary>
        /// Int constants, not an enum; EXIST is 0.
        /// </summary>
        public const int EFBMS_EXIST = 0;
        public const int EFBMS_NOT_EXIST = 1;
        public const int EFBMS_FREEZE = 2;
    }
}
