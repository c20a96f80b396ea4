/*
 * Wraps the QGameKit live-broadcast SDK as a game service. Initialize sets the SDK up only when
 * the ini value UseQGameKit is "1"; on success it registers the SDK callbacks and hooks
 * access-token changes and application pause. Each callback only parks its latest value in a field
 * with Interlocked. Update drains those fields every frame and turns them into FastEvent
 * invocations, error handling and share handling. m_bInitSucess gates Update and every SDK-facing
 * public method, so after a skipped or failed setup they return early or return false.
 * UnInitialize tears the SDK down and reverses the registrations made on success.
 */
using System;
using System.Collections.Generic;

using System.Threading;
using CyteTia.Framework;
using QGameKit;
using UnityEngine;
using Apollo;

namespace CyteTia
{
    public class QGameKitSys:IInitializeable,IUpdateable
    {
        /// <summary>
        /// Latest comment batch handed over by the SDK callback. Update swaps it out for null, so
        /// if several batches arrive between two Updates, only the last one is raised.
        /// </summary>
        private List<LiveComment> m_lstLiveComment;
        /// <summary>
        /// Pending share content, taken once by Update with the same swap-to-null pattern.
        /// </summary>
        private ShareContent m_kShareContent;
        private bool m_bInitSucess = false;
        private bool m_bSetCaptureMicrophone = false;
        /// <summary>
        /// Time.realtimeSinceStartup of the last accepted EnterLiveHallInGame click, used for its
        /// two-second debounce.
        /// </summary>
        private float m_fLastClickTime = 0;
        /// <summary>
        /// Set once the SDK live-hall path has been taken. After that, EnterLiveHallInGame no
        /// longer asks IsSupportLiveHall, until UnInitialize clears the flag.
        /// </summary>
        private bool m_bOpenLiveHallSucess = false;

        public FastEvent<CommentReceiveDelegate> m_CommentReceiveEvent = new FastEvent<CommentReceiveDelegate>();
        public FastEvent<OnLiveStatusChangedDelegate> m_LiveStatusChangedEvent = new FastEvent<OnLiveStatusChangedDelegate>();
        public FastEvent<OnLiveWebViewStatusDelegate> m_LiveWebViewStatusEvent = new FastEvent<OnLiveWebViewStatusDelegate>();

        protected eServiceState m_eServiceState = eServiceState.None;
        /// <summary>
        /// Slot for a live status coming from the SDK callback. Unknown means nothing is pending,
        /// and Update puts Unknown back whenever it reads the slot.
        /// </summary>
        private int m_iLiveStatus = (int) LiveStatus.Unknown;

        private UserAccount m_kUserAccount = new UserAccount();
        /// <summary>
        /// Separate object handed to the SDK by OnGetUserAccountInfo, refilled from m_kUserAccount
        /// under its lock on every request.
        /// </summary>
        private UserAccount m_kUserAccountForQGameKit = new UserAccount();
        /// <summary>
        /// Written by the SDK web-view callback. m_iWebViewStatusInCur holds the last value Update
        /// has already raised, so the two differ only while a change is pending.
        /// </summary>
        private int m_iWebViewStatusInQGameKit = (int)WebViewStatus.UNKNOWN;
        private int m_iWebViewStatusInCur = (int)WebViewStatus.UNKNOWN;

        public int mCurWebViewStatus
        {
            get
            {
                return m_iWebViewStatusInCur;
            }
        }

        public int mCurLiveStatus
        {
            get
            {
                // Queries the SDK directly instead of m_iLiveStatus, which is only a
                // pending-change slot and mostly holds Unknown.
                return (int)QGameKit.QGameKit.GetLiveBroadcastStatus();
            }
        }

        #region Service State
        public uint uiServiceLevel { get; set; }
        #endregion

