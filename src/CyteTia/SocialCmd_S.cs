namespace CyteTia
{
    public enum SocialCmd_S
    {
        /// <summary>
        /// The value equals the network command ID, so it can be cast either way.
        /// </summary>
        CS_CMD_SOCIAL_CS_REQ_JIEYI_COMMIT = (int)net.EnmCmdID.CS_REQ_COMMIT_JIEYI_TASK,
    }
}
