namespace CyteTia.Framework
{
    public static class enPropertype
    {
        public const int country = 0;
    }
}
