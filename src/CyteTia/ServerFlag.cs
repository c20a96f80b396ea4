namespace CyteTia
{
    /// <summary>
    /// Plain sequential values 0 to 2, not bit flags, so they cannot be combined.
    /// </summary>
    public enum ServerFlag
    {
        SERVER_FLAG_NEW = 0,
        SERVER_FLAG_RECOMMEND = 1,
        SERVER_FLAG_HOT = 2,
    }
}
