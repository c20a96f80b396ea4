namespace CyteTia
{
    public static class IntAttributeType
    {
        public const int eLevel = 0;
        public const int eCharisma = 1;
    }
}
