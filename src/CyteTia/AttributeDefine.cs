namespace CyteTia
{
    public static class AttributeDefine
    {
        public const int level = 0;
        public const int Dykong = 1;
        public const int RunSpeed = 2;
        public const int OwnerCasterRoleID = 3;
    }
}
