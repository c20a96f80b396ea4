/*
 * Wraps one Apollo connector and drives its traffic. Create disposes any existing connector, then
 * builds a new one, binds its callbacks and connects, with zone route info, server route info or
 * none. Outgoing packages are packed into one reusable buffer and written directly. Incoming data
 * is drained into a byte queue when the connector signals it, and Update later hands each queued
 * package to the handlers registered for its command ID. Every connector callback runs the
 * matching virtual hook for subclasses first and then the public event.
 */
#define YLM_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using Apollo;
using ApolloCommon = Apollo.ApolloCommon;
using CyteTia.Framework;

namespace CyteTia
{
    public class YlmConnectorBase
    {
        protected eYlmConnectorType         m_eConnectorType;
        protected IApolloConnector          m_ApolloConnector;
        protected SrvStopConnectionInfo     m_stSrvStopConnectionInfo;
        /// <summary>
        /// Set on connect when login info carries a nonzero server ID, and on every route change.
        /// RelayConnect reuses it, so it keeps the last known value across disconnects.
        /// </summary>
        protected ulong                     m_uiConnetedServerID;
        // 收包解包
        protected net.TdrWriteBuf           m_kTdrSendBufferWriter;
        /// <summary>
        /// Bound to m_kTdrSendBufferWriter in the constructor and reused for every Send. A package
        /// must fit in TdrPackageBufferLength bytes.
        /// </summary>
        protected byte[]                    m_kSendBufferArray;     //发送网络包数据
        //
        protected byte[]                    m_ArrayBufferForRead;   // 接收时的数据 不用每次创建
        //
        public const int                    TdrPackageBufferLength = 10240;
        // 接收网络包数据队列
        protected MsgByteQueue              m_KMsgRecvByteQueue = new MsgByteQueue();

        // 消息handler
        protected Dictionary<uint, OnMsgEventHandler> m_kMsgHandlerMap = new Dictionary<uint, OnMsgEventHandler>();

        // 构造函数
        public YlmConnectorBase(eYlmConnectorType eType)
        {
            m_eConnectorType = eType;
            m_kSendBufferArray = new byte[TdrPackageBufferLength];
            // The writer is bound to the send array once here and rewound to its start before each
            // pack in Send.
            m_kTdrSendBufferWriter = new net.TdrWriteBuf(ref m_kSendBufferArray, TdrPackageBufferLength);
           
            // Sized to the connector's maximum message size and reused by every RecvData call, so
            // no read allocates a new array.
            m_ArrayBufferForRead = new byte[ApolloCommon.ApolloInfo.MaxMessageBufferSize];
        }

        //////////////////////////////////////////////////////////////////////////
        /// 事件
        public event Action<ApolloResult,ApolloLoginInfo> OnConnectEvent;
        /// <summary>
        /// Each of these events is raised only after the matching protected virtual hook has run.
        /// </summary>
        public event Action OnRecvDataEvent;
        public event Action<ApolloResult> OnReconnectEvent;
        public event Action<ApolloResult> OnDisConnectEvent;
        public event Action<ApolloResult> OnConnectErrorEvent;
        public event Action<ulong> OnRouteChangeEvent;

        //连接器类型：LoginServer  /  GameLogicServer
        public eYlmConnectorType connectorType
        {
            get { return m_eConnectorType; }
        }

        public bool isConnected 
        {
            get 
            {
                if (m_ApolloConnector == null) return false;
                return m_ApolloConnector.Connected; 
            }
        }

        //连接服务器停止的原因
        public SrvStopConnectionInfo svrStopConnectInfo
        {
            get
            {
                // With no connector the stop info is not refreshed. It returns the values from the
                // last query, or null if it was never queried.
                if (m_ApolloConnector != null)
                {
                    if (m_stSrvStopConnectionInfo == null)
                    {
                        m_stSrvStopConnectionInfo = new SrvStopConnectionInfo();
                    }
                    m_ApolloConnector.GetSessionStopReason(
                        ref m_stSrvStopConnectionInfo.m_iResult, 
                        ref m_stSrvStopConnectionInfo.m_iReason, 
                        ref m_stSrvStopConnectionInfo.m_iExcode);
                }
                return m_stSrvStopConnectionInfo;
            }
        }

