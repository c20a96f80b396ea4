namespace CyteTia
{
    public static class ByteAttributeType
    {
        public const int eCountry = 0;
    }
}
