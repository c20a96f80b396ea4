namespace CyteTia
{
    public enum CS_PROTOCAL
    {
        /// <summary>
        /// This has the same number as the net command ID, so the two always match.
        /// </summary>
        CS_CMD_REQ_FAMILYCUP_ONE_INFO = (int)net.EnmCmdID.CS_REQ_SELF_FAMILY_CUP_INFO,
    }
}
