namespace CyteTia
{
    public static class Actor_Int_Attribute
    {
        public const int ACTOR_INT_LEVEL = 0;
        public const int ACTOR_INT_POWER = 1;
    }
}
