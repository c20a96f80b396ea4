/*
 * Client-side module that sends the player's questions to a beauty service and keeps bounded,
 * oldest-first histories of talk messages and question answers, raising an event for each new
 * entry. Initialize registers four network message handlers, connection success and error
 * handlers, and a voice room change handler, and UnInitialize removes the same delegates.
 * Questions are queued locally and paired in order with each game server response. A server-access
 * notice marks the player as beauty and voice anchor and opens a separate BeautySvr connection.
 * That connection is closed when the player leaves the beauty voice room, when the GameSvr
 * connection drops, or when a BeautySvr connect error occurs.
 */
namespace CyteTia
{
    using UnityEngine;
    using CyteTia.Framework;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using net;
    using Apollo;

    /// <summary>
    /// 小美系统
    /// </summary>
    public class BeautySys : IInitializeable, IServerEventHandler, IBeautySys
    {
        #region Constant
        /// <summary>
        /// Cap used when a response to the player's own question adds to m_MsgOfBeauty; the oldest
        /// entry at the front is dropped to make room.
        /// </summary>
        public const int MAX_MSG_FOR_NORMAL_PLAYER = 15;
        /// <summary>
        /// Cap used when a BeautySvr talk notice adds to the same list. If notices have filled it
        /// to 50 entries, the next response to an own question removes one entry and adds one, so
        /// the list stays at 50 rather than shrinking to 15.
        /// </summary>
        public const int MAX_MSG_FOR_BEAUTY = 100;
        /// <summary>
        /// Cap for m_AnswerOfBeauty: storing a sixteenth answer first evicts the oldest one.
        /// </summary>
        public const int MAX_ANSWER_FOR_BEAUTY = 15;
        #endregion

        #region Public

        /// <summary>
        /// Raised with a one-element list each time a message is appended, whether it came from a
        /// question response or a BeautySvr talk notice.
        /// </summary>
        public event Action<List<BeautyMsg>> m_OnReceiveBeautyMsg;

        /// <summary>
        /// Raised with a one-element list after each answer notice has been stored.
        /// </summary>
        public event Action<List<BeautyAnswer>> m_OnReceiveBeautyAnswer;
   
        #endregion
   
        #region Interface

        /// <summary>
        /// Set true by a successful server-access notice; only Initialize sets it back to false.
        /// </summary>
        public bool isBeauty
        {
            get { return m_IsBeauty; }
        }


        #region ISystemModule
        #endregion
        
        
        #region IBeautySys
        /// <summary>
        /// Returns the live list rather than a copy, ordered oldest first.
        /// </summary>
        public List<BeautyMsg> msgOfBeauty
        {
            get { return m_MsgOfBeauty; }
        }

        public List<BeautyAnswer> answerOfBeauty
        {
            get { return m_AnswerOfBeauty; }
        }
        #endregion

        public uint uiServiceLevel { get; set; }
        #endregion

        #region IInitializeable

