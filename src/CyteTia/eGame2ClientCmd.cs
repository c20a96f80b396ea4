namespace CyteTia
{
    public enum eGame2ClientCmd
    {
        CMD_NOTIFY_BENEFIT_TAB_RED_STATE = 60016,
        CMD_NOTIFY_TJBD_REWARD = 60017,
        CMD_NOTIFY_TJBD_EXCHANGE = 60018,
        CMD_RES_SYNACT_NEXT_STUFF_TIME_INFO = 60019,
    }
}
