namespace CyteTia.Framework
{
    /// <summary>
    /// ICONTIPS_COMMON is 0 and ITEMTIPS_COMMON is 1; both are int constants, not enum members.
    /// </summary>
    public static class IconBoxShowParam
    {
        public const int ICONTIPS_COMMON = 0;
        public const int ITEMTIPS_COMMON = 1;
    }
}
