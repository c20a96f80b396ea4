namespace CyteTia
{
    public enum IconBindStatus
    {
        UNBINDED = 0,
        BINDED = 1,
    }
}
