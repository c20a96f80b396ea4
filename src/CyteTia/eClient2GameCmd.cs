namespace CyteTia
{
    public enum eClient2GameCmd
    {
        CMD_REQ_SYNACT_NEXT_STUFF_TIME_INFO = 60014,
        CMD_REQ_BENEFIT_TAB_RED_STATE = 60015,
    }
}
