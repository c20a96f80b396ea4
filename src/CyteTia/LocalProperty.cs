namespace CyteTia
{
    public static class LocalProperty
    {
        public const int TitleName = 0;
        public const int RoleName = 1;
        public const int MoveSpeed = 2;
        public const int Level = 3;
        public const int NPCCurHealthPoint = 4;
        public const int NPCMaxHealthPoint = 5;
        public const int FamilyID = 6;
        public const int Hide = 7;
        public const int PlayerGID = 8;
        public const int GID = 9;
        public const int InWorld = 10;
    }
}
