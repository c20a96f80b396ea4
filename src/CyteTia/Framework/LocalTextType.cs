namespace CyteTia.Framework
{
    public static class LocalTextType
    {
        public const int WatchOther = 0;
    }
}
