namespace CyteTia
{
    public static class eNpcAvatarMode
    {
        public const int emAvatarMode_Invalid = 0;
        public const int emAvatarMode_Null = 1;
    }
}
