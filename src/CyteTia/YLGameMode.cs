namespace CyteTia
{
    public enum YLGameMode
    {
        NORMAL = 0,
    }
}
