namespace CyteTia
{
    /// <summary>
    /// Log of the actor view code; writes through the game's Debug log.
    /// </summary>
    public static class VLog
    {
        public static void Log(string strMsg)
        {
            Debug.Info(strMsg);
        }

        public static void LogError(string strMsg)
        {
            Debug.Error(strMsg);
        }
    }
}
