namespace CyteTia
{
    public static class EntityAttr
    {
        public const int TEMP_TRANS_ID = 0;
        public const int BASE_GENDER = 1;
        public const int BASE_RIDE = 2;
        public const int BASE_WEAPON = 3;
        public const int BASE_RIDE_CLOTH = 4;
        public const int BASE_RIDE_CLOTH_SUBTYPE = 5;
        public const int BASE_DEAD_TIME = 6;
        public const int BASE_BATTLE_FLAG_STATE = 7;
        public const int BASE_CURRENT_REALM = 8;
        public const int BASE_REAL_BELONGED_REALM_ID = 9;
        public const int BASE_COUNTRY = 10;
        public const int BASE_NAME = 11;
        public const int BASE_CURRENT_TITLE_ID = 12;
        public const int BASE_CURRENT_OFFICALTITLE_ID = 13;
        public const int BASE_COLOR = 14;
    }
}
