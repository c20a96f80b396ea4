/*
 * Holds the player's SNS-related state received from the game server and sends the related
 * requests. Initialize marks the service initialized, creates SnsRelationMgr, registers handlers
 * for QQ VIP, game-center start, join-VIP award and award-response messages, subscribes to Apollo
 * share results and starts loading icon.bytes. UnInitialize marks shutdown, destroys the relation
 * manager, unregisters the QQ VIP and game-center handlers and drops share subscribers. Stored
 * values are read back through IsQQVIP, GetXinYueLevel, GetAwardInfo and the game-center flag
 * checks. The game-center byte is a bit set: bit 0 means started from the game center, and bit 1
 * is read by IsUsedStartFromGameCenter.
 */
using System.Diagnostics;
using net;

using Apollo;
using CyteTia.Framework;

using Debug = UnityEngine.Debug;
using System.IO;

namespace CyteTia
{

	public class SnsSys : CyteTia.Framework.IInitializeable, CyteTia.Framework.IServerEventHandler, ISnsSys
	{
		private const string thrumbURL = "https://img.example/images/web201512/msg_icon.png";

		public SnsSys()
		{
			
		}

		public string GroupOpenId
		{
			
			get{ return groupOpenId;}
		}
		public int GroupErrorCode 
		{	get{ return groupErrorCode;}
		}

		
		public string GroupKey
		{
			set{ groupKey = value;}
			get{ return groupKey;}
		}
		
		public int MemberNumber
		{
			get { return m_MemberNumber; }
		}

		/// <summary>
		/// Bound means a non-empty group open id on Wechat or QQ; any other platform is reported as
		/// not bound.
		/// </summary>
		public bool isBound
		{
			get
			{
				if (EnterGameData.m_ePlatForm == ApolloPlatform.Wechat)
				{
					return !string.IsNullOrEmpty(groupOpenId);
				}
				else if (EnterGameData.m_ePlatForm == ApolloPlatform.QQ)
				{
					return !string.IsNullOrEmpty(groupOpenId);
				}
				return false;
			}
		}
	
		public void OnSrvDisConnected(eYlmConnectorType type)
		{
		}

		public void OnSrvReConnected(eYlmConnectorType type)
		{
		}

		public void OnSrvReconnectLogin(eYlmConnectorType type)
		{
		}

		public uint uiServiceLevel { get; set; }	

		public void Initialize()
		{
			m_eServiceState = eServiceState.Initialized;
			// Create does nothing if a relation manager already exists.
			SnsRelationMgr.Create();

			NetworkSys networkSys = Singleton<NetworkSys>.Instance;
			networkSys.RegisterMsgHandler(8529u, OnSnsNotifyQQVIPInfo, eYlmConnectorType.GameSvr);
			networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_SNS_NOTIFY_GAMECENTER_INFO, OnSnsNotifyGameCenterInfo, eYlmConnectorType.GameSvr);
			networkSys.RegisterMsgHandler(8531u, OnSnsNotifyAwardInfo, eYlmConnectorType.GameSvr);
			networkSys.RegisterMsgHandler(8533u, OnSnsResGetAward, eYlmConnectorType.GameSvr);

			// Share results reach OnShared subscribers through OnShare.
			ApolloHelper.ApolloSnsService.Instance.onShareEvent += OnShare;

			string _rawBinFileName = "icon.bytes";
			// The bytes arrive through OnImgRawLoaded, and imgRawBytes stays null until then.
			BinFileLoader.LoadBinFileRawBytes(_rawBinFileName, OnImgRawLoaded);
		}

		public void UnInitialize()
		{
			m_eServiceState = eServiceState.Shutdown;
			SnsRelationMgr.Destory();

			NetworkSys networkSys = Singleton<NetworkSys>.Instance;
			networkSys.UnRegisterMsgHandler(8529u, OnSnsNotifyQQVIPInfo, eYlmConnectorType.GameSvr);
			networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_SNS_NOTIFY_GAMECENTER_INFO, OnSnsNotifyGameCenterInfo, eYlmConnectorType.GameSvr);
			
