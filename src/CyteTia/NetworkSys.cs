/*
 * Keeps one connector per server type and sends every connection, send, handler registration and
 * time query to the connector whose type matches. A connector for any other type is built the
 * first time it is connected. Initialize builds the GameSvr and BeautySvr connectors up front,
 * Update runs each connector once per frame, and UnInitialize disconnects and uninitializes them.
 * Connectors call back into the IYlmConnectorEventHandler methods, and each of these raises the
 * matching public FastEvent with the connector type first in its payload. On a game server
 * connection a network-type report is sent, and a failed creation with an expired token leads to
 * re-authentication.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Apollo;
using CyteTia.Framework;
using UnityEngine;


namespace CyteTia
{
    public class NetworkSys: Singleton<NetworkSys>, IInitializeable, IUpdateable, INetworkSys, IYlmConnectorEventHandler
    {
        
        /// <summary>
        /// This is the most packets each connector may send in one frame. AddConnector passes it to
        /// every connector it builds, whether at Initialize or on first use in CreateConnection.
        /// </summary>
        public const int MaxPkgSendPerFrame = 30;
         
        /// <summary>
        /// Initialize sets this to Initialized at its end, and UnInitialize sets it to Shutdown at
        /// its start; GetServiceState only reads it.
        /// </summary>
        private eServiceState m_eServiceState;

        // Connector List
        private List<IYlmConnector> m_ConnectorList = new List<IYlmConnector>();

        // Connector中的各事件(暂不开放直接向其注册clear)
        public FastEvent<ConnectEventWithResultLoginInfo> m_OnConnectedEvent = new FastEvent<ConnectEventWithResultLoginInfo>();         // 连接创建成功
        /// <summary>
        /// The events from here on are raised from the matching handler callback further down. Each
        /// payload starts with the connector type, then carries the ApolloResult for the WithResult
        /// events and the 64-bit server id for m_OnRouteChanged.
        /// </summary>
        public FastEvent<ConnectEventWithResult> m_OnReconnect = new FastEvent<ConnectEventWithResult>();                                 // 重连成功
        public FastEvent<ConnectEventWithResult> m_OnDisConnect = new FastEvent<ConnectEventWithResult>();                                // 连接断开
        public FastEvent<ConnectEventWithResult> m_OnConnectError = new FastEvent<ConnectEventWithResult>();                              // 连接失败
        public FastEvent<ConnectEventWithType> m_OnConnectTimeOut = new FastEvent<ConnectEventWithType>();                                // 连接超时
        public FastEvent<ConnectEventWithType> m_OnConnectPause = new FastEvent<ConnectEventWithType>();                                  // 连接暂停
        public FastEvent<ConnectEventWithType> m_OnConnectResume = new FastEvent<ConnectEventWithType>();                                 // 连接恢复
        public FastEvent<OnRouteChangedEvent> m_OnRouteChanged = new FastEvent<OnRouteChangedEvent>();                                  // 连接路由发生变化
        public FastEvent<ConnectEventWithType> m_OnTryReconnectSrv = new FastEvent<ConnectEventWithType>();                               // 重连
        
        // 网络心跳同步，协议队列重建
        public FastEvent<ConnectEventWithType> m_OnPrepareReconnectEvent = new FastEvent<ConnectEventWithType>();
        /// <summary>
        /// OnReconnectSuccess raises this one and OnPrepareReconnect raises
        /// m_OnPrepareReconnectEvent, each with only the connector type as payload.
        /// </summary>
        public FastEvent<ConnectEventWithType> m_OnReConnectedSucessEvent = new FastEvent<ConnectEventWithType>();
        /// <summary>
        /// OnReconectLoginSuccess raises this only after the connector's own OnReconnectLogin has
        /// run.
        /// </summary>
        public FastEvent<ConnectEventWithType> m_OnReConnectedLoginSucessEvent = new FastEvent<ConnectEventWithType>();

        // 消息接收队列组
        public static MsgQueueConfig defaultMsgQueueConfig = new MsgQueueConfig( 5, 50, 10, 40 );
        /// <summary>
        /// These receive-queue budgets are passed as MsgQueueConfig(minPkg, maxPkg, minTime,
        /// maxTime), and the game server gets a far higher time ceiling. For example, 27 queued
        /// packets give 20 + (380/45)*22 ≈ 205.8 here, against 10 + (30/45)*22 ≈ 24.7 under the
        /// other two.
        /// </summary>
        public static MsgQueueConfig gameSvrMsgQueueConfig = new MsgQueueConfig(5, 50, 20, 400);
        public static MsgQueueConfig broadcastSvrMsgQueueConfig = new MsgQueueConfig( 5, 50, 10, 40 );

        // Developing and debugging helper
        public static NetworkProfileHelper profileHelper = null;

        // 连接建立时的服务端Level
        public uint uiServiceLevel {get; set;}

        public NetworkSys()
        {
        }

        #region YLM Interface IInitializeable

        public void Initialize()
        {
            // GameSvr and BeautySvr connectors exist from startup, so CreateConnection never
            // builds them on first use. BeautySvr gets the broadcast queue budget directly, since
            // GetMsgQueueConfigByType would give it the default one.
            AddConnector( eYlmConnectorType.GameSvr, MaxPkgSendPerFrame, gameSvrMsgQueueConfig, this );
            AddConnector( eYlmConnectorType.BeautySvr, MaxPkgSendPerFrame, broadcastSvrMsgQueueConfig, this );

            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            // Connectors are disconnected before they are uninitialized. They stay in
            // m_ConnectorList afterwards, so GetConnector still returns them.
            for ( int i = 0; i < m_ConnectorList.Count; i++ )
            {
                if ( m_ConnectorList[i] != null )
                {
                    m_ConnectorList[i].Disconnect();
                    m_ConnectorList[i].UnInitialize();
                }
            }
        }

        /// <summary>
        /// Reports Initialized or Shutdown once the matching lifecycle call has run.
        /// </summary>
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        #endregion

        #region YLM Interface IUpdateable

        public void Update()
        {
            // Runs each connector once per frame, in the order they were added to the list.
            for ( int i = 0; i < m_ConnectorList.Count; i++ )
            {
                m_ConnectorList[i].Update();
            }
        }
        #endregion

        #region YLM Interface INetworkSys

        public bool CreateConnection( eYlmConnectorType type, string url, uint uiTypeId, uint uiZoneId, bool simpleMode = false )
        {
            // A connector is built only the first time a type is used, and only then do simpleMode
            // and the type's queue config take effect. An existing connector keeps the settings it
            // was built with, whatever simpleMode is passed now.
            IYlmConnector connector = GetConnector( type );
            if ( connector == null )
            {
                MsgQueueConfig msgQueueCfg = GetMsgQueueConfigByType( type );
                AddConnector( type, MaxPkgSendPerFrame, msgQueueCfg, this, simpleMode );
                connector = GetConnector( type );
            }

            bool bRt = false;
            if ( connector != null )
            {
                // Only a non-Success return from Create goes to OnCreateConnectionFailed here.
                // Errors the connector reports later arrive through OnConnectError, which calls
                // the same method.
                Apollo.ApolloResult eApolloRt = connector.Create( url, uiTypeId, uiZoneId );
                if ( eApolloRt == Apollo.ApolloResult.Success )
                {
                    bRt = true;
                }
                else
                {
                    OnCreateConnectionFailed( type, eApolloRt );

                }
                    
            }
            return bRt;
        }

        /// <summary>
        /// Same first-use creation and failure handling as the overload above, but the connector is
        /// created from the url alone, without type and zone ids.
        /// </summary>
        public bool CreateConnection( eYlmConnectorType type, string url, bool simpleMode = false )
        {
            IYlmConnector connector = GetConnector( type );
            if ( connector == null )
            {
                MsgQueueConfig msgQueueCfg = GetMsgQueueConfigByType( type );
                AddConnector( type, MaxPkgSendPerFrame, msgQueueCfg, this, simpleMode );
                connector = GetConnector( type );
            }

            bool bRt = false;
            if ( connector != null )
            {
                Apollo.ApolloResult eApolloRt = connector.Create( url );
                if ( eApolloRt == Apollo.ApolloResult.Success )
                {
                    bRt = true;
                }
                else
                {
                    OnCreateConnectionFailed( type, eApolloRt );
                }
            }
            return bRt;
        }

        public void CreateRelayConnection(eYlmConnectorType type, string url)
        {
            // Unlike CreateConnection, a relay connection needs a connector of this type to exist
            // already; otherwise the call does nothing and reports nothing.
            IYlmConnector connector = GetConnector( type );
            if (connector != null)
            {
                connector.RelayConnect( url );
            }
        }

        //CSP 使用
        public bool CreateConnection( eYlmConnectorType type, string url, ulong serverID, bool simpleMode = false )
        {
            // Passes a 64-bit server id to the connector; first-use creation and failure reporting
            // match the other overloads.
            IYlmConnector connector = GetConnector( type );
            if ( connector == null )
            {
                MsgQueueConfig msgQueueCfg = GetMsgQueueConfigByType( type );
                AddConnector( type, MaxPkgSendPerFrame, msgQueueCfg, this, simpleMode );
                connector = GetConnector( type );
            }

            bool bRt = false;
            if ( connector != null )
            {
                Apollo.ApolloResult eApolloRt = connector.Create( url, serverID );
                if ( eApolloRt == Apollo.ApolloResult.Success )
                {
                    bRt = true;
                }
                else
                {
                    OnCreateConnectionFailed( type, eApolloRt );
                }
            }
            return bRt;
        }

        /// <summary>
        /// Silently ignores types that have no connector.
        /// </summary>
        public void Disconnect(eYlmConnectorType type)
        {
            IYlmConnector connector = GetConnector( type );
            if ( connector != null )
            {
                connector.Disconnect();
            }
        }

        public void DisconnectAll()
        {
            // Disconnects every connector but leaves each one initialized and in the list, so a
            // later CreateConnection reuses it rather than building a new one.
            for ( int i = 0; i < m_ConnectorList.Count; ++i )
            {
                m_ConnectorList[i].Disconnect();
            }
        }

        /// <summary>
        /// Raises the event with the type as its only payload and does not touch the connector
        /// itself.
        /// </summary>
        public void OnPrepareReconnect( eYlmConnectorType type )
        {
            if ( m_OnPrepareReconnectEvent != null )
            {
                m_OnPrepareReconnectEvent.Invoke( new object[] { type } );
            }
        }

        public void OnReconnectSuccess( eYlmConnectorType type )
        {
            if ( m_OnReConnectedSucessEvent != null )
            {
                m_OnReConnectedSucessEvent.Invoke( new object[] { type } );
            }
        }

        public void OnReconectLoginSuccess( eYlmConnectorType type )
        {
            // The connector learns of the successful re-login before listeners run, so handlers
            // see its state after login. If the connector is missing, the event still fires.
            IYlmConnector connector = GetConnector( type );
            if ( connector != null)
            {
                connector.OnReconnectLogin();
            }

            if ( m_OnReConnectedLoginSucessEvent != null )
            {
                m_OnReConnectedLoginSucessEvent.Invoke( new object[] { type } );
            }
        }

        /// <summary>
        /// Searches the list in order and returns the first connector of the type, or null. Callers
        /// below treat null as nothing to do and drop the request without reporting it.
        /// </summary>
        public IYlmConnector GetConnector( eYlmConnectorType type = eYlmConnectorType.GameSvr )
        {
            for ( int i = 0; i < m_ConnectorList.Count; ++i )
            {
                if ( m_ConnectorList[i].connectorType == type )
                {
                    return m_ConnectorList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns 0 when no connector of that type exists, so GetServerSecond then adds no offset.
        /// </summary>
        public long GetTimeOffsetmSec( eYlmConnectorType connectorType = eYlmConnectorType.GameSvr )
        {
            long timeOffsetmSec = 0;

            IYlmConnector connector = GetConnector( connectorType );
            if ( connector != null )
            {
                timeOffsetmSec = connector.timeOffsetmSec;
            }

            return timeOffsetmSec;
        }

        /// <summary>
        /// Falls back to 0 like GetTimeOffsetmSec, but reads the connector's separate send-side
        /// offset as an int.
        /// </summary>
        public int GetSendTimeOffsetmSec( eYlmConnectorType connectorType = eYlmConnectorType.GameSvr )
        {
            int iOffsetmSec = 0;

            IYlmConnector connector = GetConnector( connectorType );
            if ( connector != null )
            {
                iOffsetmSec = connector.sendTimeOffsetmSec;
            }

            return iOffsetmSec;
        }


        public double GetServerSecond( eYlmConnectorType connectorType = eYlmConnectorType.GameSvr )
        {
            // The millisecond offset is turned into seconds before it is added to the local stamp;
            // an offset of -1500, for example, subtracts 1.5.
            double timeOffsetmSec = GetTimeOffsetmSec( connectorType );
            return TimeUtility.GetDoubleStampTime() + timeOffsetmSec / 1000.0;
        }

        ///////////////////////////////////////////////////////////
        //////////////////////消息发送与接收//////////////////////
        ///////////////////////////////////////////////////////////
        public void RegisterMsgHandler(uint uiRecvMsgID,  MsgProcessCallback callback, eYlmConnectorType connectorType = eYlmConnectorType.GameSvr)
        {
            // Handlers live on the connector, so registering for a type whose connector has not
            // been created yet has no effect.
            IYlmConnector connector = GetConnector( connectorType );
            if ( connector != null )
            {
                connector.RegisterMsgHandler(uiRecvMsgID, callback);
            }
        }

        /// <summary>
        /// Like registration, this quietly does nothing when the type has no connector.
        /// </summary>
        public void UnRegisterMsgHandler( uint uiRecvMsgID, MsgProcessCallback callback, eYlmConnectorType connectorType = eYlmConnectorType.GameSvr )
        {
            IYlmConnector connector = GetConnector( connectorType );
            if ( connector != null )
            {
                connector.UnRegisterMsgHandler( uiRecvMsgID, callback );
            }
        }

        public void SendCSMsg(ref global::net.CSPKG msg,
                              eYlmConnectorType connectorType = eYlmConnectorType.GameSvr,
                              bool bWaitSvrResponse = false,
                              bool bImportMsg = false,
                              byte iReTryTime = 0,
                              float fTimeOut = 0f,
                              NetExceptionProcessType enmExceptionProcessType = NetExceptionProcessType.NO_PROCESS)
        {
            // Sends through the connector's SendCSMsg with the wait, retry, timeout and
            // exception-handling options. The SendInstantly overloads below call the connector's
            // Send directly, without any of these.
            IYlmConnector connector = GetConnector( connectorType );
            if ( connector != null )
            {
                connector.SendCSMsg( ref msg, bWaitSvrResponse, bImportMsg, iReTryTime, fTimeOut, enmExceptionProcessType );
            }
        }

        public void SendInstantly(ref global::net.CSPKG msg, eYlmConnectorType connectorType = eYlmConnectorType.GameSvr)
        {
            IYlmConnector connector = GetConnector( connectorType );
            if ( connector != null )
            {
                connector.Send(ref msg);
            }
        }

        /// <summary>
        /// The raw-byte overload passes the buffer by reference together with iLen.
        /// </summary>
        public void SendInstantly(ref byte[] data, int iLen, eYlmConnectorType connectorType = eYlmConnectorType.GameSvr)
        {
            IYlmConnector connector = GetConnector( connectorType );
            if ( connector != null )
            {
                connector.Send( ref data, iLen );
            }
        }

        public void ProcessRecieveErrorMsg(CSMsgResult result)
        {
            // Receive errors and unacceptable messages are accepted here, and their arguments are
            // not used.
            return;
        }

        public void ProcessRecieveUnacceptableMsg(string MsgName, byte result)
        {
            return;
        }

        // 清空网络状态, 返回登录界面使用
        public void Clear()
        {
            // Logs out of the chat service first, then sends the role logout request on the game
            // server at once through SendInstantly. No connection is closed here.
            IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
            if (chatSys != null)
            {
                chatSys.OnReqChatSvrLogout();
            }
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ROLE_LOGOUT, 0);              // MSG_LOGOUT
            SendInstantly(ref pkg, eYlmConnectorType.GameSvr);
        }

        #endregion

        #region YLM Interface IYlmConnectorEventHandler

        /// <summary>
        /// Called by a connector once its connection is established.
        /// </summary>
        public void OnConnected( IYlmConnector connector, Apollo.ApolloResult result, Apollo.ApolloLoginInfo loginInfo )
        {
            if ( m_OnConnectedEvent != null )
            {
                // The payload order is connector type, result, login info, and listeners read the
                // array in that order.
                m_OnConnectedEvent.Invoke( new object[] { connector.connectorType, result, loginInfo } );
            }

            // Only a game server connection sends the network-type report. The chain stops without
            // notice if the performance detector or its report service is missing.
            if ( connector.connectorType == eYlmConnectorType.GameSvr )
            {
                IPerformanceDetector performanceDetector = (IPerformanceDetector)GameKernel.Get( EServiceType.PerformanceDetector );
                if ( performanceDetector != null )
                {
                    ReportService reporter = performanceDetector.GetReportServiceInstance();
                    if ( reporter != null )
                    {
                        ReportNetworkTypeEvent reportInfo;

                        // The network state is reported as its integer value in string form; a
                        // state that casts to 2, for example, is sent as "2".
                        eNetworkType networkType = (eNetworkType)ApolloNetworkService.Instance.GetNetworkState();
                        reportInfo.m_strNetworkType = ((int)networkType).ToString();

                        var ps = CyteTia.Framework.Singleton<PerformanceDetector>.Instance;
                        if ( ps != null )
                        {
                            // Power saving means neither high resolution nor high-resolution
                            // textures is on in local settings, so both false gives "True".
                            // Without a PerformanceDetector instance the field is sent empty.
                            var isPowerSaving = !(ps.localSettingHighResolution || ps.localSettingHighResTexture);
                            reportInfo.m_strIsPowerSaving = isPowerSaving.ToString();
                        }
                        else
                        {
                            reportInfo.m_strIsPowerSaving = String.Empty;
                        }

                        reporter.AddReportSeg( eReportEvent.CyteTia_NetworkType, "NetworkType", reportInfo.m_strNetworkType );
                        reporter.AddReportSeg( eReportEvent.CyteTia_NetworkType, "IsPowerSaving", reportInfo.m_strIsPowerSaving );
                        // Both segments are added under the same event before Report is called for
                        // it.
                        reporter.Report( eReportEvent.CyteTia_NetworkType, true );
                    }
                }
            }
        }

        public void OnReconnected( IYlmConnector connector, Apollo.ApolloResult result )
        {
            if ( m_OnReconnect != null )
            {
                m_OnReconnect.Invoke( new object[] { connector.connectorType, result } );
            }
        }

        public void OnDisconnected( IYlmConnector connector, Apollo.ApolloResult result )
        {
            if ( m_OnDisConnect != null )
            {
                m_OnDisConnect.Invoke( new object[] { connector.connectorType, result } );
            }
        }

        public void OnConnectError(  IYlmConnector connector, Apollo.ApolloResult result )
        {
            if ( m_OnConnectError != null )
            {
                m_OnConnectError.Invoke( new object[] { connector.connectorType, result } );
            }

            // Besides raising the event, errors reported later by the connector get the same
            // GameSvr token-expiry handling as a failed Create.
            OnCreateConnectionFailed( connector.connectorType, result );
        }

        public void OnConnectTimeOut( IYlmConnector connector )
        {
            if ( m_OnConnectTimeOut != null )
            {
                m_OnConnectTimeOut.Invoke( new object[] { connector.connectorType } );
            }
        }

        public void OnConnectPaused( IYlmConnector connector )
        {
            if ( m_OnConnectPause != null )
            {
                m_OnConnectPause.Invoke( new object[] { connector.connectorType } );
            }
        }

        public void OnConnectResume(  IYlmConnector connector )
        {
            if ( m_OnConnectResume != null )
            {
                m_OnConnectResume.Invoke( new object[] { connector.connectorType } );
            }
        }

        public void OnRouteChanged( IYlmConnector connector, UInt64 uiServerID )
        {
            if ( m_OnRouteChanged != null )
            {
                m_OnRouteChanged.Invoke( new object[] { connector.connectorType, uiServerID } );
            }
        }

        public void OnTryReconnectSrv( IYlmConnector connector )
        {
            if ( m_OnTryReconnectSrv != null )
            {
                m_OnTryReconnectSrv.Invoke( new object[] { connector.connectorType } );
            }
        }

        #endregion YLM Interface IYlmConnectorEventHandler


        /// <summary>
        /// BeautySvr and any other type not listed fall through to defaultMsgQueueConfig.
        /// </summary>
        private MsgQueueConfig GetMsgQueueConfigByType( eYlmConnectorType type )
        {
            switch ( type )
            {
                case eYlmConnectorType.GameSvr:
                    {
                        return gameSvrMsgQueueConfig;
                    }
                case eYlmConnectorType.BroadcastSvr:
                    {
                        return broadcastSvrMsgQueueConfig;
                    }
                default:
                    {
                        return defaultMsgQueueConfig;
                    }
            }
        }

        private void AddConnector( eYlmConnectorType type, int maxSendPkgPerFrame, MsgQueueConfig recvQueueConfig, IYlmConnectorEventHandler eventHandler, bool simpleMode = false )
        {
            // Each connector is initialized before it is added to the list, and every one reports
            // to this NetworkSys. A second connector of a type already present would never be
            // found, because GetConnector returns the first match.
            YlmConnector connector = new YlmConnector( type, maxSendPkgPerFrame, recvQueueConfig, eventHandler, simpleMode );
            connector.Initialize();
            m_ConnectorList.Add( connector );
        }

        private void OnCreateConnectionFailed( eYlmConnectorType type, Apollo.ApolloResult eApolloRt )
        {
            // Only game server failures are handled, and only an expired token leads anywhere:
            // re-authentication is requested with false and no callback. Every other result is
            // ignored here.
            if ( type != eYlmConnectorType.GameSvr )
            {
                return;
            }

            // 通过网络错误码统一处理,暂时不跳LoginServer
            if ( eApolloRt == Apollo.ApolloResult.Error_TokenExpired )
            {
                IBaseProtocalSys baseProtocalSys = GameKernel.Get<IBaseProtocalSys>( EServiceType.BaseProtocalSys );
                if ( baseProtocalSys != null )
                {
                    baseProtocalSys.ReAuthenticateWhenTokenExpired( false, null );
                }
            }
        }
    }
}
