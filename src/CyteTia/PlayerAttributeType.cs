namespace CyteTia
{
    public static class PlayerAttributeType
    {
        public const int PAT_HP = 0;
        public const int PAT_MP = 2;
        public const int PAT_IS_CAN_ATTACK = 1;
    }
}
