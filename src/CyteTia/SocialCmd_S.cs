namespace CyteTia
{
    public enum SocialCmd_S
    {
        CS_CMD_SOCIAL_CS_REQ_JIEYI_COMMIT = 60013,
    }
}