        /// <summary>
        /// The state becomes Initialized only after every registration has been made.
        /// </summary>
        public void Initialize()
        {
            // Register Msg.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BEAUTY_SVR_ACCESS, _OnNotifyBeautySvrAccess, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_TALK_TO_BEAUTY, _OnResTalkToBeauty, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_MM_QUESTION_INFO, _OnNotifyMMQuestionInfo, eYlmConnectorType.GameSvr);
            // Talk notices are registered on the BeautySvr connector opened in
            // _OnNotifyBeautySvrAccess, while the other three messages arrive on GameSvr.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BEAUTY_TALK, _OnNotifyBeautyTalk, eYlmConnectorType.BeautySvr);

            // Register msg processing.
            Singleton<NetworkSys>.Instance.m_OnConnectError.RegisterHandler(_OnBeautySvrConnectError);
            // Connection events fire for every connector type, so both handlers filter for
            // BeautySvr.
            Singleton<NetworkSys>.Instance.m_OnConnectedEvent.RegisterHandler(_OnConnectBeautySvr);

			// event handlers.
			IVoiceSystem voiceSystem = GameKernel.Get<IVoiceSystem> (EServiceType.VoiceSystem);
			// If the voice system is not available at this point, room changes are not observed,
			// so leaving the beauty room will not close the connection.
			if (voiceSystem != null) {
				voiceSystem.m_OnRealtimeVoiceRoomTypeChanged += _OnRealtimeVoiceRoomTypeChanged;
			}

            m_IsBeauty = false;
            // The last.
            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Mirrors Initialize with the same delegates, so each unregister call matches an earlier
        /// registration.
        /// </summary>
        public void UnInitialize()
        {
            // UnRegister Msg.
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BEAUTY_SVR_ACCESS, _OnNotifyBeautySvrAccess, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_TALK_TO_BEAUTY, _OnResTalkToBeauty, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_MM_QUESTION_INFO, _OnNotifyMMQuestionInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BEAUTY_TALK, _OnNotifyBeautyTalk, eYlmConnectorType.BeautySvr);

            Singleton<NetworkSys>.Instance.m_OnConnectError.UnregisterHandler(_OnBeautySvrConnectError);
            Singleton<NetworkSys>.Instance.m_OnConnectedEvent.UnregisterHandler(_OnConnectBeautySvr);

			// event handlers.
			IVoiceSystem voiceSystem = GameKernel.Get<IVoiceSystem> (EServiceType.VoiceSystem);
			if (voiceSystem != null) {
				voiceSystem.m_OnRealtimeVoiceRoomTypeChanged -= _OnRealtimeVoiceRoomTypeChanged;
			}

            // The last.
            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        #region IServerEventHandler
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            // Only a GameSvr drop closes the BeautySvr connection; a drop of BeautySvr itself is
            // ignored here.
            if (type == eYlmConnectorType.GameSvr)
            {
                CloseBeautySvr();
            }
        }
        public void OnSrvReConnected(eYlmConnectorType type)
        {
            // After a GameSvr reconnect, the three beauty-related UIs are destroyed, while the
            // stored message and answer lists are kept.
            if (type == eYlmConnectorType.GameSvr)
            {
                IUISys iuiSystem = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (iuiSystem != null)
                {
                    iuiSystem.DestroyUI(UIID.UIID_BeautyMsg, false);
                    iuiSystem.DestroyUI(UIID.UIID_BeautyOperation, false);
                    iuiSystem.DestroyUI(UIID.UIID_RealtimeVoice_Console, false);
                }
            }
        }
        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
        }
        #endregion

        #region Method

