namespace CyteTia
{
    public static class GameActorAttr
    {
        public const int eActorAttr_roleID = 0;
    }
}
