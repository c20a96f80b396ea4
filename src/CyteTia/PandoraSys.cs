/*
 * Hooks the role-logout message and the role-login event while the service runs, and can send the
 * server a notice of gold paid. Initialize registers both handlers through NetworkSys and through
 * the BaseProtocalSys service fetched from GameKernel, and UnInitialize removes them the same way.
 * The two calls must therefore be paired, and both services must be available at each call.
 */
namespace CyteTia
{
    using UnityEngine;
    using CyteTia.Framework;

    /// <summary>
    /// 与潘多拉相关的消息处理，请勿在其他地方处理和潘多拉相关逻辑
    /// </summary>
    public class PandoraSys : CyteTia.Framework.Singleton<CyteTia.PandoraSys>, IInitializeable
    {
        /// <summary>
        /// Set to Initialized by Initialize and to Shutdown by UnInitialize.
        /// </summary>
        protected eServiceState m_eServiceState;

        private Apollo.ApolloLoginInfo CacheLoginInfo { get; set; }

        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            RegisterEventHandler();
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            UnRegisterEventHandler();
            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        void RegisterEventHandler()
        {
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_ROLE_LOGOUT, new MsgProcessCallback(_OnRoleLogOutResponse),
                eYlmConnectorType.GameSvr);

            var baseSys = (IBaseProtocalSys)CyteTia.Framework.GameKernel.Get(EServiceType.BaseProtocalSys);
            {
                baseSys.m_RoleLoginEventHandler += _OnRoleLoginResponse;
            }		
        }

        void UnRegisterEventHandler()
        {
            // A new delegate over the same instance method is equal to the one that was
            // registered, which lets the handler be matched for removal.
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_ROLE_LOGOUT, new MsgProcessCallback(_OnRoleLogOutResponse),
                eYlmConnectorType.GameSvr);
            var baseSys = (IBaseProtocalSys)CyteTia.Framework.GameKernel.Get(EServiceType.BaseProtocalSys);
            {
                baseSys.m_RoleLoginEventHandler -= _OnRoleLoginResponse;
            }
        }

        /// <summary>
        /// Caches the login info only for a successful game-server connection; other connectors and
        /// failed results leave the cache as it was.
        /// </summary>
        void _OnConnectSvr(eYlmConnectorType connectorType, Apollo.ApolloResult result, Apollo.ApolloLoginInfo loginInfo)
        {
            if (eYlmConnectorType.GameSvr != connectorType)
                return;

            if (Apollo.ApolloResult.AR_SUCCESS == result)
            {
                CacheLoginInfo = loginInfo;
            }
        }

        void _OnRoleLoginResponse()
        {
        }

        private void _OnRoleLogOutResponse(CSMsgResult result, net.CSPKG msg)
        {
        }

        
        /// <summary>
        /// 充值操作，通知!
        /// </summary>
        public void NotifyPayOperation(long gold)
        {
            // The same command ID is passed for both arguments; the body carries the paid amount
            // and is sent to the game server.
            net.CSPKG _msg = ProtocolUtility.BuildCSMsg((uint)(net.EnmCmdID.CS_NOTIFY_PAY_GOLD), (uint)(net.EnmCmdID.CS_NOTIFY_PAY_GOLD));
            _msg.stBody.stCSNotifyPayGold.llPayAmount = gold;
            NetworkSys.Instance.SendCSMsg(ref _msg, eYlmConnectorType.GameSvr);
        }
    }
}
