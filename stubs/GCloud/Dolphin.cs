// Stand-in for the GCloud Dolphin updater's manager and its update server: a pass started for a version is answered through the DolphinCallBackInterface that the version is current; nothing is downloaded.
namespace GCloud.Dolphin
{
    public class UpdateInitInfo
    {
        public UpdateInitType updateInitType;
        /// <summary>
        /// The version server; the stand-in has none behind it.
        /// </summary>
        public string updateUrl;
        public string appVersion;
        public string srcVersion;
        /// <summary>
        /// Asks for the pre-release (grey) versions of the zone.
        /// </summary>
        public bool isGrey;
    }

    /// <summary>
    /// One update pass at a time; the callbacks are delivered from Poll, on the caller's thread.
    /// </summary>
    public class DolphinMgr
    {
        private enum State
        {
            Idle,
            Checking,
            Paused,
        }

        private UpdateInitInfo m_InitInfo;
        private DolphinCallBackInterface m_CallBack;
        private State m_State = State.Idle;

        public bool Init(UpdateInitInfo initInfo, DolphinCallBackInterface callBack)
        {
            m_InitInfo = initInfo;
            m_CallBack = callBack;
            m_State = State.Idle;
            return initInfo != null && callBack != null;
        }

        public void CheckUpdate()
        {
            if (m_CallBack != null)
            {
                m_State = State.Checking;
            }
        }

        public void Pause()
        {
            if (m_State == State.Checking)
            {
                m_State = State.Paused;
            }
        }

        public void Continue()
        {
            if (m_State == State.Paused)
            {
                m_State = State.Checking;
            }
        }

        public void Cancel()
        {
            m_State = State.Idle;
        }

        /// <summary>
        /// Finishes a running check: the version of the kind asked for is the newest there is.
        /// </summary>
        public void Poll()
        {
            if (m_State != State.Checking)
            {
                return;
            }
            m_State = State.Idle;
            string version = m_InitInfo.updateInitType == UpdateInitType.UpdateInitType_OnlyProgram ? m_InitInfo.appVersion : m_InitInfo.srcVersion;
            m_CallBack.OnUpdateProgressInfo(version, 0u, 0u, false);
            m_CallBack.OnNoticeUpdateSuccess();
        }
    }
}