        #region 初始化
        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;
            string strUseQGameKit = IniMgr.Instance.GetValue("UseQGameKit");
            // Any value other than exactly "1", a missing key included, skips SDK setup. The state
            // still ends as Initialized, but m_bInitSucess stays false, so later calls do nothing.
            if (!string.IsNullOrEmpty(strUseQGameKit) && strUseQGameKit.Equals("1"))
            {
                // Filled before Setup because Setup is given OnGetUserAccountInfo, which copies
                // from this account.
                InitUserAccountInfo();
                CaptureType eCaptureType = CaptureType.CAPTURE_SCREEN_THEN_CAMERA | CaptureType.CAPTURE_GAME_MIC;
                QGameKit.Environment eEnvironment = QGameKit.Environment.Release;
                if (QGameKit.QGameKit.Setup(ApolloManager.ApolloSdkInfo.ms_QQAppId.ToString(), "203113", eCaptureType, OnGetUserAccountInfo, eEnvironment))
                {
                    m_bInitSucess = true;
                    // Callbacks are registered only after Setup succeeds, and each one just stores
                    // its argument for Update to act on.
                    QGameKit.QGameKit.SetLiveStatusDelegate(OnLiveStatusChangeHandler);
                    QGameKit.QGameKit.SetCommentReceiveDelegate(OnCommentReceiveHandler);
                    QGameKit.QGameKit.SetShareDelegate(OnShareHandler);
                    QGameKit.QGameKit.SetWebViewStatusChangedDelegate(OnWebViewStatusChangedHandler);
                    QGameKit.QGameKit.SetDanmakuEnabled(true);

                    IBaseProtocalSys pBaseProtocalSys = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
                    if(pBaseProtocalSys != null)
                    {
                        pBaseProtocalSys.OnAccessTokenChangeEvent.RegisterHandler(OnAccessTokenChangeHandler);
                    }
                    GameKernel.m_EventOnApplicationPause.RegisterHandler(OnApplicationPause);
                }
                else
                {
                    Debug.Error("QGameKitSys初始化失败!!");
                }
            }
            else
            {
                Debug.Error("灰度关闭QGameKitSys");
            }
            ReportService.GetInstance().ReportLog("QGameKitSys Initialized");
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            if (m_bInitSucess)
            {
                QGameKit.QGameKit.DoOnDestroy();
                QGameKit.QGameKit.TearDown();
                IBaseProtocalSys pBaseProtocalSys = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
                if (pBaseProtocalSys != null)
                {
                    pBaseProtocalSys.OnAccessTokenChangeEvent.UnregisterHandler(OnAccessTokenChangeHandler);
                }
                GameKernel.m_EventOnApplicationPause.UnregisterHandler(OnApplicationPause);
                m_bInitSucess = false;
            }
            m_bOpenLiveHallSucess = false;
            m_eServiceState = eServiceState.Shutdown;
        }
        #endregion

        #region 外部接口
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        public void Update()
        {
            if(!m_bInitSucess)
            {
                return;
            }
            // Exchange reads the pending status and resets it to Unknown in one step. A status
            // written during this frame is therefore kept for the next Update rather than lost
            // between the read and the reset.
            LiveStatus eLiveStatus = (LiveStatus)System.Threading.Interlocked.Exchange(ref m_iLiveStatus,(int)LiveStatus.Unknown);
            if(eLiveStatus != LiveStatus.Unknown)
            {
                HandlerLiveStatusChange((int) eLiveStatus);
            }
            if(m_LiveWebViewStatusEvent != null)
            {
                // CompareExchange with the same value as comparand and replacement leaves the
                // field as it is and serves only as an atomic read. Example: current is 1 and the
                // SDK wrote 3. The call returns 3, which differs from 1, so 3 becomes current and
                // is raised once.
                int iNewOrOldLiveWebViewStatus = (int)(WebViewStatus)System.Threading.Interlocked.CompareExchange(ref m_iWebViewStatusInQGameKit, m_iWebViewStatusInCur,m_iWebViewStatusInCur);
                if(m_iWebViewStatusInCur != iNewOrOldLiveWebViewStatus)
                {
                    m_iWebViewStatusInCur = iNewOrOldLiveWebViewStatus;
                    m_LiveWebViewStatusEvent.Invoke(m_iWebViewStatusInCur);
                }
            }
            if(m_CommentReceiveEvent != null)
            {
                // Swapping in null takes the batch out of the slot, so the same list is not raised
                // again next frame.
                List<LiveComment> lstComments = Interlocked.Exchange(ref m_lstLiveComment, null);
                if (lstComments != null)
                {
                    m_CommentReceiveEvent.Invoke(lstComments);
                }
            }
            ShareContent kShareContent = Interlocked.Exchange(ref m_kShareContent, null);
            if (kShareContent != null)
            {
                HandlerShare(kShareContent);
            }
        }

