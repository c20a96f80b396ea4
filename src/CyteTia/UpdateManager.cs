using System;
using UnityEngine;
using GCloud.Dolphin;

namespace CyteTia
{
    /// <summary>
    /// Runs one update pass (program or resource) through the Dolphin updater for VersionUpdateUI,
    /// which pumps UpdateProcess every frame and listens to the events: each Dolphin callback is
    /// turned into its event.
    /// </summary>
    public class UpdateManager : DolphinCallBackInterface
    {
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

        private DolphinMgr m_DolphinMgr = new DolphinMgr();
        private uint m_uiLastSize = 0;
        private float m_fLastSizeTime = 0f;

        /// <summary>
        /// The zone update asks for the zone's pre-release versions.
        /// </summary>
        public void DoUpdate(eUpdateType enmUpdateType, bool bZoneUpdate)
        {
            meUpdateType = enmUpdateType;
            mStrNewVersion = string.Empty;
            m_uiLastSize = 0;
            m_fLastSizeTime = Time.realtimeSinceStartup;

            UpdateInitInfo initInfo = new UpdateInitInfo();
            initInfo.updateInitType = enmUpdateType == eUpdateType.eProgamUpdate ? UpdateInitType.UpdateInitType_OnlyProgram : UpdateInitType.UpdateInitType_OnlySource;
            initInfo.updateUrl = mStrSrvListFromTidr;
            initInfo.appVersion = VersionHelper.GetMainVersion();
            initInfo.srcVersion = VersionHelper.GetResVersion();
            initInfo.isGrey = bZoneUpdate;
            if (m_DolphinMgr.Init(initInfo, this))
            {
                m_DolphinMgr.CheckUpdate();
            }
        }

        public void PauseUpdate()
        {
            m_DolphinMgr.Pause();
        }

        public void GoOnUpdate()
        {
            m_DolphinMgr.Continue();
        }

        public void CacelUpdate()
        {
            m_DolphinMgr.Cancel();
        }

        public void UpdateProcess()
        {
            m_DolphinMgr.Poll();
        }

        #region DolphinCallBackInterface
        public void OnNoticeNewVersionInfo(NewVersionInfo newVersionInfo)
        {
            mStrNewVersion = newVersionInfo.versionStr;
            if (OnGetNewVersionEvent != null)
            {
                OnGetNewVersionEvent(newVersionInfo.updateType == UpdateType.UpdateType_Program ? eUpdateType.eProgamUpdate : eUpdateType.eResourceUpdate, newVersionInfo.needDownloadSize);
            }
        }

        /// <summary>
        /// The progress is in percent; the speed is the bytes per second since the last report.
        /// </summary>
        public void OnUpdateProgressInfo(string msg, uint nowSize, uint totalSize, bool isDownloading)
        {
            float fNow = Time.realtimeSinceStartup;
            uint uiSpeed = (fNow > m_fLastSizeTime && nowSize > m_uiLastSize) ? (uint)((nowSize - m_uiLastSize) / (fNow - m_fLastSizeTime)) : 0u;
            m_uiLastSize = nowSize;
            m_fLastSizeTime = fNow;
            if (OnUpdateProgressEvent != null)
            {
                OnUpdateProgressEvent(isDownloading, msg, totalSize > 0 ? nowSize * 100f / totalSize : 0f, uiSpeed, nowSize, totalSize);
            }
        }

        public void OnUpdateMessageBoxInfo(string msg, MessageBoxType msgBoxType, bool isError, uint errorCode)
        {
            if (OnUpdateMessageBoxInfoEvent != null)
            {
                OnUpdateMessageBoxInfoEvent(msg, msgBoxType, isError, errorCode);
            }
        }

        /// <summary>
        /// A program update sends the player to the store instead, so the package is not installed.
        /// </summary>
        public void OnNoticeInstallApk(string apkPath)
        {
            Debug.Info("UpdateManager: new package at " + apkPath);
        }

        public void OnNoticeUpdateSuccess()
        {
            if (OnUpdateSuccessEvent != null)
            {
                OnUpdateSuccessEvent(meUpdateType, mStrNewVersion);
            }
        }

        public void OnNoticeChangeSourceVersion(string newVersionStr)
        {
            mStrNewVersion = newVersionStr;
        }

        public void OnNoticeFirstExtractSuccess()
        {
            Debug.Info("UpdateManager: first extract done");
        }
        #endregion
    }
}
