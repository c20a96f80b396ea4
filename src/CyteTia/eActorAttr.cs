namespace CyteTia
{
    public static class eActorAttr
    {
        public const int eActorAttr_Name = 0;
        public const int eActorAttr_Lv = 1;
        public const int ABI_CLOTHID = 2;
        public const int ABI_RIDEID = 3;
        public const int ACTOR_ATTR_CONFIG_ID = 4;
    }
}
