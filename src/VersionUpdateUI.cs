/*
 * Runs the update screen in front of the update manager. Update ticks the manager every frame, and
 * four manager events come back into this class. When a new version is found, program updates are
 * cancelled and the player is told to reinstall. Resource updates either show a size prompt on
 * mobile data or move straight to confirmation, which for zone updates asks the player to accept a
 * pre-release or roll-back and then checks for mobile data before GoOnUpdate. Progress events
 * drive the bar and captions. Error messages cancel and report, and the success handler checks
 * zone bundles before handing control to the entry panel. Shared state includes m_bZoneUpdate, set
 * by TryDoUpdate, and the new-version text shown while downloading.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class VersionUpdateUI : MonoBehaviour
{
    /// <summary>
    /// How many times a failed bundle check on a zone update may force a re-extract and restart
    /// before the result is accepted anyway.
    /// </summary>
    private const int MAX_RETRY_EXTRACT_COUNT = 3;
    #region singleton

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null whenever no update screen exists.
    /// </summary>
    static VersionUpdateUI ms_Instance = null;
    public static VersionUpdateUI Instance { get { return ms_Instance; } }

    #endregion

    public Text m_ProgressMsg;
    public Text m_CurVersionText;
    public Slider m_ProgressBar;
    public GameObject m_ProgressBarObj;
    public GameObject m_SizeNotifyRoot;
    public Text m_SizeInfo;
    public Text m_subheading;

    private string m_strUpdateReward = string.Empty;
    #region OverrideMethod

	// Use this for initialization

    private void Awake()
    {
        ms_Instance = this;

        // Hides the bar and blanks the captions so nothing stale appears before the first progress
        // event.
        if (m_ProgressMsg != null)
        {
            m_ProgressMsg.text = string.Empty;
        }

        if (m_CurVersionText != null)
        {
            m_CurVersionText.text = string.Empty;
        }

        if (m_ProgressBarObj != null)
        {
            m_ProgressBarObj.SetActive(false);
        }

        if (m_ProgressBar != null)
        {
            m_ProgressBar.value = 0f;
        }
    }

	void Start () 
    {
        // Each handler is removed before it is added, so this object never holds two subscriptions
        // on the shared manager.
        UpdateManager.Instance().OnGetNewVersionEvent -= OnGetNewVersionHandler;
        UpdateManager.Instance().OnGetNewVersionEvent += OnGetNewVersionHandler;

        UpdateManager.Instance().OnUpdateProgressEvent -= OnUpdateProgressHandler;
        UpdateManager.Instance().OnUpdateProgressEvent += OnUpdateProgressHandler;

        UpdateManager.Instance().OnUpdateMessageBoxInfoEvent -= OnUpdateMessageBoxInfoHandler;
        UpdateManager.Instance().OnUpdateMessageBoxInfoEvent += OnUpdateMessageBoxInfoHandler;

        UpdateManager.Instance().OnUpdateSuccessEvent -= OnUpdateSuccessHandler;
        UpdateManager.Instance().OnUpdateSuccessEvent += OnUpdateSuccessHandler;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // The manager only advances while this component keeps ticking it.
        UpdateManager.Instance().UpdateProcess();
	}

    private void OnDestroy()
    {
        ms_Instance = null;
        // The manager is reached through a static accessor, so these handlers must be removed or
        // it would keep calling into a destroyed screen.
        UpdateManager.Instance().OnGetNewVersionEvent -= OnGetNewVersionHandler;
        UpdateManager.Instance().OnUpdateProgressEvent -= OnUpdateProgressHandler;
        UpdateManager.Instance().OnUpdateMessageBoxInfoEvent -= OnUpdateMessageBoxInfoHandler;
        UpdateManager.Instance().OnUpdateSuccessEvent -= OnUpdateSuccessHandler;
        m_ProgressMsg = null;
        m_CurVersionText = null;
        m_ProgressBar = null;
        m_ProgressBarObj = null;
        m_SizeNotifyRoot = null;
        m_SizeInfo = null;
        m_subheading = null;
    }

    #endregion

    /// <summary>
    /// True when the update was started as a zone update. It enables the pre-release or roll-back
    /// prompt, the bundle-size check and the gate-server initialization after success.
    /// </summary>
    bool m_bZoneUpdate = false;

    #region Method

    /// <summary>
    /// Every run starts with a program update. The success handler then moves on to a resource
    /// update.
    /// </summary>
    public void TryDoUpdate( bool bZoneUpdate = false )
    {
        m_bZoneUpdate = bZoneUpdate;
        DoUpdate(eUpdateType.eProgamUpdate);
    }

    /// <summary>
    /// Declining the size prompt pauses the manager and hides the prompt.
    /// </summary>
    public void OnPauseUpdate()
    {
        UpdateManager.Instance().PauseUpdate();
        m_SizeNotifyRoot.SetActive(false);
    }

    /// <summary>
    /// Accepting the size prompt hides it, sends OnSeeAnnoucement to the parent object, and then
    /// continues with the same confirmation used when no prompt is needed, for the manager's
    /// current update type.
    /// </summary>
    public void OnClickGoOnUpdate()
    {
        m_SizeNotifyRoot.SetActive(false);
        gameObject.transform.parent.gameObject.SendMessage("OnSeeAnnoucement");
        ConfirmUpdaterHandler(UpdateManager.Instance().meUpdateType);
    }
    
    public void ShowSysInitProgressBar( string strMsg , int iCur , int iTotal )
    {
        // The percentage is truncated to an integer, so 3 of 8 gives 37 and the bar shows 0.37.
        // iTotal must be non-zero or the division throws.
        int iPerctange = iCur * 100 / iTotal;

        if (m_ProgressBarObj != null)
        {
            m_ProgressBarObj.SetActive(true);
        }

        if (m_ProgressBar != null)
        {
            m_ProgressBar.value = ( (float)iPerctange ) / 100f ;
        }

        if (m_subheading != null)
        {
            m_subheading.text = string.Format( "{0} ({1}%)" , strMsg , iPerctange );
        }
    }
    #endregion

    #region EventHandler

    private string m_strCurVersionText = string.Empty;
    private string m_strNewVersionText = string.Empty;
    private void OnGetNewVersionHandler(eUpdateType enmUpdateType, ulong ulSize)
    {
        // A program update is not applied in place: the update is cancelled, and the player is
        // asked to reinstall, with OK calling JumpToGooglePlayOK.
        if (enmUpdateType == eUpdateType.eProgamUpdate)
        {
            CyteTia.Debug.Error("GOTO GOOGLE FEATURE UPDATE APP!");
            CyteTia.UpdateManager.Instance().CacelUpdate();

            ShowNotifyMessage(ENMMessageBoxType.OK, "當前程式版本與資源版本不一致， 請重新下載安裝最新的安裝包。", true, JumpToGooglePlayOK, null, null, null);
        }
        else
        {
            bool isNeedConfirm = false;
            if (enmUpdateType == eUpdateType.eProgamUpdate || enmUpdateType == eUpdateType.eResourceUpdate)
            {
                // A non-empty download off Wi-Fi needs consent through the size prompt, which
                // hands confirmation to OnClickGoOnUpdate. A zero-size update is confirmed without
                // any prompt.
                if (ulSize > 0)
                {
                    if (Apollo.ApolloNetworkService.Instance.GetNetworkState() != Apollo.NetworkState.ReachableViaWiFi)
                    {
                        isNeedConfirm = true;
                        // The size comes from GetFileSizeDescription; for example, 1572864 bytes
                        // reads as "1.5MB".
                        m_SizeInfo.text = "檢測版本需要更新" + GetFileSizeDescription((long)ulSize) + ",是否繼續?\n<color=#FABE6B>" + m_strUpdateReward + "</color>";
                        m_SizeNotifyRoot.SetActive(true);
                    }
                    else
                    {
                        // 資源熱更, 並且是在Wifi中, 停用公告閱讀, 強制更新
                        gameObject.transform.parent.gameObject.SendMessage("OnSeeAnnoucement");
                    }
                }
                string strMainVersion = VersionHelper.GetMainVersion();
                string strResVersion = VersionHelper.GetResVersion();
                string strNewVersion = UpdateManager.Instance().mStrNewVersion;

                // The current version shown is the main version for program updates and the
                // resource version for resource updates.
                if (enmUpdateType == eUpdateType.eProgamUpdate)
                {
                    m_strCurVersionText = strMainVersion;
                }
                else if (enmUpdateType == eUpdateType.eResourceUpdate)
                {
                    m_strCurVersionText = strResVersion;
                }

                if (m_CurVersionText != null)
                {
                    m_CurVersionText.gameObject.SetActive(true);
                    m_CurVersionText.text = m_strCurVersionText;
                }

                // If the manager's new version is empty, the new-version text stored earlier is
                // kept for the download caption.
                if (!string.IsNullOrEmpty(strNewVersion))
                {
                    if (enmUpdateType == eUpdateType.eProgamUpdate)
                    {
                        m_strNewVersionText = strNewVersion;
                    }
                    else if (enmUpdateType == eUpdateType.eResourceUpdate)
                    {
                        m_strNewVersionText = strNewVersion;
                    }
                }

                if (!isNeedConfirm)
                {
                    // 不需要確認更
                    ConfirmUpdaterHandler(enmUpdateType);
                }
            }
            else
            {
                // 不需要更新
                if (m_CurVersionText != null)
                {
                    m_CurVersionText.gameObject.SetActive(false);
                }
            }
        }
    }

    public static void JumpToAppStoreOK(object para)
    {
    }

    /// <summary>
    /// Calls a static method on an Android Java class. Any exception, including when the app is not
    /// running on Android, is caught and only logged, so the dialog callback itself does not throw.
    /// </summary>
    public static void JumpToGooglePlayOK(object para)
    {
        CyteTia.Debug.Error("JumpToGooglePlayOK");
        try
        {
            CyteTia.Debug.Error( "In Android !  " );
            AndroidJavaClass jc = new AndroidJavaClass("tw.com.dranoren.yld.ApolloTest");
            if (jc != null)
            {
                jc.CallStatic("GotoGooglePlay");
                jc.Dispose(); jc = null;
                CyteTia.Debug.Error("Call JumpToGooglePlayOK From Jar");
            }
            else
            {
                CyteTia.Debug.Error("jClass is null");
            }
        }
        catch (System.Exception)
        {
            CyteTia.Debug.Error("AndroidJNI Error!, class=tw.com.dranoren.yld.ApolloTest");
        }
    }

    private void ConfirmUpdaterHandler(eUpdateType enmUpdateType)
    {
        bool bAutopatchUpdate = false;
        // Program and resource updates go through the prompts below; any other type continues with
        // no prompt at all.
        if( enmUpdateType == eUpdateType.eProgamUpdate || enmUpdateType == eUpdateType.eResourceUpdate )
        {
            bAutopatchUpdate = true;
        }

        if (bAutopatchUpdate)
        {
            if (m_bZoneUpdate)
            {
                string strCurVersion = null;

                if (enmUpdateType == eUpdateType.eProgamUpdate)
                {
                    strCurVersion = VersionHelper.GetMainVersion();
                }
                else
                {
                    strCurVersion = VersionHelper.GetResVersion();
                }

                string strNotifyMsg = "請確認是否更新至【預更新版本】，更新後將可以提前體驗新版本內容，請將軍確認是否更新？";

                // A target version numerically older than the current one only changes the prompt
                // wording to the roll-back text.
                if (IsRollBackUpdate(UpdateManager.Instance().mStrNewVersion, strCurVersion))
                {
                    strNotifyMsg = "當前為【預更新版本】，如果需要前往該服務器體驗，需要進行版本回退，還請您確認是否更新？";
                }

                // Cancelling here abandons the update and returns the player to server selection
                // rather than to login.
                ShowNotifyMessage(ENMMessageBoxType.OK_CANCEL, strNotifyMsg, true, ConfirmUpdaterCheckWifiState, null, (object obj1) =>
                {
                    // CancelCallBack
                    UpdateManager.Instance().CacelUpdate();

                    if (EnterGamePanel.Instance != null)
                    {
                        EnterGamePanel.Instance.OnCloseAnnoucement();
                        EnterGamePanel.Instance.EnterSelectSvrPanel();
                    }
                }, null);
            }
            else
            {
                // A non-zone update skips the confirmation prompt and goes straight to the
                // mobile-data check.
                ConfirmUpdaterCheckWifiState(null);
            }
        }
        else
        {
            UpdateManager.Instance().GoOnUpdate();
        }
    }

    private void ConfirmUpdaterCheckWifiState(object param)
    {
        // 檢查網絡狀態
        if (Apollo.ApolloNetworkService.Instance.GetNetworkState() == Apollo.NetworkState.ReachableViaWWAN)
        {
            // Only a mobile-data connection asks for consent; Wi-Fi and every other state continue
            // at once. Declining cancels the update, shows a failure notice and returns to login.
            ShowNotifyMessage(ENMMessageBoxType.OK_CANCEL, "當前網絡無Wi-Fi，繼續更新下載可能會被運營商收取流量費用，是否繼續？", true, (object obj1) =>
            {
                // OkCallBack
                UpdateManager.Instance().GoOnUpdate();
            }, null, (object obj2) =>
            {
                // CancelCallBack
                UpdateManager.Instance().CacelUpdate();
                ShowNotifyMessage(ENMMessageBoxType.OK, "更新失敗。", true, (object obj3) =>
                {
                    if (EnterGamePanel.Instance != null)
                    {
                        EnterGamePanel.Instance.EnterLoginPanel();
                    }
                }, null);
            }, null);
        }
        else
        {
            UpdateManager.Instance().GoOnUpdate();
        }
    }

    private void OnUpdateProgressHandler(bool isDownloading, string msg, float fUpdateProgress, uint uiDownSpeed, ulong ulNowSize, ulong uiTotalSize)
    {
        // The bar appears once a total size is known or a download is under way. fUpdateProgress
        // is on a 0 to 100 scale, so it is divided by 100 for the slider.
        if (uiTotalSize > 0 || isDownloading)
        {
            if (m_ProgressBarObj != null)
            {
                m_ProgressBarObj.SetActive( true );
            }

            if (m_ProgressBar != null)
            {
                m_ProgressBar.value = ( fUpdateProgress / 100f );
            }
        }

        if (isDownloading)
        {
            if (m_ProgressMsg != null)
            {
                m_ProgressMsg.text = GetDownloadMsg();
            }

            // While downloading, the subheading shows sizes and speed, or stays empty while the
            // total is still zero. When not downloading, it shows the manager's message.
            if (uiTotalSize > 0) 
            {
                // The progress value is truncated to a whole percent, so 42.7 shows as 42.
                m_subheading.text = GetSubheadingInfo((ulong)fUpdateProgress, uiDownSpeed, ulNowSize, uiTotalSize);
            }
            else
            {
                m_subheading.text = string.Empty;
            }
        }
        else
        {
            m_subheading.text = msg;
        }
    }

    private void OnUpdateMessageBoxInfoHandler(string msg, GCloud.Dolphin.MessageBoxType msgBoxType, bool isError, uint errorCode)
    {
        // An error cancels the update, reports the failure with its code and message, and returns
        // to login after OK. A non-error message lets the player continue or cancel.
        if (isError)
        {
            UpdateManager.Instance().CacelUpdate();
            VersionUpdateReport(UpdateManager.Instance().meUpdateType, false, (int)errorCode, msg);
            string strErrorInfo = string.Format("{0},更新錯誤:{1}", msg, errorCode);
            ShowNotifyMessage(ENMMessageBoxType.OK, strErrorInfo, true, (object obj) =>
            {
                if (EnterGamePanel.Instance != null)
                {
                    EnterGamePanel.Instance.EnterLoginPanel();
                }
            }, null);
        }
        else
        {
            ShowNotifyMessage(ENMMessageBoxType.OK_CANCEL, msg, true, (object objOk) =>
            {
                UpdateManager.Instance().GoOnUpdate();
            }, null, (object objCancel) =>
            {
                UpdateManager.Instance().CacelUpdate();
            }, null);
        }
    }

    private void OnUpdateSuccessHandler(eUpdateType enmUpdateType, string strNewVersion)
    {
        if (m_ProgressBarObj != null)
        {
            m_ProgressBarObj.SetActive(false);
        }

        if (m_ProgressBar != null)
        {
            m_ProgressBar.value = 0f;
        }

        if (m_ProgressMsg != null)
        {
            m_ProgressMsg.text = string.Empty;
        }

        bool bUpdateSucceed = false;
        bool bNewVersionIsValid = !string.IsNullOrEmpty(strNewVersion);
        // A finished program update leaves bUpdateSucceed false, so DoUpdate below starts the
        // resource update. A finished resource update, or any other type, counts as done.
        eUpdateType enmNextUpdateType = enmUpdateType;
        {
            eUpdateType _enmUpdateType = enmUpdateType;

            switch (_enmUpdateType)
            {
                case eUpdateType.eProgamUpdate:
                    {
                        enmNextUpdateType = eUpdateType.eResourceUpdate;
                        break;
                    }

                case eUpdateType.eResourceUpdate:
                    {
                        // Check Bundle Valid
                        if (m_bZoneUpdate)
                        {
                            // Zone resource updates check bundle sizes; a pass resets the stored
                            // retry count to 0. On failure with a stored count of 2, the count
                            // becomes 3, the version markers are deleted, and the player must
                            // restart. A later failure at 3 is no longer below the limit, so the
                            // update is accepted.
                            bool bValidBundle = CheckBundleSize();
                            if (!bValidBundle)
                            {
                                int iRetryCount = System.Convert.ToInt32(VersionHelper.ReadIfsExtractCount());
                                if (MAX_RETRY_EXTRACT_COUNT > iRetryCount)
                                {
                                    CyteTia.Debug.Error("CheckBundleSize failed! RetryCount : " + iRetryCount);
                                    ++iRetryCount;
                                    VersionHelper.WriteIfsExtractCount(iRetryCount);
                                    // 刪掉ResVer讓校驗失敗後再次檢查時會從IFS重新Copy並且解壓縮
                                    VersionHelper.DeleteResVer();
                                    VersionHelper.DeleteExtractVer();
                                    bUpdateSucceed = true;
                                    NotifyQuitGame("檔校驗失敗，請重新啓動遊戲");
                                    return;
                                }
                                else
                                {
                                    bUpdateSucceed = true;
                                }
                            }
                            else
                            {
                                VersionHelper.WriteIfsExtractCount(0);
                                bUpdateSucceed = true;
                            }
                        }
                        else
                        {
                            bUpdateSucceed = true;
                        }

                        break;
                    }

                default:
                    {
                        bUpdateSucceed = true;
                        break;
                    }
            }
        }

        if (bUpdateSucceed)
        {
            // A zone update that delivered a new version drops the service level to base and then
            // re-initializes at the gate-server level, with AfterUpdate deferred until all systems
            // report ready. Any other success runs AfterUpdate directly.
            if (m_bZoneUpdate && bNewVersionIsValid)
            {
                GameKernel.ServiceLevel = (uint)ServiceLevel.eServiceLevel_Base;
                InitializeSysAfterZoneUpdate();
            }
            else
            {
                AfterUpdate();
            }
        }
        else
        {
            DoUpdate(enmNextUpdateType);
        }

        // Success is reported only when a real version string arrived; the DoUpdate path that
        // passes null never reports.
        if (bNewVersionIsValid)
        {
            VersionUpdateReport(enmUpdateType, true);
        }
    }
    /// <summary>
    /// OK quits the game. With no entry panel instance, nothing is shown and the game keeps
    /// running.
    /// </summary>
    private void NotifyQuitGame(string tip)
    {
        //弹出错误提示窗
        if (EnterGamePanel.Instance != null)
        {
            EnterGamePanel.Instance.ShowNotifyMessage(
                ENMMessageBoxType.OK,
                tip,
                true,
                (object obj) =>
                {
                    CyteTia.SysUtl.DoQuitGame();
                },
                null,
                null,
                null,
                null,
                null,
                true,
                TextAnchor.MiddleCenter
                );
        }
    }
    /// <summary>
    /// Size-only bundle check; CheckBundleMD5 differs only in passing true as the third argument.
    /// </summary>
    private bool CheckBundleSize()
    {
        return CyteTia.VersionHelper.ValidBundleBy(true, true, false);
    }
    private bool CheckBundleMD5()
    {
        return CyteTia.VersionHelper.ValidBundleBy(true, true, true);
    }
    /// <summary>
    /// Warns when the network is lost or switches to mobile data; any other state shows nothing.
    /// </summary>
    private void OnNetworkChanged(Apollo.NetworkState state)
    {
        switch (state)
        {
            case Apollo.NetworkState.NotReachable:
                {
                    ShowNotifyMessage(ENMMessageBoxType.OK, "當前無法訪問網絡，請檢查手機設置是否正常。", false, null, null, null, null);
                }
                break;
            case Apollo.NetworkState.ReachableViaWWAN:
                {
                    ShowNotifyMessage(ENMMessageBoxType.OK, "當前網絡狀態已切換，繼續更新下載可能會被運營商收取流量費用。", false, null, null, null, null);
                }
                break;
        }
    }

    #endregion

    #region Helper

    /// <summary>
    /// Divides by 1024 until the value is under 1024 or GB is reached, then keeps at most one
    /// decimal: 500 gives "500B", 1536 gives "1.5KB", and 5368709120 gives "5GB".
    /// </summary>
    private string GetFileSizeDescription(long fileLength)
    {
        double incLength = fileLength;
        string[] strSizeNames = { "B", "KB", "MB", "GB" };
        int i = 0;
        while ((incLength >= 1024) && (i + 1 < strSizeNames.Length))
        {
            i++;
            incLength /= 1024;
        }
        string str = string.Format("{0:0.#}{1}", incLength, strSizeNames[i]);
        return str;
    }

    /// <summary>
    /// The flag is set before the handler is registered and the level raised, so the callback can
    /// tell that this screen requested the initialization.
    /// </summary>
    private void InitializeSysAfterZoneUpdate()
    {
        m_bIsEnteringGame = true;

        GameKernel.AllSystemInitializedEvent.RegisterHandler(_OnGameServiceInitialized);
        GameKernel.ServiceLevel = (uint)ServiceLevel.eServiceLevel_GateServer;
    }

    private bool m_bIsEnteringGame = false;
    private void _OnGameServiceInitialized(uint nServiceLevel)
    {
        // The handler unregisters on its first call, so each registration runs at most once. It
        // continues when the entering flag is set or the level reached is the gate-server level.
        GameKernel.AllSystemInitializedEvent.UnregisterHandler(_OnGameServiceInitialized);

        if (!m_bIsEnteringGame && (ServiceLevel)nServiceLevel != ServiceLevel.eServiceLevel_GateServer)
        {
            return;
        }

        m_bIsEnteringGame = false;

        AfterUpdate();
    }

    private void DoUpdate( eUpdateType enmUpdateType )
    {
        bool bIsAutopatchUpdate = true;

		if( enmUpdateType == eUpdateType.eProgamUpdate || enmUpdateType == eUpdateType.eResourceUpdate )
        {
            bIsAutopatchUpdate = true;
        }

        if ( bIsAutopatchUpdate )
        {
            // A zero, not-downloading progress event clears the subheading before the manager
            // starts the next update.
            OnUpdateProgressHandler(false, string.Empty, 0f, 0u, 0u, 0u);
            UpdateManager.Instance().DoUpdate(enmUpdateType, m_bZoneUpdate );
        }
        else
        {
            OnUpdateSuccessHandler(enmUpdateType, null);
        }
    }

    private void AfterUpdate()
    {
        if (m_CurVersionText != null)
        {
            m_CurVersionText.gameObject.SetActive(false);
        }

        if (EnterGamePanel.Instance != null)
        {
            EnterGamePanel.Instance.AfterUpdate(m_bZoneUpdate);
        }
     }


    /// <summary>
    /// Examples: 2048 gives "2.0K", 3145728 gives "3.0M", and 0 gives "0B". Exactly 1048576 is
    /// neither above nor below 1024 KB, so it prints as "1048576B".
    /// </summary>
    string FormatSize(ulong uiSize)
    {
        string strSize = string.Empty;
        float fConnectPercentage = (float)uiSize / 1024f;
        if (fConnectPercentage > 1024)
        {
            fConnectPercentage = fConnectPercentage / 1024;
            strSize = fConnectPercentage.ToString("0.0") + "M";
        }
        else if (fConnectPercentage > 0 && fConnectPercentage < 1024)
        {
            strSize = fConnectPercentage.ToString("0.0") + "K";
        }
        else
        {
            strSize = uiSize.ToString() + "B";
        }

        return strSize;
    }

    string GetSubheadingInfo(ulong ulUpdateProgress, uint uiDownloadSpeed, ulong ulCurSize, ulong ulTotalSize)
    {
        string strSubheadingInfo = string.Empty;
        string strDownloadSpeed = FormatSize(uiDownloadSpeed);
        strDownloadSpeed += "/S";
        string strTotalSize = FormatSize(ulTotalSize);
        string strCurSize = FormatSize(ulCurSize);

        // Only the resource and program update types produce text; any other type returns an empty
        // string.
        switch (UpdateManager.Instance().meUpdateType)
        {
            case eUpdateType.eResourceUpdate:
                strSubheadingInfo = string.Format("當前更新共{0}，已更新{1}，進度：{2}%，下載速度：{3}", strTotalSize, strCurSize, ulUpdateProgress, strDownloadSpeed);
                break;
            case eUpdateType.eProgamUpdate:
                strSubheadingInfo = string.Format("安裝包共{0}，已下載{1}，進度：{2}%，下載速度：{3}", strTotalSize, strCurSize, ulUpdateProgress, strDownloadSpeed);
                break;
        }

        return strSubheadingInfo;
    }

    private string GetDownloadMsg()
    {
        string strDownloadMsg = string.Empty;
        // Uses the program caption for program updates and the data caption for anything else,
        // then appends the known new version in parentheses, such as "(1.2.3)".
        if (UpdateManager.Instance().meUpdateType == eUpdateType.eProgamUpdate)
        {
            strDownloadMsg = "正在下載安裝包";
        }
        else
        {
            strDownloadMsg = "正在下載更新數據";
        }

        if (!string.IsNullOrEmpty(m_strNewVersionText))
        {
            strDownloadMsg = strDownloadMsg + "(" + m_strNewVersionText + ")";
        }
        return strDownloadMsg;
    }

    private void VersionUpdateReport( eUpdateType enmUpdateType , bool bUpdateSucceed , int errCode = 0  , string errType = "" )
    {
        // Sends one version-update event carrying the type as its enum number, the result as 1 or
        // 0, and the error code and message. Nothing is sent when the performance service or its
        // report instance is missing.
        var perfDetector = (IPerformanceDetector)GameKernel.Get(EServiceType.PerformanceDetector);
        if (null != perfDetector)
        {
            ReportService report_instance = perfDetector.GetReportServiceInstance();
            if (null != report_instance)
            {
                ReportVersionUpdateEvent report_version_update_event;
                report_version_update_event.m_strVersionUpdateType = ((int)enmUpdateType).ToString();
                report_version_update_event.m_strVersionUpdateResult = ((bUpdateSucceed) ? (1) : (0)).ToString();
                report_version_update_event.m_strVersionUpdateErrorCode = errCode.ToString();
                report_version_update_event.m_strVersionUpdateErrorType = errType.ToString();

                report_instance.AddReportSeg(eReportEvent.CyteTia_VersionUpdate, "VersionUpdateType", report_version_update_event.m_strVersionUpdateType);
                report_instance.AddReportSeg(eReportEvent.CyteTia_VersionUpdate, "VersionUpdateResult", report_version_update_event.m_strVersionUpdateResult);
                report_instance.AddReportSeg(eReportEvent.CyteTia_VersionUpdate, "VersionUpdateErrCode", report_version_update_event.m_strVersionUpdateErrorCode);
                report_instance.AddReportSeg(eReportEvent.CyteTia_VersionUpdate, "VersionUpdateErrType", report_version_update_event.m_strVersionUpdateErrorType);

                report_instance.Report(eReportEvent.CyteTia_VersionUpdate, true);
            }
        }
    }

    /// <summary>
    /// Compares dot-separated numbers from left to right and returns true only when the current
    /// version is higher at the first part that differs. For example, a new version of 1.2.3
    /// against a current 1.3.0 is true. Empty input or a different number of parts gives false, and
    /// a non-numeric part is skipped.
    /// </summary>
    private bool IsRollBackUpdate(string strNewVersion, string strCurVersion)
    {
        if (string.IsNullOrEmpty(strNewVersion) || string.IsNullOrEmpty(strCurVersion))
        {
            return false;
        }
        string[] newArr = strNewVersion.Split('.');
        string[] curArr = strCurVersion.Split('.');
        if (newArr != null && curArr != null && newArr.Length == curArr.Length)
        {
            for (int index = 0; index < newArr.Length; ++index)
            {
                uint newNumber = 0;
                uint curNumber = 0;

                if (uint.TryParse(newArr[index], out newNumber) && uint.TryParse(curArr[index], out curNumber))
                {
                    if (curNumber > newNumber)
                    {
                        return true;
                    }
                    if (curNumber < newNumber)
                    {
                        return false;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Forwards to the entry panel. With no panel instance, the prompt is dropped and none of its
    /// callbacks ever run.
    /// </summary>
    private void ShowNotifyMessage(ENMMessageBoxType type, string note, bool bIsFullScreen = false, MessageboxCallBack OKCallBack = null, object OKpara = null, MessageboxCallBack CancelCallBack = null, object Cancelpara = null)
    {
        if (EnterGamePanel.Instance != null)
        {
            EnterGamePanel.Instance.ShowNotifyMessage(type, note, bIsFullScreen , OKCallBack, OKpara, CancelCallBack, Cancelpara);
        }
    }
    #endregion
}
