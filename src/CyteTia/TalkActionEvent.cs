namespace CyteTia
{
    public enum TalkActionEvent
    {
        TalkActionEvent_OpenExchangeDlg = 0,
    }
}
