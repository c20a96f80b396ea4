namespace CyteTia.Framework
{
    public static class EnmActorAttr
    {
        public const int Country = 0;
        public const int Gold = 1;
        public const int Silver = 2;
    }
}
