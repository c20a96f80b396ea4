/*
 * Declares the network connector. It creates a connection from a URL, optionally with a type, zone
 * or server id, and registers C# or Lua handlers per message id. It sends packages, and Update or
 * ProcessAllMsgInQueue process received messages. Connect, reconnect, disconnect, error, timeout,
 * pause, resume and route changes go to an IYlmConnectorEventHandler, and each call names the
 * connector, so one handler can serve several connectors.
 */
using System;
using Apollo;
using net;

namespace CyteTia
{
    class EnmConstDefine
    {
        /// <summary>
        /// These are compile-time ushort constants, so their values are copied into calling code
        /// when it is built.
        /// </summary>
        public const ushort ENUM_MAX_NAME_SIZE = 256;			//角色名长度
        public const ushort ENUM_TASKTIMEMSGID = 3024;			//推送客户端最新日常任务收集时间的协议ID
        public const ushort ENUM_CSBINARYSIZE = 255;			//二进制数据
        public const ushort ENUM_MAXCLINETPKGCOUNT = 15;		//一次发送最多的包数量
    }

    public enum LoginState
    {
        Login = 0,     //进入登录界面
        RoleSelect = 1, //进入角色选择界面
        Adventure = 2,  //进入角色
        /// <summary>
        /// Account is an alias of Login (0), so the two compare equal.
        /// </summary>
        Account = Login,
    }

    public enum BufferDataType
    {
        RECV_BUFFER = 0,
        SEND_BUFFER = 1,
        /// <summary>
        /// MAX_BUFFER takes the implicit value 2, the number of buffer kinds, so it can size an
        /// array indexed by this enum.
        /// </summary>
        MAX_BUFFER,
    }

    public delegate void MsgProcessCallback(CSMsgResult result, CSPKG msg);

    public interface IYlmConnector
    {
        eYlmConnectorType connectorType { get; }
        bool isAccountLogin { get; set; }       //是否进行角色用户验证操作
        bool isConnected { get; }
        bool isSvrStopConnection { get; set;}   //判断服务器是否停服维护
        bool isTryReConnecting { get; set; }	//判断是否处于尝试重连状态
        bool isPaused { get; set; }				//是否处于暂停状态
        bool isTimeOut { get; }                 //是否已经超时
        long timeOffsetmSec { get; }            //服务器和客户端时间差
        int sendTimeOffsetmSec { get; }//当前协议发送时间和本次协议发送时间的时间差
        ulong connectedServerID { get; }
        SrvStopConnectionInfo svrStopConnectInfo { get; }
        eYlmConnectorStatus eConnectorStatus { get; set; }

        void Initialize();
        void UnInitialize();

        ApolloResult Create(string url, uint uiTypeId, uint uiZoneId);
        ApolloResult Create(string url, ulong uiServerID);
        ApolloResult Create(string url);

        ApolloResult RelayConnect(string url);
        void Reconnect();
        void Disconnect();
        /// <summary>
        /// Handlers are registered per received message id and removed by passing the same id and
        /// an equal delegate. GetMsgHandler returns a single MsgProcessCallback, which can be a
        /// multicast delegate.
        /// </summary>
        void RegisterMsgHandler(uint uiRecvMsgID, MsgProcessCallback callback);
        void UnRegisterMsgHandler(uint uiRecvMsgID, MsgProcessCallback callback);
        void RegisterMsgLuaHandler(LuaInterface.LuaTable callTable, LuaInterface.LuaFunction fun, uint uiMsgID, bool bIntercept);
        void UnRegisterMsgLuaHandler(uint uiMsgID);
        MsgProcessCallback GetMsgHandler(uint uiCmdID);

        void Send(ref CSPKG msg);
        void Send(ref Byte[] data, int pkgSize);
        /// <summary>
        /// By default a send does not wait for a server response, is not marked important, has zero
        /// retries and zero timeout, and uses NO_PROCESS exception handling.
        /// </summary>
        void SendCSMsg(ref CSPKG msg, bool bWaitSvrResponse = false, bool bImportMsg = false, byte iReTryTime = 0, float fTimeOut = 0, NetExceptionProcessType enmExceptionProcessType = NetExceptionProcessType.NO_PROCESS);
        void Update();
        void OnReconnectLogin();//重连后做登录操作
        ApolloResult ReportAccessToken(string accessToken, UInt64 expire);

        int ProcessAllMsgInQueue(); //处理所有协议队列中的协议
    }

    public enum NetExceptionProcessType
    {
        NO_PROCESS = 0, //不处理
        USER_PROCESS, //用户处理
    };

    public interface IYlmConnectorEventHandler
    {
        void OnConnected(IYlmConnector connector, ApolloResult result, ApolloLoginInfo loginInfo);
        void OnReconnected(IYlmConnector connector, ApolloResult result);
        void OnDisconnected(IYlmConnector connector, ApolloResult result);
        void OnConnectError(IYlmConnector connector, ApolloResult result);
        void OnConnectTimeOut(IYlmConnector connector);
        void OnConnectPaused(IYlmConnector connector);
        void OnConnectResume(IYlmConnector connector);
        void OnRouteChanged(IYlmConnector connector, UInt64 uiServerID);
        void OnTryReconnectSrv(IYlmConnector connector); //尝试重新连接服务器
    }
}
