namespace CyteTia
{
    public static class EActorType
    {
        public const int HeroName = 1;
    }
}
