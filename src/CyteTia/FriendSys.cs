/*
 * Keeps the client's friend state and keeps the friend screens in step with it. The state covers
 * the friend list, the blacklist, pending invites, search and recommend results, recent private
 * chats with their unread flags, and the platform relation and gift data. Initialize registers
 * server notify and response handlers with NetworkSys, plus listeners on ChatSys, MailSys and
 * game-state changes; UnInitialize removes the same delegates. Request methods build a packet and
 * send it, and the result comes back later through one of those handlers. Each handler mutates the
 * public dictionaries in place and then raises a null-checked event or FastEvent so open UI panels
 * can redraw. Red-dot flags are recomputed from these caches and pushed to FriendUI and the
 * function-list button only when those UIs are loaded.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Apollo;
using CyteTia.Framework;

namespace CyteTia
{
    public class FriendSys : CyteTia.Framework.IInitializeable, IFriendSys
    {
        /// <summary>
        /// The online checks below test the raw bOnlineFlag byte rather than this enum; 0 reads as
        /// offline and any other value as online.
        /// </summary>
        public enum EnumFriendStatus
        {
            freindStatus_Offline = 0,
            freindStatus_Online = 1,
        }

        /// <summary>
        /// Set to Initialized as the last step of Initialize and to Shutdown as the first step of
        /// UnInitialize; GetServiceState returns it unchanged.
        /// </summary>
        protected CyteTia.Framework.eServiceState m_eServiceState;

		/// <summary>
		/// Sorted snapshot of m_DicFriendListInfo that only genFriendInfoSortedList rebuilds, so it
		/// goes stale after add, delete or online notifies until that method runs again; the index
		/// accessors read this list, not the dictionary.
		/// </summary>
		public List<net.CSOneFriendInfo> m_listFriendInfo = new List<net.CSOneFriendInfo>();
		/// <summary>
		/// Main friend cache keyed by role id. The full-list notify and the add notify insert
		/// entries, and the delete notify removes them. Level, affinity and online notifies edit
		/// the stored objects in place, so any holder of an entry sees those changes.
		/// </summary>
		public Dictionary<ulong, net.CSOneFriendInfo> m_DicFriendListInfo = new Dictionary<ulong, net.CSOneFriendInfo>();
		/// <summary>
		/// Blacklist keyed by role id; chat, add-friend and incoming private messages are all
		/// checked against it before they go further.
		/// </summary>
		public Dictionary<ulong, net.CSOneBlackPlayerInfo> m_DicBlackListInfo = new Dictionary<ulong, net.CSOneBlackPlayerInfo>();
		/// <summary>
		/// Pending friend invites keyed by inviter role id; a later invite from the same inviter
		/// overwrites the earlier one, and the entry is dropped when that player is deleted as a
		/// friend.
		/// </summary>
		public Dictionary<ulong, net.OneInviteInfo> m_DicSysMessageInfo = new Dictionary<ulong, net.OneInviteInfo>();
		/// <summary>
		/// Replaced wholesale by each search response: cleared, then refilled.
		/// </summary>
		public Dictionary<ulong, net.CSSearchFriendInfo> m_DicSearchInfo = new Dictionary<ulong, net.CSSearchFriendInfo>();
        /// <summary>
        /// Replaced wholesale by each recommend response, the same way as the search cache.
        /// </summary>
        public Dictionary<ulong, net.ReCommendFriendNode> m_DicRecommendFriendInfo = new Dictionary<ulong, net.ReCommendFriendNode>();
        /// <summary>
        /// Recent private chat per counterpart role id. A key mapped to a null list is a
        /// placeholder for a conversation opened with no messages yet. IsChated treats that as not
        /// chatted, and UpdateChatSlotByTargetID swaps in a real list on the first message.
        /// </summary>
        public Dictionary<ulong, List<ChatContentInfo>> m_DicLatelyMessage = new Dictionary<ulong, List<ChatContentInfo>>();
        /// <summary>
        /// Per-counterpart unread flag: true means messages arrived while that player was not the
        /// current chat target.
        /// </summary>
        public Dictionary<ulong, bool> m_DicRedPointState = new Dictionary<ulong, bool> ();
        /// <summary>
        /// Display data (name, character type, country, level) for chat partners who are not
        /// friends, including friends just deleted, so the chat panel can still label them.
        /// </summary>
        public Dictionary<ulong, tempTargetInfo> m_DicTmpChatTargetInfo = new Dictionary<ulong, tempTargetInfo>();

		/// <summary>
		/// Role id of the open conversation; an incoming message from this id is not marked unread
		/// and is forwarded to the chat UI.
		/// </summary>
		public ulong m_iCurChatTarget = 0;

        // 平台好友信息
        public Dictionary<ulong, net.CSSnsRelaFriendNode> m_DicRelaFriendInfo = new Dictionary<ulong, net.CSSnsRelaFriendNode>();
        /// <summary>
        /// Today's received-gift count; both the rank response and the today-count notify overwrite
        /// it.
        /// </summary>
        public short iGetGiftCnt = 0;
        /// <summary>
        /// Total gifts that can be received; written together with iGetGiftCnt by the same two
        /// handlers.
        /// </summary>
        public short iCanGetGiftCnt = 0;

        /// <summary>
        /// Platform friends keyed by OpenId, filled asynchronously by InitializeFriendList and
        /// cleared in UnInitialize.
        /// </summary>
        public Dictionary<string, iMSDKAdapter.IMSDKRelationInfo> m_DicSnSFriendInfo = new Dictionary<string, iMSDKAdapter.IMSDKRelationInfo>();

        /// <summary>
        /// Set when an invite arrives while the system-message panel is closed; the invite handler
        /// only ever sets it to true.
        /// </summary>
        public bool bGetNewSysMessage = false;
		public bool bGetNewRealMessage = false;
		/// <summary>
		/// Kept as the OR of the system and real-message flags; each writer recomputes it before
		/// calling the red-dot setters that read it.
		/// </summary>
		public bool bGetNewMessage = false;
        /// <summary>
        /// Recomputed by SetFriendIconRedBtn from new messages, new mail and the JieYiSystem flag.
        /// </summary>
        public bool bNewFriendNotify = false;

        /// <summary>
        /// The open-panel and add-source flags below are read by the notify handlers to choose
        /// which UI event to raise after a change.
        /// </summary>
        public bool m_bIsOpenSysMessagePanel = false;
		public bool m_bIsOpenLatelyChatPanel = false;
		public bool m_bIsOpenFriendChatPanel = false;
		public bool m_bSearchAdd = false;
		public bool m_bRecommendAdd = false;

		public float uiLastReqTime = -500.0f;
		public float uiReqIntervel = 300.0f;

		/// <summary>
		/// Plain C# events; every raise in this class is guarded by a null check, since an event
		/// with no subscribers is null.
		/// </summary>
		public event Action m_evtUpdateOnLineRate;
		public event Action m_evtUpdateFriendListUI;
		public event Action m_evtUpdateBlackListUI;
		public event Action evtUpdateSysMessagePanel;
		public event Action m_evtNewFriendEvent;
		public event Action m_evtUpdateSearchListUI;
		public event Action m_evtUpdateRealMessageUI;
		public event Action m_evtUpdateRecommendUI;
		public event Action<ChatContentInfo> m_evtUpdateChatUI;
		public event Action m_evtUpdateChatRelation;
		public event Action m_evtCloseFriendChatPanel;

        /// <summary>
        /// Raised by OnNotifyAddFriend right after m_evtNewFriendEvent, for listeners that use
        /// FastEvent instead of the C# event.
        /// </summary>
        private FastEvent<Action> m_eventOnNewFriend = new FastEvent<Action>();
        public FastEvent<Action> eventOnNewFriend { get { return m_eventOnNewFriend; } }

        public FastEvent<UpdateRelaInfoUI> fEventUpdateRelaInfoUI = new FastEvent<UpdateRelaInfoUI>();
        public FastEvent<OnSendGiftInfoChanged> fEventSendGiftInfoChanged = new FastEvent<OnSendGiftInfoChanged>();
        public FastEvent<OnGetGiftInfoChanged> fEventGetGiftInfoChanged = new FastEvent<OnGetGiftInfoChanged>();
        public FastEvent<OnGetGiftCntChanged> fEventGetGiftCntChanged = new FastEvent<OnGetGiftCntChanged>();

		/// <summary>
		/// These field initializers run when FriendSys is constructed, so ChatSys and MailSys must
		/// already be registered with GameKernel at that point; Initialize then subscribes to their
		/// events.
		/// </summary>
		private ChatSys chatSys = (ChatSys)GameKernel.Get(EServiceType.ChatSys);
		private MailSys mailSys = (MailSys)GameKernel.Get(EServiceType.MailSys);

        /// <summary>
        /// Online state of non-friends, filled by OnResPlayerOnlineInfo after ReqOnlineInfoByRoleID
        /// and emptied only by ClearStrangerOnlineInfo.
        /// </summary>
        private Dictionary<ulong, bool> m_dicStrangerOnlineInfo = new Dictionary<ulong, bool>();

		/// <summary>
		/// Written by SetSendAllState and SetGetAllState; each keeps its previous value when no
		/// non-hero platform friend is examined.
		/// </summary>
		public bool allSendInteractable = false;
		public bool allGetInteractable = false;

		public uint uiServiceLevel { set; get; }

		/// <summary>
		/// Must run before any friend message arrives, because the caches fill only through the
		/// handlers registered here. UnInitialize has to remove exactly the same command ids and
		/// delegates to detach them.
		/// </summary>
		public void Initialize()
		{
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FRIEND_LIST_INFO, OnNotifyFriendListInfo, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BLACK_PLAYER_INFO, OnNotifyBlackListInfo, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_INVITE_FRIEND_INFO, OnNotifyInvitedInfo, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FRIEND_ONLINE_INFO, OnNotifyOnLineInfo, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ADD_FRIEND, OnNotifyAddFriend, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEL_FRIEND, OnNotifyDelFriend, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ADD_BLACK_LIST_PLAYER, OnNotifyAddBlackList, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEL_BLACK_LIST_PLAYER, OnNotifyDelBlackList, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FRIEND_LEVEL_INFO, OnNotifyFriendLevelUpdate, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BLACKER_LEVEL_INFO, OnNotifyBlackLevelUpdate, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_FRIEND_QUERY_PLAYER_INFO_BY_NAME_RES, OnResQueryPlayerByName, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_FRIEND_NOTIFY_UPDATE_AFFINITY_POINT, OnNotifyFriendClosenessUpdate, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_GET_RECOMMEND_FRIEND_RES, OnResRecommendFriend, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_PLAYER_ONLINE_INFO, OnResPlayerOnlineInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_GET_RELA_RANK_INFO_RES, OnResRelaRankInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_NOTIFY_RECEIVE_ALL_GIFT_INFO, OnNotifyAllGetGiftInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_NOTIFY_RECEIVE_ONE_GIFT_INFO, OnNotifyOneGetGiftInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_NOTIFY_SEND_ALL_GIFT_INFO, OnNotifyAllSendGiftInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_NOTIFY_SEND_ONE_GIFT_INFO, OnNotifyOneSendGiftInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_NOTIFY_TODAY_RECEIVE_GIFT_CNT_INFO, OnNotifyGetGiftCntChanged, eYlmConnectorType.GameSvr);

			// Lets the friend icon red dot be refreshed once the game moves from login into
			// adventure, when the function-list UI exists.
			Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler (SetFriendRedOnLogin);

			chatSys.OnNotifyPrivateChatEvent += UpdateLatelyChatMessage;
			mailSys.OnNewMailNotify += NewEmailNotify;

            // Runs before the state becomes Initialized; on Facebook the platform friend list then
            // fills later through a callback.
            InitializeFriendList();

			m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
		}	

		public void UnInitialize()
		{
			// The state flips to Shutdown before the handlers are removed.
			m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;

		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FRIEND_LIST_INFO, OnNotifyFriendListInfo, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BLACK_PLAYER_INFO, OnNotifyBlackListInfo, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_INVITE_FRIEND_INFO, OnNotifyInvitedInfo, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FRIEND_ONLINE_INFO, OnNotifyOnLineInfo, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ADD_FRIEND, OnNotifyAddFriend, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEL_FRIEND, OnNotifyDelFriend, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ADD_BLACK_LIST_PLAYER, OnNotifyAddBlackList, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEL_BLACK_LIST_PLAYER, OnNotifyDelBlackList, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FRIEND_LEVEL_INFO, OnNotifyFriendLevelUpdate, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BLACKER_LEVEL_INFO, OnNotifyBlackLevelUpdate, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_FRIEND_QUERY_PLAYER_INFO_BY_NAME_RES, OnResQueryPlayerByName, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_FRIEND_NOTIFY_UPDATE_AFFINITY_POINT, OnNotifyFriendClosenessUpdate, eYlmConnectorType.GameSvr);
		Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_GET_RECOMMEND_FRIEND_RES, OnResRecommendFriend, eYlmConnectorType.GameSvr);
        Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_PLAYER_ONLINE_INFO, OnResPlayerOnlineInfo, eYlmConnectorType.GameSvr);
        Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_GET_RELA_RANK_INFO_RES, OnResRelaRankInfo, eYlmConnectorType.GameSvr);
        Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_NOTIFY_RECEIVE_ALL_GIFT_INFO, OnNotifyAllGetGiftInfo, eYlmConnectorType.GameSvr);
        Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_NOTIFY_RECEIVE_ONE_GIFT_INFO, OnNotifyOneGetGiftInfo, eYlmConnectorType.GameSvr);
        Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_NOTIFY_SEND_ALL_GIFT_INFO, OnNotifyAllSendGiftInfo, eYlmConnectorType.GameSvr);
        Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_NOTIFY_SEND_ONE_GIFT_INFO, OnNotifyOneSendGiftInfo, eYlmConnectorType.GameSvr);
        Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_SNS_NOTIFY_TODAY_RECEIVE_GIFT_CNT_INFO, OnNotifyGetGiftCntChanged, eYlmConnectorType.GameSvr);

		Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler (SetFriendRedOnLogin);

		chatSys.OnNotifyPrivateChatEvent -= UpdateLatelyChatMessage;
		mailSys.OnNewMailNotify -= NewEmailNotify;

        // Only the platform friend cache is emptied here; the other dictionaries keep their
        // contents.
        m_DicSnSFriendInfo.Clear();
		}

		public CyteTia.Framework.eServiceState GetServiceState()
		{
			return m_eServiceState;
		}

		/// <summary>
		/// Every handler opens with the same gate: any result other than NoError goes to
		/// ProcessRecieveErrorMsg and the body is not read.
		/// </summary>
		public void OnNotifyFriendListInfo(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSNotifyFriendListInfo data = msg.stBody.stCSNotifyFriendListInfo;

			if(data != null)
			{
				net.CSNotifyFriendListInfo friendListInfo = SysUtl.Clone<net.CSNotifyFriendListInfo>(ref data,net.CSNotifyFriendListInfo.CURRVERSION);

				// Only the first iFriendCnt slots are read. The dictionary is not cleared first,
				// so a repeated full list merges into it, and a duplicate id keeps the first entry
				// and logs an error. No UI event is raised.
				for(int i = 0;i < friendListInfo.iFriendCnt; i++)
				{
					net.CSOneFriendInfo friendInfo = friendListInfo.astFriendInfo[i] ;

					if(friendInfo != null)
					{
						if(m_DicFriendListInfo.ContainsKey(friendInfo.ullRoleID))
						{
							Debug.Error("好友玩家ID" + friendInfo.ullRoleID.ToString() + "重復" );
						}
						else
						{
							m_DicFriendListInfo.Add(friendInfo.ullRoleID,friendInfo);
						}
					}

				}
			}
		}

		public void OnNotifyBlackListInfo(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSNotifyBlackPlayerInfo data = msg.stBody.stCSNotifyBlackPlayerInfo;

			if(data != null)
			{
				net.CSNotifyBlackPlayerInfo blackListInfo = SysUtl.Clone<net.CSNotifyBlackPlayerInfo>(ref data,net.CSNotifyBlackPlayerInfo.CURRVERSION);

				// Same merge rule as the friend list: first entry wins for a duplicate id, the
				// dictionary is never cleared here, and no event fires.
				for(int i = 0;i < blackListInfo.iBlackPlayerCnt; i++)
				{
					net.CSOneBlackPlayerInfo blackInfo = blackListInfo.astBlackPlayerInfo[i] ;

					if(blackInfo != null)
					{
						if(m_DicBlackListInfo.ContainsKey(blackInfo.ullRoleID))
						{
							Debug.Error("黑名單玩家ID" + blackInfo.ullRoleID.ToString() + "重復" );
						}
						else
						{
							m_DicBlackListInfo.Add(blackInfo.ullRoleID,blackInfo);
						}
					}

				}
			}
		}

		public void OnNotifyInvitedInfo(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSNotifyInviteFriendInfo data = msg.stBody.stCSNotifyInviteFriendInfo;

			if(data != null)
			{
				net.CSNotifyInviteFriendInfo inviteListInfo = SysUtl.Clone<net.CSNotifyInviteFriendInfo>(ref data,net.CSNotifyInviteFriendInfo.CURRVERSION);

				// Invites from players already in the friend list are skipped. Others are inserted
				// or overwrite the earlier invite from the same inviter.
				for(int i = 0;i < inviteListInfo.bCnt; i++)
				{
					net.OneInviteInfo inviteInfo = inviteListInfo.astInviteInfo[i] ;

					if(!m_DicFriendListInfo.ContainsKey(inviteInfo.ullInviterRoleID))
					{
						if(m_DicSysMessageInfo.ContainsKey(inviteInfo.ullInviterRoleID))
						{
							m_DicSysMessageInfo[inviteInfo.ullInviterRoleID] = inviteInfo;
						}
						else
						{
							m_DicSysMessageInfo.Add(inviteInfo.ullInviterRoleID,inviteInfo);
						}

						// With the system-message panel open the panel is simply refreshed;
						// otherwise the unread flags are raised and pushed to the three red dots.
						if (m_bIsOpenSysMessagePanel) {
                            if (null != evtUpdateSysMessagePanel)
                            {
                                evtUpdateSysMessagePanel();
                            }
                        } else {
							bGetNewSysMessage = true;
							// Recomputed before the red-dot setters run, because
							// SetLatelyMessageTogRedBtn and SetFriendIconRedBtn read
							// bGetNewMessage.
							bGetNewMessage = bGetNewSysMessage || bGetNewRealMessage;
							SetSysMessageItemRedBtn ();
							SetLatelyMessageTogRedBtn();
							SetFriendIconRedBtn();
						}
					}
				}
			}
		}

		public void OnNotifyAddFriend(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSNotifyAddFriend data = msg.stBody.stCSNotifyAddFriend;

			if(null != data)
			{
				net.CSNotifyAddFriend rltFriend = SysUtl.Clone<net.CSNotifyAddFriend>(ref data,net.CSNotifyInviteFriendInfo.CURRVERSION);

				net.CSOneFriendInfo oneInfo = rltFriend.stCSOneFriendInfo;

				// An id already in the friend list is ignored, with no events; a new friend raises
				// both new-friend events and then only the refreshes that match the open panel and
				// add-source flags.
				if(!m_DicFriendListInfo.ContainsKey(oneInfo.ullRoleID))
				{
					m_DicFriendListInfo.Add(oneInfo.ullRoleID,oneInfo);
                    if (null != m_evtNewFriendEvent)
                    {
						m_evtNewFriendEvent();
					}
                    eventOnNewFriend.Invoke();
                    if (m_bIsOpenSysMessagePanel)
                    {
                        if (null != evtUpdateSysMessagePanel)
                        {
							evtUpdateSysMessagePanel();
						}
					}
                    // m_bSearchAdd and m_bRecommendAdd select whether the search list or the
                    // recommend list is refreshed to show the player as added.
                    if (m_bSearchAdd)
                    {
                        if (null != m_evtUpdateSearchListUI) { 
							m_evtUpdateSearchListUI();
						}
                    }
                    if (m_bRecommendAdd) 
                    {
                        if (null != m_evtUpdateRecommendUI)
                        {
							m_evtUpdateRecommendUI();
						}
                    }
                    if (m_bIsOpenLatelyChatPanel) 
                    {
                        if (null != m_evtUpdateChatRelation)
                        {
							m_evtUpdateChatRelation();
						}
                    }
				}
			}
		}

		public void OnNotifyOnLineInfo(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSNotifyFriendOnlineInfo data =  msg.stBody.stCSNotifyFriendOnlineInfo;

			if(data != null)
			{
				net.CSNotifyFriendOnlineInfo onLineInfo = SysUtl.Clone<net.CSNotifyFriendOnlineInfo>(ref data,net.CSNotifyInviteFriendInfo.CURRVERSION);

				// Flags are written in place on existing friend entries; ids not in the friend
				// list are logged and skipped.
				for(int i = 0;i < onLineInfo.iFriendCnt; i++)
				{
					net.OneFriendOnlineInfo onInfo = onLineInfo.astFriendOnlineInfo[i] ;

					if(onInfo != null)
					{
						if(m_DicFriendListInfo.ContainsKey(onInfo.ullRoleID))
						{
							m_DicFriendListInfo[onInfo.ullRoleID].bOnlineFlag = (byte)onInfo.bOnlineFlag;
						}
						else
						{
							Debug.Error("在线信息ID" +onInfo.ullRoleID.ToString() + "好友dic中找不到！");
						}
					}

				}

                // Both events fire once after the loop whenever the body is present, even if no
                // entry matched.
                if (m_evtUpdateOnLineRate != null)
                {
					m_evtUpdateOnLineRate();
				}
                if (m_evtUpdateFriendListUI != null) 
                {
					m_evtUpdateFriendListUI();
				}
			}
		}

		public void OnNotifyDelFriend(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSNotifyDelFriend data =  msg.stBody.stCSNotifyDelFriend;

			if(null != data)
			{
				ulong roleId =  data.ullTargetRoleID;

				// A target id of 0 is ignored.
				if(0 == roleId)
					return;

				net.CSOneFriendInfo oneInfo;
				if(m_DicFriendListInfo.TryGetValue(roleId,out oneInfo))
				{
					m_DicFriendListInfo.Remove(roleId);

					// Before the friend entry is gone from every lookup, its name, type, country
					// and level are copied into m_DicTmpChatTargetInfo so an open or later chat
					// with this player can still show them; an existing temp entry is overwritten.
					tempTargetInfo tempInfo = null;

					if(!m_DicTmpChatTargetInfo.TryGetValue(roleId, out tempInfo))
					{
						tempInfo = new tempTargetInfo();
						tempInfo.uiId = roleId;
						tempInfo.strName = StringUtility.UTF8BytesToString(ref oneInfo.szName );
						tempInfo.iCharaType = oneInfo.iCharacterType;
						tempInfo.bCountryId = oneInfo.bCountryID;
						tempInfo.iLevel = oneInfo.iLevel;
						m_DicTmpChatTargetInfo.Add(roleId,tempInfo);
					}
					else
					{
						tempInfo.uiId = roleId;
						tempInfo.strName = StringUtility.UTF8BytesToString(ref oneInfo.szName );
						tempInfo.iCharaType = oneInfo.iCharacterType;
						tempInfo.bCountryId = oneInfo.bCountryID;
						tempInfo.iLevel = oneInfo.iLevel;
					}

                    if (null != m_evtUpdateOnLineRate)
                    {
						m_evtUpdateOnLineRate();
					}
                    if (null != m_evtUpdateFriendListUI)
                    {
						m_evtUpdateFriendListUI();
					}

					// Any pending invite from the removed player is dropped too.
					if(m_DicSysMessageInfo.ContainsKey(roleId))
					{
						m_DicSysMessageInfo.Remove(roleId);
					}

                    // Chat-panel refreshes apply only when the removed player is the current chat
                    // target: the lately-chat panel updates the relation shown, and the friend
                    // chat panel is closed.
                    if (m_bIsOpenLatelyChatPanel && m_iCurChatTarget == roleId)
                    {
                        if (null != m_evtUpdateChatRelation)
                        {
							m_evtUpdateChatRelation();
						}
					}

					if(m_bIsOpenFriendChatPanel && m_iCurChatTarget == roleId)
					{
						if(null != m_evtCloseFriendChatPanel)
						{
							m_evtCloseFriendChatPanel();
						}
					}
				}
			}
		}

		public void OnNotifyAddBlackList(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSNotifyAddBlackListPlayer data =  msg.stBody.stCSNotifyAddBlackListPlayer;

			if(null != data)
			{
				net.CSNotifyAddBlackListPlayer rltInfo = SysUtl.Clone<net.CSNotifyAddBlackListPlayer>(ref data,net.CSNotifyInviteFriendInfo.CURRVERSION);

				net.CSOneBlackPlayerInfo oneInfo = rltInfo.stCSOneBlackPlayerInfo ;

				if(null != oneInfo)
				{
					// Adding to the blacklist leaves any friend entry in place; the friend list UI
					// is refreshed as well as the blacklist UI.
					if(!m_DicBlackListInfo.ContainsKey(oneInfo.ullRoleID))
					{
						m_DicBlackListInfo.Add(oneInfo.ullRoleID,oneInfo);
                        if (null != m_evtUpdateBlackListUI)
                        {
							m_evtUpdateBlackListUI();
						}
                        if (null != m_evtUpdateFriendListUI)
                        {
							m_evtUpdateFriendListUI();
						}
					}
				}

			}
		}

		public void OnNotifyDelBlackList(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSNotifyDelBlackListPlayer data =  msg.stBody.stCSNotifyDelBlackListPlayer;

			if(null != data)
			{
				ulong roleId = data.ullTargetRoleID;

				// A target id of 0 is ignored, and so is an id not in the blacklist; only an
				// actual removal raises the blacklist event.
				if(0 == roleId)
					return;

				if(m_DicBlackListInfo.ContainsKey(roleId))
				{
					m_DicBlackListInfo.Remove(roleId);

                    if (m_evtUpdateBlackListUI != null)
                    {
						m_evtUpdateBlackListUI();
					}
				}
			}

		}

		public void OnNotifyFriendLevelUpdate(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSMsgBody Body = msg.stBody;

			if(Body.stCSNotifyFriendLevelInfo != null)
			{
				net.CSNotifyFriendLevelInfo data = SysUtl.Clone<net.CSNotifyFriendLevelInfo>(ref Body.stCSNotifyFriendLevelInfo, net.CSNotifyFriendLevelInfo.CURRVERSION);

				if(null != data)
				{
					// Level and name are copied onto friends already cached; unknown ids are
					// skipped without a log, and no UI event is raised.
					for(int i = 0; i < data.iCnt; i++)
					{
						net.OneFriendLevelInfo oneInfo = data.astFriendLevelInfo[i];
						net.CSOneFriendInfo friendInfo;
						if(m_DicFriendListInfo.TryGetValue(oneInfo.ullRoleID, out friendInfo))
						{
							friendInfo.iLevel = oneInfo.iLevel;
							friendInfo.szName = oneInfo.szName;
						}
					}
				}
			}
		}

		public void OnNotifyFriendClosenessUpdate(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSMsgBody Body = msg.stBody;

			if(Body.stCSFriendNotifyUpdateAffinityPoint != null)
			{
				// The affinity body is read directly, without SysUtl.Clone, and each value is
				// written onto the matching cached friend; unknown ids are skipped.
				net.CSFriendNotifyUpdateAffinityPoint data = Body.stCSFriendNotifyUpdateAffinityPoint;

				if(null != data)
				{
					for(int i = 0; i < data.iCnt; i++)
					{
						net.OneFriendAffinityInfo oneInfo = data.astFriendAffinity[i];
						net.CSOneFriendInfo friendInfo;
						if(m_DicFriendListInfo.TryGetValue(oneInfo.ullFriendRoleID, out friendInfo))
						{
							friendInfo.iAffinityPoint = oneInfo.iAffinityPoint;
						}
					}
				}
			}
		}

		public void OnNotifyBlackLevelUpdate(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSMsgBody Body = msg.stBody;

			if(Body.stCSNotifyBlackerLevelInfo != null)
			{
				net.CSNotifyBlackerLevelInfo data = SysUtl.Clone<net.CSNotifyBlackerLevelInfo>(ref Body.stCSNotifyBlackerLevelInfo, net.CSNotifyBlackerLevelInfo.CURRVERSION);

				if(null != data)
				{
					// Same in-place update as friend levels, applied to blacklist entries and
					// their szRoleName.
					for(int i = 0; i < data.iCnt; i++)
					{
						net.OneFriendLevelInfo oneInfo = data.astBlackerLevelInfo[i];
						net.CSOneBlackPlayerInfo blackInfo;
						if(m_DicBlackListInfo.TryGetValue(oneInfo.ullRoleID, out blackInfo))
						{
							blackInfo.iLevel = oneInfo.iLevel;
							blackInfo.szRoleName = oneInfo.szName;
						}
					}
				}
			}
		}

		public void OnResQueryPlayerByName(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSMsgBody Body = msg.stBody;
			if(Body.stCSFriendQueryPlayerInfoByNameRes != null)
			{
				net.CSFriendQueryPlayerInfoByNameRes data = Body.stCSFriendQueryPlayerInfoByNameRes;

				if(null != data)
				{
					// Results replace the previous search: cleared, then the first iCnt entries
					// added with the first of any duplicate id kept. The search UI event fires
					// even when iCnt is 0, so the list can show as empty.
					m_DicSearchInfo.Clear();
					for(int i = 0; i < data.iCnt; i++)
					{
						if(!m_DicSearchInfo.ContainsKey(data.astSearchList[i].ullRoleID))
						{
							m_DicSearchInfo.Add(data.astSearchList[i].ullRoleID, data.astSearchList[i]);
						}
					}

					if(null != m_evtUpdateSearchListUI)
					{
						m_evtUpdateSearchListUI();
					}
				}
			}
		}

		public void OnResRecommendFriend(CSMsgResult result, net.CSPKG msg)
		{
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
			net.CSMsgBody Body = msg.stBody;
			if(Body.stCSGetReCommendFriendRes != null)
			{
				net.CSGetReCommendFriendRes data = Body.stCSGetReCommendFriendRes;

				if(null != data)
				{
					// Same replace-then-fill rule as search results, for recommended players.
					m_DicRecommendFriendInfo.Clear();
					for(int i = 0; i < data.iCnt; i++)
					{
						if(!m_DicRecommendFriendInfo.ContainsKey(data.astReCommendFriend[i].ullRoleID))
						{
							m_DicRecommendFriendInfo.Add(data.astReCommendFriend[i].ullRoleID, data.astReCommendFriend[i]);
						}
					}

					if(null != m_evtUpdateRecommendUI)
					{
						m_evtUpdateRecommendUI();
					}
				}
			}
		}

        public void OnResPlayerOnlineInfo(CSMsgResult result, net.CSPKG msg)
        {
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            net.CSResPlayerOnlineInfo data = msg.stBody.stCSResPlayerOnlineInfo;
            if (data == null)
                return;

            // Only a flag of exactly 1 is stored as online; 0 or any other value stores offline.
            // The entry is inserted or overwritten whether or not the player is a friend.
            if (m_dicStrangerOnlineInfo != null)
            {
                bool online = true;
                if (m_dicStrangerOnlineInfo.TryGetValue(data.ullTargetRoleID, out online))
                {
                    m_dicStrangerOnlineInfo[data.ullTargetRoleID] = (data.bOnlineFlag == 1);
                }
                else
                {
                    m_dicStrangerOnlineInfo.Add(data.ullTargetRoleID, (data.bOnlineFlag == 1));
                }
            }
        }

        private void OnResRelaRankInfo(CSMsgResult result, net.CSPKG msg)
        {
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (msg.stBody.stCSSnsGetRelaRankInfoRes != null)
            {
                net.CSSnsGetRelaRankInfoRes data = SysUtl.Clone<net.CSSnsGetRelaRankInfoRes>(ref msg.stBody.stCSSnsGetRelaRankInfoRes, net.CSSnsGetRelaRankInfoRes.CURRVERSION);
                
                // Integer division makes any start index from 0 to 9 give 0. For example,
                // ReqGetRelaRankInfo(0,10) clears the cache and fills it, and a follow-up with
                // start 10 gives 1 and appends.
                int startint = data.iStartIdx/10;
                if(startint == 0)
                {
                    m_DicRelaFriendInfo.Clear();
                }

                // Gift counts are overwritten by every page, so the last page received wins.
                iGetGiftCnt = data.iTodayRecivedGiftCnt;
                iCanGetGiftCnt = data.iTotalCanReceiveGiftCnt;

                // A duplicate id within or across pages keeps the first entry and logs an error.
                for (int i = 0; i < data.iRelaFriendCnt; i++)
                {
                    net.CSSnsRelaFriendNode relainfo = data.astRelaFriendInfo[i];

                    if (relainfo != null)
                    {
                        if (!m_DicRelaFriendInfo.ContainsKey(relainfo.ullRoleID))
                        {
                            m_DicRelaFriendInfo.Add(relainfo.ullRoleID, relainfo);
                        }
                        else
                        {
                            Debug.Error("平台好友ID重复！");
                        }
                    }
                }

                // The all-send and all-get button states are recomputed from the now-current cache
                // before the UI is told to redraw.
                SetSendAllState();
                SetGetAllState();
                if (null != fEventUpdateRelaInfoUI)
                {
                    fEventUpdateRelaInfoUI.Invoke();
                }
            }
        }

		#region 请求处理

		/// <summary>
		/// Entry point for private chats from ChatSys. Only type 7 messages are handled. Messages
		/// from blacklisted speakers are dropped before any state changes. If no hero exists, the
		/// hero id stays 0.
		/// </summary>
		public void UpdateLatelyChatMessage(ChatContentInfo _chatInfo)
		{
			if (_chatInfo.Type != 7) 
			{
				return;
			}

			if (m_DicBlackListInfo.ContainsKey (_chatInfo.SpeakerRoleID)) 
			{
				return;
			}
			SceneActor heroInfo = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
			ulong uiHeroID = 0;
			if (heroInfo != null) 
			{
				uiHeroID = heroInfo.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
			}
			// Outgoing message from the hero: the target's unread flag is cleared and the message
			// is filed under the target's id.
			if (uiHeroID == _chatInfo.SpeakerRoleID)
			{
				if (m_DicRedPointState.ContainsKey(_chatInfo.TargetRoleID))
				{
					m_DicRedPointState[_chatInfo.TargetRoleID] = false;
				}
				else
				{
					m_DicRedPointState.Add (_chatInfo.TargetRoleID, false);
				}

				UpdateChatSlotByTargetID(_chatInfo.TargetRoleID, _chatInfo);

                // Offline notify is skipped for offline-notify messages themselves and for target
                // 0. It is sent when IsPlayerOnline is false: a friend whose flag is 0, or a
                // stranger recorded offline or with no record at all.
                if (_chatInfo.SpeakType != EnmChatSpeakType.eChatSpeakType_FriendOfflineMsg && _chatInfo.TargetRoleID != 0 && !IsPlayerOnline(_chatInfo.TargetRoleID))
				{
                    SendOfflineNotifyMsg(_chatInfo.TargetRoleID, _chatInfo.TargetName, _chatInfo.SpeakerFace);
				}
			}
			else
			{
				// Incoming message: unread unless the speaker is the current chat target. If the
				// current target is 42 and 57 writes, 57 is marked true; if 42 writes, 42 is
				// marked false.
				if (m_iCurChatTarget != _chatInfo.SpeakerRoleID)
				{
					if (m_DicRedPointState.ContainsKey(_chatInfo.SpeakerRoleID))
					{
						m_DicRedPointState[_chatInfo.SpeakerRoleID] = true;
					}
					else
					{
						m_DicRedPointState.Add (_chatInfo.SpeakerRoleID, true);
					}
				}
				else 
				{
					if (m_DicRedPointState.ContainsKey(_chatInfo.SpeakerRoleID))
					{
						m_DicRedPointState[_chatInfo.SpeakerRoleID] = false;
					}
					else
					{
						m_DicRedPointState.Add(_chatInfo.SpeakerRoleID, false);
					}
				}

				// Scans all unread flags and sets bGetNewRealMessage on the first true one; this
				// scan never clears the flag.
				var enumerator = m_DicRedPointState.GetEnumerator ();
				while (enumerator.MoveNext()) 
				{
					if (enumerator.Current.Value) 
					{
						bGetNewRealMessage = true;
						break;
					}
				}

				// Incoming messages are filed under the speaker's id, after the unread state is
				// settled, so the red dots drawn inside see the new flags.
				UpdateChatSlotByTargetID (_chatInfo.SpeakerRoleID, _chatInfo);
			}
		}

        /// <summary>
        /// 向对方的离线消息里发送通知
        /// </summary>
        private void SendOfflineNotifyMsg(ulong ullTargetRoleID, string strTargetName, byte bSpeakerFace)
        {
            // The chat service is resolved with as, so a missing service just skips the notify.
            IChatSys csc = Framework.GameKernel.Get(EServiceType.ChatSys) as IChatSys;

            if (csc != null)
            {
                csc.SendFriendOfflineNotifyMsg(ullTargetRoleID, strTargetName, bSpeakerFace);
            }
        }

		/// <summary>
		/// Appends a message to one counterpart's history, then refreshes the red dots and the
		/// real-message UI. It then forwards the message to the open chat view when the hero sent
		/// it or the current target did.
		/// </summary>
		public void UpdateChatSlotByTargetID(ulong _ChatID, ChatContentInfo _chatInfo)
		{
			List<ChatContentInfo> listChatInfo = null;

			// Three cases: no key creates a list; a key holding the null placeholder from
			// OpenPrivateChatPanel gets a new list in its place; an existing list is appended to.
			if(m_DicLatelyMessage.TryGetValue(_ChatID, out listChatInfo))
			{
				if(null == listChatInfo)
				{
					listChatInfo = new List<ChatContentInfo>();
					listChatInfo.Add(_chatInfo);
					m_DicLatelyMessage[_ChatID] = listChatInfo;
				}
				else
				{
					listChatInfo.Add(_chatInfo);
				}
			}
			else
			{
				listChatInfo = new List<ChatContentInfo>();
				listChatInfo.Add(_chatInfo);
				m_DicLatelyMessage.Add(_ChatID, listChatInfo);
			}

			// Recomputed here as well so any caller gets the red dots from current flags.
			bGetNewMessage = bGetNewRealMessage || bGetNewSysMessage;
			SetLatelyMessageTogRedBtn ();
            SetFriendIconRedBtn();

			if(null != m_evtUpdateRealMessageUI)
			{
				m_evtUpdateRealMessageUI();
			}

			SceneActor heroInfo = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
			ulong uiHeroID = 0;
			if (heroInfo != null) 
			{
				uiHeroID = heroInfo.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
			}

			// The chat UI event carries only the hero's own messages and messages from the current
			// chat target; messages from anyone else only mark the conversation list.
			if (uiHeroID == _chatInfo.SpeakerRoleID)
			{
				if(null != m_evtUpdateChatUI)
				{
					m_evtUpdateChatUI (_chatInfo);
				}
			}
			else 
			{
				if (m_iCurChatTarget == _chatInfo.SpeakerRoleID) 
				{
					if(null != m_evtUpdateChatUI)
					{
						m_evtUpdateChatUI (_chatInfo);
					}
				}
			}

		}

		/// <summary>
		/// Has an effect only while FriendUI is loaded and its lately-chat toggle exists; otherwise
		/// the flag is just left for the next refresh.
		/// </summary>
		public void SetLatelyMessageTogRedBtn()
		{
			IUISys uiSys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
			if (uiSys != null)
			{
				GameObject uiObj = uiSys.GetUI(UIID.UIID_FriendUI);
				if(uiObj != null)
				{
					FriendUI friendUI = uiObj.GetComponent<FriendUI>();
					if(friendUI != null )
					{
						if(friendUI.m_TogLately != null)
						{
							CyteTia.UI_Utl.ShowRedPoint(friendUI.m_TogLately.gameObject, bGetNewMessage, 14f, 14f);
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws bGetNewSysMessage on the system-message toggle inside the lately-message panel,
		/// when FriendUI and that panel are present.
		/// </summary>
		public void SetSysMessageItemRedBtn()
		{
			IUISys uiSys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
			if (uiSys != null)
			{

				GameObject uiObj = uiSys.GetUI(UIID.UIID_FriendUI);
				if(uiObj != null)
				{
					FriendUI friendUI = uiObj.GetComponent<FriendUI>();
					if(friendUI != null )
					{
						LatelyMessagePanel messagePanel = friendUI.GetLatelyMessagePanel();
						if(messagePanel != null )
						{
							if(messagePanel.m_TogSysMessage != null)
							{
								CyteTia.UI_Utl.ShowRedPoint(messagePanel.m_TogSysMessage.gameObject, bGetNewSysMessage, 10f, 13f);
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Reacts only to the GS_LOGIN to GS_ADVENTURE transition; scene id and param are ignored.
		/// </summary>
		public void SetFriendRedOnLogin(ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
		{
			if (oldState == ENMGameState.GS_LOGIN && newState == ENMGameState.GS_ADVENTURE) 
			{
				SetFriendIconRedBtn ();
			}
		}

		/// <summary>
		/// The icon shows if any of three sources is set: unread friend messages or invites, new
		/// mail, or JieYiSystem's red-point flag. bNewFriendNotify is recomputed even when the
		/// function-list UI is not loaded.
		/// </summary>
		public void SetFriendIconRedBtn()
		{
            bool bNewMail = false;
            IMailSys mailSys = Framework.GameKernel.Get<IMailSys>(EServiceType.MailSys);
            if (mailSys != null)
            {
                bNewMail = mailSys.GetNewMailNotify();
            }

            bool bDailyTip = Singleton<JieYiSystem>.Instance.NeedShowRedPoint;

            if (bGetNewMessage || bNewMail || bDailyTip)
            {
				bNewFriendNotify = true;
			}
            else
            {
                bNewFriendNotify = false;
            }

            IUISys uiSys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
			if (uiSys != null)
			{
				GameObject uiObj = uiSys.GetUI(UIID.UIID_FuncListUI);
				if (uiObj != null)
				{
					FunclistUI_Stable funListUI = uiObj.GetComponent<FunclistUI_Stable>();
                    if (funListUI != null && funListUI.m_GoFriendBtn != null)
					{
                        CyteTia.UI_Utl.ShowRedPoint(funListUI.m_GoFriendBtn, bNewFriendNotify, 10f, 14f);
					}
				}
			}
		}

        /// <summary>
        /// The mail id is ignored; any new mail just re-evaluates the combined icon state.
        /// </summary>
        public void NewEmailNotify(ulong mailID)
        {
            SetFriendIconRedBtn();
        }

		#endregion

        #region 请求函数

        /// <summary>
        /// Sends an empty refresh request; the online states come back through OnNotifyOnLineInfo.
        /// </summary>
        public void OnReqRefreshFriendOnlineInfo()
        {
            // 应邀求, 每次打开主界面时刷新一次好友在线状态
            net.CSPKG kg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REFRESH_FRIEND_INFO_REQ, 0);

            Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);
        }

		/// <summary>
		/// Sends the add request without a blacklist check; OnAddFriend and
		/// OnAddFriendWithStringName add that check in front of it.
		/// </summary>
		public void OnReqAddFriend(ulong _roleID,byte[] _roleName)
		{

			net.CSPKG kg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_ADD_FRIEND_REQ, 0);

			kg1.stBody.stCSAddFriendReq.ullTargetRoleID = _roleID;
			kg1.stBody.stCSAddFriendReq.szTargetRoleName = _roleName;

			Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);
		}

		/// <summary>
		/// Only ids in the friend list get a confirm dialog; the id travels boxed through the
		/// dialog to SureDelFriend. A name that decodes empty gets the prompt without a name.
		/// </summary>
		public void OnReqDelFriend(ulong _roleID)
		{
			if(m_DicFriendListInfo.ContainsKey(_roleID))
			{
				string strName = StringUtility.UTF8BytesToString(ref m_DicFriendListInfo[_roleID].szName);
				string strTips = string.Empty;
				if(!string.IsNullOrEmpty(strName))
				{
					strTips = "確定刪除好友" + strName + "?";
				}
				else
				{
					strTips = "確定刪除好友?";
				}
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,strTips, true, SureDelFriend,_roleID);
			}
		}
		public void SureDelFriend(System.Object para)
		{
			net.CSPKG kg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_DEL_FRIEND_REQ, 0);
			// The dialog parameter must be a boxed ulong; any other type makes this unboxing cast
			// throw InvalidCastException.
			kg1.stBody.stCSDelFriendReq.ullTargetRoleID = (System.UInt64)para;
			Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);
		}

		public void OnReqAddBlackList(ulong _roleID,byte[] _roleName)
		{
			string strName = StringUtility.UTF8BytesToString(ref _roleName);
			string strTips = string.Empty;
			if(!string.IsNullOrEmpty(strName))
			{
				strTips = "確定將" + strName + "加入黑名單?";
			}
			else
			{
				strTips = "確定加入黑名單?";
			}
			// AddBlackInfo carries both the id and the raw name bytes through the dialog, since
			// the request needs both.
			AddBlackInfo tmpInfo = new AddBlackInfo();
			tmpInfo.bName = _roleName;
			tmpInfo.roleId = _roleID;
			Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,strTips, true, SureAddBlackList,tmpInfo);

		}
		public void SureAddBlackList(System.Object para)
		{
			net.CSPKG kg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_ADD_BLACK_LIST_PLAYER_REQ, 0);
			// The parameter must be an AddBlackInfo: the as-cast yields null for anything else,
			// and the next line then throws.
			AddBlackInfo tmpInfo = para as AddBlackInfo;
			kg1.stBody.stCSAddBlackListPlayerReq.ullTargetRoleID = tmpInfo.roleId;
			kg1.stBody.stCSAddBlackListPlayerReq.szTargetRoleName = tmpInfo.bName;

			Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);
		}

		public void OnReqDelBlackList(ulong _roleID)
		{
			net.CSPKG kg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_DEL_BLACK_LIST_PLAYER_REQ, 0);

			kg1.stBody.stCSDelBlackListPlayerReq.ullTargetRoleID = _roleID;

			Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);

		}

		/// <summary>
		/// Sends the invite answer with the caller's index and result byte as given; the local
		/// invite cache is not changed here.
		/// </summary>
		public void OnReqResponsInvited(ulong _roleID,byte[] _roleName,int _index,sbyte _result)
		{
			net.CSPKG kg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_ANSWER_ADD_FRIEND, 0);

			kg1.stBody.stCSAnswerAddFriend.ullTargetRoleID = _roleID;
			kg1.stBody.stCSAnswerAddFriend.szTargetRoleName = _roleName;
			kg1.stBody.stCSAnswerAddFriend.iIndex = _index;
			kg1.stBody.stCSAnswerAddFriend.chResult = _result;

			Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);
		}

		public void OnReqQueryPlayerByName(string _searchName)
		{
			net.CSPKG kg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_FRIEND_QUERY_PLAYER_INFO_BY_NAME_REQ, 0);

            // The name is sent as UTF-8 bytes; results arrive in OnResQueryPlayerByName, which
            // replaces the search cache.
            kg1.stBody.stCSFriendQueryPlayerInfoByNameReq.szSearchName = StringUtility.StringToUTF8Bytes(_searchName);

			Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);
		}

		public void OnReqRecommendFriend(byte bFlag)
		{
			net.CSPKG kg1 = ProtocolUtility.BuildCSMsg ((uint)net.EnmCmdID.CS_GET_RECOMMEND_FRIEND_REQ, 0);
            
            // bFlag is forwarded as given; the reply replaces m_DicRecommendFriendInfo.
            kg1.stBody.stCSGetReCommendFriendReq.bFlag = bFlag;
            
			Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);
		}
		#endregion

		#region 本地函数

		/// <summary>
		/// Must run before GetFriendInfoSortedListCount and getFriendInfoByIndex are used, and
		/// again after any friend-list change. The keys are copied first, then each value is looked
		/// up and the list is sorted by online flag.
		/// </summary>
		public void genFriendInfoSortedList()
		{
			m_listFriendInfo.Clear();

			List<ulong> listKeys = new List<ulong>(m_DicFriendListInfo.Keys);

			for(int i = 0;i < listKeys.Count;i++)
			{
				m_listFriendInfo.Add(m_DicFriendListInfo[listKeys[i]]);
			}
		
			m_listFriendInfo.Sort(_sortFriendList);
		}

		private int _sortFriendList(net.CSOneFriendInfo left,net.CSOneFriendInfo right)
		{
			// Entries with the lower online flag go first, so offline friends come before online
			// ones. Equal flags compare as 0, and their relative order is not kept by List.Sort.
			return left.bOnlineFlag.CompareTo(right.bOnlineFlag);
		}

		public int  GetFriendInfoSortedListCount()
		{
			return m_listFriendInfo.Count;
		}

		/// <summary>
		/// iIndex must be in the range 0 to count minus 1 of the last snapshot; List indexing
		/// throws ArgumentOutOfRangeException otherwise.
		/// </summary>
		public net.CSOneFriendInfo getFriendInfoByIndex(int iIndex)
		{
			return m_listFriendInfo[iIndex];
		}

		public void OpenFriendUI()
		{
            // The online refresh is requested before the UI load starts, so the online states can
            // arrive around the time the panel first draws.
            OnReqRefreshFriendOnlineInfo();
			IUISys uiSys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
			if (uiSys != null)
			{
				uiSys.ReqLoadUI(UIID.UIID_FriendUI, _OnFriendUILoadOk, null);
			}
		}

		public void _OnFriendUILoadOk(System.Object para, GameObject go)
		{
			FriendUI friendUI = go.GetComponent<FriendUI>();
			if (friendUI != null)
			{
				friendUI.InitFriendPanel();
			}
		}

		/// <summary>
		/// Opens or focuses the private chat with targetId. It refuses the hero itself and
		/// blacklisted players, then records the target's display data. Then it either drives the
		/// loaded FriendUI to the lately-chat tab or loads FriendUI and finishes in
		/// _OnFriendUIChatLoadOk.
		/// </summary>
		public void OpenPrivateChatPanel(ulong targetId, string Name, int charaType, byte country, short level )
		{
			SceneActor heroInfo = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
			ulong uiHeroID = 0;
			if (heroInfo != null)
			{
				uiHeroID = heroInfo.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
			}
			if (uiHeroID == targetId)
			{
                ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).ShowGameText("您不能和自己聊天！", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White);
				return;
			}
			if (m_DicBlackListInfo.ContainsKey (targetId)) 
			{
				string strTips = "該玩家已被拉黑，請移除後再聊天！";
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, strTips, true);
				return;
			}

			IUISys uiSys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
			if (uiSys != null)
			{
				tempTargetInfo tempTarget = null;

				// A first-time target also gets a false unread flag so it has an entry in
				// m_DicRedPointState; an existing target only has its display data overwritten.
				if(!m_DicTmpChatTargetInfo.TryGetValue(targetId, out tempTarget))
				{
					tempTarget = new tempTargetInfo();
					tempTarget.uiId = targetId;
					tempTarget.strName = Name;
					tempTarget.iCharaType = charaType;
					tempTarget.bCountryId = country;
					tempTarget.iLevel = level;
					m_DicTmpChatTargetInfo.Add(targetId, tempTarget);
					if (!m_DicRedPointState.ContainsKey(targetId))
					{
						m_DicRedPointState.Add (targetId, false);
					}
				}
				else
				{
					tempTarget.uiId = targetId;
					tempTarget.strName = Name;
					tempTarget.iCharaType = charaType;
					tempTarget.bCountryId = country;
					tempTarget.iLevel = level;
				}

				GameObject uiObj = uiSys.GetUI(UIID.UIID_FriendUI);
				if (uiObj != null)
				{
					FriendUI friendUI = uiObj.GetComponent<FriendUI>();
					if (friendUI != null ) 
					{
						List<ChatContentInfo> listChatInfo = null;
						// A target with history is simply selected on the lately tab.
						if (IsChated (targetId)) 
						{
							friendUI.m_TogLately.isOn = true;
							LatelyMessagePanel latelyMessage = friendUI.GetLatelyMessagePanel ();
							if (latelyMessage != null) 
							{
								latelyMessage.SetRealMessageToggleOn (targetId);
							}
						} 
						else 
						{
							// Without history, a null placeholder is stored so the target appears
							// in the conversation list before any message exists.
							if (!m_DicLatelyMessage.ContainsKey (targetId)) 
							{
								m_DicLatelyMessage.Add (targetId, listChatInfo);
							}

							if(!friendUI.m_TogLately.isOn)
							{
								friendUI.m_TogLately.isOn = true;
								LatelyMessagePanel latelyMessage = friendUI.GetLatelyMessagePanel ();
								if (latelyMessage != null) 
								{
									latelyMessage.SetRealMessageToggleOn (targetId);
								}
							}
							else
							{
								LatelyMessagePanel latelyMessage = friendUI.GetLatelyMessagePanel ();
								if(latelyMessage != null)
								{
									latelyMessage.m_GoSearchPanel.SetActive(false);
									latelyMessage.m_GoChatPanel.SetActive(false);
                                    latelyMessage.m_GoTips.SetActive(false);
                                    
									latelyMessage.UpdateRealMessageList();
									latelyMessage.SetRealMessageToggleOn(targetId);
								}
							}
						}
					}
				}
				else 
				{
                    // FriendUI is not loaded: refresh online states, then load it with targetId as
                    // the callback parameter.
                    OnReqRefreshFriendOnlineInfo();
                    uiSys.ReqLoadUI(UIID.UIID_FriendUI, _OnFriendUIChatLoadOk, targetId);
				}
			}
		}

		public void _OnFriendUIChatLoadOk(System.Object para, GameObject go)
		{
			FriendUI friendUI = go.GetComponent<FriendUI>();
			if (friendUI != null) 
			{
				// The parameter is the boxed ulong passed to ReqLoadUI by OpenPrivateChatPanel.
				ulong targetId = (ulong)para;

				List<ChatContentInfo> listChatInfo = null;


				if(IsChated(targetId))
				{
					friendUI.m_TogLately.isOn = true;
					LatelyMessagePanel latelyMessage = friendUI.GetLatelyMessagePanel ();
					if(latelyMessage != null)
					{
						latelyMessage.SetRealMessageToggleOn (targetId);
					}
				} 
				else 
				{

					// Same placeholder rule as OpenPrivateChatPanel; here the tab is set on in
					// both branches since the UI was just loaded.
					if(!m_DicLatelyMessage.ContainsKey(targetId))
					{
						m_DicLatelyMessage.Add(targetId, listChatInfo);
					}
					friendUI.m_TogLately.isOn = true;
					LatelyMessagePanel latelyMessage = friendUI.GetLatelyMessagePanel ();
					if(latelyMessage != null)
					{
						latelyMessage.SetRealMessageToggleOn (targetId);
					}
				}
			}
		}

		public void OnAddFriend(ulong roleId, byte[] roleName)
		{
			if (m_DicBlackListInfo.ContainsKey(roleId)) {
				string strTips = "該玩家已被拉黑，請移除後再添加！";
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, strTips, true);

			} else {
				OnReqAddFriend(roleId, roleName);
			}
		}

		public void OnAddFriendWithStringName(ulong _roleID, string _roleName)
		{
			if (m_DicBlackListInfo.ContainsKey(_roleID)) {
				string strTips = "該玩家已被拉黑，請移除後再添加！";
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, strTips, true);

			} else {
				byte[] bName = StringUtility.StringToUTF8Bytes(_roleName);
				OnReqAddFriend(_roleID, bName);
			}
		}

		public bool IsFriendByID(ulong _roleId)
		{
			return IsFriend (_roleId);
		}

		public bool IsFriendByName(string _name)
		{
			return IsFriend (_name);
		}

		/// <summary>
		/// 是否好友
		/// </summary>
		/// <returns><c>true</c>, if friend was ised, <c>false</c> otherwise.</returns>
		/// <param name="roleId">玩家ID</param>
		public bool IsFriend(ulong roleId)
		{
			return m_DicFriendListInfo.ContainsKey(roleId);
		}

		/// <summary>
		/// Linear scan that decodes every cached name and compares it exactly with the given
		/// string; the first match returns true.
		/// </summary>
		public bool IsFriend(string roleName)
		{
			var seraler = m_DicFriendListInfo.GetEnumerator ();

			while (seraler.MoveNext ()) {
				if (StringUtility.UTF8BytesToString (ref seraler.Current.Value.szName) == roleName) 
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 是否黑名单
		/// </summary>
		/// <returns><c>true</c> if this instance is black the specified roleId; otherwise, <c>false</c>.</returns>
		/// <param name="roleId">玩家ID</param>
		public bool IsBlack(ulong roleId)
		{
			return m_DicBlackListInfo.ContainsKey(roleId);
		}


		/// <summary>
		/// Friends use their cached flag. Others use the stranger cache, where a missing record
		/// counts as offline because TryGetValue sets its out value to false.
		/// </summary>
		public bool IsPlayerOnline(ulong _roleId)
		{
			bool bOnline = false;
			if (IsFriend (_roleId)) {
				bOnline = IsFriendOnline (_roleId);
			} else {
				bOnline = IsStrangerOnline (_roleId);
			}

			return bOnline;
		}

		/// <summary>
		/// 获取好友在线状态
		/// </summary>
		/// <returns><c>true</c>, if friend online was ised, <c>false</c> otherwise.</returns>
		/// <param name="_roleId">Role identifier.</param>
		public bool IsFriendOnline(ulong _roleId)
		{
			// An id missing from the friend list leaves this at true; only a cached flag of 0
			// gives false.
			bool bOnline = true;
			if(null != m_DicFriendListInfo)
			{
				net.CSOneFriendInfo tmpInfo = null;
                if (m_DicFriendListInfo.TryGetValue(_roleId, out tmpInfo) && null != tmpInfo) {
                    bOnline = tmpInfo.bOnlineFlag == 0 ? false : true;
                }
			}
			return bOnline;
		}

        /// <summary>
        /// 获取非好友玩家的在线状态
        /// </summary>
        /// <returns><c>true</c>, if friend online was ised, <c>false</c> otherwise.</returns>
        /// <param name="_roleId">Role identifier.</param>
        private bool IsStrangerOnline(ulong _roleId)
        {
            bool bOnline = true;
            if (null != m_dicStrangerOnlineInfo)
            {
                // TryGetValue writes false into bOnline when the id is absent, so the true
                // initializer only survives if the dictionary is null.
                m_dicStrangerOnlineInfo.TryGetValue(_roleId, out bOnline);
            }
            return bOnline;
        }

        public void ReqOnlineInfoByRoleID(ulong _roleId)
        {
            // The answer arrives in OnResPlayerOnlineInfo and lands in the stranger cache that
            // IsPlayerOnline reads.
            net.CSPKG kg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_PLAYER_ONLINE_INFO, 0);

            kg1.stBody.stCSReqPlayerOnlineInfo.ullTargetRoleID = _roleId;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);
        }

        public void ClearStrangerOnlineInfo()
        {
            if (m_dicStrangerOnlineInfo != null)
            {
                m_dicStrangerOnlineInfo.Clear();
            }
        }
        #endregion

        /// <summary>
        /// 是否聊过天，有聊天信息
        /// </summary>
        /// <returns><c>true</c>, if chated was ised, <c>false</c> otherwise.</returns>
        /// <param name="roleId">Role identifier.</param>
        public bool IsChated(ulong roleId)
		{
			// True only when the key exists and its list is not null; the placeholder stored by
			// OpenPrivateChatPanel counts as not chatted.
			bool bChated = false;
            bool bHasKey = false;
			List<ChatContentInfo> listChatInfo = null;
            bHasKey = m_DicLatelyMessage.TryGetValue(roleId, out listChatInfo);
            bChated = bHasKey && null != listChatInfo;
            return bChated;
		}
        
        #region 好友界面相关

        /// <summary>
        /// Signatures for the FastEvent fields. The gift-changed handlers pass a role id, or 0
        /// after a whole-list notify.
        /// </summary>
        public delegate void UpdateRelaInfoUI();
        public delegate void OnSendGiftInfoChanged(ulong ullRoleId);
        public delegate void OnGetGiftInfoChanged(ulong ullRoleId);
        public delegate void OnGetGiftCntChanged();

        //获取好友排行列表
        public void ReqGetRelaRankInfo(short iIndex, short iNum)
        {
            // Start index and count are sent as given; OnResRelaRankInfo clears the cache when the
            // returned start index is below 10 and appends otherwise.
            net.CSPKG kg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_SNS_GET_RELA_RANK_INFO_REQ, 0);

            kg1.stBody.stCSSnsGetRelaRankInfoReq.iStartIdx = iIndex;
            kg1.stBody.stCSSnsGetRelaRankInfoReq.iRankNum = iNum;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);
        }

        // 请求获取好友礼物
        public void ReqGetGift(ulong ullRoleId)
        {
            net.CSPKG kg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_SNS_GET_GIFT_REQ, 0);

            kg1.stBody.stCSSnsGetGiftReq.ullRoleID = ullRoleId;

            // A role id of 0 skips the lookup and is sent as is. A non-zero id must be in
            // m_DicRelaFriendInfo to supply the OpenID; otherwise an error is logged and nothing
            // is sent.
            if (ullRoleId != 0)
            {
                net.CSSnsRelaFriendNode relaInfo = null;
                if (m_DicRelaFriendInfo.TryGetValue(ullRoleId, out relaInfo))
                {
                    kg1.stBody.stCSSnsGetGiftReq.szOpenID = relaInfo.szOpenID;
                }
                else
                {
                    Debug.Error("平台好友中找不到ID：" + ullRoleId + "无法收礼！");
                    return;
                }
            }

            Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);
        }

        // 请求送礼
        public void ReqSendGift(ulong ullRoleId)
        {
            net.CSPKG kg1 = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_SNS_SEND_GIFT_REQ, 0);

            kg1.stBody.stCSSnsSendGiftReq.ullRoleID = ullRoleId;

            // Same rule as ReqGetGift, but the request also carries the account uid from the
            // cached relation node.
            if (ullRoleId != 0)
            {
                net.CSSnsRelaFriendNode relaInfo = null;
                if (m_DicRelaFriendInfo.TryGetValue(ullRoleId, out relaInfo))
                {
                    kg1.stBody.stCSSnsSendGiftReq.ullAccountUID = relaInfo.ullAccountUID;
                    kg1.stBody.stCSSnsSendGiftReq.szOpenID = relaInfo.szOpenID;
                }
                else
                {
                    Debug.Error("平台好友中找不到ID：" + ullRoleId + "无法送礼！");
                    return;
                }
            }

            Singleton<NetworkSys>.Instance.SendCSMsg(ref kg1);
        }

        private void OnNotifyGetGiftCntChanged(CSMsgResult result, net.CSPKG msg)
        {
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
            net.CSSnsNotifyTodayReceiveGiftCntInfo data = msg.stBody.stCSSnsNotifyTodayReceiveGiftCntInfo;
            if (data != null)
            {
                iGetGiftCnt = data.iTodayRecivedGiftCnt;
                iCanGetGiftCnt = data.iTotalCanReceiveGiftCnt;
            }
            // The count event fires even when the body is null and the counts were not updated.
            if (null != fEventGetGiftCntChanged)
            {
                fEventGetGiftCntChanged.Invoke();
            }
        }

        private void OnNotifyAllGetGiftInfo(CSMsgResult result, net.CSPKG msg)
        {
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (msg.stBody.stCSSnsNotifyReceiveAllGiftInfo != null)
            {
                net.CSSnsNotifyReceiveAllGiftInfo getGiftList = SysUtl.Clone<net.CSSnsNotifyReceiveAllGiftInfo>(ref msg.stBody.stCSSnsNotifyReceiveAllGiftInfo, net.CSSnsNotifyReceiveAllGiftInfo.CURRVERSION);

                //先全部设置为0
                var enumerator = m_DicRelaFriendInfo.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    enumerator.Current.Value.iGiftValue = 0;
                }

                for (int i = 0; i < getGiftList.iFriendCnt; i++ )
                {
                    net.CSSnsReceiveGiftNode data = getGiftList.astFriendInfo[i];

                    if (data != null)
                    {
                        net.CSSnsRelaFriendNode tmpRelaData = null;
                        if (m_DicRelaFriendInfo.TryGetValue(data.ullRoleID, out tmpRelaData))
                        {
                            tmpRelaData.iGiftValue = data.iGiftValue;
                        }
                    }
                }
                SetGetAllState();

                if (null != fEventGetGiftInfoChanged)
                {
                    // 0 stands for the whole list; the single-gift handler never passes 0 because
                    // it skips id 0.
                    fEventGetGiftInfoChanged.Invoke(0);
                }
            }
        }

        private void OnNotifyOneGetGiftInfo(CSMsgResult result, net.CSPKG msg)
        {
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (msg.stBody.stCSSnsNotifyReceiveOneGiftInfo != null)
            {
                net.CSSnsNotifyReceiveOneGiftInfo getGiftData = SysUtl.Clone<net.CSSnsNotifyReceiveOneGiftInfo>(ref msg.stBody.stCSSnsNotifyReceiveOneGiftInfo, net.CSSnsNotifyReceiveOneGiftInfo.CURRVERSION);

                // Id 0 and ids not in the relation cache are ignored, with no state recompute or
                // event.
                if (getGiftData.ullRoleID != 0) 
                {
                    net.CSSnsRelaFriendNode tmpRelaData = null;
                    if (m_DicRelaFriendInfo.TryGetValue(getGiftData.ullRoleID, out tmpRelaData))
                    {
                        tmpRelaData.iGiftValue = getGiftData.iGiftValue;
                        SetGetAllState();
                        if (null != fEventGetGiftInfoChanged)
                        {
                            fEventGetGiftInfoChanged.Invoke(getGiftData.ullRoleID);
                        }
                    }
                }
            }
        }

        private void OnNotifyAllSendGiftInfo(CSMsgResult result, net.CSPKG msg)
        {
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (msg.stBody.stCSSnsNotifySendAllGiftInfo != null)
            {
                net.CSSnsNotifySendAllGiftInfo sendGiftList = SysUtl.Clone<net.CSSnsNotifySendAllGiftInfo>(ref msg.stBody.stCSSnsNotifySendAllGiftInfo, net.CSSnsNotifySendAllGiftInfo.CURRVERSION);

                // Unlike the receive list, send times are not reset first, so friends absent from
                // this notify keep their previous time.
                for (int i = 0; i < sendGiftList.iFriendCnt; i++)
                {
                    net.CSSnsSendGiftNode data = sendGiftList.astFriendInfo[i];

                    if (data != null)
                    {
                        net.CSSnsRelaFriendNode tmpRelaData = null;
                        if (m_DicRelaFriendInfo.TryGetValue(data.ullRoleID, out tmpRelaData))
                        {
                            tmpRelaData.iSendGiftTm = data.iSendGiftTm;
                        }
                    }
                }
                SetSendAllState();
                if (null != fEventSendGiftInfoChanged)
                {
                    fEventSendGiftInfoChanged.Invoke(0);
                }
            }
        }

        private void OnNotifyOneSendGiftInfo(CSMsgResult result, net.CSPKG msg)
        {
            if ((Int32)result != (Int32)CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (msg.stBody.stCSSnsNotifySendOneGiftInfo != null)
            {
                net.CSSnsNotifySendOneGiftInfo sendGiftData = SysUtl.Clone<net.CSSnsNotifySendOneGiftInfo>(ref msg.stBody.stCSSnsNotifySendOneGiftInfo, net.CSSnsNotifySendOneGiftInfo.CURRVERSION);

                // After the send time and button state are updated, a platform prompt is shown: on
                // ApolloPlatform.Wechat it leads to a second confirm in SureTellFriendSendGift, on
                // ApolloPlatform.QQ straight to TellFriendSendGift, and on other platforms no
                // prompt appears.
                if (sendGiftData.ullRoleID != 0)
                {
                    net.CSSnsRelaFriendNode tmpRelaData = null;
                    if (m_DicRelaFriendInfo.TryGetValue(sendGiftData.ullRoleID, out tmpRelaData))
                    {
                        tmpRelaData.iSendGiftTm = sendGiftData.iSendGiftTm;
                        SetSendAllState();
                        if (null != fEventSendGiftInfoChanged)
                        {
                            fEventSendGiftInfoChanged.Invoke(sendGiftData.ullRoleID);

                            // The friend's OpenId is decoded to a string and passed through the
                            // dialogs as the callback parameter.
                            string szOpenId = StringUtility.UTF8BytesToString(ref tmpRelaData.szOpenID);
                            IGameTextManager gameTextMgr = (IGameTextManager)Framework.GameKernel.Get(EServiceType.GameTextManager);

                            string strTip = string.Empty;
                            if (gameTextMgr != null)
                            {
                                strTip = gameTextMgr.GetGameText(ENMGameTextID.TEXTID_SEND_GIFT_TIPS);
                            }

                            IUISys uiSys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
                            if (uiSys != null)
                            {
                                if (EnterGameData.m_ePlatForm == ApolloPlatform.Wechat)
                                {
                                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strTip, false,SureTellFriendSendGift,szOpenId);
                                }
                                else if (EnterGameData.m_ePlatForm == ApolloPlatform.QQ)
                                {
                                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strTip, false, TellFriendSendGift, szOpenId);
                                }
                            }
                        }
                    }
                }
            }
        }

        public void SureTellFriendSendGift(System.Object para)
        {
            IUISys uiSys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                // Second confirmation for the Wechat path; the OpenId parameter is forwarded
                // unchanged to TellFriendSendGift.
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "是否確認告訴好友?", false, TellFriendSendGift, para);
            }
        }

        public void TellFriendSendGift(System.Object para)
        {
            IGameTextManager gameTextMgr = (IGameTextManager)Framework.GameKernel.Get(EServiceType.GameTextManager);

            string strTip = string.Empty;
            if (gameTextMgr != null)
            {
                strTip = gameTextMgr.GetGameText(ENMGameTextID.TEXTID_SEND_GIFT_MSG);
            }

            ISnsSys snsSys = Framework.GameKernel.Get<ISnsSys>(EServiceType.SnsSys);
            if (snsSys != null)
            {
            }
        }

        /// <summary>
        /// Sets allSendInteractable to true as soon as one non-hero friend's last send falls on an
        /// earlier server day; otherwise each examined friend sets it false. Day numbers use
        /// integer division by 86400 seconds.
        /// </summary>
        public void SetSendAllState()
        {
            var enumerator = m_DicRelaFriendInfo.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Value.ullRoleID != ActorUtility.GetHeroRoleID())
                {
                    bool bUse = false;
                    int curTime = (int)CyteTia.Framework.Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
                    // For example, server time 172800 is day 2 and a send time of 90000 is day 1,
                    // so sending is available and the loop stops. A send time of 180000 is also
                    // day 2, giving false. A send-time day later than today also leaves bUse
                    // false.
                    if ((curTime / 86400) == (enumerator.Current.Value.iSendGiftTm / 86400))
                    {
                        bUse = false;
                    }
                    else if ((curTime / 86400) > (enumerator.Current.Value.iSendGiftTm / 86400))
                    {
                        bUse = true;
                    }

                    if (bUse)
                    {
                        allSendInteractable = true;
                        break;
                    }
                    else
                    {
                        allSendInteractable = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sets allGetInteractable to true at the first non-hero friend with a positive iGiftValue;
        /// otherwise each examined friend sets it false. An empty cache, or one holding only the
        /// hero, leaves the previous value.
        /// </summary>
        public void SetGetAllState()
        {
            var enumerator = m_DicRelaFriendInfo.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;
                if (current.Value.ullRoleID != ActorUtility.GetHeroRoleID())
                {
                    if (enumerator.Current.Value.iGiftValue > 0)
                    {
                        allGetInteractable = true;
                        break;
                    }
                    else
                    {
                        allGetInteractable = false;
                    }
                }
            }
        }

        public void InitializeFriendList()
        {
            // Only the Facebook platform fills m_DicSnSFriendInfo. A missing SNS service logs an
            // error and leaves the cache as it is.
            iMSDKAdapter.IiMSDKSnsService sns = Apollo.IApollo.Instance.GetService(iMSDKAdapter.iMSDKServiceType.kSns) as iMSDKAdapter.IiMSDKSnsService;

            if (sns == null)
            {
                Debug.Error("SnsService Null!");
                return;
            }

            if (EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.Facebook)
            {
                m_DicSnSFriendInfo.Clear();
                // The cache is cleared before the request and filled inside the callback.
                // Dictionary.Add throws ArgumentException if the collection repeats an OpenId.
                sns.GetFriendList("facebook_friendlist", delegate(Apollo.ApolloResult result, iMSDKAdapter.IMSDKRelationCollection collection)
                {
                    for (int i = 0; i < collection.FriendList.Count; i++)
                    {
                        iMSDKAdapter.IMSDKRelationInfo rlInfo = collection.FriendList[i];
                        m_DicSnSFriendInfo.Add(rlInfo.OpenId, rlInfo);
                    }
                }, 0, 0, -1, null);
            }
        }
        #endregion
    }
}
