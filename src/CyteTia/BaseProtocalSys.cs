/*
 * Drives the client's game-server session: account login, role list, role creation and role login,
 * zone changes, reconnection after a drop, switching between the normal and free-flow server URL,
 * and access-token refresh. Initialize subscribes this object's handlers to NetworkSys connection
 * events, to game-server message IDs, to the Apollo network and account services and to SceneMgr
 * map-change callbacks, and UnInitialize removes the same set. Login opens a connection, and the
 * connected callback then sends either a full account login or, when the connector is already
 * account-logged-in, a direct login carrying the stored role ID. The connector's isAccountLogin
 * flag, m_eLoginType and the EnterGameData URL fields are the shared state that choose between
 * these paths. Results reach callers through events, and the account-login callback is used once
 * and then cleared.
 */
#define YLM_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using Apollo;
using UnityEngine;
using iMSDKAdapter;
using net;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    public class BaseProtocalSys : IInitializeable, IBaseProtocalSys
    {
        /// <summary>
        /// Result codes compared against the ApolloResult passed to the connect, reconnect and
        /// error callbacks. Only 0 counts as success, and the other values choose the failure text
        /// in AcountLogin or the branch taken in OnConnectErrorHandler.
        /// </summary>
        private const ApolloResult ApolloResultSuccess = 0;
        private const ApolloResult ApolloResultTimeout = (ApolloResult)3;
        private const ApolloResult ApolloResultAccessFailed = (ApolloResult)102;
        private const ApolloResult ApolloResultPeerClosed = ApolloResult.PeerClosed;
        private const ApolloResult ApolloResultDecodeFailed = (ApolloResult)122;
        private const ApolloResult ApolloResultQueueJump = (ApolloResult)125;

        /// <summary>
        /// Set to Initialized at the end of Initialize and to Shutdown at the end of UnInitialize.
        /// GetServiceState reports it.
        /// </summary>
        private eServiceState m_eServiceState;
        /// <summary>
        /// A role-login response moves this from RoleSelect to Adventure. OnReconnectAccountLogin
        /// sends the role login again only when it is Adventure.
        /// </summary>
        private LoginState m_loginState;
        /// <summary>
        /// OnConnectErrorHandler sets this when the server-stop info carries code 13, and a new
        /// reconnect sequence clears it. While it is set, _OnTryReconnectSrv skips the plain
        /// Reconnect and goes straight to the relay connect.
        /// </summary>
        private bool m_bConnectLostWhenReconnect;
        /// <summary>
        /// Real time at which the current reconnect sequence started, or 0 when none is running.
        /// _OnTryReconnectSrv treats any value below 0.01 as unset, and both successful reconnect
        /// paths reset it to 0.
        /// </summary>
        private float m_fReconnectBegTime;
        /// <summary>
        /// Initialize sets this to normal, and it is the only place that does. A sent direct login
        /// makes it Direct, and a successful plain reconnect makes it Reconnect.
        /// _OnRoleLoginResponse treats any non-normal value as a chance to keep the current scene.
        /// </summary>
        private eLoginType m_eLoginType;

        private static MessageboxCallBack ms_CallBackFnQuit; // 退出遊戲

        /// <summary>
        /// Subscribers get the new access token every time SetAccessToken runs: from the connect
        /// callback, from the account login event and from the access-token refresh event.
        /// </summary>
        private FastEvent<OnAccessTokenChangeDelegate> m_OnAccessTokenChangeEvent = new FastEvent<OnAccessTokenChangeDelegate>();
        /// <summary>
        /// True for logins started by Initialize or AuthenticationLogin, and false once RealReLogin
        /// starts a relogin. AcountLogin shows its failure dialog only while this is true.
        /// </summary>
        private bool m_bInitConnect = true;
        /// <summary>
        /// The platform string and the pay token are taken from the account info. They are copied
        /// into the account-login request, the direct-login request and the 7067 refresh
        /// notification.
        /// </summary>
        private string m_Pf = string.Empty;
        private string m_PayToken = string.Empty;
        private string m_AccessToken = string.Empty;
        /// <summary>
        /// The first successful role-list response clears this, so only that response moves the
        /// game state to GS_LOGIN. Later lists only reach the subscriber.
        /// </summary>
        private bool m_bFirstEnter = true;
        /// <summary>
        /// Passed as the server argument when RealReLogin opens a fresh connection. It stays at 1
        /// until SetServerID is called.
        /// </summary>
        private int m_ServerID = 1;
        /// <summary>
        /// False from the moment a free-flow request is sent until its first 9822 response is
        /// handled. _OnResGetFreeFlow ignores responses while this is true, so one request fires at
        /// most one outcome callback.
        /// </summary>
        private bool m_IsReqGetFreeFlowHandled = true;

        public BaseProtocalSys()
        {

        }

        #region 事件

        /// <summary>
        /// Completion callback for the current account login. AuthenticationLogin and RealReLogin
        /// overwrite it. _OnAcountLoginRepone invokes it once and then clears it, while the
        /// connect-failure path in AcountLogin invokes it without clearing it.
        /// </summary>
        public event Action<bool, string, CSResAccLogin> m_AccountLoginResHandler;

        public event Action<CSResGetRoleList> m_GetRoleListEventHandler;

        public event Action<CSResCreateRole> m_CreateRoleEventHandler;

        /// <summary>
        /// Raised after a role login, once all systems report service level 3 and the game-server
        /// messages held during loading have been processed.
        /// </summary>
        public event Action m_RoleLoginEventHandler;

        /// <summary>
        /// Raised when the server announces a zone change. The game-server connector is paused
        /// right after the subscribers run.
        /// </summary>
        public event Action m_PrepareChangeZoneHandler;

        /// <summary>
        /// Raised only when the zone-change result byte is 0.
        /// </summary>
        public event Action m_FinishChangeZoneHandler;

        /// <summary>
        /// The three free-flow outcome callbacks hold whatever the latest ReqGetFreeFlow call
        /// passed, nulls included, and each new request replaces all three. The failed callback
        /// also runs from OnConnectHandler and OnConnectErrorHandler when a connection made with
        /// free flow fails.
        /// </summary>
        private event Action m_OnResGetFreeFlowSuccPositiveHandler;

        private event Action m_OnResGetFreeFlowSuccNegativeHandler;

        private event Action m_OnResGetFreeFlowFailedHandler;

        #endregion

        #region properties & functions

        public LoginState loginState
        {
            get { return m_loginState; }
            set { m_loginState = value; }
        }

        public FastEvent<OnAccessTokenChangeDelegate> OnAccessTokenChangeEvent
        {
            get { return m_OnAccessTokenChangeEvent; }
        }

        public string GetPayToken()
        {
            return m_PayToken;
        }

        public string GetAccessToken()
        {
            return m_AccessToken;
        }

        /// <summary>
        /// Every access-token update passes through here, so m_OnAccessTokenChangeEvent subscribers
        /// see each new value at the moment it is stored.
        /// </summary>
        private void SetAccessToken(string strAccessToken)
        {
            m_AccessToken = strAccessToken;
            if (m_OnAccessTokenChangeEvent != null)
                m_OnAccessTokenChangeEvent.Invoke(m_AccessToken);
        }

        public void SetServerID(int serverID)
        {
            m_ServerID = serverID;
        }

        public int GetServerID()
        {
            return m_ServerID;
        }

        public uint uiServiceLevel { get; set; }

        #endregion

        #region IServices

        /// <summary>
        /// Connection callbacks go on NetworkSys events, and the message handlers are keyed by
        /// command ID for the game-server connector only. AcountLogin is added to
        /// m_OnConnectedEvent before OnConnectHandler, so both run for one connect. This method
        /// also resets the login type and the initial-connect flag, so calling it again starts from
        /// the normal-login state.
        /// </summary>
        public void Initialize()
        {
            //連接服務器管理器回調.
            Singleton<NetworkSys>.Instance.m_OnConnectedEvent.RegisterHandler(AcountLogin);
            Singleton<NetworkSys>.Instance.m_OnReconnect.RegisterHandler(OnReconnectedHandler);
            Singleton<NetworkSys>.Instance.m_OnConnectError.RegisterHandler(OnConnectErrorHandler);
            Singleton<NetworkSys>.Instance.m_OnTryReconnectSrv.RegisterHandler(_OnTryReconnectSrv);
            Singleton<NetworkSys>.Instance.m_OnConnectedEvent.RegisterHandler(OnConnectHandler);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_ACC_LOGIN, _OnAcountLoginRepone, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_ROLE_LIST, _OnRoleListResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_CREATE_ROLE, _OnCreateRoleResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_ROLE_LOGIN, _OnRoleLoginResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_ROLE_LOGOUT, _OnRoleLogOutResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_PREPARE_CHANGE_ZONE, _OnPrePareChangeZoneResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_CHANGE_ZONE_RESULT, _OnChangeZoneResultResponse, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RSP_DIRECT_LOGIN, _OnDirectLoginResponse, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler(7060u, _OnNotifyMidasTssInfo, eYlmConnectorType.GameSvr);

            //注册moblie life  time notification
            ApolloNetworkService networkService = ApolloNetworkService.Instance;
            if (networkService != null)
            {
                // Network-type changes (WiFi, mobile data, unreachable) reach
                // _OnNetworkStateChanged, which moves an established connection between the normal
                // and the free-flow URL.
                networkService.NetworkChangedEvent += new NetworkStateChanged(_OnNetworkStateChanged);
            }
            IiMSDKAccountService accountService = IApollo.Instance.GetService(0) as IiMSDKAccountService;
            if (accountService != null)
            {
                // Removing before adding keeps a single subscription even if Initialize runs
                // twice, because delegates built from the same method and instance compare equal.
                accountService.LoginEvent -= new AccountLoginHandle(OnRefreshTokenHandler);
                accountService.LoginEvent += new AccountLoginHandle(OnRefreshTokenHandler);
                accountService.RefreshAtkEvent -= new RefreshAccessTokenHandler(ORefreshAtkHandler);
                accountService.RefreshAtkEvent += new RefreshAccessTokenHandler(ORefreshAtkHandler);
            }

            // Map-change callbacks from SceneMgr drive the end of a role login: they wait for
            // system initialization and release the held network messages.
            if (Singleton<SceneMgr>.Instance != null)
            {
                Singleton<SceneMgr>.Instance.BeginMapChangeCallBack.RegisterHandler(OnRoleLoginChangeMapHandler);
                Singleton<SceneMgr>.Instance.EndMapChangeCallBack.RegisterHandler(OnRoleLoginEndChangeMapHandler);
            }
            m_bInitConnect = true;

            // 9822 is the response ID paired with the 9821 request that ReqGetFreeFlow sends.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(9822u, _OnResGetFreeFlow, eYlmConnectorType.GameSvr);

            // No free-flow request is pending right after initialization, so a stray 9822 response
            // is ignored.
            m_IsReqGetFreeFlowHandled = true;

            Singleton<NetworkSys>.Instance.RegisterMsgHandler(7066u, _OnNotifyTokenExpire, eYlmConnectorType.GameSvr);

            m_eLoginType = eLoginType.eLoginNormal;
            m_eServiceState = eServiceState.Initialized;
        }
        /// <summary>
        /// Removes the handlers in the same order Initialize added them. Each removal has to name
        /// the same method as its registration, or the old handler keeps firing. Subscribers of the
        /// public events and of the access-token event are left in place.
        /// </summary>
        public void UnInitialize()
        {
            //连接服务器管理器回调.
            Singleton<NetworkSys>.Instance.m_OnConnectedEvent.UnregisterHandler(AcountLogin);
            Singleton<NetworkSys>.Instance.m_OnReconnect.UnregisterHandler(OnReconnectedHandler);
            Singleton<NetworkSys>.Instance.m_OnConnectError.UnregisterHandler(OnConnectErrorHandler);
            Singleton<NetworkSys>.Instance.m_OnTryReconnectSrv.UnregisterHandler(_OnTryReconnectSrv);
            Singleton<NetworkSys>.Instance.m_OnConnectedEvent.UnregisterHandler(OnConnectHandler);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_ACC_LOGIN, _OnAcountLoginRepone, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_ROLE_LIST, _OnRoleListResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_CREATE_ROLE, _OnCreateRoleResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_ROLE_LOGIN, _OnRoleLoginResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_ROLE_LOGOUT, _OnRoleLogOutResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_PREPARE_CHANGE_ZONE, _OnPrePareChangeZoneResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_CHANGE_ZONE_RESULT, _OnChangeZoneResultResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RSP_DIRECT_LOGIN, _OnDirectLoginResponse, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(7060u, _OnNotifyMidasTssInfo, eYlmConnectorType.GameSvr);

            //注册moblie life  time notification
            ApolloNetworkService networkService = ApolloNetworkService.Instance;
            if (networkService != null)
            {
                networkService.NetworkChangedEvent -= new NetworkStateChanged(_OnNetworkStateChanged);
            }
            IiMSDKAccountService accountService = IApollo.Instance.GetService(0) as IiMSDKAccountService;
            if (accountService != null)
            {
                accountService.LoginEvent -= new AccountLoginHandle(OnRefreshTokenHandler);
                accountService.RefreshAtkEvent -= new RefreshAccessTokenHandler(ORefreshAtkHandler);
            }

            if (Singleton<SceneMgr>.Instance != null)
            {
                Singleton<SceneMgr>.Instance.BeginMapChangeCallBack.UnregisterHandler(OnRoleLoginChangeMapHandler);
                Singleton<SceneMgr>.Instance.EndMapChangeCallBack.UnregisterHandler(OnRoleLoginEndChangeMapHandler);
            }

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(9822u, _OnResGetFreeFlow, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(7066u, _OnNotifyTokenExpire, eYlmConnectorType.GameSvr);

            m_eServiceState = eServiceState.Shutdown;
        }
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        #endregion

        #region 网络回调函数

        /// <summary>
        /// Login counts as successful only when the body is present and bResult is 0. A null
        /// message or body counts as failure with a null payload.
        /// </summary>
        protected void _OnAcountLoginRepone(CSMsgResult result, CSPKG msg)
        {
            bool bSucLogin = false;
            CSResAccLogin resAccLogin = null;
            if (msg != null && msg.stBody.stCSResAccLogin != null)
            {
                resAccLogin = msg.stBody.stCSResAccLogin;
                bSucLogin = resAccLogin.bResult == 0 ? true : false;
            }
            var connector = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr);
            if (connector != null)
            {
                // The connector remembers the result. With isAccountLogin true, the next connected
                // event makes AcountLogin send a direct login instead of a full account login.
                connector.isAccountLogin = bSucLogin;
            }

            if (this.m_AccountLoginResHandler != null)
            {
                m_AccountLoginResHandler(bSucLogin, string.Empty, resAccLogin);
                // Clearing the callback makes this response one-shot, so a later account-login
                // reply reaches no caller unless a new login sets a callback first.
                m_AccountLoginResHandler = null;
            }
        }

        /// <summary>
        /// The list is stored in the static CreateRole.roleList before any notification, so it
        /// stays readable without a subscriber. A non-zero bResult drops the list with no callback.
        /// </summary>
        protected void _OnRoleListResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            var roleListRes = msg.stBody.stCSResGetRoleList;
            if (roleListRes.bResult != 0)
            {
                return;
            }

            CyteTia.CreateRole.roleList = roleListRes;

            if (m_bFirstEnter)
            {
                m_bFirstEnter = false;
                GameKernel.Get<IGameState>(EServiceType.GameState).TransitGameStateTo(ENMGameState.GS_LOGIN, 0, false);
            }

            if (m_GetRoleListEventHandler != null)
            {
                m_GetRoleListEventHandler(roleListRes);
            }
        }

        /// <summary>
        /// The create-role body goes to the subscriber without any check of its own result code, so
        /// the subscriber has to inspect it.
        /// </summary>
        protected void _OnCreateRoleResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            var createRoleRes = msg.stBody.stCSResCreateRole;
            if(m_CreateRoleEventHandler != null)
            {
                m_CreateRoleEventHandler(createRoleRes);
            }
        }

        /// <summary>
        /// Applies the server's spawn data: scene, position, country and dungeon. It then decides
        /// whether to keep the loaded scene and either confirms the map at once or moves the game
        /// state to GS_ADVENTURE.
        /// </summary>
        protected void _OnRoleLoginResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            var resRoleLogin = msg.stBody.stCSResRoleLogin;
            bool bChangeMap = false;
            //判断玩家是否是断线重连进入。
            if (m_eLoginType != eLoginType.eLoginNormal)
            {
                var _sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                if (_sceneMgr != null && _sceneMgr.GetSceneCountryID() == (int)resRoleLogin.iCurrCountryID && _sceneMgr.GetCurrentSceneID() == resRoleLogin.iMapStaticID)
                {
                    bChangeMap = true;
                }
            }
            else
            {
                var _NetworkSys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys);
                if (_NetworkSys != null)
                {
                    var _connector = _NetworkSys.GetConnector(eYlmConnectorType.GameSvr);
                    if (_connector != null)
                    {
                        // On a normal login, message handling on the game-server connector stops,
                        // so messages arriving during the scene load queue up.
                        // OnAllSystemInitializedHandler sets the status back to eNormal and
                        // processes the queue.
                        _connector.eConnectorStatus = eYlmConnectorStatus.eStopHandlerMsg;
                    }
                }
            }

            var _HeroCreateData = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
            _HeroCreateData.SceneID = resRoleLogin.iMapStaticID;
            // The server position is stored with y forced to 0. It is divided by 100 before
            // Scene.Get3DPos, so a server x of 12345 reaches that call as 123.45.
            _HeroCreateData.Pos = new Vector3(resRoleLogin.stMapPos.x, 0.0f, resRoleLogin.stMapPos.z);
            _HeroCreateData.CurPosCountryID = (ENMCountryID)resRoleLogin.iCurrCountryID;
            GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr).SetSceneCountryID(resRoleLogin.iCurrCountryID);
            GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager).SetDungeonID(resRoleLogin.dwPWorldID);

            var _Hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero() as PlayerActor;
            if (_Hero != null)
            {
                _Hero.position = Scene.Get3DPos(_HeroCreateData.Pos / 100.0f, 1000.0f);
                // When the scene is kept, the existing hero instance stays as it is. Otherwise
                // only its GameObject is destroyed and the humanoid reference is nulled.
                if (!bChangeMap)
                {
                    if (_Hero.m_ActorInstanceHumanoid != null && _Hero.m_ActorInstanceHumanoid.m_GameObject != null)
                    {
                        GameKernel.Get<IActorManager>(EServiceType.ActorManager).DestroyOnlyGameObject(_Hero);
                    }
                    _Hero.m_ActorInstanceHumanoid = null;
                }
            }
            // 汇报角色名，确认是否创建错误角色
            var _HeroData = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (_HeroData != null)
            {
                var roleName = _HeroData.Attribute.GetStringAttribute((int)enActorAttr.eActorAttr_Name);
                ReportService.GetInstance().ReportLog("RoleName: " + roleName);
            }

            // Only RoleSelect is promoted to Adventure; every other login state is left unchanged.
            if (loginState == LoginState.RoleSelect)
            {
                loginState = LoginState.Adventure;
            }

            // A kept scene skips the game-state transition and reports the map as ready at once
            // with CS_REQ_FIN_CHANGE_MAP.
            if (bChangeMap)
            {
                //切换地图进入，直接发送地图准备完毕协议。
                CSPKG msgReqStoreHouseInfo = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_FIN_CHANGE_MAP, (uint)EnmCmdID.CS_RES_FIN_CHANGE_MAP);
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msgReqStoreHouseInfo, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
            }
            else
            {
                // The intro video plays at most once, because the flag is cleared right after
                // playback starts. The transition to GS_ADVENTURE then waits for the video's
                // completion callback.
                if (ValueUtl.bNeedShowEnterVedio)
                {
                    CGManager.GetInstance().Play("cg_start.mp4", null, 0f, ()=> {
                        GameKernel.Get<IGameState>(EServiceType.GameState).TransitGameStateTo(ENMGameState.GS_ADVENTURE, resRoleLogin.iMapStaticID, false);
                    });
                    ValueUtl.bNeedShowEnterVedio = false;
                }
                else
                {
                    GameKernel.Get<IGameState>(EServiceType.GameState).TransitGameStateTo(ENMGameState.GS_ADVENTURE, resRoleLogin.iMapStaticID, false);
                }
            }
            // Set after the transition is requested. On the video path the transition itself runs
            // later, when playback finishes.
            EnterGameData.m_uiHeroRoleID = _HeroCreateData.UID;
        }

        protected void _OnRoleLogOutResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

        }

        /// <summary>
        /// Subscribers run first, and then the game-server connector is paused so that no game
        /// traffic flows during the zone switch.
        /// </summary>
        void _OnPrePareChangeZoneResponse(CSMsgResult result, CSPKG msg)
        {
            //*异常处理
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            if (m_PrepareChangeZoneHandler != null)
            {
                m_PrepareChangeZoneHandler();
            }
            //换区前，暂停游戏socket
            if (Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr) != null)
            {
                Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr).isPaused = true;
            }
        }

        void _OnChangeZoneResultResponse(CSMsgResult result, CSPKG msg)
        {
            //*异常处理
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // The player ID on the hero data and on the hero actor is updated before the result
            // byte is checked, so it changes on any zone-change notification that arrives without
            // a transport error.
            HeroCreateData heroData = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
            heroData.PlayerID = msg.stBody.stCSNotifyChangeZoneResult.iPlayerID;
            var _Hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (_Hero != null)
            {
                _Hero.serialID = msg.stBody.stCSNotifyChangeZoneResult.iPlayerID;
            }


            if (msg.stBody.stCSNotifyChangeZoneResult.bResult == 0)//MC_REQ_SUC
            {
                if (m_FinishChangeZoneHandler != null)
                {
                    m_FinishChangeZoneHandler();
                }
            }
            else if (msg.stBody.stCSNotifyChangeZoneResult.bResult == 1)//*换区等待超时，需要断线重新登录   MC_REQ_PARAM_ERROR
            {
                // Result 1 starts a relogin on the existing connector (bFirstEnterGame false)
                // through the registered service. The account-login reply then reaches
                // OnReconnectAccountLogin. Other non-zero results do nothing here except unpause
                // the connector.
                var _BaseProtocalSys = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
                if (_BaseProtocalSys != null)
                {
                    _BaseProtocalSys.ReLogin(OnReconnectAccountLogin, false);
                }
            }

            //恢复游戏socket传输.
            if (Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr) != null)
            {
                // Matches the pause set in _OnPrePareChangeZoneResponse and runs whatever the
                // result byte was.
                Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr).isPaused = false;
            }
        }

        #endregion

        /// <summary>
        /// Handles every connected event. It captures the platform and tokens from the login info,
        /// then branches on the connector's isAccountLogin. When that flag is false it sends a full
        /// account login, or reports a connect failure with a localized dialog. When it is true it
        /// sends a direct login for the stored role. Connectors other than the game server are
        /// ignored.
        /// </summary>
        private void AcountLogin(eYlmConnectorType type, ApolloResult result, ApolloLoginInfo loginInfo)
        {
            if (type != eYlmConnectorType.GameSvr)
            {
                return;
            }
            if (result == ApolloResultSuccess)
            {
                m_Pf = loginInfo.AccountInfo.Pf;
                var token = loginInfo.AccountInfo.GetToken(ApolloTokenType.Access);
                if (token != null)
                {
                    SetAccessToken(token.Value);
                }

                // Only QQ accounts take a pay token here, and the first Pay entry in the list
                // wins. On other platforms m_PayToken keeps its previous value.
                if (loginInfo.AccountInfo.Platform == ApolloPlatform.QQ)
                {
                    var tokenList = loginInfo.AccountInfo.TokenList;
                    for (var i = 0; i < tokenList.Count; i++)
                    {
                        if (tokenList[i].Type == ApolloTokenType.Pay)
                        {
                            m_PayToken = tokenList[i].Value;
                            break;
                        }
                    }
                }
            }

            var connector = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr);
            // When the connector is not yet account-logged-in, this is a first or restarted login,
            // sent as request CS_REQ_ACC_LOGIN. Otherwise the connection was re-established mid-session, and a
            // direct login (CS_REQ_DIRECT_LOGIN) with the stored role ID is sent instead.
            if (connector != null && !connector.isAccountLogin)//login
            {
                if (result == ApolloResultSuccess)
                {
                    CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_ACC_LOGIN, 0u);
                    msg.stBody.stCSReqAccLogin.szPf = StringUtility.StringToUTF8Bytes(m_Pf);
                    msg.stBody.stCSReqAccLogin.szPayToken = StringUtility.StringToUTF8Bytes(m_PayToken);
                    msg.stBody.stCSReqAccLogin.szCodeVersion = StringUtility.StringToUTF8Bytes(VersionHelper.GetMainVersion());
                    msg.stBody.stCSReqAccLogin.szResVersion = StringUtility.StringToUTF8Bytes(VersionHelper.GetResVersion());
                    var snsSys = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
                    msg.stBody.stCSReqAccLogin.bStartFromGameCenter = 0;
                    var szQudao = string.Empty;
                    msg.stBody.stCSReqAccLogin.szQudao = StringUtility.StringToUTF8Bytes(szQudao);
                    msg.stBody.stCSReqAccLogin.szDeviceID = StringUtility.StringToUTF8Bytes(EnterGameData.DeviceID);
                    // Sent through SendInstantly rather than SendCSMsg. The reply arrives as
                    // CS_RES_ACC_LOGIN and is handled by _OnAcountLoginRepone.
                    Singleton<NetworkSys>.Instance.SendInstantly(ref msg, eYlmConnectorType.GameSvr);
                    var uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiSys != null)
                    {
                        //防止二次登陆，登陆框无法关闭
                        uiSys.DestroyUI(UIID.UIID_MessageBox);
                    }
                }
                else
                {
                    // The callback receives the result's name as its message. Unlike in
                    // _OnAcountLoginRepone, it is not cleared here.
                    if (this.m_AccountLoginResHandler != null)
                    {
                        m_AccountLoginResHandler(false, result.ToString(), null);
                    }
                    //登錄失敗
                    var uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    // The dialog appears only for a login started by Login or AuthenticationLogin.
                    // A relogin started by RealReLogin reports failure through the callback alone.
                    if (uiSys != null && m_bInitConnect)
                    {
                        Debug.Error("登錄失敗!! 錯誤碼[{0}, {1}]", result, result.ToString());
                        NetWaitingMessage.HideWaitingMessage();
                        string szMsg = string.Empty;
                        bool bCanRetry = true;

                        IGameTextManager pkTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;

                        if (result == ApolloResultAccessFailed)
                        {
                            szMsg = "當前無法訪問網絡，請檢查手機設置是否正常";
                        }
                        else if(result == ApolloResultQueueJump)
                        {
                            // With queue details, the game text template is filled with the queue
                            // position and with EstimateTime divided by 60. Without them, a
                            // generic queue text is shown.
                            if (loginInfo != null && loginInfo.WaitingInfo != null)
                            {
                                szMsg = pkTextManager.GetGameText(ENMGameTextID.TEXTID_STAY_IN_QUEUE, loginInfo.WaitingInfo.Pos.ToString(), (loginInfo.WaitingInfo.EstimateTime / 60).ToString());
                            }
                            else
                            {
                                szMsg = "正在排隊，請重試";
                            }
                            // A queued login turns off the retry option in the dialog; every other
                            // failure keeps it.
                            bCanRetry = false;
                        }
                        else if(result == ApolloResultTimeout)
                        {
                            szMsg = "連接超時，請重試";
                        }
                        else
                        {
                            szMsg = pkTextManager.GetGameText((ENMGameTextID)100043);
                        }

                        // If a message box is already open, it gets the new note; otherwise a new
                        // OK box opens with the retry option chosen above.
                        MessageBoxResponse msgibox = MessageBoxResponse.GetMessageBoxUI();
                        if(msgibox != null)
                        {
                            msgibox.SetNote(szMsg);
                        }
                        else
                        {
                            uiSys.NotifyMessage(ENMMessageBoxType.OK, szMsg, true, null, null, null, null, false, bCanRetry);
                        }
                    }
                }
            }
            else
            {
                // Reached when the connector is already account-logged-in, which means the
                // connection was restored in mid-session. The retry flag is cleared. On success a
                // direct login with the hero's UID replaces the full account login, and setting
                // m_eLoginType to Direct lets the later role-login response keep the current
                // scene.
                Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr).isTryReConnecting = false;
                if (result == ApolloResultSuccess)
                {
                    NetWaitingMessage.HideWaitingMessage();
                    m_fReconnectBegTime = 0.0f;
                    m_eLoginType = eLoginType.eLoginDirect;
                    CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_DIRECT_LOGIN, 0u);
                    msg.stBody.stCSReqDirectLogin.szPf = StringUtility.StringToUTF8Bytes(m_Pf);
                    msg.stBody.stCSReqDirectLogin.szPayToken = StringUtility.StringToUTF8Bytes(m_PayToken);
                    msg.stBody.stCSReqDirectLogin.szCodeVersion = StringUtility.StringToUTF8Bytes(VersionHelper.GetMainVersion());
                    msg.stBody.stCSReqDirectLogin.szResVersion = StringUtility.StringToUTF8Bytes(VersionHelper.GetResVersion());
                    var snsSys = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
                    var szQudao = string.Empty;
                    msg.stBody.stCSReqDirectLogin.szQudao = StringUtility.StringToUTF8Bytes(szQudao);
                    msg.stBody.stCSReqDirectLogin.szDeviceID = StringUtility.StringToUTF8Bytes(EnterGameData.DeviceID);
                    var _HeroCreateData = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
                    if (_HeroCreateData != null)
                    {
                        msg.stBody.stCSReqDirectLogin.ullRoleID = _HeroCreateData.UID;
                    }
                    // OnReconnectSuccess runs right after the direct login is sent.
                    // OnReconectLoginSuccess waits for the server's reply in
                    // _OnDirectLoginResponse.
                    Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
                    //重新登录完成,刷新游戏msgqueue
                    Singleton<NetworkSys>.Instance.OnReconnectSuccess(type);
                }
            }
        }

        /// <summary>
        /// Callback for the relogin that follows a timed-out zone change. After a successful
        /// account login it copies the new player ID to the hero data and actor. In the Adventure
        /// state it then re-sends the role login, so _OnRoleLoginResponse places the hero again.
        /// </summary>
        private void OnReconnectAccountLogin(bool bConnect, string Msg, CSResAccLogin resData)
        {
            if(bConnect)
            {
                HeroCreateData heroData = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
                heroData.PlayerID = resData.iPlayerID;
                var _Hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                if (_Hero != null)
                {
                    _Hero.serialID = resData.iPlayerID;
                }
                //在角色Login界面不重新RoleLogin，重新RoleLogin会进入改选角再进入不同的地图。
                if (loginState == LoginState.Adventure)
                {
                    // A zero UID sends nothing, and a role login is never re-sent from the
                    // role-selection screens.
                    if (heroData.UID > 0)
                    {
                        CSPKG msgReqRoleLogin = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_ROLE_LOGIN, (uint)EnmCmdID.CS_RES_ROLE_LOGIN);
                        msgReqRoleLogin.stBody.stCSReqRoleLogin.ullRoleID = heroData.UID;
                        Singleton<NetworkSys>.Instance.SendCSMsg(ref msgReqRoleLogin, eYlmConnectorType.GameSvr, true, true, 0, 0, NetExceptionProcessType.NO_PROCESS);
                    }
                }
            }
        }

        /// <summary>
        /// On a successful direct-login reply, it refreshes the player ID on the hero data and
        /// actor and tells NetworkSys that the login part of the reconnect has finished.
        /// </summary>
        private void _OnDirectLoginResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }
            var resData = msg.stBody.stCSRspDirectLogin;
            if (resData != null)
            {
                if (resData.bResult == 0)
                {
                    var heroData = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
                    if (heroData != null)
                    {
                        heroData.PlayerID = resData.iPlayerID;
                    }
                    var hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                    if (hero != null)
                    {
                        hero.serialID = resData.iPlayerID;
                    }
                    Singleton<NetworkSys>.Instance.OnReconectLoginSuccess(eYlmConnectorType.GameSvr);
                }
            }
        }

        private void _OnNotifyMidasTssInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }
            var resData = msg.stBody.stCSNotifyMidasTssInfo;
            if (resData == null)
            {
                return;
            }
            return;
        }

        #region
        public static string NormalizeSvrUrl(string url)
        {
            string normalizedUrl;
            if (url.IndexOf("tcp://") == -1)
            {
                normalizedUrl = "tcp://" + url;
            }
            else
            {
                normalizedUrl = url;
            }
            return normalizedUrl;
        }

        //读取本地登陆信息
        public static bool GetLocalLoginInfo(out string realUrl, out uint uiTypeId, out uint uiClusteZoonID)
        {
            // Reads the "ipserver" text asset as JSON. The outputs keep their defaults (empty URL,
            // type 1, cluster zone 1) when the asset is missing or empty.
            bool bSucLoad = false;
            realUrl = string.Empty;
            uiTypeId = 1;
            uiClusteZoonID = 1;

            var szJsonText = string.Empty;
            var configFile = Resources.Load<TextAsset>("ipserver");
            if (configFile != null)
            {
                szJsonText = configFile.text;

            }

            if (!string.IsNullOrEmpty(szJsonText))
            {
                var jsonParser = new JsonParse(szJsonText);
                if (jsonParser != null)
                {
                    var strIP = jsonParser.GetItemByPath<string>("IP");
                    var portID = jsonParser.GetItemByPathUint("PortID");
                    uiTypeId = jsonParser.GetItemByPathUint("TypeID");
                    uiClusteZoonID = jsonParser.GetItemByPathUint("ClusteZoonID");
                    realUrl = string.Format("tcp://{0}:{1}", strIP, portID);
                    // Success needs a non-empty IP and non-zero port, type and cluster-zone
                    // values. A single zero value fails the load.
                    bSucLoad = !string.IsNullOrEmpty(strIP) && portID != 0 && uiTypeId != 0 && uiClusteZoonID != 0;
                }
            }
            // On failure the URL is emptied, but uiTypeId and uiClusteZoonID keep any values
            // already parsed, so callers should rely on the return value.
            if (!bSucLoad)
            {
                //读取失败
                var _UISys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (_UISys != null)
                {
                    _UISys.NotifyMessage(ENMMessageBoxType.OK, "無法獲取服務器配置!!", true);
                }

                realUrl = string.Empty;
                Debug.Error("LocalLoginInfo Error realUrl = {0} uiTypeId = {1} uiClusteZoonID = {2} ", realUrl, uiTypeId, uiClusteZoonID);
                realUrl = string.Empty;
                return bSucLoad;
            }
            return bSucLoad;
        }

        #endregion

        /// <summary>
        /// Starts a fresh login. It stores the caller's callback and the platform, records the URL
        /// both as the live connect URL and as the normal URL, then asks NetworkSys for a
        /// game-server connection. The connected event then reaches AcountLogin.
        /// </summary>
        private void AuthenticationLogin(Action<bool, string, CSResAccLogin> kAccountLoginResponse, string url, ApolloPlatform Mode, uint uiTypeId = 1)
        {
            // Any network state except NotReachable counts as usable.
            if (ApolloNetworkService.Instance.GetNetworkState() != NetworkState.NotReachable)
            {
                m_bInitConnect = true;
                m_AccountLoginResHandler = kAccountLoginResponse;
                EnterGameData.m_ePlatForm = Mode;
                EnterGameData.m_ConnectUrl = url;
                // m_normalConnectUrl is the fallback the free-flow code restores when it gives up
                // on a free-flow URL.
                EnterGameData.m_normalConnectUrl = url;//连接前先赋值正常URL,计算免流量时替换EnterGameData.m_ConnectUrl
                Singleton<NetworkSys>.Instance.CreateConnection(eYlmConnectorType.GameSvr, url, uiTypeId, 1, false);
            }
            else
            {
                //无网络连接
                AcountLogin(eYlmConnectorType.GameSvr, ApolloResultAccessFailed, null);
            }
        }

        /// <summary>
        /// Runs when a map change leaves GS_LOGIN. If service level 3 is already reached and not
        /// initializing, the login finishes at once. Otherwise a SysInit loading entry with weight
        /// 2.0 is registered, and the login finishes when AllSystemInitializedEvent reports level
        /// 3.
        /// </summary>
        private void OnRoleLoginChangeMapHandler(ENMGameState preState, ENMGameState state, int preScene, int curScene)
        {
            if (preState != ENMGameState.GS_LOGIN)
            {
                return;
            }
            // Both handlers remove themselves in OnAllSystemInitializedHandler, so each login from
            // GS_LOGIN registers them anew.
            GameKernel.AllSystemInitializedEvent.RegisterHandler(OnAllSystemInitializedHandler);
            GameKernel.m_EventOnSysInitProgress.RegisterHandler(OnSysInitProgressHandler);
            if (GameKernel.ServiceLevel >= 3)
            {
                if (!GameKernel.IsInitializingServices)
                {
                    OnAllSystemInitializedHandler(3);
                }
                else
                {
                    var gameState = GameKernel.Get<IGameState>(EServiceType.GameState);
                    if (gameState != null)
                    {
                        gameState.RegisterLoadingDataType(LoadDataType.SysInit, 2.0f);
                    }
                }
            }
            else
            {
                var gameState = GameKernel.Get<IGameState>(EServiceType.GameState);
                if (gameState != null)
                {
                    gameState.RegisterLoadingDataType(LoadDataType.SysInit, 2.0f);
                }
                // Raising the level is what triggers the remaining system initialization that the
                // progress and completion handlers follow.
                GameKernel.ServiceLevel = 3;
            }
        }

        /// <summary>
        /// Ignores levels other than 3. At level 3 it unsubscribes both kernel handlers, returns
        /// the game-server connector to eNormal so that the messages held since the role-login
        /// response are processed, and then raises m_RoleLoginEventHandler.
        /// </summary>
        private void OnAllSystemInitializedHandler(uint nServiceLevel)
        {
            if (nServiceLevel != 3)
            {
                return;
            }
            GameKernel.AllSystemInitializedEvent.UnregisterHandler(OnAllSystemInitializedHandler);
            GameKernel.m_EventOnSysInitProgress.UnregisterHandler(OnSysInitProgressHandler);
            var _NetworkSys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys);
            if (_NetworkSys != null)
            {
                var _connector = _NetworkSys.GetConnector(eYlmConnectorType.GameSvr);
                if (_connector != null)
                {
                    _connector.eConnectorStatus = eYlmConnectorStatus.eNormal;
                    _connector.ProcessAllMsgInQueue();
                }
            }

            if (this.m_RoleLoginEventHandler != null)
            {
                m_RoleLoginEventHandler();
            }
        }

        /// <summary>
        /// Turns the level-3 init counters into a fraction for the loading bar; for example, 3 of
        /// 12 systems gives 0.25.
        /// </summary>
        private void OnSysInitProgressHandler(uint uiLevel, int iCur, int iTotal)
        {
            if (uiLevel != 3)
            {
                return;
            }
            var gameState = GameKernel.Get<IGameState>(EServiceType.GameState);
            if (gameState != null)
            {
                var value = (float)iCur / (float)iTotal;
                gameState.SetLoadingDataPercentage(LoadDataType.SysInit, value);
            }
        }

        /// <summary>
        /// Once the map change away from GS_LOGIN ends, the SysInit loading entry added by
        /// OnRoleLoginChangeMapHandler is removed.
        /// </summary>
        private void OnRoleLoginEndChangeMapHandler(ENMGameState preState, ENMGameState state, int preScene, int curScene)
        {
            if (preState != ENMGameState.GS_LOGIN)
            {
                return;
            }


            var gameState = GameKernel.Get<IGameState>(EServiceType.GameState);
            if (gameState != null)
            {
                gameState.UnRegisterLoadingDataType(LoadDataType.SysInit);
            }
        }


        #region tencent
        public void Login(ApolloPlatform platform, string url, uint uiTypeId, Action<bool, string, CSResAccLogin> kAccountLoginResponse)
        {
            string normalizedUrl;
            uint typeId;

            normalizedUrl = NormalizeSvrUrl(url);
            typeId = uiTypeId;

            ApolloPlatform eMode = platform;
            AuthenticationLogin(kAccountLoginResponse, normalizedUrl, eMode, typeId);
        }

        //IOS下Wifi带不出界面
        //断线后重连流程
        private void RealReLogin(Action<bool, string, CSResAccLogin> kAccountLoginResponse, bool bFirstEnterGame = true)
        {
            // Marks this as a relogin, so connect failures show no dialog. Clearing isAccountLogin
            // makes the next connected event in AcountLogin send a full account login rather than
            // a direct login.
            m_bInitConnect = false;
            if (Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr) != null)
            {
                Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr).isAccountLogin = false;
            }
            m_AccountLoginResHandler = kAccountLoginResponse;
            NetWaitingMessage.ShowWaitingMessage();
            // A first entry opens a new connection with m_ServerID. Otherwise the existing
            // connector relays to the current connect URL, which may be the free-flow one.
            if (bFirstEnterGame)
            {
                Singleton<NetworkSys>.Instance.CreateConnection(eYlmConnectorType.GameSvr, NormalizeSvrUrl(EnterGameData.m_ConnectUrl), (ulong)m_ServerID, false);
            }
            else
            {
                var pkConnector = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr);
                if (pkConnector == null)
                {
                    return;
                }
                // With no connected server ID there is nothing to relay to, and the player is
                // asked to quit.
                if (pkConnector.connectedServerID != 0)
                {
                    pkConnector.RelayConnect(NormalizeSvrUrl(EnterGameData.m_ConnectUrl));
                }
                else
                {
                    SysUtl.NotifyQuitGame(ENMMessageBoxType.OK, "無法進行重登錄.請點擊退出遊戲.");
                }

            }
        }

        /// <summary>
        /// Chooses how to relogin from the network type. WiFi relogins at once. Mobile data first
        /// asks for a free-flow URL when the traffic-button feature is not gray-controlled, and
        /// every outcome of that request, positive, negative or failed, still ends in RealReLogin.
        /// In any other state no relogin is started.
        /// </summary>
        public void ReLogin(Action<bool, string, CSResAccLogin> kAccountLoginResponse, bool bFirstEnterGame = true)
        {
            var state = ApolloNetworkService.Instance.GetNetworkState();
            if (state == NetworkState.ReachableViaWiFi)
            {
                //Wifi下免流量
                RealReLogin(kAccountLoginResponse, bFirstEnterGame);
            }
            else if (state == NetworkState.ReachableViaWWAN)
            {
                //非Wifi下免去网络灰度按钮.
                var _GrayCtrlSys = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
                if (_GrayCtrlSys == null || !_GrayCtrlSys.IsGray(ENMFunctionID.ENM_FUNCTION_ID_TRAFFIC_BUTTION_HIDE))
                {
                    ReqGetFreeFlow(() =>
                    {
                        RealReLogin(kAccountLoginResponse, bFirstEnterGame);
                    },
                    () =>
                    {
                        RealReLogin(kAccountLoginResponse, bFirstEnterGame);
                    },
                    () =>
                    {
                        RealReLogin(kAccountLoginResponse, bFirstEnterGame);
                    });
                }
                else
                {
                    RealReLogin(kAccountLoginResponse, bFirstEnterGame);
                }
            }
        }
        /// <summary>
        /// Logs out of the account service first and then drops every network connection.
        /// </summary>
        public void LogOut()
        {
            var service = IApollo.Instance.GetService(0) as IiMSDKAccountService;
            if (service != null)
            {
                service.Logout();
            }
            Singleton<NetworkSys>.Instance.DisconnectAll();
        }

        #endregion

        //OnRecoonectHandler
        private void OnReconnectedHandler(eYlmConnectorType type, ApolloResult result)
        {
            // Handles the outcome of a plain reconnect on the game server. Success hides the
            // waiting UI, marks the login type as Reconnect, resets the reconnect timer and
            // reports both reconnect and login completion to NetworkSys at once, because no direct
            // login is needed.
            if (type != eYlmConnectorType.GameSvr)
            {
                return;
            }
            var pkConnector = Singleton<NetworkSys>.Instance.GetConnector(type);
            if (pkConnector == null)
            {
                return;
            }

            pkConnector.isTryReConnecting = false;
            if (result == ApolloResultSuccess)
            {
                NetWaitingMessage.HideWaitingMessage();
                m_eLoginType = eLoginType.eLoginReconnect;
                m_fReconnectBegTime = 0.0f;
                //重新登录完成,刷新game msgqueue
                Singleton<NetworkSys>.Instance.OnReconnectSuccess(type);
                Singleton<NetworkSys>.Instance.OnReconectLoginSuccess(type);
            }

        }

        // 移动登录
        private void OnConnectHandler(eYlmConnectorType connectorType, ApolloResult result, ApolloLoginInfo loginInfo)
        {
            if (connectorType != eYlmConnectorType.GameSvr)
            {
                return;
            }

            // Handles only the free-flow side of a game-server connect; AcountLogin handles the
            // login side of the same event.
            NetWaitingMessage.HideWaitingMessage();

            // A failed connect while using free flow restores the normal URL, forgets the
            // free-flow URL and runs the stored failed callback. On the ReLogin path that callback
            // relogins with the normal URL.
            if (result != ApolloResultSuccess && FreeFlowMgr.Instance.isUsingFreeFlow)
            {
                EnterGameData.m_ConnectUrl = EnterGameData.m_normalConnectUrl;
                EnterGameData.m_mllConnectUrl = null;
                if (m_OnResGetFreeFlowFailedHandler != null)
                    m_OnResGetFreeFlowFailedHandler();
            }

            // A successful connect over free flow shows the free-flow login notice.
            if (result == ApolloResultSuccess && FreeFlowMgr.Instance.isUsingFreeFlow)
            {
                var gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (gameTextMgr != null)
                {
                    gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_LOGIN_MLL);
                }
            }
        }

        // 移动登出
        private void OnConnectErrorHandler(eYlmConnectorType type, ApolloResult result)
        {
            // Acts only on game-server connectors that already finished account login; errors
            // during an initial login are left to AcountLogin.
            if (type != eYlmConnectorType.GameSvr)
            {
                return;
            }
            var pkConnector = Singleton<NetworkSys>.Instance.GetConnector(type);
            if (pkConnector == null)
            {
                return;
            }
            if (!pkConnector.isAccountLogin)//Login
                return;
            NetWaitingMessage.HideWaitingMessage();

            // Both flags are cleared before the error is classified, so a server-stop flag from an
            // earlier error does not carry over.
            pkConnector.isTryReConnecting = false;
            pkConnector.isSvrStopConnection = false;

            // While using free flow with a reachable network, the error becomes a fallback to the
            // normal URL and the server-stop codes below are not checked.
            if (FreeFlowMgr.Instance.isUsingFreeFlow)
            {
                var state = ApolloNetworkService.Instance.GetNetworkState();
                if (state != NetworkState.NotReachable)
                {
                    //连接免流量URL失败，切换正常URL
                    EnterGameData.m_ConnectUrl = EnterGameData.m_normalConnectUrl;
                    EnterGameData.m_mllConnectUrl = null;
                    if (m_OnResGetFreeFlowFailedHandler != null)
                        m_OnResGetFreeFlowFailedHandler();
                    return;
                }
            }

            // Only peer-closed and decode-failed results look at the server-stop info. Codes 1001,
            // 1002 and 1003 mark a server-side stop and show a quit prompt with their own text.
            // Code 13 makes the next reconnect attempt use the relay connect.
            switch (result)
            {
                case ApolloResultPeerClosed:
                case ApolloResultDecodeFailed:
                    {
                        var svrStopConnectInfo = pkConnector.svrStopConnectInfo;
                        if (svrStopConnectInfo != null)
                        {
                            switch (svrStopConnectInfo.m_iExcode)
                            {
                                case 1001:
                                    {
                                        pkConnector.isSvrStopConnection = true;
                                        ShowQuitGameMsg((ENMGameTextID)380008);
                                    }
                                    break;
                                case 1002:
                                    {
                                        pkConnector.isSvrStopConnection = true;
                                        ShowQuitGameMsg((ENMGameTextID)100011);
                                    }
                                    break;
                                case 1003:
                                    {
                                        pkConnector.isSvrStopConnection = true;
                                        ShowQuitGameMsg((ENMGameTextID)380009);
                                    }
                                    break;
                                case 13:
                                    m_bConnectLostWhenReconnect = true;
                                    break;
                            }
                        }
                    }
                    break;
            }
        }

        //发起重连
        private void _OnTryReconnectSrv(eYlmConnectorType type)
        {

            // Called for each reconnect attempt on the game server. It marks the connector as
            // retrying, shows the reconnecting message and chooses between a plain reconnect and a
            // relay connect.
            if (type != eYlmConnectorType.GameSvr)
            {
                return;
            }

            var pkConnector = Singleton<NetworkSys>.Instance.GetConnector(type);
            if (pkConnector == null)
            {
                return;
            }
            pkConnector.isTryReConnecting = true;

            NetWaitingMessage.ShowWaitingMessage(ENMGameTextID.TEXTID_GAME_RECONNECTING);

            // The first attempt of a sequence stamps the start time, clears the connection-lost
            // flag and lets NetworkSys prepare for the reconnect. Later attempts reuse the stamp
            // until a success resets it to 0.
            if (m_fReconnectBegTime < 0.01f)
            {
                m_fReconnectBegTime = Time.realtimeSinceStartup;
                m_bConnectLostWhenReconnect = false;
                //开始重连的处理.
                Singleton<NetworkSys>.Instance.OnPrepareReconnect(type);
            }
            // Plain reconnects are tried for 10 seconds from the first attempt. For example, a
            // start at 50.0 retries with Reconnect until real time 60.0, and an attempt at 61.0
            // uses the relay connect instead.
            if (!m_bConnectLostWhenReconnect && (m_fReconnectBegTime + 10) > Time.realtimeSinceStartup)
            {
                pkConnector.Reconnect();
            }
            else//中继重连
            {
                // The relay connect needs a known server ID; without one, the player can only
                // quit.
                if (pkConnector.connectedServerID != 0)
                {
                    pkConnector.RelayConnect(NormalizeSvrUrl(EnterGameData.m_ConnectUrl));
                }
                else
                {
                    SysUtl.NotifyQuitGame(ENMMessageBoxType.OK, "無法進行重登錄.請點擊退出遊戲.");
                }


            }

        }


        /// <summary>
        /// Hides any waiting message before the quit prompt so that the two do not overlap.
        /// </summary>
        private void ShowQuitGameMsg(ENMGameTextID eTextID)
        {
            NetWaitingMessage.HideWaitingMessage();
            SysUtl.NotifyQuitGame(ENMMessageBoxType.OK, eTextID);
        }

        #region TssSDKLog
        /// <summary>
        /// Sends command 7059, expecting response 7079, with the operation type as a single byte.
        /// The value has to fit in a byte.
        /// </summary>
        public void NotifyMidasOperation(ENMMidasOperType eType)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg(7059u, 7079u);
            msg.stBody.stCSNotifyMidasOperation.bOperType = (byte)eType;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, true, 3, 5, NetExceptionProcessType.NO_PROCESS);
        }
        #endregion

        #region MLL

        /// <summary>
        /// Asks the server whether free flow is available and stores the three outcome callbacks
        /// for _OnResGetFreeFlow. With no network it returns before storing anything, so no
        /// callback runs.
        /// </summary>
        private void ReqGetFreeFlow(Action onResGetFreeFlowPositiveHandler = null,
            Action onResGetFreeFlowNegativeHandler = null,
            Action onResGetFreeFlowFailedHandler = null)
        {
            var state = ApolloNetworkService.Instance.GetNetworkState();
            if (state == NetworkState.NotReachable)
            {
                return;
            }

            m_OnResGetFreeFlowSuccPositiveHandler = onResGetFreeFlowPositiveHandler;
            m_OnResGetFreeFlowSuccNegativeHandler = onResGetFreeFlowNegativeHandler;
            m_OnResGetFreeFlowFailedHandler = onResGetFreeFlowFailedHandler;

            var msg = ProtocolUtility.BuildCSMsg(9821u,
                9822u);
            // The request goes out with USER_PROCESS exception handling, unlike the NO_PROCESS
            // used by most other sends in this class.
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, true, false, 0, 0, NetExceptionProcessType.USER_PROCESS);

            // The pending flag is cleared only after the send, so a response can be handled only
            // once a request is actually out.
            m_IsReqGetFreeFlowHandled = false;
        }

        /// <summary>
        /// Handles only the first response after a request. A null message runs the failed
        /// callback. A non-success transport result returns without running any callback. Otherwise
        /// the free flag picks between switching to the free-flow URL and restoring the normal one.
        /// </summary>
        protected void _OnResGetFreeFlow(CSMsgResult result, CSPKG msg)
        {
            if (m_IsReqGetFreeFlowHandled == true)
            {
                return;
            }
            m_IsReqGetFreeFlowHandled = true;
            if (msg == null)
            {
                if (m_OnResGetFreeFlowFailedHandler != null)
                    m_OnResGetFreeFlowFailedHandler();
                return;
            }
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            var resGetFreeFlow = msg.stBody.stCSResGetFreeFlow;
            if (resGetFreeFlow.bIsFree == 1)
            {
                var szDomain = StringUtility.UTF8BytesToString(ref resGetFreeFlow.szDomain);
                int lastIndex = EnterGameData.m_ConnectUrl.LastIndexOf(":");
                EnterGameData.m_mllConnectUrl = szDomain + EnterGameData.m_ConnectUrl.Substring(lastIndex);
                // The domain is resolved to an IP in place, because the URL handed to the
                // connection layer must be an IP.
                NetworkUtility.ConvertDomainToIp(ref EnterGameData.m_mllConnectUrl); //因为URL传给Apollo平台是IP,故此处先把domain转成IP
                EnterGameData.m_ConnectUrl = EnterGameData.m_mllConnectUrl;
                EnterGameData.m_mllType = resGetFreeFlow.dwCCType;

                if (m_OnResGetFreeFlowSuccPositiveHandler != null)
                    m_OnResGetFreeFlowSuccPositiveHandler();
            }
            else
            {
                // A non-free reply forgets any free-flow URL and restores the normal one before
                // the negative callback runs.
                EnterGameData.m_mllConnectUrl = null;
                EnterGameData.m_ConnectUrl = EnterGameData.m_normalConnectUrl;

                if (m_OnResGetFreeFlowSuccNegativeHandler != null)
                    m_OnResGetFreeFlowSuccNegativeHandler();
            }
        }

        /// <summary>
        /// Only an established game-server connection with a known server ID reacts. Switching to
        /// WiFi while on free flow relays back to the normal URL. Switching to mobile data while
        /// not on free flow asks for a free-flow URL and relays to it on a positive reply.
        /// </summary>
        protected void _OnNetworkStateChanged(NetworkState state)
        {
            IYlmConnector kConnector = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr);
            if (kConnector == null || kConnector.connectorType != eYlmConnectorType.GameSvr || kConnector.connectedServerID == 0)
            {
                return;
            }
            if (state == NetworkState.ReachableViaWiFi)
            {
                if (!FreeFlowMgr.Instance.isUsingFreeFlow)
                {
                    return;
                }
                NetWaitingMessage.ShowWaitingMessage(ENMGameTextID.TEXTID_WAIT_FOR_WIFI);

                EnterGameData.m_ConnectUrl = EnterGameData.m_normalConnectUrl;
                EnterGameData.m_mllConnectUrl = null;
                kConnector.RelayConnect(NormalizeSvrUrl(EnterGameData.m_ConnectUrl));
            }
            else if (state == NetworkState.ReachableViaWWAN)
            {
                // Already on free flow over mobile data, so there is nothing to change.
                if (FreeFlowMgr.Instance.isUsingFreeFlow)
                {
                    return;
                }
                //非Wifi下免去网络灰度按钮.
                var _GrayCtrlSys = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
                if (_GrayCtrlSys == null || !_GrayCtrlSys.IsGray(ENMFunctionID.ENM_FUNCTION_ID_TRAFFIC_BUTTION_HIDE))
                {
                    // Only the positive callback is given. A negative or failed reply leaves the
                    // current connection as it is.
                    ReqGetFreeFlow(() =>
                    {
                        NetWaitingMessage.ShowWaitingMessage(ENMGameTextID.TEXTID_WAIT_FOR_MLL);

                        kConnector.RelayConnect(NormalizeSvrUrl(EnterGameData.m_ConnectUrl));
                    });
                }
            }
        }

        #endregion MLL
        /// <summary>
        /// Renews authorization when the token is no longer valid. OnCurRefreshTokenHandler is
        /// subscribed once to check the next login event. Then either the SDK's auto login runs, or
        /// a dialog opens whose OK button starts mobile authentication on the stored platform.
        /// </summary>
        public void ReAuthenticateWhenTokenExpired(bool bAutoLogin = true, string strMsg = null)
        {
            var service = IApollo.Instance.GetService(0) as IiMSDKAccountService;
            if (service != null)
            {
                // Removing before adding keeps one subscription, even when this method is called
                // again from OnCurRefreshTokenHandler.
                service.LoginEvent -= new AccountLoginHandle(OnCurRefreshTokenHandler);
                service.LoginEvent += new AccountLoginHandle(OnCurRefreshTokenHandler);
            }

            if (bAutoLogin)
            {
                ApolloManager.Instance.AuthenticateAutoLogin();
            }
            else
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    string szMsg = "授權過期，需重新授權登錄";
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        szMsg = strMsg;
                    }
                    // The custom message replaces the default text only when it is non-empty.
                    uiSys.NotifyMessage(ENMMessageBoxType.OK, szMsg, true, (object o) =>
                    {
                        ApolloManager.Instance.AuthenticateMobile(EnterGameData.m_ePlatForm);
                    }, null, null, null, true, false);
                }
            }
        }

        /// <summary>
        /// One-shot check of the login event that follows a token renewal. It removes itself first.
        /// A failed login, or a login with a different OpenId than ApolloManager.TDIR_OPEN_ID,
        /// falls back to manual re-authorization, which subscribes this handler again.
        /// </summary>
        private void OnCurRefreshTokenHandler(ApolloResult result, ApolloAccountInfo accountInfo)
        {
            Debug.Error("[OnCurRefreshTokenHandler]: result = {0}", result);
            var service = IApollo.Instance.GetService(0) as IiMSDKAccountService;
            if (service != null)
            {
                service.LoginEvent -= new AccountLoginHandle(OnCurRefreshTokenHandler);
            }
            if (result != ApolloResultSuccess || accountInfo == null)
            {
                //Token刷新失败,请求重新授权登陆
                ReAuthenticateWhenTokenExpired(false);
                return;
            }
            if (accountInfo.OpenId != ApolloManager.TDIR_OPEN_ID)
            {
                //AIR账号已更换
                ReAuthenticateWhenTokenExpired(false, "你當前賬號與已登陸賬號不符");
                return;
            }
        }

        /// <summary>
        /// Permanent login-event handler that keeps the session's credentials current. Failures and
        /// logins for other OpenIds are ignored. QQ accounts refresh the pf and pay token and
        /// notify the server with message 7067. Other platforms store the new access token and
        /// report it with its expiry to the game-server connector.
        /// </summary>
        private void OnRefreshTokenHandler(ApolloResult result, ApolloAccountInfo accountInfo)
        {
            if (result != ApolloResultSuccess || accountInfo == null)
            {
                return;
            }
            if (accountInfo.OpenId != ApolloManager.TDIR_OPEN_ID)
            {
                return;
            }
            // The branch follows the platform stored at login, not the platform of the incoming
            // account info.
            if (EnterGameData.m_ePlatForm == ApolloPlatform.QQ)
            {
                m_Pf = accountInfo.Pf;
                var tokenList = accountInfo.TokenList;
                if (tokenList != null)
                {
                    for (int nIndex = 0; nIndex < tokenList.Count; ++nIndex)
                    {
                        if (tokenList[nIndex].Type == ApolloTokenType.Pay)
                        {
                            m_PayToken = tokenList[nIndex].Value;
                            break;
                        }
                    }
                }
                var networkSys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys);
                if (networkSys != null)
                {
                    CSPKG msg = ProtocolUtility.BuildCSMsg(7067u, 0u);
                    msg.stBody.stCSNotifyRefreshToken.szPf = StringUtility.StringToUTF8Bytes(m_Pf);
                    msg.stBody.stCSNotifyRefreshToken.szPayToken = StringUtility.StringToUTF8Bytes(m_PayToken);
                    networkSys.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
                }
            }
            else
            {
                //Token Expired处理流程
                ApolloToken value = accountInfo.GetToken(ApolloTokenType.Access);
                // Without an access token in the account info, nothing is stored or reported.
                if (value != null)
                {
                    SetAccessToken(value.Value);
                    var networkSys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys);
                    if (networkSys != null)
                    {
                        IYlmConnector pkConnector = networkSys.GetConnector(eYlmConnectorType.GameSvr);
                        if (pkConnector != null)
                        {
                            pkConnector.ReportAccessToken(value.Value, (ulong)value.Expire);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the first Access token in the refreshed list. If the list has none, m_AccessToken
        /// keeps its old value and is reported with an expiry of 0.
        /// </summary>
        private void ORefreshAtkHandler(ApolloResult result, List<ApolloToken> tokenList)
        {
            if (result == ApolloResultSuccess && tokenList != null)
            {
                long token_expire = 0;
                for (int nIndex = 0; nIndex < tokenList.Count; ++nIndex)
                {
                    if (tokenList[nIndex].Type == ApolloTokenType.Access)
                    {
                        SetAccessToken(tokenList[nIndex].Value);
                        token_expire = tokenList[nIndex].Expire;
                        break;
                    }
                }
                var networkSys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys);
                if (networkSys != null)
                {
                    IYlmConnector pkConnector = networkSys.GetConnector(eYlmConnectorType.GameSvr);
                    if (pkConnector != null)
                    {
                        pkConnector.ReportAccessToken(m_AccessToken, (ulong)token_expire);
                    }
                }
            }
        }

        //tdr中使用Token失效.
        private void _OnNotifyTokenExpire(CSMsgResult result, CSPKG msg)
        {
            // A valid token-expired notification starts re-authorization with the SDK auto login.
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }
            ReAuthenticateWhenTokenExpired();
        }

        #region LogFreeFlow

        /// <summary>
        /// The Conditional attribute removes calls to this method unless DEBUG_FREEFLOW is defined
        /// where they are compiled; the body is empty in any case.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG_FREEFLOW")]
        public static void LogFreeFlow(string format, params object[] args)
        {
        }

        #endregion
    }
}
