namespace CyteTia
{
    public enum eGameMode
    {
        eSinglePlayer = 0,
        Game = 1,
        Client = 2,
    }
}
