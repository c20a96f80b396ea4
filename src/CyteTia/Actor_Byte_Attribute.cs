namespace CyteTia
{
    public static class Actor_Byte_Attribute
    {
        public const int ACTOR_BYTE_RACE = 0;
    }
}
