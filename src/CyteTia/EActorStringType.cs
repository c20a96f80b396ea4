namespace CyteTia
{
    public static class EActorStringType
    {
        public const int Name = 0;
    }
}