        // 接入服ID
        public ulong connectedServerID
        {
            get { return m_uiConnetedServerID; }
        }


        //////////////////////////////////////////////////////////////////////////
        // 创建链接请求，可能包含Route路由->LogicServer世界ID，也可能没有
        public bool Create(string url, uint uiTypeId, uint uiZoneId)
        {
            // Disconnect already destroys and clears the connector, so a new one is always created
            // for the new url.
            if (m_ApolloConnector != null)
            {
                Disconnect();
                m_ApolloConnector = null;
            }
            return CreateConnection(url, uiTypeId, uiZoneId);
        }

        /// <summary>
        /// Same as the zone overload, but routes to one server by ID.
        /// </summary>
        public bool Create(string url, ulong uiServerID)
        {
            if (m_ApolloConnector != null)
            {
                Disconnect();
                m_ApolloConnector = null;
            }
            return CreateConnection(url, uiServerID);
        }

        /// <summary>
        /// Same as the other overloads, but connects without any route info.
        /// </summary>
        public bool Create(string url)
        {
            if (m_ApolloConnector != null)
            {
                Disconnect();
                m_ApolloConnector = null;
            }
            return CreateConnection(url);
        }
	
	    //重新链接，重用上一次链接的“ 链接地址、链接的服务器RouteInfo信息 ”
        public bool RelayConnect(string url)
        {
           // If no server ID has been recorded yet, this routes to server ID 0.
           return Create(url,m_uiConnetedServerID);
        }
	
        //对开发侧的api：断线重连，保证链接正常【链接状态、之前的连接参数包括服务器RouteInfo信息】
        public void Reconnect()
        {
            // Does nothing when no connector exists, for example after Disconnect. Only a live but
            // dropped connector is asked to reconnect.
            if (!isConnected && m_ApolloConnector != null )
            {
                m_ApolloConnector.Reconnect();
            }
        }

        public void Disconnect()
        {
            if (m_ApolloConnector != null)
            {
                m_ApolloConnector.Disconnect();
                // The connector is destroyed through IApollo after disconnecting. Clearing the
                // field makes isConnected false and lets the next Create build a fresh one.
                IApollo.Instance.DestroyApolloConnector(m_ApolloConnector);
                m_ApolloConnector = null;
            }
        }

        // 消息处理
        public void RegisterMsgHandler(uint uiRecvMsgID, OnMsgEventHandler callback)
        {
            // Outside OnlinePlay mode registration is ignored, so no handler ever fires for that
            // message ID.
            if (CyteTia.Framework.GameKernel.m_GameMode == EGameMode.OnlinePlay)
            {
                // Handlers combine as a multicast delegate, so registering the same callback twice
                // makes it fire twice per message.
                if (m_kMsgHandlerMap.ContainsKey(uiRecvMsgID))
                {
                    m_kMsgHandlerMap[uiRecvMsgID] += callback;
                }
                else
                {
                   m_kMsgHandlerMap[uiRecvMsgID] = callback;
                }
            }
        }

        public void UnRegisterMsgHandler(uint uiRecvMsgID, OnMsgEventHandler callback)
        {
            if (CyteTia.Framework.GameKernel.m_GameMode == EGameMode.OnlinePlay && m_kMsgHandlerMap.ContainsKey(uiRecvMsgID))
            {
                m_kMsgHandlerMap[uiRecvMsgID] -= callback;
                // Removing the last delegate leaves null. The key is then dropped, so
                // ProcessRecvedMsg never invokes a null delegate.
                if (m_kMsgHandlerMap[uiRecvMsgID] == null)
                {
                    m_kMsgHandlerMap.Remove(uiRecvMsgID);
                }
            }
        }

        // Run
        public virtual void Initialize()
        {
        }

        public virtual void UnInitialize()
        {
        }

        // 用户代码请求操作
        public virtual void Update()
        {
            // While disconnected, received packages stay queued until the connection is back.
            if (isConnected)
            {
                HandleMsgSendQueue();
                HandleMsgRecvQueue();
            }
        }

