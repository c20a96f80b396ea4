namespace CyteTia.Framework
{
    public enum GameMode
    {
        Client = 0,
        SinglePlayer = 1,
        FROMGAME = 2,
    }
}