        /// <summary>
        /// 提问小美
        /// </summary>
        /// <param name="content"></param>
        public void ReqTalkToBeauty(string content)
        {
            // The local copy is queued before the request is sent so that the response handler can
            // dequeue it; m_Result is filled in only when the reply arrives.
            BeautyMsg msg = new BeautyMsg();
            msg.m_Content = content;
            msg.m_MsgTime = DateTime.Now;
            // Own questions carry no server name, while talk notices fill it from szWorldName.
            msg.m_SvrName = null;
            // Requires that the hero actor exists, because the result of GetHero is used directly.
            SceneActor self = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            msg.m_RoleName = self.Attribute.GetStringAttribute(EActorStringType.Name);

            m_CurBeautyMsgToSend.Enqueue(msg);

            CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_TALK_TO_BEAUTY);
            pkg.stBody.stCSReqTalkToBeauty.szContent = StringUtility.StringToUTF8Bytes(content);
            // The question goes over GameSvr even while a BeautySvr connection is open, and the
            // reply arrives as CS_RES_TALK_TO_BEAUTY.
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 关闭小美连接
        /// </summary>
        public void CloseBeautySvr()
        {
            // Only the BeautySvr connector is closed; the stored lists, m_IsBeauty and the voice
            // anchor flag are left unchanged.
            Singleton<NetworkSys>.Instance.Disconnect(eYlmConnectorType.BeautySvr);

        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// 提问返回
        /// </summary>
        /// <param name="msg"></param>
        protected void _OnResTalkToBeauty(CSMsgResult result, CSPKG msg)
        {
            // error.
            if (result != CSMsgResult.NoError)
                return;
            CSResTalkToBeauty Msg = msg.stBody.stCSResTalkToBeauty;

            // Responses are matched to questions purely by order, so the oldest queued question
            // receives this result. A response that arrives with an empty queue is dropped. A
            // failed result returns before dequeuing, which leaves that question queued to pair
            // with the next response.
            if (m_CurBeautyMsgToSend.Count > 0)
            {
                BeautyMsg beautyMsg = m_CurBeautyMsgToSend.Dequeue();
                beautyMsg.m_Result = Msg.iResult;
                // With 15 entries, the oldest is removed first, so the list is back at 15 after
                // Add.
                if (m_MsgOfBeauty.Count >= MAX_MSG_FOR_NORMAL_PLAYER)
                {
                    // 删除旧的消息
                    m_MsgOfBeauty.RemoveAt(0);
                }
                m_MsgOfBeauty.Add(beautyMsg);

                if (m_OnReceiveBeautyMsg != null)
                {
                    List<BeautyMsg> Msg2Process = new List<BeautyMsg>(); ;
                    Msg2Process.Add(beautyMsg);
                    m_OnReceiveBeautyMsg(Msg2Process);
                }
            }
        }

        protected void _OnNotifyBeautySvrAccess(CSMsgResult result, CSPKG msg)
        {
            // error.
            if (result != CSMsgResult.NoError)
                return;
            // Receiving access makes this player both beauty and voice anchor, even when no new
            // connection is created below.
            IVoiceSystem voiceSys = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
            if (voiceSys != null)
                voiceSys.isAnchor = true;
            m_IsBeauty = true;
            
            CSNotifyBeautySvrAccess beautySvrInfo = msg.stBody.stCSNotifyBeautySvrAccess;
            string svrAccess = StringUtility.UTF8BytesToString(ref beautySvrInfo.szBeautySvrAccess);
            IYlmConnector connector = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.BeautySvr);
            // If a BeautySvr connector is already connected, the method stops here after setting
            // the flags, so no second connection is made.
            if (connector != null && connector.isConnected)
            {
                Debug.Error("Already has a connector connected to beauty svr !");
                return;
            }

            // The access string gets a tcp scheme prefix and is then passed by ref to
            // ConvertDomainToIp, which may rewrite it before the connection is created.
            string connectUrl = "tcp://" + svrAccess;
            NetworkUtility.ConvertDomainToIp(ref connectUrl);
            Singleton<NetworkSys>.Instance.CreateConnection(eYlmConnectorType.BeautySvr, connectUrl, false);
        }

        protected void _OnNotifyBeautyTalk(CSMsgResult result, CSPKG msg)
        {
            // error.
            if (result != CSMsgResult.NoError)
                return;

            CSNotifyBeautyTalk beautyMsg = msg.stBody.stCSNotifyBeautyTalk;
            BeautyMsg newMsg = new BeautyMsg();
            newMsg.m_Content = StringUtility.UTF8BytesToString(ref beautyMsg.szContent);
            newMsg.m_MsgTime = DateTime.Now;
            newMsg.m_SvrName = StringUtility.UTF8BytesToString(ref beautyMsg.szWorldName);
            newMsg.m_RoleName = StringUtility.UTF8BytesToString(ref beautyMsg.szSpeakerRoleName);
            // Server-pushed talk uses the larger 100-entry cap.
            if (m_MsgOfBeauty.Count >= MAX_MSG_FOR_BEAUTY)
            {
                // 删除旧的消息
                m_MsgOfBeauty.RemoveAt(0);
            }
            m_MsgOfBeauty.Add(newMsg);
            
            if (m_OnReceiveBeautyMsg != null)
            {
                List<BeautyMsg> msg2process = new List<BeautyMsg>();
                msg2process.Add(newMsg);
                m_OnReceiveBeautyMsg(msg2process);
            }
        }

