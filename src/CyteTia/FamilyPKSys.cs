/*
 * Client-side service for the family cup tournament. It tracks the tournament status sent by the
 * server, keeps the live state of the family PK battle, and drives the related UI, red points and
 * war button. Initialize starts loading two award config files. Only once both have loaded with
 * entries does _OnBinLoaded register the network handlers, the NPC talk callback and the hero
 * level listener, so no server message is handled before then. Status notifications update shared
 * fields such as iStatus, bSelfApply and the round counters, and the red-point properties,
 * OpenFamilyPKUI and the war button all read those fields. Battle begin, score and end messages
 * pass through SetFamilyPKInfo, which turns the host/guest pair round so that the m_Host* fields
 * hold the player's own family whenever its GID matches either side.
 */
using UnityEngine;
using System.Collections.Generic;
using bralevan;
using pelnelix;
using tsf4g_tdr_csharp;
using ProtoTable;
using DataCenter;
using CyteTia;
using CyteTia.Framework;
using net;

namespace CyteTia
{
	public class FamilyPKSys : CyteTia.Framework.IInitializeable, IFamilyPKSys
	{
		public const uint SWORD_NPC_NO = 60095;
		public const int FAMILY_PK_MAP_ID = 1208;

		/// <summary>
		/// Knockout award claim status from the last award-status notification;
		/// IfFamilyPkPostRankRed lights only while this equals 1.
		/// </summary>
		public byte Rewardstatus;

		/// <summary>
		/// bSelfApply is true when the player's family has enrolled, and OnNotifyEnrolled also sets
		/// it on a successful apply; bGroupSuc mirrors the server's group promotion flag.
		/// </summary>
		public bool bSelfApply = false;
		public bool bGroupSuc = false;
		/// <summary>
		/// Raw EnmFamilyCupClientStatus value; -1 until the first status notification. iOldStatus
		/// keeps the previous value so that status transitions can raise the one-shot red points.
		/// </summary>
		public short iStatus = -1;
		public short iOldStatus = -1;
		/// <summary>
		/// Starts at -1 and is set to 0 by any status update that finds the family not enrolled;
		/// nothing here sets it back, so a later update with the family enrolled during enrollment
		/// reads as "just applied".
		/// </summary>
		int iSelfApply = -1;
		public short iRankResult = -1;

		int iApplyFamilyFund = 0;
		int GroupNUm = 1;
		short iCurGroupRound = 0;
		short iCurRankRound = 0;
		short iBattleState = -1;
		public byte bWeekDay;
		public byte bStartMon = 0;
		public byte bStartDay = 0;
		public byte bEndMon = 0;
		public byte bEndDay = 0;
		public string strTime;

		/// <summary>
		/// Matchup names and country prefixes for the war button; each status update resets them to
		/// empty before filling them for the current stage.
		/// </summary>
		string familyName1 = null;
		string familyName2 = null;
		string countryName1 = null;
		string countryName2 = null;

		int warTime = 0;
		ulong ullBettingID = 0;

		/// <summary>
		/// bHighLight is raised when the hero crosses the open level. bEnrollClicked is set the
		/// first time a non-enrolled player opens the enroll stage, and nothing in this class
		/// clears it.
		/// </summary>
		bool bHighLight = false;
		bool bEnrollClicked = false;

		/// <summary>
		/// One-shot red points set on specific status transitions and cleared by OpenFamilyPKUI, or
		/// by the next status update, which resets all three first.
		/// </summary>
		bool bPostEnrollRed = false;
		bool bPostGroupRed = false;
		bool bPostRankRed = false;

		#region fields
		CyteTia.Framework.eServiceState m_eServiceState;

		/// <summary>
		/// Subscribers get the new stage whenever a score update inside the PK map reports a stage
		/// different from the stored one.
		/// </summary>
		FastEvent<System.Action<eFamilyPKStage>> m_OnFamilyPKBegin = new FastEvent<System.Action<eFamilyPKStage>>();
		FastEvent<System.Action> m_OnFamilyPKEnd = new FastEvent<System.Action>();
		FastEvent<System.Action> m_OnFamilyPKInfoChanged = new FastEvent<System.Action>();
		FastEvent<System.Action> m_OnGetFamilyPkHistoryInfo = new FastEvent<System.Action>();

		List<pelnelix.ClientFamilyCupGroupAwardConf> m_listGroupAward = new List<pelnelix.ClientFamilyCupGroupAwardConf>();
		List<pelnelix.ClientFamilyCupRankAwardConf> m_listRankAward = new List<pelnelix.ClientFamilyCupRankAwardConf>();
		BinStringTable m_binStrGroupAward;
		BinStringTable m_binStrRankAward;
		FastEvent<OnGetAplliedMember> m_onGetAplliedMemberCallback = new FastEvent<OnGetAplliedMember>();

		List<net.FamilyCupOneHistoryDetialForClient> m_listHistoryInfo = new List<net.FamilyCupOneHistoryDetialForClient>();
		FastEvent<OnGetmyMatch> m_onGetmyMatchCallback = new FastEvent<OnGetmyMatch>();

		FastEvent<OnGetGroupRank> m_onGetGroupRankCallback = new FastEvent<OnGetGroupRank>();
		FastEvent<OnKnockoutMatch> m_onGetKnockoutMatchCallback = new FastEvent<OnKnockoutMatch>();

		FastEvent<OnGetKnockoutRank> m_onGGetKnockoutRankCallback = new FastEvent<OnGetKnockoutRank>();
		FastEvent<OnApplied> m_onAppliedCallback = new FastEvent<OnApplied>();

		FastEvent<OnNotifylingjiang> m_onNotifylingjiangCallback = new FastEvent<OnNotifylingjiang>();
		FastEvent<OnNotifyFamilyPkHighLight> m_onNotifyFamilyPkHighLight = new FastEvent<OnNotifyFamilyPkHighLight>();

		FastEvent<System.Action> m_onGetBettingInfo = new FastEvent<System.Action>();
		FastEvent<System.Action> m_onUpdateFBItemBtnRedPoint = new FastEvent<System.Action>();

		/// <summary>
		/// Last battle stage reported by the server; reset to None when a battle begins and forced
		/// to End by the end notification.
		/// </summary>
		eFamilyPKStage m_PkStage;
		/// <summary>
		/// True when the player's family GID matched the host GID in the last SetFamilyPKInfo call;
		/// picks which server score fields count as the player's side.
		/// </summary>
		bool m_IsHost = true;
		string m_HostFamilyName;
		int m_HostFamilyServerId;
		ulong m_HostFamilyGId;
		int m_HostFamilyScore;
		string m_GuestFamilyName;
		int m_GuestFamilyServerId;
		ulong m_GuestFamilyGId;
		int m_GuestFamilyScore;
		ulong m_WinFamilyGid;
		/// <summary>
		/// Gather config of the sword NPC, read once in Initialize; its GatherTime is the divisor
		/// for the sword capture progress.
		/// </summary>
		bralevan.ClientNpcGatherInfo m_SwordGatherInfo;
		/// <summary>
		/// Sword position from the last score notification, passed to the score panel on every
		/// refresh.
		/// </summary>
		int m_SwordPosX;
		int m_SwordPosZ;
		string m_GatherSwordPlayerName;
		ulong ullHostFamilyGID;
		ulong ullGuestFamilyGID;
		/// <summary>
		/// Per-fighter rankings of the player's side (Host) and the opponent (Guest), rebuilt from
		/// scratch on each end notification.
		/// </summary>
		List<FamilyPKFighterInfo> m_HostFighterInfoList = new List<FamilyPKFighterInfo>();
		List<FamilyPKFighterInfo> m_GuestFighterInfoList = new List<FamilyPKFighterInfo>();

		/// <summary>
		/// Raised at the end of every status notification with a freshly built WarBtnStatus, when
		/// at least one handler is attached.
		/// </summary>
		public event System.Action<WarBtnStatus> m_OnWarBtnStatusChanged;
		#endregion

		#region Properties

		public uint uiServiceLevel { get; set; }

		#endregion Properties

		#region Accessor
		public CyteTia.Framework.eServiceState GetServiceState()
		{
			return m_eServiceState;
		}

		public bool isApplied()
		{
			return bSelfApply;
		}

		public int GetGroupNum()
		{
			return GroupNUm;
		}

		public int GetKnockoutRound()
		{
			return iCurRankRound;

		}

		public int GetWarTime()
		{
			return warTime;
		}
		public int GetCurGroupRound()
		{
			return iCurGroupRound;
		}
		#endregion

        /// <summary>
        /// Reacts to the player confirming a cup notification dialog: a confirmed group-complete or
        /// knockout-complete dialog opens the matching post-stage view, and any other answer is
        /// ignored.
        /// </summary>
        void mNtyDlgClickHander(net.ENMDialogType dlgType, bool isYes)
        {
            if (isYes && dlgType == net.ENMDialogType.ENM_DIALOG_TYPE_FAMILY_CUP_GROUP_COMPLETE)
            {
                FamilyBattleMain.Show(BattleStage.postGroup);
            }
            else if (isYes && dlgType == net.ENMDialogType.ENM_DIALOG_TYPE_FAMILY_CUP_KNOCKOUT_COMPLETE)
            {
                FamilyBattleMain.Show(BattleStage.postKnockout);
            }
        }
 
