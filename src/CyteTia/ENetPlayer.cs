namespace CyteTia
{
    public static class ENetPlayer
    {
        public const int ean64PlayerID = 0;
    }
}
