namespace CyteTia
{
    /// <summary>
    /// DATA_CREATEINFO is 0, so an unset id reads as it.
    /// </summary>
    public enum ENMDataID
    {
        DATA_CREATEINFO = 0,
    }
}