		/// <summary>
		/// Starts both award file loads. Their callbacks finish setup, so the network handlers are
		/// not active when this method returns. The sword gather info and the dialog handler are
		/// bound at once.
		/// </summary>
		public void Initialize()
		{
			// 配置文件加载
			BinFileLoader.LoadBinFileData<pelnelix.ClientFamilyCupGroupAwardConf>(
				"BinFile/family/familyPk_group_award.bin", _FamilyPkGroupAwardBinLoadCallback);
			BinFileLoader.LoadBinFileData<pelnelix.ClientFamilyCupRankAwardConf>(
				"BinFile/family/familyPk_rank_award.bin", _FamilyPkRankAwardBinLoadCallback);

			// 游戏状态变化事件监听
			if ( Singleton<GameState>.Instance != null )
			{
				// The scene-change handler shows or hides the score panel and the convey button
				// when the player enters or leaves the PK map.
				Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler( _OnSceneChanged );
			}

			// If the NPC manager is missing, m_SwordGatherInfo keeps its default value.
			INPCManager npcMgr = CyteTia.Framework.GameKernel.Get<INPCManager>( EServiceType.NPCManager );
			if ( npcMgr != null )
			{
				m_SwordGatherInfo = npcMgr.GetNpcGatherInfo( SWORD_NPC_NO );
			}

			// The state is marked Initialized before the bin callbacks run; _OnBinLoaded sets it
			// again once the handlers are registered.
			m_eServiceState = Framework.eServiceState.Initialized;

            if (Singleton<GameTextManager>.Instance != null)
                Singleton<GameTextManager>.Instance.mEventNtyDlgClickClick.RegisterHandler(mNtyDlgClickHander);
		}

		/// <summary>
		/// Undoes the registrations made by Initialize and _OnBinLoaded and marks the service shut
		/// down. It unregisters every network handler even if _OnBinLoaded never registered them.
		/// </summary>
		public void UnInitialize()
		{
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_BEGIN, _OnNotifyFamilyCupBegin, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_SCORE, _OnNotifyFamilyCupScore, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_END, _OnNotifyFamilyCupEnd, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_RES_ENTER_FAMILY_CUP, _OnResEnterFamilyCup, eYlmConnectorType.GameSvr );

			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_STATUS, OnNotifyFamilyPKStatus, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_KNOCKOUT_RANK_AWARD_STATUS, OnNotifyFamilyPKrewardStatus, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_TIME, OnNotifyFamilyPkTime, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_RES_HISTORY_FAMILY_CUP_INFO, OnResFamilyPkHistoryInfo, eYlmConnectorType.GameSvr );

			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_RES_FAMILY_CUP_APPLY_FAMILY_INFO, OnNotifyEnrolledMember, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_RES_FAMILY_CUP_APPLY, OnNotifyEnrolled, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_RES_SELF_FAMILY_CUP_INFO, OnNotifyMyMatch, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_RES_FAMILY_CUP_KNOCKOUT_INFO, OnNotifyKnockoutMatch, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_RES_FAMILY_CUP_GROUP_RANK_INFO, OnNotifyGroupMatchRank, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler( (uint)EnmCmdID.CS_RES_FAMILY_CUP_KNOCKOUT_RANK_INFO, OnNotifyFinalResult, eYlmConnectorType.GameSvr );

			// The level listener is detached from whichever hero actor exists now; if it differs
			// from the one present at registration, the earlier subscription is left in place.
			NPCDialog.UnregisterTalkActionCallback( eTalkEventType.TalkWithStrongestFamily );

			SceneActor mainPlayer = ActorUtility.GetHeroSceneActor();
			if ( mainPlayer != null )
			{
				mainPlayer.Attribute.OnModifyIntAttributeEvent.UnregisterHandler( OnModifyHeroIntAttr );
			}
			
			if ( Singleton<GameState>.Instance != null )
			{
				Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler( _OnSceneChanged );
			}

			// The stage is reset so that a later score update compares against None and raises the
			// begin event again.
			m_PkStage = eFamilyPKStage.None;

			m_eServiceState = Framework.eServiceState.Shutdown;

