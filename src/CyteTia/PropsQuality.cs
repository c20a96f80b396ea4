namespace CyteTia
{
    public enum PropsQuality
    {
        /// <summary>
        /// Declared out of value order. By value, White is 1 and Orange is 6.
        /// </summary>
        Yellow = 3,
        Green = 4,
        Purple = 5,
        Orange = 6,
        White = 1,
        Blue = 2,
    }
}
