/*
 * Client side of the engagement flow. Each Req method builds a CS packet with
 * ProtocolUtility.BuildCSMsg, fills its body from the arguments and sends it to the game server
 * through NetworkSys. Initialize looks up the UI service and registers five server notification
 * handlers, and UnInitialize removes the same five. The answer notification records the inviting
 * and invited roles in SrcRoleId and DstRoleId, then opens EngageUI. The other four notifications
 * are passed on unchanged to the public FastEvent fields, so listeners receive the result code and
 * the raw packet.
 */
using CyteTia.Framework;
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// Singleton service that reports its own state and level. The engagement's role ids keep their
    /// default until the answer notification or an outside caller sets them.
    /// </summary>
    public class EngageSys : CyteTia.Framework.Singleton<EngageSys>, IInitializeable, IEngageSys
    {
        public IUISys uiSys;

        protected eServiceState m_eServiceState;

        /// <summary>
        /// Listeners are invoked with a two-element object array: the CSMsgResult first and the
        /// received CSPKG second. Handlers must cast both back to those types.
        /// </summary>
        public FastEvent<HandleEngageDel> m_NotifyOperateEngageRing = new FastEvent<HandleEngageDel>();
        public FastEvent<HandleEngageDel> m_NotifyCancelEngage = new FastEvent<HandleEngageDel>();
        public FastEvent<HandleEngageDel> m_NotifyConfirmEngageReady = new FastEvent<HandleEngageDel>();
        public FastEvent<HandleEngageDel> m_NotifyCompleteEngage = new FastEvent<HandleEngageDel>();

        public EngageSys() { }
        public ulong DstRoleId { get; set; }
        public ulong SrcRoleId { get; set; }
        public uint uiServiceLevel { get; set; }
        
        /// <summary>
        /// The dissolve type enum is narrowed to a byte for the packet field, so its values must
        /// fit in 0 to 255.
        /// </summary>
        public void ReqDissolveEngage(ulong roleid, net.EnmDissolveEngageType type)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_DISSOLVE_ENGAGE);
            msg.stBody.stCSReqDissolveEngage.ullOtherRoleID = roleid;
            msg.stBody.stCSReqDissolveEngage.bDissolveType = (byte)type;
            // Every request in this class passes the same two false flags to NetworkSys and
            // targets the GameSvr connector.
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false);
        }

        public void ReqEngage(ulong roleid)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_INVITE_ENGAGE);
            msg.stBody.stCSReqInviteEngage.ullOtherRoleID = roleid;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false);

        }

        /// <summary>
        /// The arguments are copied as given: Pos is cast to a byte into bIsMyPos, and itemGID is
        /// cast to int into iRingItemNo. Nothing is checked before sending.
        /// </summary>
        public void ReqOperateRing(net.EnmEngageRingOpType type, EngageRingOperation Pos, ulong itemGID)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_OPERATE_ENGAGE_RING);
            msg.stBody.stCSReqOperateEngageRing.bOpType = (byte)type;
            msg.stBody.stCSReqOperateEngageRing.bIsMyPos = (byte)Pos;
            msg.stBody.stCSReqOperateEngageRing.iRingItemNo = (int)itemGID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false);

        }

        public void ReqConfirmReady(net.EnmEngageConfirmReadyOpType type)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CONFIRM_ENGAGE_READY);
            msg.stBody.stCSReqConfirmEngageReady.bOpType = (byte)type;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false);
        }

        /// <summary>
        /// Only the command id is set; no body field is filled for this request.
        /// </summary>
        public void ReqOverEngage()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_COMPLETE_ENGAGE);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false);
        }

        public void ReqCancelEngage(ulong roleid)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CANCEL_ENGAGE);
            msg.stBody.stCSReqCancelEngage.ullOtherRoleID = roleid;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false);
        }

        /// <summary>
        /// Order matters. uiSys is resolved before the handlers are registered, and the state
        /// becomes Initialized only after registration.
        /// </summary>
        public void Initialize()
        {
            uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);

            _RegisterMsgHandlers();

            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // The state is set to Shutdown before the handlers are removed, so GetServiceState
            // already reports Shutdown during unregistration.
            m_eServiceState = eServiceState.Shutdown;
            _UnRegisterMsgHandlers();
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// Returns the fixed GAME_LEVEL value; the uiServiceLevel property is not read here.
        /// </summary>
        public uint GetServiceLevel()
        {
            return (uint)eSysServiceLevel.GAME_LEVEL;
        }

        /// <summary>
        /// Must stay in step with _UnRegisterMsgHandlers. Each command id and handler pair added
        /// here is removed there with the same arguments.
        /// </summary>
        void _RegisterMsgHandlers()
        {
            // The answer notification is handled in _OnNotifyInveteEngage itself and raises no
            // event.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ANSWER_ENGAGE, _OnNotifyInveteEngage, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_OPERATE_ENGAGE_RING, _OnNotifyOperateEngageRing, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CANCEL_ENGAGE, _OnNotifyCancelEngage, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CONFIRM_ENGAGE_READY, _OnNotifyConfirmEngageReady, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_COMPLETE_ENGAGE, _OnNotifyCompleteEngage, eYlmConnectorType.GameSvr);
        }

        void _OnNotifyOperateEngageRing(CSMsgResult result, net.CSPKG msg)
        {
            // The fields are created at construction, so this check only matters if a caller
            // replaces the public field with null.
            if(m_NotifyOperateEngageRing != null)
            {
                m_NotifyOperateEngageRing.Invoke(new object[] { result, msg });
            }
        }
        void _OnNotifyCancelEngage(CSMsgResult result, net.CSPKG msg)
        {
            if (m_NotifyCancelEngage != null)
            {
                m_NotifyCancelEngage.Invoke(new object[] { result, msg });
            }
        }
        void _OnNotifyConfirmEngageReady(CSMsgResult result, net.CSPKG msg)
        {
            if (m_NotifyConfirmEngageReady != null)
            {
                m_NotifyConfirmEngageReady.Invoke(new object[] { result, msg });
            }
        }

        void _OnNotifyCompleteEngage(CSMsgResult result, net.CSPKG msg)
        {
            if (m_NotifyCompleteEngage != null)
            {
                m_NotifyCompleteEngage.Invoke(new object[] { result, msg });
            }

        }

        void _UnRegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ANSWER_ENGAGE, _OnNotifyInveteEngage, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_OPERATE_ENGAGE_RING, _OnNotifyOperateEngageRing, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CANCEL_ENGAGE, _OnNotifyCancelEngage, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CONFIRM_ENGAGE_READY, _OnNotifyConfirmEngageReady, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_COMPLETE_ENGAGE, _OnNotifyCompleteEngage, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Any error code returns early, so the role ids and the UI stay as they were.
        /// </summary>
        void _OnNotifyInveteEngage(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSNotifyAnswerEngage rsp = msg.stBody.stCSNotifyAnswerEngage;
            // When bIsMeInviter is 1, the local hero is the source. For example, if hero 1001
            // invites role 2002, SrcRoleId becomes 1001 and DstRoleId becomes 2002. Any other
            // value swaps the two.
            if (rsp.bIsMeInviter == 1)
            {
                this.SrcRoleId = ActorUtility.GetHeroRoleID();
                this.DstRoleId = rsp.ullOtherRoleID;
                
            }
            else
            {
                this.DstRoleId = ActorUtility.GetHeroRoleID();
                this.SrcRoleId = rsp.ullOtherRoleID;

            }
            // EngageUI is opened only after both ids have been written.
            EngageUI.OpenUI();
        }

        void _OnNotifyAnswerInveteEngage(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.CSNotifyAnswerEngage rsp = msg.stBody.stCSNotifyAnswerEngage;
            this.DstRoleId = rsp.ullOtherRoleID;
            this.SrcRoleId = ActorUtility.GetHeroRoleID();
        }
    }
}