        private UserAccount OnGetUserAccountInfo()
        {
            // Locks the same object as OnAccessTokenChangeHandler, so the four fields are copied
            // as one consistent set and never in the middle of a token update.
            lock(m_kUserAccount)
            {
                m_kUserAccountForQGameKit.platform = m_kUserAccount.platform;
                m_kUserAccountForQGameKit.appId = m_kUserAccount.appId;
                m_kUserAccountForQGameKit.id = m_kUserAccount.id;
                m_kUserAccountForQGameKit.token = m_kUserAccount.token;
            }
            // The same instance is returned on every call, with its fields refreshed just above.
            return m_kUserAccountForQGameKit;
        }

        private void OnLiveStatusChangeHandler(LiveStatus eNewStatus)
        {
            // Only the newest status is kept. Two changes before one Update deliver just the
            // second.
            Interlocked.Exchange(ref m_iLiveStatus, (int)eNewStatus);
        }

        private void OnCommentReceiveHandler(List<LiveComment> lstComments)
        {
            Interlocked.Exchange(ref m_lstLiveComment, lstComments);
        }

        private void OnShareHandler(ShareContent kShareContent)
        {
            Interlocked.Exchange(ref m_kShareContent, kShareContent);
        }

        private void OnWebViewStatusChangedHandler(WebViewStatus status)
        {
            Interlocked.Exchange(ref m_iWebViewStatusInQGameKit, (int)status);
        }

        private void OnAccessTokenChangeHandler(string accessToken)
        {
            lock(m_kUserAccount)
            {
                m_kUserAccount.token = accessToken;
            }
            // Pushes the account with the new token to the SDK right away, outside the lock.
            QGameKit.QGameKit.UpdateUserAccount(m_kUserAccount);
        }

        private void OnApplicationPause(bool bPause)
        {
            if(bPause)
            {
                QGameKit.QGameKit.DoOnPause();
            }
            else
            {
                QGameKit.QGameKit.DoOnResume();
            }
        }
        #endregion

        #region 内部逻辑
        private void InitUserAccountInfo()
        {
            // QQ and Guest are matched explicitly. Every other platform value falls into the
            // WeChat branch with the WX app ID.
            if(EnterGameData.m_ePlatForm==ApolloPlatform.QQ)
            {
                m_kUserAccount.platform = LoginPlatform.QQ;
                m_kUserAccount.appId = ApolloManager.ApolloSdkInfo.ms_QQAppId.ToString();
            }
            else if (EnterGameData.m_ePlatForm == ApolloPlatform.Guest)
            {
                m_kUserAccount.platform = LoginPlatform.Guest;
                m_kUserAccount.appId = String.Empty;
            }
            else
            {
                m_kUserAccount.platform = LoginPlatform.WeChat;
                m_kUserAccount.appId = ApolloManager.ApolloSdkInfo.ms_WXAppId;
            }
            // The token is read only when the protocol service exists; otherwise it keeps whatever
            // value it had.
            m_kUserAccount.id = ApolloManager.TDIR_OPEN_ID;
            IBaseProtocalSys pBaseProtocalSys = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if(pBaseProtocalSys != null)
            {
                m_kUserAccount.token = pBaseProtocalSys.GetAccessToken();
            }
        }

        private void HandlerLiveStatusChange(int iLiveStatus)
        {
            switch (iLiveStatus)
            {
                case (int)LiveStatus.Infoing:
                    break;
                case (int)LiveStatus.Broadcasting:
                    break;
                case (int)LiveStatus.Error:
                    // On Error the SDK is reset, then the error code is placed in custom string
                    // slot 1 before the error text is shown.
                    QGameKit.QGameKit.Reset();
                    IGameTextManager pGameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (pGameTextManager != null)
                    {
                        int iErrorCode = QGameKit.QGameKit.GetErrorCode();
                        pGameTextManager.SetCustomStringData(1, iErrorCode.ToString());
                        pGameTextManager.ShowGameText(ENMGameTextID.TEXTID_QGAMEKIT_ERROR);
                    }
                    break;
            }
            // Raised for every status, including those whose cases above do nothing.
            if (m_LiveStatusChangedEvent != null)
            {
                m_LiveStatusChangedEvent.Invoke(iLiveStatus);
            }
        }

