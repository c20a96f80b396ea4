/*
 * Manages one Apollo network connection to a server: it creates and routes the connection, packs
 * outgoing CSPKG packages through a reused TDR buffer, and dispatches incoming messages to C#
 * delegates and to a single Lua entry point. Callers queue packages with SendCSMsg. Update then
 * sends up to a per-frame cap, drains the received-byte queue under a time budget, rescans tracked
 * packages for resending every half second, and raises a receive timeout. Apollo's data event runs
 * _OnRecvedData, which fills the byte queue that Update consumes. Two pieces of state link
 * requests to replies: a single waiting slot that drives the waiting UI, and a resend list matched
 * on expected response command ID plus client sequence. While disconnected, a logged-in
 * game-server connector clears both and asks its event handler to reconnect.
 */
#define YLM_LOG_ERROR_ON
using System;
using System.Collections;
using System.Collections.Generic;
using Apollo;
using CyteTia.LuaInterface;
using UnityEngine;
using Apollo.ApolloCommon;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Owns at most one Apollo connector at a time; each Create call disconnects and destroys the
    /// previous one before building a new one.
    /// </summary>
    public class YlmConnector : IYlmConnector
    {
        //TdrWriteBuf 序列化到的长度(按TdrDefines.HPP所定义的)
        public const int TdrPackageBufferLength = 10240;
        /// <summary>
        /// Default timeout in seconds for a tracked package; packages sent as waited-for or
        /// important always keep it.
        /// </summary>
        public const float MaxTimeOut = 15.0f;
        /// <summary>
        /// Default resend count for a tracked package. With 3, a package is sent once and resent up
        /// to 3 times before it counts as timed out.
        /// </summary>
        public const byte MaxReTryTimes = 3;
        public const int MAX_NET_RECONNCET_TIMES = 3;
        public const float MAX_DELAY_TIME_TO_RECV_SRVMSG = 120.0f;     //2分钟没收到消息认为是异常
        /// <summary>
        /// Passed to the per-protocol timer as its warning threshold.
        /// </summary>
        public const float PROTOCAL_WARN_TIME = 50;
        public const float MAX_PROCESSTIME_PER_FRAME = 100;


        private IYlmConnectorEventHandler m_EventHandler = null;
        private IApolloConnector m_ApolloConnector = null;

        private OverheadTimer m_ProtocalTimer;              //用于计算每个协议所消耗的时间
        private OverheadTimer m_TotalProcessTimer;          //用于统计每帧用于业务逻辑处理的时间
        private NetworkProfileHelper m_ProfileHelper;

        /// <summary>
        /// One multicast delegate per received command ID, so several handlers can share an ID and
        /// all run for each message.
        /// </summary>
        private Dictionary<uint, MsgProcessCallback> m_kMsgHandlerMap = new Dictionary<uint, MsgProcessCallback>();

        /// <summary>
        /// The single Lua dispatch target; the table is pushed as the first argument of the
        /// function, ahead of the command ID.
        /// </summary>
        private class MsgLuaHandler
        {
            public LuaTable luaTable;
            public LuaFunction luaFunc;
        }

        private MsgLuaHandler m_kLuaMsgHandlerEntry = null;
        /// <summary>
        /// Keyed by command ID. The value is the intercept flag: true routes the body to Lua only,
        /// and false lets the C# handler run first and then Lua.
        /// </summary>
        private Dictionary<uint, bool> m_kLuaMsgHandlerMap = new Dictionary<uint, bool>();

        private Queue<net.CSPKG> m_kMsgSendQueue = new Queue<net.CSPKG>();       //网络消息发送队列 
        private MsgByteQueue m_KMsgRecvByteQueue = new MsgByteQueue();           //缓存从网络层收到的二进制数据


        /// <summary>
        /// Tracks one outgoing package for timeout, resend and the final timeout callback.
        /// </summary>
        private class MsgInfo
        {
            public bool m_bValid;
            public float m_fSentTime;
            public float m_fTimeOut;
            public byte m_iCurReTryTimes;
            public byte m_iMaxRetryTImes;
            public net.CSPKG m_kMsg;
            public NetExceptionProcessType m_enmExceptionProcessType;   //客户端异常处理方式
            /// <summary>
            /// Command ID of the expected reply, copied from the package's dwCliSeq before
            /// SendCSMsg overwrites that field with a real sequence; 0 means no reply is tracked.
            /// </summary>
            public uint m_uiRecvCmdID;

            public MsgInfo()
            {
                m_kMsg = null;
                m_enmExceptionProcessType = NetExceptionProcessType.NO_PROCESS;
                m_bValid = true;
                m_fSentTime = Time.realtimeSinceStartup;
                m_fTimeOut = MaxTimeOut;
                m_iCurReTryTimes = 0;
                m_iMaxRetryTImes = MaxReTryTimes;
                m_uiRecvCmdID = 0;
            }

            /// <summary>
            /// Strict comparison: with the default 15 s, a package sent at t=100 times out only
            /// once the current time passes 115.
            /// </summary>
            public bool IsTimeOut( float CurTime )
            {
                return m_fSentTime + m_fTimeOut < CurTime;
            }

            /// <summary>
            /// Restarts the timeout window. With max 3, calls 1 to 3 resend and raise the count to
            /// 3; the fourth call finds 3 &gt;= 3 and marks the entry invalid, so the caller
            /// reports a timeout.
            /// </summary>
            public void SetReSentFlag()
            {
                m_fSentTime = Time.realtimeSinceStartup;
                if (m_iCurReTryTimes >= m_iMaxRetryTImes)
                {
                    m_bValid = false;
                }
                else
                {
                    m_kMsg.stHead.bMsgType = 1;              //重发 
                    m_iCurReTryTimes++;
                }
            }

            /// <summary>
            /// Leaves m_bValid false and m_kMsg null, which CheckWaitSrvResponseMsg and
            /// ProcessTimeOutMsg read as "nothing waiting".
            /// </summary>
            public void Reset()
            {
                m_kMsg = null;
                m_bValid = false;
                m_fSentTime = 0;
                m_fTimeOut = MaxTimeOut;
                m_iCurReTryTimes = 0;
                m_iMaxRetryTImes = MaxReTryTimes;
                m_uiRecvCmdID = 0;
            }
        }

        /// <summary>
        /// The only slot for a waited-for reply. A newer waited send overwrites it, and it is Reset
        /// rather than replaced, so the reference stays non-null.
        /// </summary>
        private MsgInfo m_kCurWaitSvrResponseMsgInfo = new MsgInfo();            //当前等待服务器回应的消息   
        /// <summary>
        /// Entries leave the list on a matching reply, after their last resend times out, or when
        /// Update clears it before a reconnect.
        /// </summary>
        private List<MsgInfo> m_kReSendMsgList = new List<MsgInfo>();           //重发列表

        /// <summary>
        /// Server time minus the client's send time, in milliseconds, set by _OnCmpTimeResponse.
        /// </summary>
        private long m_TimeOffsetmSec = 0;                                       //本地时间与服务器时间差   
        private int m_SendTimeOffsetmSec = 0;

        /// <summary>
        /// Set from the login info on connect and from route changes; RelayConnect reconnects to
        /// this server.
        /// </summary>
        private ulong m_uiConnetedServerID = 0;
        private bool m_bIsSvrStopConnection = false;
        private bool m_bTryReconnecting = false;
        private SrvStopConnectionInfo m_stSrvStopConnectionInfo = null;

        // 服务器端心跳时间
        private float m_HeartTime = 1000;

        private eYlmConnectorStatus m_eYlmConnectorStatus = eYlmConnectorStatus.eNormal;
        private int m_TdrPackageBufferLength = 0;
        private net.TdrWriteBuf m_kTdrSendBufferWriter = null;    //TDR发送数据结构
        private byte[] m_kSendBufferArray = null;    //TDR发送数据结构

        /// <summary>
        /// Next real time at which the resend list is scanned; Update moves it 0.5 s ahead after
        /// each scan.
        /// </summary>
        private float m_fNextUpDateTime = 0;

        private bool m_TimeOut = false;                                         //超时  
        /// <summary>
        /// Real time after which the connection counts as silent. Each data arrival moves it 120 s
        /// ahead; 0 means disarmed.
        /// </summary>
        private float m_fNextTimeToRecvMsgLimit = 0;                                  //超过这个时间认为连接超时 

        private bool bSendMessagePausing = false;                                 //发消息暂停 收消息继续 真机用作切换网络处理      

        private float m_PausingTimer = 0;                                      //超时计时 如果超过一定时间未收到服务器回包则主动断开连接

        private eYlmConnectorType m_ConnectorType;
        private bool m_SimpleMode;
        private int m_MaxSendPkgPerFrame;
        private MsgQueueConfig m_RecvQueueConfig;

        private byte[] m_ArrayBufferForRead;

        private bool m_IsAccountLogin = false;

        /// <summary>
        /// Last non-zero server sequence seen on an incoming header. It is stamped into every
        /// queued package and reported to the server by OnReconnectLogin.
        /// </summary>
        private uint m_iCurSvrSeq = 0;
        

        public YlmConnector(eYlmConnectorType type, int maxSendPkgPerFrame, MsgQueueConfig recvQueueConfig, IYlmConnectorEventHandler eventHandler, bool simpleMode)
        {
            m_ConnectorType = type;
            m_SimpleMode = simpleMode;
            // Non-positive caps fall back to 30 packages per frame; for example, 0 gives 30 and 5
            // gives 5.
            m_MaxSendPkgPerFrame = (maxSendPkgPerFrame <= 0) ? 30 : maxSendPkgPerFrame;
            m_RecvQueueConfig = recvQueueConfig;
            m_EventHandler = eventHandler;

            m_TdrPackageBufferLength = YlmConnector.TdrPackageBufferLength;
            m_kSendBufferArray = new byte[m_TdrPackageBufferLength];
            // The writer wraps the same array, so getBeginPtr in Send returns m_kSendBufferArray
            // with the packed bytes at its start.
            m_kTdrSendBufferWriter = new net.TdrWriteBuf(ref m_kSendBufferArray, m_TdrPackageBufferLength);

            // One read buffer is reused for every ReadData call in RecvData.
            m_ArrayBufferForRead = new byte[ApolloInfo.MaxMessageBufferSize];

            m_ProtocalTimer = new OverheadTimer(PROTOCAL_WARN_TIME);
            m_TotalProcessTimer = new OverheadTimer();
            
            m_ProfileHelper = new NetworkProfileHelper(30, ApolloInfo.MaxMessageBufferSize, ApolloInfo.MaxMessageBufferSize);

            m_TimeOffsetmSec = 0;
            m_SendTimeOffsetmSec = 0;

            m_IsAccountLogin = false;
        }
        //连接器的类型 游戏服务器，基础服务器等
        public eYlmConnectorType connectorType
        {
            get { return m_ConnectorType;}
        }

        public bool isAccountLogin
        {
            get { return m_IsAccountLogin; }
            set { m_IsAccountLogin = value; }
        }

        //是否已经连接
        public bool isConnected
        {
            get
            {
                // With no connector yet, or after Disconnect, the connector reports as not
                // connected, which stops both sending and Update's connected branch.
                if (m_ApolloConnector == null)
                {
                    return false;
                }
                return m_ApolloConnector.Connected;
            }
        }

        //是否是服务器主动关闭
        public bool isSvrStopConnection
        {
            get { return m_bIsSvrStopConnection; }
            set { m_bIsSvrStopConnection = value; }
        }

        //是否正在重连
        public bool isTryReConnecting
        {
            get { return m_bTryReconnecting; }
            set { m_bTryReconnecting = value; }
        }

        //发消息的开关
        public bool isPaused
        {
            get { return bSendMessagePausing; }
            // Pausing only stops HandleMsgSendQueue; received messages are still processed, and
            // direct Send calls still go out.
            set { bSendMessagePausing = value;
                  if (bSendMessagePausing) m_PausingTimer = 0;
            }
        }

        //是否超时
        public bool isTimeOut
        {
            get { return m_TimeOut; }
        }

        //服务器与本机时间误差
        public long timeOffsetmSec
        {
            get { return m_TimeOffsetmSec; }
        }

        //单向传输延迟
        public int sendTimeOffsetmSec
        {
            get { return m_SendTimeOffsetmSec; }
        }

        //当前连接的服务ID
        public ulong connectedServerID
        {
            get { return m_uiConnetedServerID; }
        }

        public SrvStopConnectionInfo svrStopConnectInfo
        {
            get
            {
                // Each read refreshes the stop reason from the live connector into a lazily
                // created object. With no connector it returns the last cached value, which is
                // null if none was ever fetched.
                if (m_ApolloConnector != null)
                {
                    if (m_stSrvStopConnectionInfo == null)
                    {
                        m_stSrvStopConnectionInfo = new SrvStopConnectionInfo();
                    }
                    m_ApolloConnector.GetSessionStopReason(
                        ref m_stSrvStopConnectionInfo.m_iResult,
                        ref m_stSrvStopConnectionInfo.m_iReason,
                        ref m_stSrvStopConnectionInfo.m_iExcode
                    );
                }
                return m_stSrvStopConnectionInfo;
            }
        }

        public eYlmConnectorStatus eConnectorStatus
        {
            get { return m_eYlmConnectorStatus; }
            set { m_eYlmConnectorStatus = value; }
        }

        private IEnumerator DelayRegProfileHelper()
        {
            // The debug service is looked up 10 seconds after Initialize rather than at once.
            yield return new WaitForSeconds(10);
            IYLDebugInfo debugSys = (IYLDebugInfo)CyteTia.Framework.GameKernel.Get(EServiceType.YLDebugInfo);
            if (debugSys != null)
            {
                //先取消原来的注册（不取消会注册多次），再加上
                debugSys.GenerateDebugString -= m_ProfileHelper.GenerateDbgInfo;
                debugSys.GenerateDebugString += m_ProfileHelper.GenerateDbgInfo;
            }
        }

        public void Initialize()
        {
            // RegisterMsgHandler ignores registrations outside OnlinePlay mode, so time-sync
            // replies then reach no handler.
            RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_CMP_TIME, _OnCmpTimeResponse);
            CyteTia.Framework.GameKernel.StartMonoCoroutine(DelayRegProfileHelper());
        }


        public void UnInitialize()
        {
            UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_CMP_TIME, _OnCmpTimeResponse);
            IYLDebugInfo debugSys = (IYLDebugInfo)CyteTia.Framework.GameKernel.Get(EServiceType.YLDebugInfo);
            if (debugSys != null)
            {
                debugSys.GenerateDebugString -= m_ProfileHelper.GenerateDbgInfo;
            }
        }
        
        private void OnCreateConnection(string url)
        {
            // A connector is only built when none exists; the Create methods clear the old one
            // first so that a new URL takes effect.
            if (m_ApolloConnector == null)
            {
                m_ApolloConnector = IApollo.Instance.CreateApolloConnection(EnterGameData.m_ePlatForm, url);
                if (m_ApolloConnector != null)
                {
                    m_ApolloConnector.SetProtocolVersion(10, 10);
                    //注册所有的事件函数
                    m_ApolloConnector.ConnectEvent -= _OnConnect;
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
                    // Encryption and key settings come from the shared SDK info and must be set
                    // before Connect is called in CreateConnection.
                    m_ApolloConnector.SetSecurityInfo(ApolloManager.ApolloSdkInfo.ms_Enc, ApolloManager.ApolloSdkInfo.ms_KeyMaking, ApolloManager.ApolloSdkInfo.ms_DH);
                }
            }
        }
 
        private ApolloResult CreateConnection(string url, uint uiTypeID, uint uiZoneID)
        {
            OnCreateConnection(url);
            if (m_ApolloConnector != null)
            {
                // Routes by type and zone ID before connecting.
                ApolloZoneRouteInfo routeInfo = new ApolloZoneRouteInfo(uiTypeID, uiZoneID);
                m_ApolloConnector.SetRouteInfo(routeInfo);
                return m_ApolloConnector.Connect();
            }
            return ApolloResult.AR_Error;
        }

        private ApolloResult CreateConnection(string url, ulong uiServerID)
        {
            OnCreateConnection(url);
            if (m_ApolloConnector != null)
            {
                // Routes to one specific server ID before connecting.
                ApolloServerRouteInfo routeInfo = new ApolloServerRouteInfo(uiServerID);
                m_ApolloConnector.SetRouteInfo(routeInfo);
                return m_ApolloConnector.Connect();
            }
            return ApolloResult.AR_Error;
        }

        private ApolloResult CreateConnection(string url)
        {
            OnCreateConnection(url);
            if (m_ApolloConnector != null)
            {
                // Connects with whatever route the connector already has.
                return m_ApolloConnector.Connect();
            }
            return ApolloResult.AR_Error;
        }

        public ApolloResult Create(string url, uint uiTypeId, uint uiZoneId)
        {
            // Disconnect already destroys the connector and sets the field to null, so the
            // assignment that follows changes nothing further.
            if (m_ApolloConnector != null)
            {
                Disconnect();
                m_ApolloConnector = null;
            }
            return CreateConnection(url, uiTypeId, uiZoneId);
        }

        public ApolloResult Create(string url, ulong uiServerID)
        {
            if (m_ApolloConnector != null)
            {
                Disconnect();
                m_ApolloConnector = null;
            }
            return CreateConnection(url, uiServerID);
        }

        public ApolloResult Create(string url)
        {
            if (m_ApolloConnector != null)
            {
                Disconnect();
                m_ApolloConnector = null;
            }
            return CreateConnection(url);
        }

        public ApolloResult RelayConnect(string url)
        {
            // Reconnects by server route using the ID recorded at connect or route change; it is 0
            // if neither has happened.
            return Create(url, m_uiConnetedServerID);
        }

        //重连
        public void Reconnect()
        {
            // Only asks Apollo to reconnect an existing connector that is down; otherwise it does
            // nothing.
            if (!isConnected && m_ApolloConnector != null)
            {
                m_ApolloConnector.Reconnect();
            }
        }

        //断开连接
        public void Disconnect()
        {
            if (m_ApolloConnector != null)
            {
                // The connector is disconnected and then destroyed through IApollo, and the field
                // is cleared so isConnected reports false.
                m_ApolloConnector.Disconnect();
                IApollo.Instance.DestroyApolloConnector(m_ApolloConnector);
                m_ApolloConnector = null;
            }
        }

        public void RegisterMsgHandler(uint uiRecvMsgID, MsgProcessCallback callback)
        {
            if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
            {
                if (m_kMsgHandlerMap.ContainsKey(uiRecvMsgID))
                {
                    // Delegate combination: registering the same callback twice makes it run twice
                    // per message, and one UnRegisterMsgHandler call removes only one copy.
                    m_kMsgHandlerMap[uiRecvMsgID] += callback;
                }
                else
                {
                    m_kMsgHandlerMap[uiRecvMsgID] = callback;
                }
            }
        }

        public void UnRegisterMsgHandler(uint uiRecvMsgID, MsgProcessCallback callback)
        {
            if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
            {
                if (m_kMsgHandlerMap.ContainsKey(uiRecvMsgID))
                {
                    m_kMsgHandlerMap[uiRecvMsgID] -= callback;
                    // Once the last delegate is removed, the key is dropped so GetMsgHandler and
                    // dispatch see no handler.
                    if (m_kMsgHandlerMap[uiRecvMsgID] == null)
                    {
                        m_kMsgHandlerMap.Remove(uiRecvMsgID);
                    }
                }
            }
        }

        public void RegisterMsgLuaHandler(LuaTable callTable, LuaFunction fun, uint uiMsgID, bool bIntercept)
        {
            // Only the first table and function pair is kept; later calls only add command IDs,
            // and their table and function are ignored.
            if (m_kLuaMsgHandlerEntry == null)
            {
                m_kLuaMsgHandlerEntry= new MsgLuaHandler();
                m_kLuaMsgHandlerEntry.luaTable = callTable;
                m_kLuaMsgHandlerEntry.luaFunc = fun;
            }

            // A repeated registration for the same ID keeps the first intercept flag; to change
            // it, unregister the ID first.
            if (!m_kLuaMsgHandlerMap.ContainsKey(uiMsgID))
            {
                m_kLuaMsgHandlerMap[uiMsgID] = bIntercept;
            }
        }

        public void UnRegisterMsgLuaHandler(uint uiMsgID)
        {
            if (m_kLuaMsgHandlerMap.ContainsKey(uiMsgID))
            {
                m_kLuaMsgHandlerMap.Remove(uiMsgID);
            }
        }

        public MsgProcessCallback GetMsgHandler(uint uiCmdID)
        {
            MsgProcessCallback callback = null;
            // Returns null when no delegate is registered for the ID.
            m_kMsgHandlerMap.TryGetValue(uiCmdID, out callback);
            return callback;
        }

        //直接发送协议
        public void Send(ref net.CSPKG msg)
        {
            // Sends immediately, bypassing the queue and the pause flag; when not connected the
            // package is neither sent nor returned to the pool.
            if (!isConnected)
            {
                return;
            }

            // Rewinds the shared writer so each package starts at offset 0 of the same 10240-byte
            // array.
            m_kTdrSendBufferWriter.set(ref m_kSendBufferArray, YlmConnector.TdrPackageBufferLength);

            msg.stHead.wVersion = (ushort)net.CSPKG.CURRVERSION;
            net.TdrError.ErrorType iRetCode = msg.pack(ref m_kTdrSendBufferWriter, 0);
            // A packing error is only logged; whatever bytes were written are still sent if the
            // used size is non-zero.
            if (iRetCode != net.TdrError.ErrorType.TDR_NO_ERROR)
            {
                Debug.Error("Send Msg [ID:]" + msg.stHead.dwCmdID + " ErrorType = " + iRetCode.ToString() );
            }

            int iSendBuffLen = m_kTdrSendBufferWriter.getUsedSize();
            byte[] sendBuff = m_kTdrSendBufferWriter.getBeginPtr();
            if (iSendBuffLen > 0)
            {
                if (MonoSingleton<LogNetHelper>.Instance != null &&
                   MonoSingleton<LogNetHelper>.Instance.LogNetIsOpen())
                {
                    MonoSingleton<LogNetHelper>.Instance.LogSendMsg(msg);
                }
                SendData(ref sendBuff, iSendBuffLen);
            }
            
            // Packages still tracked for resend must stay alive for a later resend, so only
            // untracked ones go back to the pool here; tracked ones are released in
            // SvrResponseClientMsg.
            if( !ResendMsgListContains(msg) )
                Network.SendPkgPool.Despawn(msg);
        }

        public void Send(ref byte[] data, int pkgSize)
        {
            // Sends raw bytes as given, with no packing, version stamp or pool handling.
            SendData(ref data, pkgSize);
        }

        //加入到发送队列
        public void SendCSMsg(ref net.CSPKG msg, bool bWaitSvrResponse = false, bool bImportMsg = false, byte iReTryTime = 0, float fTimeOut = 0.0f, NetExceptionProcessType enmExceptionProcessType = NetExceptionProcessType.NO_PROCESS)
        {
            // Waited-for sends take the single waiting slot and show the waiting text;
            // CheckWaitSrvResponseMsg hides it when the expected reply arrives.
            if (bWaitSvrResponse)
            {
                if (m_kCurWaitSvrResponseMsgInfo != null)
                {
                    m_kCurWaitSvrResponseMsgInfo.m_kMsg = msg;
                    m_kCurWaitSvrResponseMsgInfo.m_enmExceptionProcessType = enmExceptionProcessType;
                    // The caller's dwCliSeq is read here as the expected reply's command ID,
                    // before it is replaced further down.
                    m_kCurWaitSvrResponseMsgInfo.m_uiRecvCmdID = msg.stHead.dwCliSeq;
                }
                
                NetWaitingMessage.ShowWaitingMessage(CyteTia.ENMGameTextID.TEXTID_WAIT_FOR_MSG_RET, 2f, null, null);
            }

            // New entries start with the 15 s timeout and 3 resends.
            MsgInfo kMsg = new MsgInfo();
            kMsg.m_kMsg = msg;
            kMsg.m_enmExceptionProcessType = enmExceptionProcessType;

            // Caller timeout and retry values apply only to sends that are neither waited-for nor
            // important. Example: SendCSMsg(ref m, false, false, 2, 5f) tracks m with a 5 s
            // timeout and 2 resends, while the defaults 0 and 0 leave it untracked.
            if (!bWaitSvrResponse && !bImportMsg)
            {
                kMsg.m_fTimeOut = fTimeOut;
                kMsg.m_iMaxRetryTImes = iReTryTime;
            }

            // Tracked packages get a fresh client sequence so that the reply can be matched on
            // both command ID and sequence; MsgWaitSvrResponse still skips them if the expected
            // reply ID is 0.
            if (kMsg.m_iMaxRetryTImes > 0)
            {
                kMsg.m_uiRecvCmdID = msg.stHead.dwCliSeq;
                msg.stHead.dwCliSeq = ProtocolUtility.GetNextSequeue();
                MsgWaitSvrResponse(ref kMsg);
            }
            else
            {
                // Untracked packages carry sequence 0, which SvrResponseClientMsg ignores on the
                // echoing reply.
                msg.stHead.dwCliSeq = 0;
            }
            // Every queued package carries the latest server sequence seen so far.
            msg.stHead.dwSvrSeq = m_iCurSvrSeq;

            m_kMsgSendQueue.Enqueue(msg);
        }

        //逻辑更新
        public void Update()
        {
            // Connected path, in order: heartbeat unless in simple mode, flush sends, process
            // receives, resend scan at most every 0.5 s, then the silence check.
            if (isConnected)
            {
                if (!m_SimpleMode)
                {
                    Heart();
                }


                HandleMsgSendQueue();
                HandleMsgRecvQueue();

                if (m_fNextUpDateTime < Time.realtimeSinceStartup)
                {
                    m_fNextUpDateTime = Time.realtimeSinceStartup + 0.5f;

                    HandleTimeOutMsgAndResend(Time.realtimeSinceStartup);
                }

                HandleTimeOut();

                if (m_TimeOut)
                {
                    return;
                }
            }else
            {
                //client&&accountLogin  started  svrnotstop tryconnect
                if (!isAccountLogin || isSvrStopConnection || m_ConnectorType != eYlmConnectorType.GAMESERVER)
                    return;
                //如果是停止回包就别整了
                if (m_eYlmConnectorStatus == eYlmConnectorStatus.eStopHandlerMsg) return;

                // This branch runs on every Update while disconnected, so this flag is what keeps
                // OnTryReconnectSrv from firing on each frame.
                if (isTryReConnecting) return;

                if (Apollo.ApolloNetworkService.Instance != null)
                {
                    // With no network at all, only the offline notice is shown and the pending
                    // state is kept until the network returns.
                    if (ApolloNetworkService.Instance.GetNetworkState() == ApolloNetworkState.NET_INVALID)
                    {
                        NetWaitingMessage.ShowWaitingMessage(ENMGameTextID.TEXTID_NETWORK_OFFLINE, 0f, null, null);
                        return;
                    }
                }

                // Pending resends and the wait slot are dropped before reconnecting. The slot
                // is reset and stays usable for later waited-for messages.
                m_kReSendMsgList.Clear();
                m_kCurWaitSvrResponseMsgInfo.Reset();

                if (m_EventHandler != null)
                {
                    m_EventHandler.OnTryReconnectSrv(this);
                }
            }
        }

        public void OnReconnectLogin()
        {
            // Game-server connectors tell the server the last server sequence received, sent
            // directly rather than through the queue.
            if(m_ConnectorType == eYlmConnectorType.GAMESERVER)
            {
                net.CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_CLIENT_NOTIFY_SERVER_SEQ, 0);
                msg.stBody.stCliNotitySvrSeq.dwSvrSeq = m_iCurSvrSeq;
                Send(ref msg);
            }
        }

        //向服务器上报token
        public ApolloResult ReportAccessToken(string accessToken, ulong expire)
        {
            if (m_ApolloConnector != null)
            {
                return m_ApolloConnector.ReportAccessToken(accessToken, expire);
            }
            else
                return ApolloResult.AR_Error;
        }

        //处理所有Msg包
        public int ProcessAllMsgInQueue()
        {
            int eatMsg = 0;
            //如果是停止回包就退出
            while (m_eYlmConnectorStatus != eYlmConnectorStatus.eStopHandlerMsg && m_KMsgRecvByteQueue.Count > 0)
            {
                ProcessRecvedMsg();
                eatMsg++;
            }
            return eatMsg;
        }

        //以下为私有函数
        //apollo的收发包
        private void SendData(ref byte[] data, int pkgSize)
        {
            // Writes are silently dropped when there is no live connection.
            if (m_ApolloConnector != null && m_ApolloConnector.Connected)
            {
                m_ApolloConnector.WriteData(data, pkgSize);
            }
        }

        private bool RecvData(out byte[] data, ref int ilen)
        {
            bool ret = false;

            if (m_ArrayBufferForRead == null)
            {
                m_ArrayBufferForRead = new byte[ApolloInfo.MaxMessageBufferSize];
            }

            // ilen is reset to the full buffer size before each read because ReadData overwrites
            // it with the size actually read.
            ilen = ApolloInfo.MaxMessageBufferSize;
            data = m_ArrayBufferForRead;
            if (m_ApolloConnector != null && m_ApolloConnector.Connected)
            {
                ApolloResult ar = m_ApolloConnector.ReadData(ref data, ref ilen);
                // AR_Ok with data yields one message; AR_NoQueuedPkgsRemain just ends the read
                // loop in _OnRecvedData without logging.
                if (ar == ApolloResult.AR_Ok && data != null)
                {
                    ret = true;
                }
                else if (ar != ApolloResult.AR_NoQueuedPkgsRemain)
                {
                    Debug.Error("RecvData Error: " + ar.ToString());
                }
            }
            return ret;
        }

        //发心跳
        void Heart()
        {
            // Time.deltaTime is scaled game time, so the 10 s interval stretches or shrinks with
            // Time.timeScale.
            m_HeartTime += Time.deltaTime;
            if (m_HeartTime < 10f)
            {
                return;
            }

            m_HeartTime = 0;
            ReqestSyncTime();
        }

        //同步时间
        void ReqestSyncTime()
        {
            // Sends the local send time in seconds and milliseconds; the server echoes them back,
            // and _OnCmpTimeResponse uses them to compute offsets.
            net.CSPKG stPackage = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_CMP_TIME, 0);
            stPackage.stBody.stCSReqCmpTime.m_dwSec = TimeUtility.GetStampTime();
            stPackage.stBody.stCSReqCmpTime.m_dwMicroSec = TimeUtility.GetStampTimeMs();
            Send(ref stPackage);
        }

        private void HandleTimeOut()
        {
           
            // Fires once when the armed limit has passed, then disarms by setting the limit to 0
            // until the next data arrival re-arms it.
            if (m_fNextTimeToRecvMsgLimit < Time.realtimeSinceStartup && m_fNextTimeToRecvMsgLimit > 0)
            {
                m_TimeOut = true;
                if (m_EventHandler != null)
                {
                    m_EventHandler.OnConnectTimeOut(this);
                }

                m_fNextTimeToRecvMsgLimit = 0;
            }
        }
        //处理发送队列中的消息
        private void HandleMsgSendQueue()
        {
            if (m_kMsgSendQueue.Count <= 0)
            {
                return;
            }

            // While paused the queue is kept intact, and only the pause timer advances, and only
            // when packages are waiting.
            if (bSendMessagePausing)
            {
                //使用这种方式以避免真机因装阶时间跨越引发超时
                m_PausingTimer += Time.deltaTime;
                return;
            }

            int iQueuedCount = m_kMsgSendQueue.Count;
            int iCount = 0;

            m_TotalProcessTimer.Start();
            // At most m_MaxSendPkgPerFrame packages go out per call; the rest wait for the next
            // Update.
            for (int i = 0; i < m_MaxSendPkgPerFrame; i++)
            {
                if (m_kMsgSendQueue.Count <= 0)
                {
                    break;
                }

                // Peek before Send, then Dequeue, so the package leaves the queue only after Send
                // has returned.
                net.CSPKG msg = m_kMsgSendQueue.Peek();
                Send(ref msg);
                m_kMsgSendQueue.Dequeue();
                iCount++;
            }
            m_TotalProcessTimer.End();

            int iTimeProcessed = Mathf.RoundToInt(m_TotalProcessTimer.deltaTime);
            // Profiles the queue length before sending, the number sent and the rounded elapsed
            // time.
            m_ProfileHelper.UpdateMsgQueueInfo(m_ConnectorType, NetworkProfileHelper.eMsgType.Send, iQueuedCount, iCount, iTimeProcessed);
        }

        //处理网络层收到的消息队列
        private void HandleMsgRecvQueue()
        {
            if (m_KMsgRecvByteQueue.Count <= 0)
            {
                return;
            }

            //如果是停止回包就退出
            if (m_eYlmConnectorStatus == eYlmConnectorStatus.eStopHandlerMsg)
            {
                return;
            }

            int iQueuedCount = m_KMsgRecvByteQueue.Count;
            int iCount = 0;

            // The per-frame receive budget comes from the config as a function of the current
            // queue length.
            float fMaxProcessTime = m_RecvQueueConfig.GetMaxProcessTime(m_KMsgRecvByteQueue.Count);

            m_TotalProcessTimer.Start();
            // A budget of 0 means no limit: the whole queue is drained in this frame.
            if (Mathf.Approximately(fMaxProcessTime, 0))
            {
                iCount = ProcessAllMsgInQueue();
            }
            else
            {
                //如果是停止回包就退出
                while (m_eYlmConnectorStatus != eYlmConnectorStatus.eStopHandlerMsg && m_KMsgRecvByteQueue.Count > 0)
                {
                    ProcessRecvedMsg();
                    iCount++;

                    // After each message the loop compares the time the protocol timer recorded
                    // for that message with the budget; at least one message is always processed.
                    m_TotalProcessTimer.Count();
                    if (m_ProtocalTimer.deltaTime > fMaxProcessTime)
                    {
                        break;
                    }
                }
            }
            m_TotalProcessTimer.End();

            int iTimeProcessed = Mathf.RoundToInt(m_TotalProcessTimer.deltaTime);
            m_ProfileHelper.UpdateMsgQueueInfo(m_ConnectorType, NetworkProfileHelper.eMsgType.Recv, iQueuedCount, iCount, iTimeProcessed);
        }

        private void ProcessRecvedMsg()
        {
            // The queue hands out the header first; the body is then taken either decoded or as
            // raw bytes, depending on the route chosen below.
            net.CSMsgHead stHead = m_KMsgRecvByteQueue.DequeueMsgHead();
            if (stHead != null)
            {
                m_ProtocalTimer.Start();

                //更新服务器seq
                if (stHead.dwSvrSeq != 0)
                    m_iCurSvrSeq = stHead.dwSvrSeq;

                // Every incoming header is checked first against the waiting slot and then against
                // the resend list, before any handler runs.
                CheckWaitSrvResponseMsg(ref stHead);
                SvrResponseClientMsg(ref stHead);

                bool bLuaMsgCenter = false;      //是否是统一管理的Lua消息
                bool bInterceptMsg = false;      //是否截取
                // A missing ID leaves bInterceptMsg false, so only IDs registered with intercept
                // true skip the C# handlers.
                if( m_kLuaMsgHandlerMap.TryGetValue(stHead.dwCmdID, out bInterceptMsg) )
                {
                    bLuaMsgCenter = true;
                }

                // 统一处理Lua消息
                if (m_kLuaMsgHandlerEntry != null && bLuaMsgCenter == true && bInterceptMsg == true)
                {
                    BytesDecoder lbd = m_KMsgRecvByteQueue.DequeueMsgBodyRawBytes();

                    if (lbd != null)
                    {
                        ProcessLuaMsg(stHead.dwCmdID, lbd);
                    }
                }
                else
                {
                    // The body is decoded only when a C# handler exists. The handler gets
                    // CSMsgResult.NoError and the decoded package, and logging runs even if
                    // decoding returned null.
                    MsgProcessCallback callback = null;
                    if (m_kMsgHandlerMap.TryGetValue(stHead.dwCmdID, out callback))
                    {
                        net.CSPKG subMsg = m_KMsgRecvByteQueue.DequeueMsg();

                        if (MonoSingleton<LogNetHelper>.Instance != null &&
                            MonoSingleton<LogNetHelper>.Instance.LogNetIsOpen())
                        {
                            MonoSingleton<LogNetHelper>.Instance.LogRecvMsg(subMsg);
                        }
                        
                        if (subMsg != null)
                        {
                            callback(CSMsgResult.NoError, subMsg);
                        }
                    }

                    // 统一处理Lua消息
                    if (m_kLuaMsgHandlerEntry != null)
                    {
                        if( bLuaMsgCenter == true ) //要求统一保管的消息才允许统一处理
                        {
                            BytesDecoder lbd = m_KMsgRecvByteQueue.DequeueMsgBodyRawBytes();

                            if (lbd != null)
                            {
                                ProcessLuaMsg(stHead.dwCmdID, lbd);
                            }
                        }
                    }
                }
                

                // Per-message time feeds the heaviest-protocol profile and the report system,
                // together with the current message length.
                m_ProtocalTimer.End();
                m_ProfileHelper.UpdateMostHeavyProtocals(stHead.dwCmdID, Mathf.RoundToInt(m_ProtocalTimer.deltaTime));
                if (CyteTia.Framework.Singleton<ReportSystem>.Instance != null)
                {
                    CyteTia.Framework.Singleton<ReportSystem>.Instance.RecordPackage(stHead.dwCmdID, Mathf.RoundToInt(m_ProtocalTimer.deltaTime), m_KMsgRecvByteQueue.curMsgLength);
                }
            }
            else
            {
                Debug.Error("[ProcessMsg] msg is null");
            }
        }

        private void HandleTimeOutMsgAndResend(float fCurTime)
        {
            // Walks backwards so that RemoveAt does not shift entries still to be visited.
            for (int iIndex = m_kReSendMsgList.Count - 1; iIndex >= 0; iIndex--)
            {
                MsgInfo msgInfo = m_kReSendMsgList[iIndex];
                // Entries whose package is gone are dropped without a callback.
                if (msgInfo == null || msgInfo.m_kMsg == null)
                {
                    m_kReSendMsgList.RemoveAt(iIndex);
                    continue;
                }

                // For example, with 15 s and 3 resends: resends happen after 15, 30 and 45 s, and
                // after about 60 s the entry is reported as timed out; with the 0.5 s scan each
                // step can lag by up to half a second.
                if (msgInfo.IsTimeOut(fCurTime))
                {
                    msgInfo.SetReSentFlag();
                    if (msgInfo.m_bValid)
                    {
                        // The same package object, with its original client sequence, goes back on
                        // the send queue, so a late reply to any attempt still matches.
                        m_kMsgSendQueue.Enqueue(msgInfo.m_kMsg);
                    }
                    else
                    {
                        // Out of retries: the timeout is reported before the entry is removed.
                        ProcessTimeOutMsg(ref msgInfo, CSMsgResult.MsgTimeOut);
                        m_kReSendMsgList.RemoveAt(iIndex);
                    }
                }
            }
        }

        private void ProcessTimeOutMsg(ref MsgInfo msgInfo, CSMsgResult result)
        {
            if (msgInfo == null || msgInfo.m_kMsg == null)
                return;

            // If the waiting slot holds a package with the same request command ID, the slot is
            // cleared and the waiting UI hidden.
            if (m_kCurWaitSvrResponseMsgInfo != null && m_kCurWaitSvrResponseMsgInfo.m_kMsg != null
                && m_kCurWaitSvrResponseMsgInfo.m_kMsg.stHead.dwCmdID == msgInfo.m_kMsg.stHead.dwCmdID)
            {
                m_kCurWaitSvrResponseMsgInfo.Reset();
                NetWaitingMessage.HideWaitingMessage();
            }

            // This check compares the slot's expected reply ID with the request's command ID;
            // after the reset above the slot is empty, and it returns at once.
            CheckWaitSrvResponseMsg(ref msgInfo.m_kMsg.stHead);

            NetExceptionProcessType enmType = msgInfo.m_enmExceptionProcessType;

            // USER_PROCESS calls the handler registered for the expected reply ID with the failure
            // result and a null package, so such handlers must check the result before reading the
            // package.
            if (enmType == NetExceptionProcessType.USER_PROCESS)
            {
                MsgProcessCallback callback = null;

                if (m_kMsgHandlerMap.TryGetValue(msgInfo.m_uiRecvCmdID, out callback))
                {
                    callback(result, null);
                }
            }
        }

        private void CheckWaitSrvResponseMsg( ref net.CSMsgHead stHead )
        {
            if (stHead == null || m_kCurWaitSvrResponseMsgInfo == null || m_kCurWaitSvrResponseMsgInfo.m_kMsg == null)
            {
                return;
            }

            // Matches on the command ID of the incoming message only, so any message with that ID
            // clears the slot, even one that is not a reply to this request.
            if (m_kCurWaitSvrResponseMsgInfo.m_uiRecvCmdID == stHead.dwCmdID)
            {
                m_kCurWaitSvrResponseMsgInfo.Reset();
                NetWaitingMessage.HideWaitingMessage();
            }
        }

        private void MsgWaitSvrResponse(ref MsgInfo kMsgInfo)
        {
            // Without a non-zero expected reply ID the package is not tracked at all, even though
            // SendCSMsg already gave it a fresh sequence.
            if (kMsgInfo == null || kMsgInfo.m_kMsg == null || kMsgInfo.m_uiRecvCmdID == 0)
            {
                return;
            }

            m_kReSendMsgList.Add(kMsgInfo);
        }

        private void SvrResponseClientMsg(ref net.CSMsgHead stHead)
        {
            //客户端消息序列号通过通用消息收到的，重发队列剔除
            if (stHead == null)
                return;

            uint uiCliSeq = stHead.dwCliSeq;
            // Sequence 0 marks an untracked or server-initiated message, so there is nothing to
            // match.
            if ( uiCliSeq == 0)
                return;

            uint uiSrvMsgID = stHead.dwCmdID;

            for (int iIndex = m_kReSendMsgList.Count - 1; iIndex >= 0; iIndex--)
            {
                MsgInfo msgInfo = m_kReSendMsgList[iIndex];
                // A resend entry is matched only when both the reply command ID and the echoed
                // client sequence agree, so two in-flight requests expecting the same reply ID
                // stay distinct.
                if (msgInfo.m_uiRecvCmdID == uiSrvMsgID && msgInfo.m_kMsg.stHead.dwCliSeq == uiCliSeq)
                {
                    m_kReSendMsgList.RemoveAt(iIndex);
                    //清理协议体

                    Network.SendPkgPool.Despawn(msgInfo.m_kMsg);

                    break;
                }
            }

        }

        /// <summary>
        /// Compares references, not contents: only the exact package object counts.
        /// </summary>
        bool ResendMsgListContains(net.CSPKG msg)
        {
            bool bRet = false;
            int count = m_kReSendMsgList.Count;
            for (int i = 0; i < count; ++i)
            {
                if (m_kReSendMsgList[i].m_kMsg == msg)
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        private void ProcessLuaMsg(uint cmdid, BytesDecoder _kDecoder)
        {
            // With no Lua manager the body is dropped without notice.
            if (null != LuaScriptMgr.Instance)
            {
                IntPtr L = LuaScriptMgr.Instance.lua.L;

                // The Lua call gets four arguments: the table, the command ID, 0, and the body
                // decoder; EndPCall runs only when PCall succeeds.
                int param = m_kLuaMsgHandlerEntry.luaFunc.BeginPCall();
                LuaScriptMgr.Push(L, m_kLuaMsgHandlerEntry.luaTable);
                LuaScriptMgr.Push(L, cmdid);
                LuaScriptMgr.Push(L, 0);
                LuaScriptMgr.PushObject(L, _kDecoder);

                if (m_kLuaMsgHandlerEntry.luaFunc.PCall(param, 4))
                {
                    m_kLuaMsgHandlerEntry.luaFunc.EndPCall(param);
                }
            }
        }
        ////////////////////////////////回调函数

        /////////////////////////////////时间同步
        protected void _OnCmpTimeResponse(CSMsgResult result, net.CSPKG msg)
        {
            // Timeouts and other failures carry a null package, so the function returns before
            // reading it.
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResCmpTime stAck = msg.stBody.stCSResCmpTime;

            // Each field is cast to uint before widening to long, so values with the top bit set
            // stay positive.
            long SvrSec = (uint)stAck.m_dwSecSvr;
            long SvrMicroSec = (uint)stAck.m_dwMicroSecSvr;
            long CliSec = (uint)stAck.m_dwSec;
            long CliMicroSec = (uint)stAck.m_dwMicroSec;



            long LocalSec = TimeUtility.GetStampTime();
            long LocalMicroSec = TimeUtility.GetStampTimeMs();

            // Seconds are scaled by 1000 and the sub-second fields are added as milliseconds.
            // Example: client sent at 100 s 200, server stamped 100 s 350, so the offset is 150
            // ms.
            m_TimeOffsetmSec = 1000 * (SvrSec - CliSec) + (SvrMicroSec - CliMicroSec);
            // Local receive time minus the client's send time, so this measures the full
            // request-to-reply time. Continuing the example, local 100 s 500 gives 300 ms.
            m_SendTimeOffsetmSec = (int)(1000*(LocalSec - CliSec) + (LocalMicroSec - CliMicroSec));

            // Replies slower than 400 ms are reported as ping events that carry the current
            // network state as an integer string.
            if(m_SendTimeOffsetmSec > 400)
            {
                IPerformanceDetector detector = (IPerformanceDetector)CyteTia.Framework.GameKernel.Get(EServiceType.PerformanceDetector);
                if (detector != null)
                {
                    ReportService report = detector.GetReportServiceInstance();
                    if (report != null)
                    {
                        ReportNetworkPingEvent eventInfo;
                        eNetworkType networkType = (eNetworkType)Apollo.ApolloNetworkService.Instance.GetNetworkState();
                        eventInfo.m_strNetworkType = ((int)networkType).ToString();                                           //当前网络状态
                        report.AddReportSeg((eReportEvent.CyteTia_NetworkPing), "NetworkType", eventInfo.m_strNetworkType);
                        report.Report((eReportEvent.CyteTia_NetworkPing), true);
                    }
                }
            }
        }

        /////////////////////////////////回调
        protected void _OnConnect(ApolloResult result, ApolloLoginInfo loginInfo)
        {
            // When Apollo is initialized and the account record can be fetched, it is attached to
            // the login info before the event handler sees it.
            if (ApolloManager.Instance.IsInitialized())
            {
                iMSDKAdapter.IiMSDKAccountService accountService = IApollo.Instance.GetService(ApolloServiceType.Account) as iMSDKAdapter.IiMSDKAccountService;
                if (accountService != null)
                {
                    iMSDKAdapter.IMSDKAccountInfo imsdkAccountInfo = new iMSDKAdapter.IMSDKAccountInfo();
                    ApolloAccountInfo accountInfo = imsdkAccountInfo;
                    ApolloResult recordResult = accountService.GetRecord(ref accountInfo);
                    if (recordResult == ApolloResult.AR_Ok && loginInfo != null)
                    {
                        loginInfo.AccountInfo = accountInfo;
                    }
                }
            }
            // A server ID of 0 keeps the previously recorded server, so RelayConnect still has a
            // target.
            if (loginInfo != null && loginInfo.ServerInfo != null && loginInfo.ServerInfo.ServerId != 0)
            {
                m_uiConnetedServerID = loginInfo.ServerInfo.ServerId;
            }
            if (m_EventHandler != null)
            {
                m_EventHandler.OnConnected(this, result, loginInfo);
            }
        }

        protected void _OnReconnect(ApolloResult result)
        {
            if (m_EventHandler != null)
            {
                m_EventHandler.OnReconnected(this, result);
            }
        }

        protected void _OnDisconnect(ApolloResult result)
        {
            if (m_EventHandler != null)
            {
                m_EventHandler.OnDisconnected(this, result);
            }
        }

        protected void _OnRecvedData()
        {
            // 设置接收超时
            m_fNextTimeToRecvMsgLimit = Time.realtimeSinceStartup + MAX_DELAY_TIME_TO_RECV_SRVMSG;

            int totalRecvSize = 0;
            byte[] data = null;
            int readSize = 0;
            // Reads until no queued package remains; each read is appended to the byte queue, and
            // Update processes it later.
            while (RecvData(out data, ref readSize))
            {
                m_KMsgRecvByteQueue.Enqueue(data, readSize);
                totalRecvSize += readSize;
            }
            // Records the total bytes read in this event for profiling.
            m_ProfileHelper.UpdateBufferInfo(m_ConnectorType, NetworkProfileHelper.eMsgType.Recv, totalRecvSize);
        }

        protected void _OnConnectError(ApolloResult result)
        {
            if (m_EventHandler != null)
            {
                m_EventHandler.OnConnectError(this, result);
            }
        }

        protected void _OnRouteChanged(ulong uiServerID)
        {
            // Later RelayConnect calls route to the new server.
            m_uiConnetedServerID = uiServerID;
            if (m_EventHandler != null)
            {
                m_EventHandler.OnRouteChanged(this, uiServerID);
            }
        }
    } // class YlmConnector
} // namespace CyteTia
