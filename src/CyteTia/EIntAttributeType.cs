namespace CyteTia
{
    public static class EIntAttributeType
    {
        public const int Level = 0;
    }
}
