namespace CyteTia
{
    public static class Actor_Str_Attribute
    {
        public const int ACTOR_STR_NAME = 0;
    }
}
