namespace CyteTia
{
    public static class AttributeKey
    {
        public const int eMilitaryLevel = 1;
        public const int eArmsMeritNum = 2;
        public const int eArmsMeritAcquired = 3;
        public const int IS_TRANSFORM = 0;
        public const int LEVEL = 4;
        public const int HP = 5;
    }
}