        //////////////////////////////////////////////////////////////////////////
        // event handler
        protected virtual void OnConnectEventHandler(ApolloResult result, ApolloLoginInfo loginInfo)
        {

        }

        protected virtual void OnReconnectEventHandler(ApolloResult result)
        { 
        }

        protected virtual void OnDisconnectEventHandler(ApolloResult result)
        {
        }

        protected virtual void OnRecvedDataEventHandler(int iRecvLen)
        {
        }

        protected virtual void OnConnectErrorEventHandler(ApolloResult result)
        {
        }

        protected virtual void OnRouteChangedEventHandler(ulong uiServerID)
        {
        }

        //////////////////////////////////////////////////////////////////////////
        // 收送功能

        // 序列化并发送消息
        protected virtual void Send(ref net.CSPKG msg)
        {
            // Messages sent while disconnected are dropped without a log entry.
            if (isConnected == false)
            {
                return;
            }

            // Rewinds the writer to the start of the shared buffer, so each message overwrites the
            // previous one.
            m_kTdrSendBufferWriter.set(ref m_kSendBufferArray, TdrPackageBufferLength);
            // The header version is stamped on the caller's package before packing.
            msg.stHead.wVersion = (ushort)net.CSPKG.CURRVERSION;

            // A pack error, such as a package larger than the 10240-byte buffer, is logged with
            // the command ID and the message is dropped.
            var error = msg.pack(ref m_kTdrSendBufferWriter, 0);
            if (error != net.TdrError.ErrorType.TDR_NO_ERROR)
            {
                Debug.Error("Send Msg [ID:]" + msg.stHead.dwCmdID + " ErrorType = " + error);
                return;
            }

            // Only the bytes the writer used are sent. The return value of SendData is not
            // checked.
            var valid_len =  m_kTdrSendBufferWriter.getUsedSize();
            var data = m_kTdrSendBufferWriter.getBeginPtr();
            if (valid_len > 0)
            {
                SendData(ref data, (int)valid_len);
            }
        }

        // 定时处理sendQueue 并发送数据
        protected virtual void HandleMsgSendQueue()
        {
        }

        // 定时处理recvQueue
        protected virtual void HandleMsgRecvQueue()
        {
            // Drains the whole queue in one call, so every package received since the last Update
            // is dispatched now.
            while (m_KMsgRecvByteQueue.Count > 0)
            {
                net.CSPKG msg = m_KMsgRecvByteQueue.Dequeue();
                ProcessRecvedMsg(msg);
            }
        }

        protected virtual void ProcessRecvedMsg(net.CSPKG msg)
        {
            if (msg != null)
            {
                OnMsgEventHandler callback;
                // Packages whose command ID has no registered handler are ignored.
                if (m_kMsgHandlerMap.TryGetValue(msg.stHead.dwCmdID, out callback))
                {
                    callback(CSMsgResult.NoError, msg);
                }
            }
        }

        //////////////////////////////////////////////////////////////////////////
        //// socket相关
        protected void OnCreateConnection(string url)
        {
            // An existing connector is kept as is, and the url passed here is then not applied to
            // it.
            if (m_ApolloConnector == null)
            {
                m_ApolloConnector = IApollo.Instance.CreateApolloConnection(EnterGameData.m_ePlatForm, url);

                if (m_ApolloConnector != null)
                {
                    // 客户端协议版本号
                    m_ApolloConnector.SetProtocolVersion(10, 10);
                    // 绑定回调
                    m_ApolloConnector.ConnectEvent -= _OnConnect;
                    // Each callback is removed before it is added, so a connector is never
                    // subscribed twice to the same handler.
                    m_ApolloConnector.ConnectEvent += _OnConnect;
                    m_ApolloConnector.ReconnectEvent -= _OnReconnect;
                    m_ApolloConnector.ReconnectEvent += _OnReconnect;
                    m_ApolloConnector.DisconnectEvent -= _OnDisconnect;
                    m_ApolloConnector.DisconnectEvent += _OnDisconnect;
                    m_ApolloConnector.RecvedDataEvent -= _OnRecvedData;
                    m_ApolloConnector.RecvedDataEvent += _OnRecvedData;
                    m_ApolloConnector.ErrorEvent -= _OnConnectError;
                    m_ApolloConnector.ErrorEvent += _OnConnectError;
                    m_ApolloConnector.RouteChangedEvent -= _OnRouteChanged;
                    m_ApolloConnector.RouteChangedEvent += _OnRouteChanged;

                    //加密
                    iMSDKAdapter.IiMSDKAccountService acctService = IApollo.Instance.GetService(ApolloServiceType.Account) as iMSDKAdapter.IiMSDKAccountService;
                    // The token refresh handler is bound only when the account service is
                    // available as an iMSDK account service.
                    if (acctService != null)
                    {
                        //Account
                        acctService.RefreshAtkEvent -= _OnRefreshTokenHandle;
                        acctService.RefreshAtkEvent += _OnRefreshTokenHandle;
                    }

                    // Encryption, key-making and DH settings are taken from ApolloManager's SDK
                    // info before any Connect call.
                    m_ApolloConnector.SetSecurityInfo(ApolloManager.ApolloSdkInfo.ms_Enc, ApolloManager.ApolloSdkInfo.ms_KeyMaking, ApolloManager.ApolloSdkInfo.ms_DH);
                }
            }
        }

