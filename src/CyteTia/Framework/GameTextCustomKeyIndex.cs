namespace CyteTia.Framework
{
    /// <summary>
    /// FIRST and SECOND are the zero-based index values 0 and 1.
    /// </summary>
    public static class GameTextCustomKeyIndex
    {
        public const int CUSTOM_TEXT_KEY_INDEX_FIRST = 0;
        public const int CUSTOM_TEXT_KEY_INDEX_SECOND = 1;
    }
}
