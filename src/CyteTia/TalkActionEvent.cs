namespace CyteTia
{
    public enum TalkActionEvent
    {
        /// <summary>
        /// Tied to eTalkEventType.Exchange, so casting between the two enums keeps this member and
        /// that one matched.
        /// </summary>
        TalkActionEvent_OpenExchangeDlg = (int)eTalkEventType.Exchange,
    }
}