            if (Singleton<GameTextManager>.Instance != null)
                Singleton<GameTextManager>.Instance.mEventNtyDlgClickClick.UnregisterHandler(mNtyDlgClickHander);
		}

		/// <summary>
		/// Keeps every loaded entry that casts to the group award type, skipping any that do not,
		/// and stores the string table. On a load error it logs and returns without calling
		/// _OnBinLoaded.
		/// </summary>
		protected void _FamilyPkGroupAwardBinLoadCallback( List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, System.String error )
		{
			if ( error != null )
			{
				Debug.Error( error );
				return;
			}
			for ( int i = 0; i < listLoadedBinData.Count; ++i )
			{
				pelnelix.ClientFamilyCupGroupAwardConf groupAwardConf = listLoadedBinData[i] as pelnelix.ClientFamilyCupGroupAwardConf;
				if ( groupAwardConf != null )
				{
					m_listGroupAward.Add( groupAwardConf );
				}
				m_binStrGroupAward = binStringTable;
			}
			m_binStrGroupAward = binStringTable;
			_OnBinLoaded();
		}

		/// <summary>
		/// Same pattern as the group callback, for knockout-rank award entries; an error skips
		/// _OnBinLoaded, so the handlers stay unregistered.
		/// </summary>
		protected void _FamilyPkRankAwardBinLoadCallback( List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, System.String error )
		{
			if ( error != null )
			{
				Debug.Error( error );
				return;
			}
			for ( int i = 0; i < listLoadedBinData.Count; ++i )
			{
				pelnelix.ClientFamilyCupRankAwardConf rankAwardConf = listLoadedBinData[i] as pelnelix.ClientFamilyCupRankAwardConf;
				if ( rankAwardConf != null )
				{
					m_listRankAward.Add( rankAwardConf );
				}
			}
			m_binStrRankAward = binStringTable;
			_OnBinLoaded();
		}

		/// <summary>
		/// Runs after each award file finishes loading, but goes past the guard only when both
		/// lists already hold entries. The second callback to complete therefore performs the
		/// registration. If either file yields no usable entries, no message handler, NPC callback
		/// or level listener is registered.
		/// </summary>
		protected void _OnBinLoaded()
		{
			if ( m_listGroupAward == null || m_listGroupAward.Count <= 0 ||
				m_listRankAward == null || m_listRankAward.Count <= 0 )
			{
				return;
			}

			// Message handlers for battle begin, live score, battle end and the enter-cup
			// response; these fill the host/guest battle state.
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_BEGIN, _OnNotifyFamilyCupBegin, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_SCORE, _OnNotifyFamilyCupScore, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_END, _OnNotifyFamilyCupEnd, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_RES_ENTER_FAMILY_CUP, _OnResEnterFamilyCup, eYlmConnectorType.GameSvr );

			// Tournament-wide notifications: status, schedule, award claim status and history.
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_STATUS, OnNotifyFamilyPKStatus, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_TIME, OnNotifyFamilyPkTime, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_NOTIFY_FAMILY_CUP_KNOCKOUT_RANK_AWARD_STATUS, OnNotifyFamilyPKrewardStatus, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_RES_HISTORY_FAMILY_CUP_INFO, OnResFamilyPkHistoryInfo, eYlmConnectorType.GameSvr );

			// Responses to the Req* methods, each forwarded to its public callback event.
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_RES_FAMILY_CUP_APPLY_FAMILY_INFO, OnNotifyEnrolledMember, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_RES_FAMILY_CUP_APPLY, OnNotifyEnrolled, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_RES_SELF_FAMILY_CUP_INFO, OnNotifyMyMatch, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_RES_FAMILY_CUP_KNOCKOUT_INFO, OnNotifyKnockoutMatch, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_RES_FAMILY_CUP_GROUP_RANK_INFO, OnNotifyGroupMatchRank, eYlmConnectorType.GameSvr );
			Singleton<NetworkSys>.Instance.RegisterMsgHandler( (uint)EnmCmdID.CS_RES_FAMILY_CUP_KNOCKOUT_RANK_INFO, OnNotifyFinalResult, eYlmConnectorType.GameSvr );

			// OnReqTalkWithSrongestUI handles this NPC talk event type from now on.
			NPCDialog.RegisterTalkActionCallback( eTalkEventType.TalkWithStrongestFamily, OnReqTalkWithSrongestUI );

			
			// The level listener is only attached when the hero actor already exists at this
			// point; otherwise crossing the open level never raises the highlight.
			SceneActor mainPlayer = ActorUtility.GetHeroSceneActor();
			if ( mainPlayer != null )
			{
				mainPlayer.Attribute.OnModifyIntAttributeEvent.RegisterHandler( OnModifyHeroIntAttr );
			}

			m_eServiceState = Framework.eServiceState.Initialized;
		}

		#region Events Register
		public FastEvent<System.Action<eFamilyPKStage>> onFamilyPKBegin
		{
			get { return m_OnFamilyPKBegin; }
		}

		public FastEvent<System.Action> onFamilyPKEnd
		{
			get { return m_OnFamilyPKEnd; }
		}


		/// <summary>
		/// Builds a month/day range from the four schedule bytes; before any schedule notification
		/// all of them are 0.
		/// </summary>
		public string GetMatchDate()
		{
			string date = bStartMon + "月" + bStartDay + "日-" + bEndMon + "月" + bEndDay + "日";
			return date;
		}


		public FastEvent<OnGetAplliedMember> onGetAplliedMemberCallback
		{
			get { return m_onGetAplliedMemberCallback; }
		}
		

		public FastEvent<OnGetmyMatch> onGetmyMatchCallback
		{
			get { return m_onGetmyMatchCallback; }
		}


		public FastEvent<OnGetGroupRank> onGetGroupRankCallback
		{
			get { return m_onGetGroupRankCallback; }
		}


		public FastEvent<OnKnockoutMatch> onGetKnockoutMatchCallback
		{
			get { return m_onGetKnockoutMatchCallback; }
		}
		public FastEvent<OnGetKnockoutRank> onGGetKnockoutRankCallback
		{
			get { return m_onGGetKnockoutRankCallback; }
		}


		public FastEvent<OnNotifylingjiang> onNotifylingjiangCallback
		{
			get { return m_onNotifylingjiangCallback; }
		}
		public FastEvent<OnApplied> onAppledCallback
		{
			get { return m_onAppliedCallback; }
		}

		/// <summary>
		/// True only while the scene manager reports FAMILY_PK_MAP_ID as the current scene.
		/// </summary>
		public bool isInFamilyPK
		{
			get
			{
				if ( Singleton<SceneMgr>.Instance != null && Singleton<SceneMgr>.Instance.GetCurrentSceneID() == FAMILY_PK_MAP_ID )
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// After SetFamilyPKInfo the Host slot holds the player's side, so this property and
		/// hostFamilyName return the same field.
		/// </summary>
		public string realMyfamilyName
		{
			get
			{
				return m_HostFamilyName;
			}
		}
		public string realEnemyFamilyName
		{
			get
			{
				return m_GuestFamilyName;
			}
		}

		public string hostFamilyName
		{
			get
			{
				return m_HostFamilyName;
			}
		}

		public int hostFamilySvrId
		{
			get
			{
				return m_HostFamilyServerId;
			}
		}

		public string guestFamilyName
		{
			get
			{
				return m_GuestFamilyName;
			}
		}

		public int guestFamilySvrId
		{
			get
			{
				return m_GuestFamilyServerId;
			}
		}

		public ulong hostFamilyGID
		{
			get
			{
				return m_HostFamilyGId;
			}
		}

		public ulong guestFamilyGID
		{
			get
			{
				return m_GuestFamilyGId;
			}
		}

		/// <summary>
		/// Last stage received from score and end notifications.
		/// </summary>
		public eFamilyPKStage pkStage
		{
			get
			{
				return m_PkStage;
			}
		}

		/// <summary>
		/// True for the three group-phase statuses: free, in match and complete.
		/// </summary>
		public bool isInGroupMatch()
		{
			net.EnmFamilyCupClientStatus eStatus = ( net.EnmFamilyCupClientStatus )iStatus;
			return eStatus == EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_FREE ||
				eStatus == EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_IN_MATCH ||
				eStatus == EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_COMPLETE;
		}

		/// <summary>
		/// Loads the result popup. Rewards are looked up with result 1 if the player's family GID
		/// equals the winner GID, and with 0 otherwise.
		/// </summary>
		public void OpenPKResultUI()
		{
			Singleton<UISys>.Instance.ReqLoadUI( UIID.UIID_FamilyPKResultNotify, (para, go) =>
			{
				UIFamilyPKResultNotify uiResult = go.GetComponent<UIFamilyPKResultNotify>();
				if ( uiResult != null )
				{
					IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
					if ( familySys != null )
					{
						// If the family service is unavailable, the win/lose image and rewards are
						// not set, but the names and fighter lists still are.
						if ( familySys.familyGID == m_WinFamilyGid )
						{
							uiResult.SetResultImg( true );
							// GetSingleMatchAwardInfo can return null when no config row matches;
							// the array goes to the UI unchecked.
							FamilyCupGoodsAwardConf[] awardList = GetSingleMatchAwardInfo( 1 );
							uiResult.SetRewardIcon( awardList );
							uiResult.SetResultImg( true );
						}
						else
						{
							FamilyCupGoodsAwardConf[] awardList = GetSingleMatchAwardInfo( 0 );
							uiResult.SetRewardIcon( awardList );
							uiResult.SetResultImg( false );
						}
					}
					// The player's side (host slots) always fills the SetWinInfo call and the
					// opponent the SetLoseInfo call.
					uiResult.SetGetSwordPlayerName( m_GatherSwordPlayerName );
					uiResult.SetWinInfo( m_HostFamilyName, m_HostFamilyScore, m_HostFighterInfoList, m_HostFamilyServerId );
					uiResult.SetLoseInfo( m_GuestFamilyName, m_GuestFamilyScore, m_GuestFighterInfoList, m_GuestFamilyServerId );
				}
			}, null );
		}
		#endregion
		#region Req Methods
		/// <summary>
		/// Does nothing while already on the PK map, so the in-match war button click cannot resend
		/// the request from inside the arena.
		/// </summary>
		public void ReqEnterFamilyCup()
		{
			if ( isInFamilyPK == true )
			{
				return;
			}

			CSPKG req = ProtocolUtility.BuildCSMsg( ( uint )EnmCmdID.CS_REQ_ENTER_FAMILY_CUP );
			Singleton<NetworkSys>.Instance.SendCSMsg( ref req, eYlmConnectorType.GameSvr );
		}
		/// <summary>
		/// The page index is sent as a short. The reply arrives through OnNotifyEnrolledMember and
		/// onGetAplliedMemberCallback.
		/// </summary>
		public void ReqGetEnrolledMember(int page)
		{
			CSPKG req = ProtocolUtility.BuildCSMsg( ( uint )EnmCmdID.CS_REQ_FAMILY_CUP_APPLY_FAMILY_INFO );
			req.stBody.stCSReqFamilyCupApplyFamilyInfo.nPageIndex = (short)page;
			Singleton<NetworkSys>.Instance.SendCSMsg( ref req, eYlmConnectorType.GameSvr );

		}
		public void ReqEnroll()
		{
			CSPKG req = ProtocolUtility.BuildCSMsg( ( uint )EnmCmdID.CS_REQ_FAMILY_CUP_APPLY );
			
			Singleton<NetworkSys>.Instance.SendCSMsg( ref req, eYlmConnectorType.GameSvr );
		}
		public void ReqGetMyMatch()
		{
			CSPKG req = ProtocolUtility.BuildCSMsg( ( uint )CS_PROTOCAL.CS_CMD_REQ_FAMILYCUP_ONE_INFO );
			Singleton<NetworkSys>.Instance.SendCSMsg( ref req, eYlmConnectorType.GameSvr );
		}
		public void ReqKnockoutMatch( int stage )
		{
			CSPKG req = ProtocolUtility.BuildCSMsg( ( uint )EnmCmdID.CS_REQ_FAMILY_CUP_KNOCKOUT_INFO );
			req.stBody.stCSReqFamilyCupKnockOutInfo.nKnockoutRound = (short)stage;
			Singleton<NetworkSys>.Instance.SendCSMsg( ref req, eYlmConnectorType.GameSvr );
		}
		/// <summary>
		/// Both arguments are narrowed to bytes, so values above 255 wrap (300 becomes 44). The
		/// reply goes through OnNotifyGroupMatchRank.
		/// </summary>
		public void ReqGroupMatchRank(int groupnum, int page)
		{
			CSPKG req = ProtocolUtility.BuildCSMsg( ( uint )EnmCmdID.CS_REQ_FAMILY_CUP_GROUP_RANK_INFO );
			
			req.stBody.stCSReqFamilyCupGroupRankInfo.bGroupIndex = (byte)groupnum;
			req.stBody.stCSReqFamilyCupGroupRankInfo.nPageIndex = (byte)page;
			Singleton<NetworkSys>.Instance.SendCSMsg( ref req, eYlmConnectorType.GameSvr );

		}
		public void ReqGetFinalResult()
		{
			CSPKG req = ProtocolUtility.BuildCSMsg( ( uint )EnmCmdID.CS_REQ_FAMILY_CUP_KNOCKOUT_RANK_INFO );
			Singleton<NetworkSys>.Instance.SendCSMsg( ref req, eYlmConnectorType.GameSvr );
		}
		public void ReqGetReward()
		{
			CSPKG req = ProtocolUtility.BuildCSMsg( ( uint )net.EnmCmdID.CS_REQ_FAMILY_CUP_KNOCKOUT_RANK_AWARD );
			Singleton<NetworkSys>.Instance.SendCSMsg( ref req, eYlmConnectorType.GameSvr );
		}
		public void ReqGetFamilyPkHistoryInfo()
		{
			CSPKG req = ProtocolUtility.BuildCSMsg( ( uint )net.EnmCmdID.CS_REQ_HISTORY_FAMILY_CUP_INFO );
			Singleton<NetworkSys>.Instance.SendCSMsg( ref req, eYlmConnectorType.GameSvr );
		}

		public FastEvent<System.Action> onFamilyPKInfoChanged
		{
			get
			{
				return m_OnFamilyPKInfoChanged;
			}
		}
		public FastEvent<System.Action> onGetFamilyPkHistoryInfo
		{
			get
			{
				return m_OnGetFamilyPkHistoryInfo;
			}
		}

		public List<pelnelix.ClientFamilyCupGroupAwardConf> GetGroupAwardConfList()
		{
			return m_listGroupAward;
		}
		public List<pelnelix.ClientFamilyCupRankAwardConf> GetRankAwardConfList()
		{
			return m_listRankAward;
		}
		public BinStringTable GetGroupAwardBinStrTable()
		{
			return m_binStrGroupAward;
		}
		public BinStringTable GetRankAwardBinStrTable()
		{
			return m_binStrRankAward;
		}

		public List<net.FamilyCupOneHistoryDetialForClient> GetFamilyPkHistoryInfo()
		{
			return m_listHistoryInfo;
		}

		#endregion
		public FastEvent<System.Action> onGetBettingInfo
		{
			get { return m_onGetBettingInfo; }
		}
		// 押注
		public void OnClickFamilyPkDianZanBtn( ulong m_ullGambleID, int index )
		{
			// The gamble ID is kept in a field because the UI load callback gets only the index as
			// its parameter; a second click before the load completes replaces the ID.
			ullBettingID = m_ullGambleID;
			IUISys sys = GameKernel.Get( EServiceType.UISys ) as IUISys;
			if ( sys != null )
			{
				sys.ReqLoadUI( UIID.UIID_GamblePanelUI, _OnGamblePanelUILoaded, index );
			}
		}
		/// <summary>
		/// Reads the index passed as the ReqLoadUI parameter, together with the stored
		/// ullBettingID, and opens the panel for the family PK gamble type.
		/// </summary>
		private void _OnGamblePanelUILoaded( System.Object para, UnityEngine.GameObject go )
		{
			if ( go != null )
			{
				GamblePanelUI gamblePanel = go.GetComponent<GamblePanelUI>();
				if ( gamblePanel != null )
				{
					int index = ( int )para;
					gamblePanel.InitUI( index, ullBettingID, eWarGambleType.FamilyPkWar );
				}
			}
		}

		public FastEvent<System.Action> onUpdateFBItemRedPoint
		{
			get { return m_onUpdateFBItemBtnRedPoint; }
		}

		/// <summary>
		/// Opens the tournament UI stage that matches iStatus and clears one-shot red points when
		/// the player views them. Statuses with no case, such as -1 before the first notification,
		/// open nothing.
		/// </summary>
		public void OpenFamilyPKUI()
		{
			switch ( iStatus )
			{
				// Enrollment stage: a non-enrolled player sees the enroll red point cleared the
				// first time by setting bEnrollClicked. An enrolled player clears bPostEnrollRed
				// instead.
				case ( short )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_ENROLL:
					{
						FamilyBattleMain.Show( BattleStage.enroll );
						if ( bSelfApply == false )
						{
							if ( bEnrollClicked == false )
							{
								bEnrollClicked = true;

								if ( m_onUpdateFBItemBtnRedPoint != null )
								{
									m_onUpdateFBItemBtnRedPoint.Invoke();
								}
								IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
								if ( familySys != null )
								{
									familySys.CalRedPoint();
								}
							}
						}
						else
						{
							if ( bPostEnrollRed == true )
							{
								bPostEnrollRed = false;

								if ( m_onUpdateFBItemBtnRedPoint != null )
								{
									m_onUpdateFBItemBtnRedPoint.Invoke();
								}
								IFamilySys familySys = GameKernel.Get( EServiceType.FamilySys ) as IFamilySys;
								if ( familySys != null )
								{
									familySys.CalRedPoint();
								}
							}
						}
						break;
					}
				// Group matches in progress or between rounds both show the group view without
				// touching red points.
				case ( short )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_IN_MATCH:
				case ( short )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_FREE:
					{
						FamilyBattleMain.Show( BattleStage.group );
						break;
					}
				// Viewing the group results consumes bPostGroupRed and asks the FB item button and
				// the family system to recompute their red points.
				case ( short )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_COMPLETE:
					{
						FamilyBattleMain.Show( BattleStage.postGroup );
						if ( bPostGroupRed == true )
						{
							bPostGroupRed = false;

							if ( m_onUpdateFBItemBtnRedPoint != null )
							{
								m_onUpdateFBItemBtnRedPoint.Invoke();
							}
							IFamilySys familySys = GameKernel.Get( EServiceType.FamilySys ) as IFamilySys;
							if ( familySys != null )
							{
								familySys.CalRedPoint();
							}
						}
						break;
					}
				// bPostRankRed is not cleared here. The knockout-complete red point drops only
				// when a status update resets it or the award status changes from 1.
				case ( short )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_FREE:
				case ( short )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_IN_MATCH:
					{
						FamilyBattleMain.Show( BattleStage.knockout );
						break;
					}
				case ( short )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_COMPLETE:
					{
						FamilyBattleMain.Show( BattleStage.postKnockout );
						break;
					}
				default:
					break;
			}
		}

		/// <summary>
		/// Any tournament red point or the level-up highlight makes this true.
		/// </summary>
		public bool IfFamilyBattleRed
		{
			get
			{
				if ( IfFamilyPkItemHighLight == true )
				{
					return true;
				}
				if ( IfFamilyPkEnrollRed == true )
				{
					return true;
				}

				if ( IfFamilyPkPostEnrollRed == true )
				{
					return true;
				}

				if ( IfFamilyPkPostGroupRed == true )
				{
					return true;
				}

				if ( IfFamilyPkPostRankRed == true )
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Same checks as IfFamilyBattleRed except the level-up highlight, which only affects the
		/// family battle entry.
		/// </summary>
		public bool IfFamilyBattleItemBtnRed
		{
			get
			{
				if ( IfFamilyPkEnrollRed == true )
				{
					return true;
				}

				if ( IfFamilyPkPostEnrollRed == true )
				{
					return true;
				}

				if ( IfFamilyPkPostGroupRed == true )
				{
					return true;
				}

				if ( IfFamilyPkPostRankRed == true )
				{
					return true;
				}
				return false;
			}
		}

		public FastEvent<OnNotifyFamilyPkHighLight> onNotifyFamilyPkHighLight
		{
			get
			{
				return m_onNotifyFamilyPkHighLight;
			}
		}

		/// <summary>
		/// Set by OnModifyHeroIntAttr when the hero reaches the open level; external code may clear
		/// it through the setter.
		/// </summary>
		public bool IfFamilyPkItemHighLight
		{
			get
			{
				return bHighLight;
			}
			set
			{
				bHighLight = value;
			}
		}

		/// <summary>
		/// Lit only for a family master or vice master at or above the open level, during
		/// enrollment, while the family has not applied and the enroll view has not yet been
		/// opened.
		/// </summary>
		public bool IfFamilyPkEnrollRed
		{
			get
			{
				bool bRed = false;
				IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
				if ( familySys != null && familySys.IfHasFamily() == true )
				{
					net.ENMFamilyOfficialPosition pos = familySys.GetHeroOfficialPos();
					if ( pos == net.ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER ||
						pos == net.ENMFamilyOfficialPosition.ENM_FAMILY_POS_VICE_MASTER )
					{
						if ( ActorUtility.GetHeroLevel() >= GetFamilyPkOpenLevel() )
						{
							if ( iStatus == (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_ENROLL )
							{
								if ( bSelfApply == false && bEnrollClicked == false )
								{
									bRed = true;
								}
							}
						}
					}
				}
				return bRed;
			}
		}

		/// <summary>
		/// Each post-stage red point also requires membership in a family and the open level, so
		/// the flag alone lights nothing for a player without a family.
		/// </summary>
		public bool IfFamilyPkPostEnrollRed
		{
			get
			{
				bool bRed = false;
				IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
				if ( familySys != null && familySys.IfHasFamily() == true )
				{
					if ( ActorUtility.GetHeroLevel() >= GetFamilyPkOpenLevel() )
					{
						if ( bPostEnrollRed == true )
						{
							bRed = true;
						}
					}
				}
				return bRed;
			}
		}

		public bool IfFamilyPkPostGroupRed
		{
			get
			{
				bool bRed = false;
				IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
				if ( familySys != null && familySys.IfHasFamily() == true )
				{
					if ( ActorUtility.GetHeroLevel() >= GetFamilyPkOpenLevel() )
					{
						if ( bPostGroupRed == true )
						{
							bRed = true;
						}
					}
				}
				return bRed;
			}
		}

		public bool IfFamilyPkPostRankRed
		{
			get
			{
				bool bRed = false;
				IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
				if ( familySys != null && familySys.IfHasFamily() == true )
				{
					if ( ActorUtility.GetHeroLevel() >= GetFamilyPkOpenLevel() )
					{
						// Requires both the knockout-complete transition flag and an award claim
						// status of 1.
						if ( bPostRankRed == true && GetRewardStatus() == 1 )
						{
							bRed = true;
						}
					}
				}
				return bRed;
			}
		}

		# region 消息回调
		/// <summary>
		/// A new battle starting. The stage is reset to None so that the first score update inside
		/// the map sees a change and raises onFamilyPKBegin.
		/// </summary>
		protected void _OnNotifyFamilyCupBegin( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				return;
			}

			m_PkStage = eFamilyPKStage.None;

			CSNotifyFamilyCupBegin notify = msg.stBody.stCSNotifyFamilyCupBegin;
			string hostFamilyName = StringUtility.UTF8BytesToString( ref notify.szHostFamilyName );
			ulong hostFamilyGid = notify.ullHostFamilyGID;
			string guestFamilyName = StringUtility.UTF8BytesToString( ref notify.szGuestFamilyName );
			ulong guestFamilyGid = notify.ullGuestFamilyGID;
			// Orients names and GIDs to the player's side before the popup needs them.
			SetFamilyPKInfo( hostFamilyGid, guestFamilyGid, hostFamilyName, guestFamilyName );

			Singleton<UISys>.Instance.ReqLoadUI( UIID.UIID_FamilyPKBeginNotify, ( para, go ) =>
			{
				if ( go == null )
				{
					return;
				}
				UIFamilyPKBeginNotify uiBegin = go.GetComponent<UIFamilyPKBeginNotify>();
				if ( uiBegin != null )
				{
					IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
					if ( familySys != null )
					{
						string sLeftName = null;
						string sRightName = null;
						
						// The player's own family goes on the left; if its GID is not the host
						// GID, the guest name is shown on the left instead.
						if ( familySys.familyGID == hostFamilyGid )
						{
							sLeftName = hostFamilyName;
							sRightName = guestFamilyName;
						}
						else
						{
							sLeftName = guestFamilyName;
							sRightName = hostFamilyName;
						}
						// During the group phase the opponent's name is hidden behind a
						// placeholder.
						if ( isInGroupMatch() == true )
						{
							sRightName = "未知家族";
						}
						uiBegin.SetLeftFamilyName( sLeftName );
						uiBegin.SetRightFamilyName( sRightName );
					}
				}
			} );
		}

		/// <summary>
		/// The enter response refreshes the GIDs and names only; SetFamilyPKInfo also resets the
		/// stored server IDs to 0, because none are passed.
		/// </summary>
		protected void _OnResEnterFamilyCup( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				return;
			}
			CSResEnterFamilyCup resEnter = msg.stBody.stCSResEnterFamilyCup;
			string hostFamilyName = StringUtility.UTF8BytesToString( ref resEnter.szHostFamilyName );
			ulong hostFamilyGid = resEnter.ullHostFamilyGID;
			string guestFamilyName = StringUtility.UTF8BytesToString( ref resEnter.szGuestFamilyName );
			ulong guestFamilyGid = resEnter.ullGuestFamilyGID;

			SetFamilyPKInfo( hostFamilyGid, guestFamilyGid, hostFamilyName, guestFamilyName );
		}

		/// <summary>
		/// Live battle update: stores the sword position, refreshes the GIDs (names stay as before,
		/// since none are passed), tracks stage changes, and pushes scores to the score panel,
		/// loading it first if needed.
		/// </summary>
		protected void _OnNotifyFamilyCupScore( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				return;
			}

			CSNotifyFamilyCupScore retObj = msg.stBody.stCSNotifyFamilyCupScore;

			m_SwordPosX = retObj.stSworldPos.x;
			m_SwordPosZ = retObj.stSworldPos.z;


			ulong hostFamilyGID = retObj.ullHostFamilyGID;
			ulong guestFamilyGID = retObj.ullGuestFamilyGID;
			SetFamilyPKInfo( hostFamilyGID, guestFamilyGID );

			// The server status is cast straight to eFamilyPKStage, so the two enums must share
			// values.
			eFamilyPKStage stage = ( eFamilyPKStage )retObj.iStatus;
			// The begin event fires only inside the PK map and only on a change. If the same stage
			// arrives twice, the second update just refreshes the panel.
			if ( isInFamilyPK == true && m_PkStage != stage )
			{
				m_OnFamilyPKBegin.Invoke( stage );

				// Reaching Start cancels the preparation timer.
				if ( stage == eFamilyPKStage.Start )
				{
					ITimerManager timerMgr = GameKernel.Get<ITimerManager>( EServiceType.TimerManager );
					if ( timerMgr != null )
					{
						timerMgr.UnRegisterTimer( EnmTimerID.FamilyPKPrepare );
					}
				}
			}
			// The stage is stored even outside the PK map, so entering the map later does not
			// replay an earlier change.
			m_PkStage = stage;

			// retObj is captured by the load callback, so a panel loaded asynchronously still
			// shows this update's scores.
			UIFamilyPKScorePanel uiScorePanel = UIFamilyPKScorePanel.Instance;
			if ( uiScorePanel == null )
			{
				Singleton<UISys>.Instance.ReqLoadUI( UIID.UIID_FamilyPKScorePanel, ( para, go ) =>
				{
					if ( go == null )
					{
						return;
					}
					uiScorePanel = go.GetComponent<UIFamilyPKScorePanel>();
					if ( uiScorePanel != null )
					{
						SetPKScorePanelInfo( uiScorePanel, retObj );
					}
				} );
			}
			else
			{
				SetPKScorePanelInfo( uiScorePanel, retObj );
			}
		}

		/// <summary>
		/// Battle end: orients names and GIDs, raises onFamilyPKEnd once, cancels the battle timer,
		/// rebuilds both fighter lists from the player's perspective and shows either the sword
		/// popup or the result popup.
		/// </summary>
		protected void _OnNotifyFamilyCupEnd( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				return;
			}

			CSNotifyFamilyCupEnd notify = msg.stBody.stCSNotifyFamilyCupEnd;
			string hostFamilyName = StringUtility.UTF8BytesToString( ref notify.szHostFamilyName );
			ulong hostFamilyGid = notify.ullHostFamilyGID;
			string guestFamilyName = StringUtility.UTF8BytesToString( ref notify.szGuestFamilyName );
			ulong guestFamilyGid = notify.ullGuestFamilyGID;
			SetFamilyPKInfo( hostFamilyGid, guestFamilyGid, hostFamilyName, guestFamilyName );

			// Guarded so a repeated end notification does not raise the end event twice; outside
			// the PK map the stage is left unchanged.
			if ( isInFamilyPK == true && m_PkStage != eFamilyPKStage.End )
			{
				m_PkStage = eFamilyPKStage.End;
				m_OnFamilyPKEnd.Invoke();
			}

			ITimerManager timerMgr = GameKernel.Get<ITimerManager>( EServiceType.TimerManager );
			if ( timerMgr != null )
			{
				timerMgr.UnRegisterTimer( EnmTimerID.FamilyPKBattle );
			}

			// m_IsHost was just set by SetFamilyPKInfo. When the player is the host the server
			// host fields fill the host lists; otherwise they are swapped.
			if ( m_IsHost == true )
			{//玩家是主家族
				m_HostFamilyScore = notify.iHostScore;
				m_HostFighterInfoList.Clear();
				int hostRankCount = notify.iHostRankCount;
				// Rank numbers follow the server array order. A host rank count of 3 yields ranks
				// 1, 2 and 3 for entries 0 to 2.
				for ( int i = 0; i < hostRankCount; ++i )
				{
					FamilyCupBattleRankNode rank = notify.astHostRank[i];
					m_HostFighterInfoList.Add( new FamilyPKFighterInfo()
					{
						m_RankNumber = i + 1,
						m_Name = StringUtility.UTF8BytesToString( ref rank.szRoleName ),
						m_KillNumber = rank.iKillCount,
						m_DeadNumber = rank.iDieCount
					} );
				}

				m_GuestFamilyScore = notify.iGuestScore;
				m_GuestFighterInfoList.Clear();
				int guestRankCount = notify.iGuestRankCount;
				for ( int i = 0; i < guestRankCount; ++i )
				{
					FamilyCupBattleRankNode rank = notify.astGuestRank[i];
					m_GuestFighterInfoList.Add( new FamilyPKFighterInfo()
					{
						m_RankNumber = i + 1,
						m_Name = StringUtility.UTF8BytesToString( ref rank.szRoleName ),
						m_KillNumber = rank.iKillCount,
						m_DeadNumber = rank.iDieCount
					} );
				}
			}
			else
			{//玩家是次家族
				// Mirror of the host branch: the server guest fields become the player's (host)
				// side and the server host fields the opponent.
				m_HostFamilyScore = notify.iGuestScore;
				m_HostFighterInfoList.Clear();
				int hostRankCount = notify.iGuestRankCount;
				for ( int i = 0; i < hostRankCount; ++i )
				{
					FamilyCupBattleRankNode rank = notify.astGuestRank[i];
					m_HostFighterInfoList.Add( new FamilyPKFighterInfo()
					{
						m_RankNumber = i + 1,
						m_Name = StringUtility.UTF8BytesToString( ref rank.szRoleName ),
						m_KillNumber = rank.iKillCount,
						m_DeadNumber = rank.iDieCount
					} );
				}

				m_GuestFamilyScore = notify.iHostScore;
				m_GuestFighterInfoList.Clear();
				int guestRankCount = notify.iHostRankCount;
				for ( int i = 0; i < guestRankCount; ++i )
				{
					FamilyCupBattleRankNode rank = notify.astHostRank[i];
					m_GuestFighterInfoList.Add( new FamilyPKFighterInfo()
					{
						m_RankNumber = i + 1,
						m_Name = StringUtility.UTF8BytesToString( ref rank.szRoleName ),
						m_KillNumber = rank.iKillCount,
						m_DeadNumber = rank.iDieCount
					} );
				}
			}
			// The winner GID is later compared with the player's family GID in OpenPKResultUI.
			m_WinFamilyGid = notify.ullWinnerFamilyGID;
			m_GatherSwordPlayerName = StringUtility.UTF8BytesToString( ref notify.szGatherRoleName );

			// Without a sword gatherer name the result popup opens directly; otherwise only the
			// sword notification is opened here.
			if ( m_GatherSwordPlayerName == null || m_GatherSwordPlayerName.Equals( string.Empty ) )
			{
				OpenPKResultUI();
			}
			else
			{
				// The winner name is chosen by comparing with the player-side GID: if it matches
				// m_HostFamilyGId the player's family name is used, otherwise the opponent's.
				string sWinFamilyName = m_WinFamilyGid != m_HostFamilyGId ? m_GuestFamilyName : m_HostFamilyName;
				Singleton<UISys>.Instance.ReqLoadUI( UIID.UIID_FamilyPKGetSwordNotify, ( para, go ) =>
				{
					if ( go == null || para == null )
					{
						return;
					}
					// The gatherer and winner names arrive as a two-element array in the load
					// parameter: index 0 is the gatherer, index 1 the winning family.
					string[] strArray = para as string[];
					if ( strArray != null )
					{
						UIFamilyPKGetSwordNotify uiGetSword = go.GetComponent<UIFamilyPKGetSwordNotify>();
						if ( uiGetSword != null )
						{
							uiGetSword.SetHeroName( strArray[0] );
							uiGetSword.SetWinFamilyName( strArray[1] );
						}
					}
				}, new string[] { m_GatherSwordPlayerName, sWinFamilyName } );

			}
		}
		public int GetApllyFund()
		{
			return iApplyFamilyFund;
		}
		/// <summary>
		/// Stores the knockout award claim status, then notifies listeners and both red-point
		/// consumers, because IfFamilyPkPostRankRed depends on it.
		/// </summary>
		public void OnNotifyFamilyPKrewardStatus( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg( result );
				return;
			}


			Rewardstatus = msg.stBody.stCSNotifyFamilyCupKnockOutRankAwardStatus.bStatus;
			if ( m_onNotifylingjiangCallback != null )
			{
				m_onNotifylingjiangCallback.Invoke( Rewardstatus );
			}
			if ( m_onUpdateFBItemBtnRedPoint != null )
			{
				m_onUpdateFBItemBtnRedPoint.Invoke();
			}
			IFamilySys familySys = GameKernel.Get( EServiceType.FamilySys ) as IFamilySys;
			if ( familySys != null )
			{
				familySys.CalRedPoint();
			}
		}
		public byte GetRewardStatus()
		{
			return Rewardstatus;
		}
		/// <summary>
		/// Main tournament state update. It stores the new status and derived fields, raises
		/// one-shot red points on specific transitions, resolves which matchup to show, then
		/// notifies listeners and rebuilds the war button.
		/// </summary>
		public void OnNotifyFamilyPKStatus( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg( result );
				return;
			}
			CSNotifyFamilyCupStatus outPut = msg.stBody.stCSNotifyFamilyCupStatus;
			if ( outPut != null )
			{
				// The names are cleared first so that statuses with no matchup show empty names on
				// the war button.
				familyName1 = string.Empty;
				familyName2 = string.Empty;
				countryName1 = string.Empty;
				countryName2 = string.Empty;

				// All one-shot red points are reset on every update, and only the transition
				// checks below can raise them again.
				bPostEnrollRed = false;
				bPostGroupRed = false;
				bPostRankRed = false;

				iOldStatus = iStatus;
				iStatus = outPut.bState;
				bSelfApply = outPut.bSelfFamilyApply == 1;

				// Records that a not-enrolled state was seen; the enroll red point below needs
				// this earlier observation.
				if ( bSelfApply == false )
				{
					iSelfApply = 0;
				}
				// Moving from no tournament to enrollment asks the family system to recompute red
				// points, since the enroll red point can now light.
				if ( iOldStatus == ( int )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_NONE &&
					iStatus == ( int )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_ENROLL )
				{
					IFamilySys familySys = GameKernel.Get( EServiceType.FamilySys ) as IFamilySys;
					if ( familySys != null )
					{
						familySys.CalRedPoint();
					}
				}
				// Enrolled during enrollment after an update that saw the family not enrolled.
				// Example: one update with bSelfApplyFamily 0 sets iSelfApply to 0, and the next
				// with 1 raises bPostEnrollRed.
				if ( iStatus == ( int )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_ENROLL &&
					iSelfApply == 0 && bSelfApply == true )
				{
					bPostEnrollRed = true;

					IFamilySys familySys = GameKernel.Get( EServiceType.FamilySys ) as IFamilySys;
					if ( familySys != null )
					{
						familySys.CalRedPoint();
					}
				}

				// Group results red point: only on the exact in-match to complete transition, and
				// only for an enrolled family. Status updates that skip the in-match state do not
				// raise it.
				if ( iOldStatus == ( int )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_IN_MATCH &&
					iStatus == ( int )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_COMPLETE &&
					bSelfApply == true )
				{
					bPostGroupRed = true;

					IFamilySys familySys = GameKernel.Get( EServiceType.FamilySys ) as IFamilySys;
					if ( familySys != null )
					{
						familySys.CalRedPoint();
					}
				}

				// The knockout-complete flag is raised without a red-point recompute here; the
				// award status notification triggers that.
				if ( iOldStatus == ( int )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_IN_MATCH &&
					iStatus == ( int )EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_COMPLETE &&
					bSelfApply == true )
				{
					bPostRankRed = true;
				}

				// Round counters, promotion, rank, fund, group index and the single-match status
				// are copied on every update regardless of phase.
				iCurGroupRound = outPut.nCurrGroupRound;
				iCurRankRound = outPut.nCurrKnockOutRound;
				bGroupSuc = outPut.bGroupPromotion == 1;
				iRankResult = outPut.bKnockOutRank;
				iApplyFamilyFund = outPut.iApplyFamilyFund;
				GroupNUm = outPut.bGroupIndex;
				iBattleState = outPut.bOneMatchStatus;
				// In the group phase only the first matchup entry is used, and an empty second
				// name is replaced with a placeholder.
				if ( ( iStatus == (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_IN_MATCH ) ||
					( iStatus == (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_FREE ) )
				{
					BattleFamilyInfo curGroupInfo = outPut.astBattleFamilyInfo[0];
					if ( curGroupInfo != null )
					{
						familyName1 = StringUtility.UTF8BytesToString( ref curGroupInfo.szFirstFamilyName );
						familyName2 = StringUtility.UTF8BytesToString( ref curGroupInfo.szSecondFamilyName );

						if ( string.IsNullOrEmpty( familyName2 ) == true )
						{
							familyName2 = "未知家族";
						}
						countryName1 = ActorUtility.GetCountryShortName1( ( net.ENMCountryID )curGroupInfo.bFirstCountryID );
						countryName2 = ActorUtility.GetCountryShortName1( ( net.ENMCountryID )curGroupInfo.bSecondCountryID );
					}
				}
				else if ( ( iStatus == (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_IN_MATCH ) ||
					( iStatus == (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_FREE ) )
				{
					// In knockout rounds 1 and 2 the list holds several matches, so the scan keeps
					// the first one where either side's name equals the player's family name. If
					// none matches, the names stay empty.
					if ( iCurRankRound == 1 || iCurRankRound == 2 )
					{
						// nMatchCount bounds the scan; an entry is used only when both names are
						// non-empty.
						int iCount = outPut.nMatchCount;
						for ( int i = 0; i < iCount; ++i )
						{
							BattleFamilyInfo curKnockoutInfo = outPut.astBattleFamilyInfo[i];
							if ( curKnockoutInfo != null )
							{
								IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
								if ( familySys != null )
								{
									FamilyData familyData = familySys.familyData;
									string sFamilyName = familyData.szFamilyName;
									if ( string.IsNullOrEmpty( sFamilyName ) == false )
									{
										string sName1 = StringUtility.UTF8BytesToString( ref curKnockoutInfo.szFirstFamilyName );
										string sName2 = StringUtility.UTF8BytesToString( ref curKnockoutInfo.szSecondFamilyName );
										if ( string.IsNullOrEmpty( sName1 ) == false && string.IsNullOrEmpty( sName2 ) == false )
										{
											if ( sName1.Equals( sFamilyName ) || sName2.Equals( sFamilyName ) )
											{
												familyName1 = sName1;
												familyName2 = sName2;
												countryName1 = ActorUtility.GetCountryShortName1( ( net.ENMCountryID )curKnockoutInfo.bFirstCountryID );
												countryName2 = ActorUtility.GetCountryShortName1( ( net.ENMCountryID )curKnockoutInfo.bSecondCountryID );
												break;
											}
										}
									}
								}
							}
						}
					}
					else if ( iCurRankRound == 3 )
					{
						// Round 3 uses the single first matchup without checking whether the
						// player's family is in it; the war button check below does that.
						BattleFamilyInfo curKnockoutInfo = outPut.astBattleFamilyInfo[0];
						if ( curKnockoutInfo != null )
						{
							familyName1 = StringUtility.UTF8BytesToString( ref curKnockoutInfo.szFirstFamilyName );
							familyName2 = StringUtility.UTF8BytesToString( ref curKnockoutInfo.szSecondFamilyName );
							countryName1 = ActorUtility.GetCountryShortName1( ( net.ENMCountryID )curKnockoutInfo.bFirstCountryID );
							countryName2 = ActorUtility.GetCountryShortName1( ( net.ENMCountryID )curKnockoutInfo.bSecondCountryID );
						}
					}
				}
				// Time value taken from the status notification and passed to the war button.
				warTime = outPut.iEffectTime;
			}

			// Listeners are notified even when the status body was null and no field changed.
			if ( m_OnFamilyPKInfoChanged != null )
			{
				m_OnFamilyPKInfoChanged.Invoke();
			}

			// The button is built only when someone listens. Battle type and status start as None
			// and stay None for statuses without a case, such as enrollment.
			if ( m_OnWarBtnStatusChanged != null )
			{
				eWarBattleStatus battleStatus = eWarBattleStatus.eNone;
				eWarBattleType battleType = eWarBattleType.None;
				switch ( iStatus )
				{
					// The group phase shows a button only for an enrolled family: FightReady
					// between rounds, Fighting during a match, and None once the single match is
					// complete.
					case ( short )net.EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_FREE:
						if ( bSelfApply == true )
						{
							if ( iBattleState == ( short )net.EnmFamilyCupBattleStatus.ENM_FAMILY_CUP_BATTLE_STATUS_COMPLETE )
							{
								battleStatus = eWarBattleStatus.eNone;
							}
							else
							{
								battleStatus = eWarBattleStatus.eFightReady;
							}
							battleType = eWarBattleType.eFamilyPkGroupWar;
						}
						break;
					case (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_IN_MATCH:
						if ( bSelfApply == true )
						{
							if ( iBattleState == ( short )net.EnmFamilyCupBattleStatus.ENM_FAMILY_CUP_BATTLE_STATUS_COMPLETE )
							{
								battleStatus = eWarBattleStatus.eNone;
							}
							else
							{
								battleStatus = eWarBattleStatus.eFighting;
							}
							battleType = eWarBattleType.eFamilyPkGroupWar;
						}
						break;
					// Between knockout rounds the button is always FightReady. Its type follows
					// the round number, and a round outside 1 to 3 leaves the type None.
					case (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_FREE:
						battleStatus = eWarBattleStatus.eFightReady;
						switch ( iCurRankRound )
						{
							case ( int )net.EnmFamilyCupKnockoutRound.ENM_FAMILY_CUP_KNOCKOUT_ROUND1:
								battleType = eWarBattleType.eFamilyPkRankRound1;
								break;
							case ( int )net.EnmFamilyCupKnockoutRound.ENM_FAMILY_CUP_KNOCKOUT_ROUND2:
								battleType = eWarBattleType.eFamilyPkRankRound2;
								break;
							case ( int )net.EnmFamilyCupKnockoutRound.ENM_FAMILY_CUP_KNOCKOUT_ROUND3:
								battleType = eWarBattleType.eFamilyPkRankRound3;
								break;
						}
						break;
					// In knockout matches, rounds 1 and 2 show Fighting only when a matchup
					// containing the player's family was found above and the match is not
					// complete.
					case (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_IN_MATCH:
						IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
						string familyName = string.Empty;
						if ( familySys != null )
						{
							FamilyData familyData = familySys.familyData;
							familyName = familyData.szFamilyName;
						}

						// Rounds are compared with the knockout round enum values, while the
						// matchup lookup above used the literals 1, 2 and 3.
						switch ( iCurRankRound )
						{
							case ( int )net.EnmFamilyCupKnockoutRound.ENM_FAMILY_CUP_KNOCKOUT_ROUND1:
								if ( string.IsNullOrEmpty( familyName1 ) == false && string.IsNullOrEmpty( familyName2 ) == false )
								{
									if ( iBattleState == ( short )net.EnmFamilyCupBattleStatus.ENM_FAMILY_CUP_BATTLE_STATUS_COMPLETE )
									{
										battleStatus = eWarBattleStatus.eNone;
									}
									else
									{
										battleStatus = eWarBattleStatus.eFighting;
									}
								}
								else
								{
									battleStatus = eWarBattleStatus.eNone;
								}
								battleType = eWarBattleType.eFamilyPkRankRound1;
								break;
							case ( int )net.EnmFamilyCupKnockoutRound.ENM_FAMILY_CUP_KNOCKOUT_ROUND2:
								if ( string.IsNullOrEmpty( familyName1 ) == false && string.IsNullOrEmpty( familyName2 ) == false )
								{
									if ( iBattleState == ( short )net.EnmFamilyCupBattleStatus.ENM_FAMILY_CUP_BATTLE_STATUS_COMPLETE )
									{
										battleStatus = eWarBattleStatus.eNone;
									}
									else
									{
										battleStatus = eWarBattleStatus.eFighting;
									}
								}
								else
								{
									battleStatus = eWarBattleStatus.eNone;
								}
								battleType = eWarBattleType.eFamilyPkRankRound2;
								break;
							// Round 3 checks membership here: Fighting only if the player's family
							// name equals one of the two finalists and the match is not complete.
							// With any name empty the status stays None.
							case ( int )net.EnmFamilyCupKnockoutRound.ENM_FAMILY_CUP_KNOCKOUT_ROUND3:
								if ( string.IsNullOrEmpty( familyName1 ) == false && string.IsNullOrEmpty( familyName2 ) == false && string.IsNullOrEmpty( familyName ) == false )
								{
									if ( familyName.Equals( familyName1 ) || familyName.Equals( familyName2 ) )
									{
										if ( iBattleState == ( short )net.EnmFamilyCupBattleStatus.ENM_FAMILY_CUP_BATTLE_STATUS_COMPLETE )
										{
											battleStatus = eWarBattleStatus.eNone;
										}
										else
										{
											battleStatus = eWarBattleStatus.eFighting;
										}
									}
									else
									{
										battleStatus = eWarBattleStatus.eNone;
									}

								}
								battleType = eWarBattleType.eFamilyPkRankRound3;
								break;
						}
						break;
				}

				// The handlers attached here are OnClickWarBtnHandler and CanWarButtonShow, which
				// always returns true.
				WarBtnStatus btnStatus = new WarBtnStatus();
				btnStatus.m_iWarBattleType = ( int )battleType;
				btnStatus.m_iWarBattleStatus = ( int )battleStatus;
				btnStatus.m_iTime = warTime;
				btnStatus.m_eGroupShowType = eWarBtnGroupShowType.eShowFamilyPk;
				// The attacker and defender labels are the country short name followed by the
				// family name; both are empty strings when no matchup applied.
				btnStatus.m_bAttackerName = countryName1 + familyName1;
				btnStatus.m_bDefenserName = countryName2 + familyName2;
				btnStatus.m_OnClickHandler = OnClickWarBtnHandler;
				btnStatus.m_OnCanShowHandler = CanWarButtonShow;
				m_OnWarBtnStatusChanged( btnStatus );


			}
		}
		/// <summary>
		/// Stores the tournament schedule used by GetMatchDate and strTime, then notifies listeners
		/// even if the body was null.
		/// </summary>
		public void OnNotifyFamilyPkTime( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg( result );
				return;
			}
			CSNotifyFamilyCupTime outPut = msg.stBody.stCSNotifyFamilyCupTime;
			if ( outPut != null )
			{
				bWeekDay = outPut.bWeekDay;
				bStartMon = outPut.bStartMon;
				bStartDay = outPut.bStartDay;
				bEndMon = outPut.bEndMon;
				bEndDay = outPut.bEndDay;
				strTime = StringUtility.UTF8BytesToString( ref outPut.szTimePeriod );
			}

			if ( m_OnFamilyPKInfoChanged != null )
			{
				m_OnFamilyPKInfoChanged.Invoke();
			}
		}

		/// <summary>
		/// Appends history entries to the cached list and notifies listeners.
		/// </summary>
		public void OnResFamilyPkHistoryInfo( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg( result );
				return;
			}

			FamilyCupHistoryDataForClient historyInfo = msg.stBody.stCSResHistoryFamilyCupInfo.stFamilyCupHistoryDataForClient;

			if ( historyInfo != null )
			{
				// Starts at the cached count, so only entries beyond those already stored are
				// added. With 3 cached and nHistoryCount 5, indices 3 and 4 are appended. Null
				// entries are skipped.
				for ( int i = m_listHistoryInfo.Count; i < historyInfo.nHistoryCount; ++i )
				{
					net.FamilyCupOneHistoryDetialForClient historyitem = historyInfo.astHistory[i];
					if ( historyitem != null )
					{
						m_listHistoryInfo.Add( historyitem );
					}
				}

				if ( m_OnGetFamilyPkHistoryInfo != null )
				{
					m_OnGetFamilyPkHistoryInfo.Invoke();
				}
			}
		}
		/// <summary>
		/// Forwards the enrolled-family page reply to subscribers; on a failed result it returns
		/// silently.
		/// </summary>
		public void OnNotifyEnrolledMember( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				return;
			}
			CSResFamilyCupApplyFamilyInfo info = msg.stBody.stCSResFamilyCupApplyFamilyInfo;
			if ( m_onGetAplliedMemberCallback != null )
			{
				m_onGetAplliedMemberCallback.Invoke( info );
			}
		}
		/// <summary>
		/// Reply to ReqEnroll. A non-zero iResult is shown as a game text with that ID, and zero
		/// marks the family as enrolled and notifies subscribers.
		/// </summary>
		public void OnNotifyEnrolled( CSMsgResult result, CSPKG msg )
		{
			IGameTextManager gameTextMgr;
			if ( result != CSMsgResult.NoError )
			{
				return;
			}
			CSResFamilyCupApply info = msg.stBody.stCSResFamilyCupApply;
			// iResult is cast directly to ENMGameTextID, so server error codes must match the text
			// IDs.
			if ( info.iResult != 0 )
			{
				gameTextMgr = GameKernel.Get<IGameTextManager>( EServiceType.GameTextManager );
				if ( gameTextMgr != null )
				{
					gameTextMgr.ShowGameText( (ENMGameTextID)info.iResult );
				}
			}
			else
			{
				// Marked enrolled locally at once; iStatus and the red-point flags change only
				// with the next status notification.
				bSelfApply = true;
				if ( m_onAppliedCallback != null )
				{
					m_onAppliedCallback.Invoke();
				}
			}
		}
		/// <summary>
		/// Forwards the player's own match info to subscribers.
		/// </summary>
		public void OnNotifyMyMatch( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				return;
			}
			CSResSelfFamilyCupInfo info = msg.stBody.stCSResSelfFamilyCupInfo;
			if ( m_onGetmyMatchCallback != null )
			{
				m_onGetmyMatchCallback.Invoke( info );
			}
		}
		/// <summary>
		/// Forwards the knockout bracket reply along with the round it describes, which subscribers
		/// can match against the round they requested.
		/// </summary>
		public void OnNotifyKnockoutMatch( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				return;
			}
			CSResFamilyCupKnockOutInfo info = msg.stBody.stCSResFamilyCupKnockOutInfo;
			if ( m_onGetKnockoutMatchCallback != null )
			{
				m_onGetKnockoutMatchCallback.Invoke( info, info.nKnockoutRound );
			}
		}
		/// <summary>
		/// The remaining reply handlers return silently on error, unlike the notification handlers,
		/// which report the error first.
		/// </summary>
		public void OnNotifyGroupMatchRank( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				return;
			}
			CSResFamilyCupGroupRankInfo info = msg.stBody.stCSResFamilyCupGroupRankInfo;
			if ( m_onGetGroupRankCallback != null )
			{
				m_onGetGroupRankCallback.Invoke( info );
			}
		}
		public void OnNotifyFinalResult( CSMsgResult result, CSPKG msg )
		{
			if ( result != CSMsgResult.NoError )
			{
				return;
			}
			CSResFamilyCupKnockOutRankInfo info = msg.stBody.stCSResFamilyCupKnockOutRankInfo;
			if ( m_onGGetKnockoutRankCallback != null )
			{
				m_onGGetKnockoutRankCallback.Invoke( info );
			}
		}

		/// <summary>
		/// Finds the single-match reward row for the player. eResult is the match result
		/// (OpenPKResultUI passes 1 for a win and 0 for a loss), the position is master or member,
		/// and the match type follows the current phase.
		/// </summary>
		public FamilyCupGoodsAwardConf[] GetSingleMatchAwardInfo( byte eResult )
		{
			// If the family service is unavailable the position stays at value 0 and the lookup
			// runs with it.
			EnmFamilyCupPosition ePos = 0;
			IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
			if ( familySys != null )
			{
				net.ENMFamilyOfficialPosition eOfficialPos = familySys.GetHeroOfficialPos();
				// Only the master gets the master position; vice masters and everyone else count
				// as members.
				if ( eOfficialPos == net.ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER )
				{
					ePos = EnmFamilyCupPosition.FAMILY_CUP_POSITION_MASTER;
				}
				else
				{
					ePos = EnmFamilyCupPosition.FAMILY_CUP_POSITION_MEMBER;
				}
			}

			// Defaults to the group match type, so statuses outside both phases (enrollment, none,
			// -1) use group rewards.
			EnmResFamilyCupMatchType eMatchType = EnmResFamilyCupMatchType.RES_FAMILY_CUP_MATCH_TYPE_GROUP;
			if ( iStatus == (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_IN_MATCH ||
				iStatus == (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_FREE ||
				iStatus == (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_COMPLETE )
			{
				eMatchType = EnmResFamilyCupMatchType.RES_FAMILY_CUP_MATCH_TYPE_GROUP;
			}
			else if ( iStatus == (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_IN_MATCH ||
				iStatus == (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_FREE ||
				iStatus == (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_COMPLETE )
			{
				eMatchType = EnmResFamilyCupMatchType.RES_FAMILY_CUP_MATCH_TYPE_KNOCKOUT;
			}

			// The first group-award row matching type, result and position wins; the rank award
			// list is not consulted.
			ClientFamilyCupGroupAwardConf conf = m_listGroupAward.Find( x =>
			{
				return x.MatchType == ( byte )eMatchType &&
				x.MatchResult == eResult &&
				x.Position == ( byte )ePos;
			} );
			// With no matching row, null is returned.
			if ( conf == null )
			{
				return null;
			}
			return conf.GoodsAward;
		}

		/// <summary>
		/// Writes one score update to the panel from the player's perspective: the player's side
		/// goes left whether it is the server host or guest. It then sets the sword capture state.
		/// </summary>
		private void SetPKScorePanelInfo( UIFamilyPKScorePanel uiScorePanel, CSNotifyFamilyCupScore retObj )
		{
			if ( uiScorePanel == null || retObj == null )
			{
				return;
			}

			if ( m_IsHost == true )
			{
				uiScorePanel.SetLeftRemainScore( retObj.iHostScore );
				uiScorePanel.SetRightRemainScore( retObj.iGuestScore );

				uiScorePanel.SetLeftKillNumber( retObj.iHostKillCount );
				uiScorePanel.SetRightKillNumber( retObj.iGuestKillCount );
			}
			else
			{
				uiScorePanel.SetRightRemainScore( retObj.iHostScore );
				uiScorePanel.SetLeftRemainScore( retObj.iGuestScore );

				uiScorePanel.SetRightKillNumber( retObj.iHostKillCount );
				uiScorePanel.SetLeftKillNumber( retObj.iGuestKillCount );
			}

			// iGatherPlayerID greater than 0 means someone is capturing the sword; the other
			// branch clears the sword info.
			int iPlayerId = retObj.iGatherPlayerID;
			bool IsSelfFamily = retObj.ullGatherFamilyGID == Singleton<FamilySys>.Instance.familyGID ? true : false;
			if ( iPlayerId > 0 )
			{
				string sName = StringUtility.UTF8BytesToString( ref retObj.szGatherRoleName );
				// Progress is elapsed capture seconds over the NPC's gather time. For example, 3
				// of 10 seconds gives 0.3.
				float fProgress = retObj.iGatherSec / ( float )m_SwordGatherInfo.GatherTime;
				uiScorePanel.SetSwordInfo( iPlayerId, sName, m_SwordPosX, m_SwordPosZ, IsSelfFamily, fProgress );
			}
			else
			{
				// Nobody is capturing: the name is null, ownership false and progress 0, but the
				// sword position is still updated.
				uiScorePanel.SetSwordInfo( iPlayerId, null, m_SwordPosX, m_SwordPosZ, false, 0f );
			}
		}

		/// <summary>
		/// 设置家族PK相关数据
		/// </summary>
		private void SetFamilyPKInfo( ulong hostGid, ulong guestGid, string hostName = null, string guestName = null, int hostSvrId = 0, int guestSvrId = 0 )
		{
			// If the player's family is the server host the pair is stored as given; otherwise it
			// is swapped, so the Host slots describe the player's side whenever it is either
			// party.
			if ( Singleton<FamilySys>.Instance.familyGID == hostGid )
			{
				m_HostFamilyGId = hostGid;
				m_GuestFamilyGId = guestGid;
				// Names are replaced only when both are supplied, so score updates, which pass
				// GIDs only, keep the names from begin, enter or end.
				if ( hostName != null && guestName != null )
				{
					m_HostFamilyName = hostName;
					m_GuestFamilyName = guestName;
				}
				// Server IDs default to 0 and are written on every call, so a call that omits them
				// resets the stored IDs to 0.
				m_HostFamilyServerId = hostSvrId;
				m_GuestFamilyServerId = guestSvrId;
				m_IsHost = true;
			}
			else
			{
				m_HostFamilyGId = guestGid;
				m_GuestFamilyGId = hostGid;
				if ( hostName != null && guestName != null )
				{
					m_HostFamilyName = guestName;
					m_GuestFamilyName = hostName;
				}
				m_HostFamilyServerId = guestSvrId;
				m_GuestFamilyServerId = hostSvrId;
				m_IsHost = false;
			}
		}
		#endregion
		#region 监听事件处理
		/// <summary>
		/// The two checks are independent, so a change into the PK map runs the enter handling and
		/// a change out of it runs the leave handling.
		/// </summary>
		private void _OnSceneChanged( ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int curSceneId )
		{
			if ( curSceneId == FAMILY_PK_MAP_ID )
			{// 进入家族PK场景
				_OnEnterFamilyPKScene();
			}
			if ( oldSceneId == FAMILY_PK_MAP_ID )
			{// 离开家族PK场景
				_OnLeaveFamily();
			}
		}

		/// <summary>
		/// 进入家族PK场景的处理
		/// </summary>
		private void _OnEnterFamilyPKScene()
		{
			// Loads the score panel if it is not open yet; the panel's data arrives with the next
			// score notification.
			UIFamilyPKScorePanel uiScorePanel = UIFamilyPKScorePanel.Instance;
			if ( uiScorePanel == null )
			{
				Singleton<UISys>.Instance.ReqLoadUI( UIID.UIID_FamilyPKScorePanel, ( para, go ) =>
				{
					if ( go == null )
					{
						return;
					}
				} );
			}
			// The convey button is hidden while inside the arena and shown again by
			// _OnLeaveFamily.
			CountryConveyButton conveyButton = Singleton<UISys>.Instance.GetUI<CountryConveyButton>( UIID.UIID_CountryConveyButton );

			if ( conveyButton != null )
			{
				conveyButton.gameObject.SetActive( false );
			}
		}

		/// <summary>
		/// 离开家族PK场景的处理
		/// </summary>
		private void _OnLeaveFamily()
		{
			// Restores the convey button and destroys the score panel, so the next entry loads a
			// fresh one.
			CountryConveyButton conveyButton = Singleton<UISys>.Instance.GetUI<CountryConveyButton>( UIID.UIID_CountryConveyButton );

			if ( conveyButton != null )
			{
				conveyButton.gameObject.SetActive( true );
			}
			Singleton<UISys>.Instance.DestroyUI( UIID.UIID_FamilyPKScorePanel );
		}
		/// <summary>
		/// Resets the battle state to defaults: stage None, the player treated as host, GIDs and
		/// scores 0, names null. Server IDs and fighter lists are left as they are.
		/// </summary>
		private void Clear()
		{
			m_PkStage = eFamilyPKStage.None;

			// 家族主客角色信息
			m_IsHost = true;
			m_HostFamilyGId = 0;
			m_HostFamilyName = null;
			m_HostFamilyScore = 0;
			m_GuestFamilyGId = 0;
			m_GuestFamilyName = null;
			m_GuestFamilyScore = 0;

			m_WinFamilyGid = 0;
			m_GatherSwordPlayerName = null;
		}
		#endregion
		public bool CanWarButtonShow( int iType )
		{
			return true;
		}

		/// <summary>
		/// War button click: between rounds it opens the group or knockout view, and during a group
		/// or knockout match it asks to enter the arena. Other statuses do nothing.
		/// </summary>
		public void OnClickWarBtnHandler( object para = null )
		{
			switch ( iStatus )
			{
				case (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_FREE:
					FamilyBattleMain.Show( BattleStage.group );
					break;
				// ReqEnterFamilyCup ignores the click when the player is already on the PK map.
				case (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_GROUP_IN_MATCH:
				case (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_IN_MATCH:
					ReqEnterFamilyCup();
					break;
				case (short)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_RANK_FREE:
					FamilyBattleMain.Show( BattleStage.knockout );
					break;
				default:
					break;
			}
		}

		// 声望排行榜接口
		public void OnReqTalkWithSrongestUI( NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4 )
		{
			// Only the first event ID is checked. It sends the request with the NPC's serial ID
			// and closes the open NPC dialog; other event IDs are ignored.
			if ( nEventID1 == (uint)eRequireEvent.ReqOpenRenownRankUIFamilyBattleLast )
			{
				CSPKG req = ProtocolUtility.BuildCSMsg( ( uint )EnmCmdID.CS_REQ_FAMILY_CUP_CANBAI );
				req.stBody.stCSReqFamilyCupCanBai.dwNpcID = ( uint )npcActor.serialID;

				Singleton<NetworkSys>.Instance.SendCSMsg( ref req, eYlmConnectorType.GameSvr );

				NPCDialog dialog = NPCDialog.GetNpcDialog();
				if ( dialog != null )
				{
					dialog.CloseDlg();
				}
			}
		}

		/// <summary>
		/// Raises the highlight only when a level change crosses the open level, while the hero is
		/// in a family.
		/// </summary>
		private void OnModifyHeroIntAttr( int iAttrType, int iOldValue, int iNewValue )
		{
			if ( iAttrType == (int)eAttributes.ATTR_LEVEL )
			{// 等级
				IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
				if ( familySys != null && familySys.IfHasFamily() == true )
				{
					int iOpenLevel = GetFamilyPkOpenLevel();
					// Only the crossing counts. With an open level of 30, a change from 29 to 30
					// sets the highlight, but 30 to 31 does not.
					if ( iOldValue < iOpenLevel && iNewValue >= iOpenLevel )
					{
						bHighLight = true;
						if ( m_onNotifyFamilyPkHighLight != null )
						{
							m_onNotifyFamilyPkHighLight.Invoke();
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads the open level from the family system's battle config list. If no entry is the
		/// family cup, or the service is missing, it returns 0, so any level passes.
		/// </summary>
		private int GetFamilyPkOpenLevel()
		{
			int openLevel = 0;
			IFamilySys familySys = GameKernel.Get<IFamilySys>( EServiceType.FamilySys );
			if ( familySys != null )
			{
				List<FamilyBattleUIConf> lilstConfig = familySys.lstFamilyBattleConfList;
				if ( lilstConfig != null )
				{
					// The loop does not stop at a match, so if several entries are family cup
					// configs, the last one sets the level.
					for ( int i = 0; i < lilstConfig.Count; ++i )
					{
						if ( lilstConfig[i] != null && lilstConfig[i].iBattleID == (int)net.FamilyBattleID.ENM_FAMILY_CUP )
						{
							openLevel = lilstConfig[i].iOpenLevel;
						}
					}
				}
			}
			return openLevel;
		}
	}
}
