namespace CyteTia
{
    public enum eClient2GameCmd
    {
        /// <summary>
        /// Values are net command ids cast to int, not a separate numbering.
        /// </summary>
        CMD_REQ_SYNACT_NEXT_STUFF_TIME_INFO = (int)net.EnmCmdID.CS_REQ_OPERATION_ACT_BRIEF_INFO,
        CMD_REQ_BENEFIT_TAB_RED_STATE = (int)net.EnmCmdID.CS_BENEFIT_REQ_OPEN_PANEL,
    }
}
