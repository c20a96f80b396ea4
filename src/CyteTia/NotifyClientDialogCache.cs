namespace CyteTia
{
    // Notify Client Dialog(Display Dialog) data cache
    public class NotifyClientDialogCache
    {
        public int iDialogType;
        public net.ENMDialogType eDialogType;
        public MessageboxCallBack okCallBack;
        /// <summary>
        /// Passed to okCallBack when the button is pressed.
        /// </summary>
        public object para; // Use for button callback parameter
        public int iTextCode;
        public string strText;
    }
}
