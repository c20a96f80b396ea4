// Stand-in for the GCloud SDK's start-up calls (IGCloud) and TDir result codes; the directory itself is GCloud.ApolloTdir in src.
namespace GCloud
{
    public enum LogPriority
    {
        Debug,
        Info,
        Warning,
        Error,
        None
    }

    public class InitializeInfo
    {
        public ulong GameId;
        public string GameKey;

        public InitializeInfo(ulong gameId, string gameKey)
        {
            GameId = gameId;
            GameKey = gameKey;
        }
    }

    public delegate void LogHandler(LogPriority priority, string message);

    public class IGCloud
    {
        private static readonly IGCloud s_Instance = new IGCloud();

        public static IGCloud Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// The directory stand-in needs no game id or key.
        /// </summary>
        public void Initialize(InitializeInfo info)
        {
        }

        /// <summary>
        /// The stand-in writes no log of its own.
        /// </summary>
        public void SetLogger(LogPriority priority, LogHandler handler)
        {
        }
    }

    public enum TdirResult
    {
        NoError = 0,
        WaitForRecv = 1,
        RecvDone = 2,
        AllIpConnectFail = 3
    }
}
