namespace CyteTia
{
    public static class eAttributeType
    {
        public const int CURHP = 0;
    }
}
