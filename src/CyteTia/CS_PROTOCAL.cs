namespace CyteTia
{
    public enum CS_PROTOCAL
    {
        CS_CMD_REQ_FAMILYCUP_ONE_INFO = 60003,
    }
}
