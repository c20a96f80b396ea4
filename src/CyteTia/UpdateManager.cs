// Stands in for the game-side manager of the Dolphin updater: this build has no update server, so every check ends "up to date".
using System;

namespace CyteTia
{
    /// <summary>
    /// Runs one update pass (program or resource) for VersionUpdateUI, which pumps UpdateProcess
    /// every frame and listens to the events. With no updater behind it, a pass finds no new
    /// version and reports success with an empty version, so the screen goes on to the next pass
    /// or to login.
    /// </summary>
    public class UpdateManager
    {
        private enum eState
        {
            Idle,
            Checking,
            Paused,
        }

        private static UpdateManager ms_Instance = null;

        public static UpdateManager Instance()
        {
            if (ms_Instance == null)
            {
                ms_Instance = new UpdateManager();
            }
            return ms_Instance;
        }

        public eUpdateType meUpdateType = eUpdateType.eProgamUpdate;
        /// <summary>
        /// Version the running pass updates to; empty when there is none.
        /// </summary>
        public string mStrNewVersion = string.Empty;
        /// <summary>
        /// Version server address the directory (Tdir) answered with.
        /// </summary>
        public string mStrSrvListFromTidr = string.Empty;

        public event Action<eUpdateType, ulong> OnGetNewVersionEvent;
        public event Action<bool, string, float, uint, ulong, ulong> OnUpdateProgressEvent;
        public event Action<string, GCloud.Dolphin.MessageBoxType, bool, uint> OnUpdateMessageBoxInfoEvent;
        public event Action<eUpdateType, string> OnUpdateSuccessEvent;

        private eState m_eState = eState.Idle;
        private bool m_bZoneUpdate = false;

        public void DoUpdate(eUpdateType enmUpdateType, bool bZoneUpdate)
        {
            meUpdateType = enmUpdateType;
            m_bZoneUpdate = bZoneUpdate;
            mStrNewVersion = string.Empty;
            m_eState = eState.Checking;
        }

        public void PauseUpdate()
        {
            if (m_eState == eState.Checking)
            {
                m_eState = eState.Paused;
            }
        }

        public void GoOnUpdate()
        {
            if (m_eState == eState.Paused)
            {
                m_eState = eState.Checking;
            }
        }

        public void CacelUpdate()
        {
            m_eState = eState.Idle;
        }

        /// <summary>
        /// Finishes a running check: the version found is the one the client has.
        /// </summary>
        public void UpdateProcess()
        {
            if (m_eState != eState.Checking)
            {
                return;
            }
            m_eState = eState.Idle;
            if (OnUpdateProgressEvent != null)
            {
                OnUpdateProgressEvent(false, m_bZoneUpdate ? "檢查分區版本" : "檢查版本", 100f, 0u, 0ul, 0ul);
            }
            if (OnUpdateSuccessEvent != null)
            {
                OnUpdateSuccessEvent(meUpdateType, mStrNewVersion);
            }
        }
    }
}
