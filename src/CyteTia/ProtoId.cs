namespace CyteTia
{
    public enum ProtoId
    {
        /// <summary>
        /// SCPKG_CLIENT_REQ_BOSS_ID maps to the RES command and CSPKG to the REQ one.
        /// </summary>
        SCPKG_CLIENT_REQ_BOSS_ID = (int)net.EnmCmdID.CS_RES_BOSS_REFRESH_INFO,
        CSPKG_CLIENT_REQ_BOSS_ID = (int)net.EnmCmdID.CS_REQ_BOSS_REFRESH_INFO,
    }
}
