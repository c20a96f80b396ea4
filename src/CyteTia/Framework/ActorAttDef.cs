namespace CyteTia.Framework
{
    public static class ActorAttDef
    {
        public const int AIA_LEVEL = 0;
        public const int AIA_BINDSILVER = 1;
        public const int AIA_SILVER = 2;
    }
}