        private void HandlerShare(ShareContent kContent)
        {
            if (kContent == null)
            {
                return;
            }
            ISnsSys pSnsSys = GameKernel.Get<ISnsSys>(EServiceType.SnsSys);
            if (pSnsSys != null && String.IsNullOrEmpty(kContent.fopenId))
            {
            }
        }

        public static void EnterLiveHallInGameDirectly()
        {
            // Static and independent of m_bInitSucess. It opens the live URL from lobby config.
            String strLiveUrl = Singleton<DataConfSys>.Instance.GetStringData((int)ExLobbyDataIndex.enliveUrl);
            SysUtl.OpenUrlWithAllInfo_TW(strLiveUrl);
        }

        public void EnterLiveHallInGame()
        {
            // The window is measured from the last accepted click, because rejected clicks do not
            // update m_fLastClickTime. Example: accepted at 10.0 s, a click at 11.5 s gives 1.5 <
            // 2 and shows the hint, while a click at 12.1 s gives 2.1 and passes.
            if(Time.realtimeSinceStartup - m_fLastClickTime < 2.0f)
            {
                IGameTextManager pGameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (pGameTextManager != null)
                {
                    pGameTextManager.ShowGameText((ENMGameTextID)270054);
                }
                return;
            }
            m_fLastClickTime = Time.realtimeSinceStartup;
            bool bLoadDirect = false;
            // Without the gray-control service only the SDK checks decide. With it, a gray result
            // for the live function forces the web path first.
            IGrayCtrlSys pGrayCtrlSys = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
            if(pGrayCtrlSys != null)
            {
                if (pGrayCtrlSys.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_ZHIBO))
                {
                    bLoadDirect = true;
                }
                else if(!m_bInitSucess || (!m_bOpenLiveHallSucess && !QGameKit.QGameKit.IsSupportLiveHall()))
                {
                    bLoadDirect = true;
                }
                else
                {
                    bLoadDirect = false;
                    m_bOpenLiveHallSucess = true;
                }
            }
            else if(!m_bInitSucess || (!m_bOpenLiveHallSucess && !QGameKit.QGameKit.IsSupportLiveHall()))
            {
                bLoadDirect = true;
            }
            else
            {
                bLoadDirect = false;
                m_bOpenLiveHallSucess = true;
            }

            // The SDK path enters the in-game live hall and requests the QGameKit UI panel.
            // Otherwise the redirect page is opened with role info.
            if (!bLoadDirect)
            {
                QGameKit.QGameKit.EnterLiveHallInGame();
                IUISys pUIsys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (pUIsys != null)
                {
                    pUIsys.ReqLoadUI(UIID.UIID_QGameKitUIPanel);
                }
            }
            else
            {
                SysUtl.OpenUrlWithRoleInfo("https://m.egame.qq.com/sdk/redirect");
            }
        }

        public void StopLiveBroadCast()
        {
            // Like the wrappers below, this is a no-op, or returns false, until setup has
            // succeeded.
            if(!m_bInitSucess)
            {
                return;
            }
            QGameKit.QGameKit.StopLiveBroadcast();
        }

        public bool IsSupportCamera()
        {
            if(!m_bInitSucess)
            {
                return false;
            }
            return QGameKit.QGameKit.IsSupportCamera();
        }

        public bool ShowCamera()
        {
            if (!m_bInitSucess)
            {
                return false;
            }
            return QGameKit.QGameKit.ShowCamera();
        }

        public void HideCamera()
        {
            if (!m_bInitSucess)
            {
                return;
            }
            QGameKit.QGameKit.HideCamera();
        }

        public void ShareLiveBroadcast()
        {
            if (!m_bInitSucess)
            {
                return;
            }
            QGameKit.QGameKit.ShareLiveBroadcast();
        }
        #endregion
    }
}
