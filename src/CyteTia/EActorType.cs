namespace CyteTia
{
    public static class EActorType
    {
        public const int ACTOR_PLAYER = 0;
        public const int HeroName = 1;
    }
}
