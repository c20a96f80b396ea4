namespace CyteTia
{
    /// <summary>
    /// Logs of files that log through "Debug". MHLog.Null, which drops every message, is the
    /// one used while error logging is off.
    /// </summary>
    public class MHLog
    {
        public static class Null
        {
            public static void Error(string format, params object[] args)
            {
            }
        }
    }
}
