namespace CyteTia
{
    /// <summary>
    /// Values are set explicitly, so any new command must not reuse 0 to 2.
    /// </summary>
    public enum ClientOperCmdID
    {
        CLIENT_OPERCMD_ACCEPTCOUNTRYCONVOY = 0,
        CLIENT_OPERCMD_INSURE = 1,
        CLIENT_OPERCMD_SUBMITCWEXPEDITE = 2,
    }
}
