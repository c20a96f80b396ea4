namespace CyteTia
{
    public enum CS_CMD_ENUM
    {
        CS_CMD_ASSISTANT_UPGRADE_RES = 60000,
        CS_CMD_FAMILY_RES_FAMILY_ACT_INFO = 60001,
        CS_CMD_ASSISTANT_UPGRADE_REQ = 60002,
    }
}
