namespace CyteTia
{
    public static class namePackage
    {
        /// <summary>
        /// Int constants, not an enum, numbered 0 to 3.
        /// </summary>
        public const int PK_BIND = 0;
        public const int PK_ROLE_EQUIP = 1;
        public const int PK_ROLE_EQUIP_ATTR = 2;
        public const int PK_ROLE_EQUIP_RIDE = 3;
    }
}
