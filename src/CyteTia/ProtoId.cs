namespace CyteTia
{
    public enum ProtoId
    {
        SCPKG_CLIENT_REQ_BOSS_ID = 60011,
        CSPKG_CLIENT_REQ_BOSS_ID = 60012,
    }
}
