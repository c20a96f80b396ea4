namespace CyteTia
{
    public static class ePropID
    {
        public const int level = 0;
    }
}