        protected void _OnNotifyMMQuestionInfo(CSMsgResult result, CSPKG msg)
        {
            // error.
            if (result != CSMsgResult.NoError)
                return;

            CSNotifyMMQuestionInfo answerMsg = msg.stBody.stCSNotifyMMQuestionInfo;
            BeautyAnswer newAnswerMsg = new BeautyAnswer();
            newAnswerMsg.m_AnswerSeqId = answerMsg.iQuestionSeq;
            newAnswerMsg.m_AnswerId = answerMsg.iQuestionNo;
            newAnswerMsg.m_AnswerTime = DateTime.Now;
            // Copies the select array element by element, so the stored answer does not share the
            // packet's array.
            newAnswerMsg.m_AiSelect = new byte[answerMsg.aiSelect.Length];
            for (int idx = 0; idx < answerMsg.aiSelect.Length; idx++)
            {
                newAnswerMsg.m_AiSelect[idx] = answerMsg.aiSelect[idx];
            }
            if (m_AnswerOfBeauty.Count >= MAX_ANSWER_FOR_BEAUTY)
            {
                // 删除旧的消息
                m_AnswerOfBeauty.RemoveAt(0);
            }
            m_AnswerOfBeauty.Add(newAnswerMsg);

            if (m_OnReceiveBeautyAnswer != null)
            {
                List<BeautyAnswer> answer2process = new List<BeautyAnswer>();
                answer2process.Add(newAnswerMsg);
                m_OnReceiveBeautyAnswer(answer2process);
            }
        }

        // 语音房间改变，如果退出了美女房间，则断开连线.
        protected void _OnRealtimeVoiceRoomTypeChanged(ENMVoiceRoomType roomType)
        {
            // Any room type other than beauty closes the operation UI and the connection, and that
            // includes the silence room chosen after a connect error.
            if (roomType != ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY)
            {
                IUISys iuiSystem = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (iuiSystem != null)
                {
                    iuiSystem.DestroyUI(UIID.UIID_BeautyOperation, false);
                }
                CloseBeautySvr();
            }
        }

        protected void _OnConnectBeautySvr(eYlmConnectorType connectType, Apollo.ApolloResult apolloResult, Apollo.ApolloLoginInfo apolloLoginInfo)
        {
            if (connectType != eYlmConnectorType.BeautySvr)
                return;
            // A failed connect is only logged here; closing the connection and switching rooms
            // happen in _OnBeautySvrConnectError instead.
            if (apolloResult != Apollo.ApolloResult.Success)
            {
                Debug.Error("Connect to BeautySvr error!");
                return;
            }

            IYlmConnector connector = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.BeautySvr);
            if (connector != null)
            {
                // 账号已经登录,直接登录.
                connector.isAccountLogin = true;
            }
        }

        protected void _OnBeautySvrConnectError(eYlmConnectorType type, ApolloResult result)
        {
            if (type != eYlmConnectorType.BeautySvr)
                return;

            // After closing the connection, the voice room is switched to silence. If the voice
            // system raises its room change event for this, _OnRealtimeVoiceRoomTypeChanged calls
            // CloseBeautySvr a second time.
            CloseBeautySvr();
			IVoiceSystem voiceSys = GameKernel.Get<IVoiceSystem> (EServiceType.VoiceSystem);
			if (voiceSys != null) {
				voiceSys.RequestChangeVoiceRoom(ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_SILENCE);
			}
        }
        #endregion

        #region Util Methods
        /// <summary>
        /// Calls to this method are compiled out unless DEBUG_BEAUTY is defined; when it is
        /// defined, the text goes to Unity's error log.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG_BEAUTY")]
        private void Log(string logStr)
        {
            UnityEngine.Debug.LogError("BeautySys::" + logStr);
        }
        #endregion

        #region Private

        private eServiceState m_eServiceState;

        /// <summary>
        /// 小美消息队列
        /// </summary>
        List<BeautyMsg> m_MsgOfBeauty = new List<BeautyMsg>();

        /// <summary>
        /// 小美答题消息队列
        /// </summary>
        List<BeautyAnswer> m_AnswerOfBeauty = new List<BeautyAnswer>();

        /// <summary>
        /// First-in, first-out queue of questions that have been sent but not yet answered;
        /// ReqTalkToBeauty enqueues and _OnResTalkToBeauty dequeues.
        /// </summary>
        Queue<BeautyMsg> m_CurBeautyMsgToSend = new Queue<BeautyMsg>();
		bool m_IsBeauty;
        #endregion
    }
}