			// Drops all share subscribers; the next read of OnShared creates a fresh, empty event.
			m_OnShared = null;
		}

		//----------------------------------------
		// 分享
		//----------------------------------------
		private void OnImgRawLoaded(byte[] rawBytes)
		{
			imgRawBytes = rawBytes;
		}

		//----------------------------------------
		// SNS消息回调
		//----------------------------------------
		void OnSnsNotifyQQVIPInfo(CSMsgResult result, CSPKG msg)
		{
			// A failed result leaves the previously stored values unchanged.
			if (result != CSMsgResult.NoError)
				return;

			m_QQVIPFlag = msg.stBody.stCSSnsNotifyQQVipInfo.iVipFlag;
			m_XinYueLevel = msg.stBody.stCSSnsNotifyQQVipInfo.iXinyueLevel;
		}

		void OnSnsNotifyGameCenterInfo(CSMsgResult result, CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;

			// The server value replaces the whole byte, bit 1 included; listeners are then raised
			// with an empty argument array.
			m_StartFromGameCenter = msg.stBody.stCSSnsNotifyGameCenterInfo.bStartFromGameCenter;
			if (OnGameStartFromChanged != null)
				OnGameStartFromChanged.Invoke(new object[0]);
		}

		public void SetStartFromGameCenter(bool val)
		{
			// Only bit 0 changes, and bit 1 is kept: from 3, passing false gives 3 & 0xFE = 2, so
			// IsStartFromGameCenter is false while IsUsedStartFromGameCenter stays true.
			if (val)
				m_StartFromGameCenter |= (byte)1;
			else
				m_StartFromGameCenter &= unchecked((byte)~1);

			if (OnGameStartFromChanged != null)
				OnGameStartFromChanged.Invoke(new object[0]);
		}

		public FastEvent<OnGameStartFromChangedEvent> OnGameStartFromChanged
		{
			get
			{
				// Created on first read, so the getter never returns null and the null checks at
				// the call sites always pass.
				if (m_OnGameStartFromChanged == null)
					m_OnGameStartFromChanged = new FastEvent<OnGameStartFromChangedEvent>(eCSharSysEvent.eOnGameStarEvent);
				return m_OnGameStartFromChanged;
			}
		}

		void OnSnsNotifyAwardInfo(CSMsgResult result, CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;

			// Stored through SysUtl.Clone with the struct's CURRVERSION; GetAwardInfo returns null
			// until the first notification.
			AwardInfo = SysUtl.Clone(ref msg.stBody.stCSSnsNotifyJoinVipAwardInfo, CSSnsNotifyJoinVipAwardInfo.CURRVERSION);
		}

		void OnSnsResGetAward(CSMsgResult result, CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;
		}

		public void ReqGetAward(int type)
		{
			CSPKG msg = ProtocolUtility.BuildCSMsg(8532u, 0);
			// The int type is cast to a byte, so only its low 8 bits are sent.
			msg.stBody.stCSSnsReqGetJoinVipAward.bIsSuper = (byte)type;
			Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
		}

		public void NotifyServerQuickLogin()
		{
			CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REPORT_START_GAME_CENTER_FLAG, 0);
			// Reports bit 0 of the game-center byte as 1 or 0; bit 1 is not sent.
			msg.stBody.stCSReportStartGameCenterFlag.bFlag = (byte)(IsStartFromGameCenter() ? (char)1 : (char)0);
			Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
		}

		//----------------------------------------
		// 微信解绑群
		//----------------------------------------
		public enum EnmGroupResultErrorCode
		{
			SysError = -1,
			InnerError = -10000,
			GroupUpLimits = -10001,
			LinkError = -10003,
			JumpError = -10004,
			GroupIdExsit_Andorid = -10005,
			GroupUpLimits_Android = -10006,
			GroupIdNotExsit_Android = -10007,
			NoPermission = 2009,
			ParamerterError = 2010,
			GroupIdExsit_IOS = 2011,
			GroupUpLimits_IOS = 2012,
			GroupIdNotExsit_IOS = 2013,
			GroupIdHadCreated_IOS = 2014,
			GroupExceedJoinAmount_IOS = 2015,
		};

		private void NotifyUnbindWXGroup()
		{
			// Sends the request with only the reserve field set to zero.
			CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_UNBIND_FAMILY_WX_GROUP, 0);
			msg.stBody.stCSReqUnbindFamilyWXGroup.iReserve = 0;
			Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);

		}
		//----------------------------------------
		// 辅助函数
		//----------------------------------------
		public bool IsStartFromGameCenter()
		{
			return ((m_StartFromGameCenter & 1) != 0);
		}

		public bool IsUsedStartFromGameCenter()
		{
			return ((m_StartFromGameCenter & 2) != 0);
		}

		public bool CheckQQVIPFlag(QQVIPType type)
		{
			// True when any bit of the type's mask is set in the stored flag.
			return ((m_QQVIPFlag & (int)type) != 0);
		}

		public bool IsQQVIP()
		{
			// True if any one of the four VIP kinds is flagged.
			return CheckQQVIPFlag(QQVIPType.VipFlag) ||
				CheckQQVIPFlag(QQVIPType.YearVipFlag) ||
				CheckQQVIPFlag(QQVIPType.SuperVipFlag) ||
				CheckQQVIPFlag(QQVIPType.PoorVipFlag);
		}

		public int GetXinYueLevel()
		{
			return m_XinYueLevel;
		}

		public CSSnsNotifyJoinVipAwardInfo GetAwardInfo()
		{
			return AwardInfo;
		}

		//////////////////////////////////////////////////////////////////////////

		public  eServiceState GetServiceState()
		{
			return m_eServiceState;
		}


		private string GetShareMsgString(EShareMsgType type)
		{
			// Each platform has its own key set; a type missing from a platform's switch, such as
			// PVP on Wechat, and any other platform give an empty string.
			if (EnterGameData.m_ePlatForm == ApolloPlatform.QQ)
			{
				switch(type)
				{
					case EShareMsgType.Invite: return "gameobj.msg_invite";
					case EShareMsgType.Exceed: return "gameobj.msg_exceed";
					case EShareMsgType.Heart: 	return "gameobj.msg_heart";
					case EShareMsgType.PVP:	return "gameobj.msg_pvp";
					case EShareMsgType.Show: return "gameobj.msg_show";
				}
			}
			else if (EnterGameData.m_ePlatForm == ApolloPlatform.Wechat)
			{
				
				switch(type)
				{
					case EShareMsgType.Invite: return "MSG_INVITE";
					case EShareMsgType.Exceed: return "MSG_friend_exceed";
					case EShareMsgType.Heart: return "MSG_heart_send";
					case EShareMsgType.MomentHighScore: return "MSG_SHARE_MOMENT_HIGH_SCORE";
					case EShareMsgType.MomentBestScore: return "MSG_SHARE_MOMENT_BEST_SCORE";
					case EShareMsgType.FriendHighScore: return "MSG_SHARE_FRIEND_HIGH_SCORE";
					case EShareMsgType.FriendBestScore: return "MSG_SHARE_FRIEND_BEST_SCORE";
					case EShareMsgType.Crown: return "MSG_SHARE_FRIEND_CROWN";
				}
			}

			return string.Empty;
		}


		public FastEvent<OnSharedEvent> OnShared
		{
			get
			{
				if (m_OnShared == null)
					m_OnShared = new FastEvent<OnSharedEvent>();
				return m_OnShared;
			}
		}

		void OnShare(ApolloResult result, ApolloBufferBase buffer)
		{
			// Passes on only the result; the buffer is dropped.
			if (OnShared != null)
				OnShared.Invoke(new object[] { result });
		}

		private delegate void ScreenCaptureSuccessCallBack(string shareTitle, bool bSessionMode, string strPath);

		public void ShareMsg(string shareTitle, string ShareText, EShareMsgType shareType, bool bSessionMode = true, bool bAssignGroup = false)
		{
			ApolloHelper.IApolloSnsService _apolloSnsService = ApolloHelper.ApolloSnsService.Instance;
		}
	

		//-----------------------------------------
		private eServiceState m_eServiceState;

		private int groupErrorCode;
		private string groupOpenId = string.Empty;
		private string groupKey = string.Empty;
		private bool m_NotifyServer;
		private int m_QQVIPFlag = 0;
		private int m_XinYueLevel = 0;
		/// <summary>
		/// Bit 0 means started from the game center, and bit 1 is what IsUsedStartFromGameCenter
		/// reads.
		/// </summary>
		private byte m_StartFromGameCenter = 0;
		private int m_MemberNumber;
		private byte[] imgRawBytes = null;
		private CSSnsNotifyJoinVipAwardInfo AwardInfo = null;
		private FastEvent<OnGameStartFromChangedEvent> m_OnGameStartFromChanged = null;
		private FastEvent<OnSharedEvent> m_OnShared = null;
	}
}