        /// <summary>
        /// Returns false if no connector could be created or Connect did not return Success. The
        /// zone route is set before Connect.
        /// </summary>
        protected bool CreateConnection(string url, uint uiTypeID, uint uiZoneID)
        {
            OnCreateConnection(url);

            if (m_ApolloConnector != null)
            {
                //链接到具体Route逻辑服务器，需要RouteInfo信息
                ApolloZoneRouteInfo routeInfo = new ApolloZoneRouteInfo(uiTypeID, uiZoneID);
                m_ApolloConnector.SetRouteInfo(routeInfo);

                ApolloResult result = m_ApolloConnector.Connect();
                if (result == ApolloResult.Success)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as the zone overload, with route info naming one server ID.
        /// </summary>
        protected bool CreateConnection(string url, ulong uiServerID)
        {
            OnCreateConnection(url);

            if (m_ApolloConnector != null)
            {
                //链接到具体Route逻辑服务器，需要RouteInfo信息
                ApolloServerRouteInfo serverRouteInfo = new ApolloServerRouteInfo(uiServerID);
                m_ApolloConnector.SetRouteInfo(serverRouteInfo);

                ApolloResult result = m_ApolloConnector.Connect();
                if (result == ApolloResult.Success)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Connects to the url without setting route info.
        /// </summary>
        protected bool CreateConnection(string url)
        {
            OnCreateConnection(url);

            if (m_ApolloConnector != null)
            {
                ApolloResult result = m_ApolloConnector.Connect();
                if (result == ApolloResult.Success)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns false when disconnected or when WriteData reports anything but Success.
        /// </summary>
        protected bool SendData(ref byte[] data, int pkgSize)
        {
            bool bResult = false;
            if (isConnected)
            {
                ApolloResult ret = m_ApolloConnector.WriteData(data, pkgSize);
                if (ret == ApolloResult.Success)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        protected bool RecvData(out byte[] data, ref int ilen)
        {
            bool bResult = false;
            // Recreates the read buffer if it has been cleared, so ReadData always gets a buffer.
            if (m_ArrayBufferForRead == null)
            {
                m_ArrayBufferForRead = new byte[ApolloCommon.ApolloInfo.MaxMessageBufferSize];
            }
            // ilen is reset to full capacity before every read. ReadData gets the buffer size, and
            // the value set by the previous read cannot shrink it.
            ilen = ApolloCommon.ApolloInfo.MaxMessageBufferSize;
            data = m_ArrayBufferForRead;
            if (m_ApolloConnector != null && m_ApolloConnector.Connected)
            {
                ApolloResult ret = m_ApolloConnector.ReadData(ref data, ref ilen);
                if (ret == ApolloResult.Success && data != null)
                {
                    bResult = true;
                }
                else if (ret != ApolloResult.DataEmpty) { 
                    Debug.Error("RecvData Error: {0}", ret.ToString());
                }
            }
            return bResult;
        }

        private void _OnConnect(ApolloResult result, ApolloLoginInfo loginInfo)
        {
            // Account info is attached to loginInfo only when the Apollo manager is initialized
            // and the record lookup succeeds.
            if (ApolloManager.Instance.IsInitialized())
            {
                // fill account info
                iMSDKAdapter.IiMSDKAccountService acctService = IApollo.Instance.GetService(ApolloServiceType.Account) as iMSDKAdapter.IiMSDKAccountService;
                if (acctService != null)
                {
                    iMSDKAdapter.IMSDKAccountInfo accountinfo = new iMSDKAdapter.IMSDKAccountInfo();
                    // The derived iMSDK account object is passed through its ApolloAccountInfo
                    // base so it fits GetRecord's ref parameter.
                    ApolloAccountInfo recordInfo = accountinfo;
                    var ret = acctService.GetRecord(ref recordInfo);
                    if (ret == ApolloResult.Success && loginInfo != null)
                    {
                        loginInfo.AccountInfo = recordInfo;
                    }
                }
            }
            // A zero or missing server ID leaves the previously recorded one in place.
            if (loginInfo != null && loginInfo.ServerInfo != null && loginInfo.ServerInfo.ServerId != 0)
			{
            	m_uiConnetedServerID = loginInfo.ServerInfo.ServerId;
			}
            // The subclass hook runs before the public event, so subscribers see any state the
            // hook sets.
            OnConnectEventHandler(result, loginInfo);

            if (OnConnectEvent != null)
            {
                OnConnectEvent(result, loginInfo);
            }
        }

        private void _OnReconnect(ApolloResult result)
        {
            OnReconnectEventHandler(result);

            if (OnReconnectEvent != null)
            {
                OnReconnectEvent(result);
            }
        }

        private void _OnDisconnect(ApolloResult result)
        {
            OnDisconnectEventHandler(result);

            if (OnDisConnectEvent !=null)
            {
                OnDisConnectEvent(result);
            }
        }

        private void _OnRecvedData()
        {
            //处理接受消息
            int bytes_num = 0;

            // Passed by ref and reset to capacity inside RecvData before every read.
            int ilen = 0;
            byte[] data;

            // Reads until RecvData returns false, enqueuing each chunk with its own length from
            // the shared read buffer.
            while(RecvData(out data, ref ilen))
            {
                m_KMsgRecvByteQueue.Enqueue(data, ilen);

                // Total bytes drained in this callback. For example, reads of 100 and 60 bytes
                // report 160 to the hook.
                bytes_num += ilen;
            }

            OnRecvedDataEventHandler(bytes_num);

            if (OnRecvDataEvent != null)
            {
                OnRecvDataEvent();
            }
        }

        private void _OnConnectError(ApolloResult result)
        {
            OnConnectErrorEventHandler(result);

            if (OnConnectErrorEvent != null)
            {
                OnConnectErrorEvent(result);
            }
        }

        private void _OnRouteChanged(ulong uiServerID)
        {
            // Recording the new server here makes a later RelayConnect target the server the route
            // moved to.
            m_uiConnetedServerID = uiServerID;

            OnRouteChangedEventHandler(uiServerID);

            if (OnRouteChangeEvent != null)
            {
                OnRouteChangeEvent(uiServerID);
            }
        }

        private void _OnRefreshTokenHandle(ApolloResult result, List<ApolloToken> tokenList)
        {
            //token下发刷新
            if (m_ApolloConnector != null
                && EnterGameData.m_ePlatForm == ApolloPlatform.Wechat)
            {
                // Acts only on the Wechat platform. The first Access token in the list is used,
                // and if none is found an empty token with expiry 0 is reported.
                string oauthToken = string.Empty;
                long expires = 0;
                int tokenCount = tokenList.Count;
                for(int i = 0; i < tokenCount; i++)
                {
                    if (tokenList[i].Type == ApolloTokenType.Access)
                    {
                        oauthToken = tokenList[i].Value;
                        expires = tokenList[i].Expire;
                        break;
                    }
                }

                // The long expiry is narrowed to uint for the report.
                m_ApolloConnector.ReportAccessToken(oauthToken, (uint)expires);
            }
        }

    }
}
