namespace CyteTia.Framework
{
    public static class YLConstant
    {
        public const int Wan = 10000;
    }
}
