namespace CyteTia
{
    /// <summary>
    /// The only death type is 0, which is also the enum's default.
    /// </summary>
    public enum DIE_TYPE
    {
        NET_DIE = 0,
    }
}
