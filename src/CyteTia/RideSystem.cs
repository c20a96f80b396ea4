/*
 * Keeps the client's view of the player's mounts: static tables loaded from binary files, the list
 * of owned rides kept in step with server messages, and outbound requests for each ride action.
 * Initialize starts the table loads and hooks hero, NPC, bag and money events. Network handlers
 * are registered only once the ride info table has loaded, and that same step marks the service
 * Initialized. Most request methods only build and send a packet; the matching _OnRecv handler
 * then updates m_RideInfos, the major ride or the ride state and raises callbacks. Many paths
 * finish by recomputing one red-point flag from IsBetterRide, IsRideBorn, CanXiLianNow and
 * IsQianNengRed and publishing it through OnCheckRedPointEvent.
 */
#define CALRINOR_LOG_ERROR_ON

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CyteTia.Framework;
using net;

namespace CyteTia
{
	using tsf4g_tdr_csharp = net;
	/// <summary>
	/// Holds all ride state in instance fields, so the handlers, queries and red-point checks below
	/// all read and write the same lists and counters.
	/// </summary>
	public class RideSystem 
		: Singleton<RideSystem>
		, IInitializeable
		, IServerEventHandler
		, IRideSystem
	{
		public void OnSrvDisConnected(eYlmConnectorType type)
		{
		}

		/// <summary>
		/// A reconnect forces the breed window shut. Disconnect and reconnect-login leave ride
		/// state as it is.
		/// </summary>
		public void OnSrvReConnected(eYlmConnectorType type)
		{
			BreedUI.ForceClose();
		}

		public void OnSrvReconnectLogin(eYlmConnectorType type)
		{
		}

		public uint uiServiceLevel
		{
			get;
			set;
		}

        public void Initialize()
        {
			// The state stays Initializing until _BinLoadedRideInfoCallback succeeds. If that
			// table reports an error, the service never reaches Initialized and no message
			// handlers are registered.
			m_eServiceState = CyteTia.Framework.eServiceState.Initializing;
			// Each load passes a callback that receives the parsed rows, a string table and an
			// error. Each callback clears and refills one cache, so loading a table again replaces
			// its contents.
			BinFileLoader.LoadBinFileData<pelnelix.ClientRideRes>("BinFile/ride/c_ride_info.bin", _BinLoadedRideInfoCallback);
			BinFileLoader.LoadBinFileData<pelnelix.BreedConsume>("BinFile/ride/c_breed_consume.bin", _BinLoadedBreedConsume);
			BinFileLoader.LoadBinFileData<pelnelix.LockConsume>("BinFile/ride/c_ride_lock_consume.bin", _BinLoadedLockConsume);
			BinFileLoader.LoadBinFileData<pelnelix.SkillInheritConsume>("BinFile/ride/c_skill_inherit_consume.bin", _BinLoadedSkillInheritConsume);
			BinFileLoader.LoadBinFileData<pelnelix.RideSkillDesc>("BinFile/ride/c_ride_Skill.bin", _BinLoadedRideSkill);
			BinFileLoader.LoadBinFileData<pelnelix.RefineInherit>("BinFile/ride/c_ride_refine_inherit_consume.bin", _BinLoadedRefineInheritConsume);
			BinFileLoader.LoadBinFileData<pelnelix.RidePrefix>("BinFile/ride/c_ride_prefix.bin", _BinLoadedRidePrefix);
			BinFileLoader.LoadBinFileData<pelnelix.SkillGrid>("BinFile/ride/c_ride_skill_grid.bin", _BinLoadedRideSkillSlot);
			BinFileLoader.LoadBinFileData<pelnelix.RefineConsume>("BinFile/ride/c_ride_refine_consume.bin", _BinLoadedRideRefineCostSlot);
			BinFileLoader.LoadBinFileData<pelnelix.RideGrowInfo>("BinFile/ride/c_ride_grow.bin", _BinLoadedRideGrow);
			BinFileLoader.LoadBinFileData<pelnelix.TMConsume>("BinFile/ride/c_medal_consume.bin", _BinLoadedCellRideCost);
            BinFileLoader.LoadBinFileData<pelnelix.SkillInherit>("BinFile/ride/c_ride_skill_inherit.bin", _BinLoadedSkillInherit); 
			// Talking to an NPC with the HorseBreed action is routed to NpcReqBreed.
			NPCDialog.RegisterTalkActionCallback(eTalkEventType.HorseBreed, NpcReqBreed);
            // Hooks the hero's instance event so OnActorIns can stamp the star suit ID on the
            // actor. If no hero exists at this point, no hook is set.
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
			if (actorMgr != null)
			{
				SceneActor hero = actorMgr.GetHero();
				if (hero != null)
				{
					hero.ActorInstEvent.RegisterHandler(OnActorIns);
				}
			}
			// Starts with no deferred mount or unmount request, using the same values as
			// ResetPreRideRequest.
			m_preRideRequest.m_Saved = false;
			m_preRideRequest.m_rideState = ERideState.Unknown;
			m_preRideRequest.m_bDontShowHint = false;
			IGamePropsSys gamePropSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
			if (gamePropSys != null)
			{
                // Removing the handler before adding it keeps a second Initialize call from
                // leaving two subscriptions, provided UnregisterHandler drops a matching earlier
                // one.
                gamePropSys.OnPropsChange.UnregisterHandler(_OnPropsChange);
                gamePropSys.OnPropsChange.RegisterHandler(_OnPropsChange);
            }
			IActorManager actorMgr1 = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
			if (actorMgr1 != null && actorMgr1.GetHero() != null)
			{
				// Money changes feed _OnMoneyValueChange, which refreshes the red point only when
				// the XiLian currency changes.
				actorMgr1.GetHero().Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnMoneyValueChange);
				actorMgr1.GetHero().Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnMoneyValueChange);
			}
		}

		void OnActorIns(SceneActor actor)
		{
			// Copies the value last given to SetStarSuitID onto the actor's temporary int
			// attribute each time the hero's instance event fires. Before any SetStarSuitID call,
			// this writes 0.
			actor.Attribute.SetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_RIDE_STAR_SUITE_ID, GetStarSuitID());
		}

		public static eDummyPoint[] binds = new eDummyPoint[]{eDummyPoint.DM_Q_L_Foot,eDummyPoint.DM_Q_R_Foot,eDummyPoint.DM_H_L_Foot,eDummyPoint.DM_H_R_Foot };

		public void UnInitialize()
		{
			// Marks the service Shutdown before detaching handlers. The cached tables and the ride
			// list are left as they are.
			m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
			NetworkSys net = NetworkSys.Instance;
            // Unregisters the same nineteen command handlers that _BinLoadedRideInfoCallback
            // registers, each on the game server connector.
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_SYNC_RIDE_INFO, _OnRecvSyncRideInfo, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_RIDE_LEVEL_UP, _OnRecvSyncRideLevelUPInfo, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_UPDATE_RIDE_ATTR, _OnRecvSyncRideAttr, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_REFINE_INFO, _OnRecvSyncRideRefineAttr, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_SAVE_REFINE_RESULT, _OnRecvRefineSave, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_FREE_RIDE, _OnRecvFreeRide, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_CHANGE_RIDE_NAME, _OnRecvRename, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_TRANSFER_INTO_MEDAL, _OnRecvSellRide, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_LEARN_SKILL, _OnRecvLearnSkill, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_SET_MAJOR_RIDE, _OnRecvSetMajorRide, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_CHANGE_RIDE_STATE, _OnRecvChangeRideState, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_BREED_HORSE, _OnRecvBreedHorse, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_INIT_BREED, _OnRecvBreedWithFriend, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_BORN_HORSE, _OnRecvGetBornHorse, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_REFINE_INHERIT, _OnRecvRefineInherit, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_SKILL_INHERIT, _OnRecvSkillInherit, eYlmConnectorType.GameSvr);
            net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_RIDE_GLOBAL_INFO, _OnRecvRideGlobalInfo, eYlmConnectorType.GameSvr);
			net.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_TOTAL_BREED_TIME, _OnRecvTotalBreedTime, eYlmConnectorType.GameSvr);
			net.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_XILIAN_RIDE, _OnResXiLian, eYlmConnectorType.GameSvr);
			NPCDialog.UnregisterTalkActionCallback(eTalkEventType.HorseBreed);
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
			if (actorMgr != null)
			{
				SceneActor hero = actorMgr.GetHero();
				if (hero != null)
				{
					hero.ActorInstEvent.UnregisterHandler(OnActorIns);
				}
			}
			IGamePropsSys gamePropSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
			if (gamePropSys != null)
			{
                gamePropSys.OnPropsChange.UnregisterHandler(_OnPropsChange);
            }
            IActorManager actorMgr1 = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgr1 != null && actorMgr1.GetHero() != null)
			{
				actorMgr1.GetHero().Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnMoneyValueChange);
			}
		}

		public CyteTia.Framework.eServiceState GetServiceState()
		{
			return m_eServiceState;
		}

		public void ShowRideUI(int subpanelid,int reason ,params object[] paras)
		{
			// Forwards straight to RideUI. The meaning of subpanelid, reason and paras is decided
			// by RideUI.
			RideUI.Show(subpanelid,reason, paras);
		}

		public void CloseRideUI()
		{
			RideUI.Close();
		}

		/// <summary>
		/// Looks up the static ride table by ride type ID, not by the per-ride GID. An unknown ID
		/// is logged and returns null.
		/// </summary>
		public RideResInfo GetRideResInfo(uint rideID)
		{
			RideResInfo info = null;
			if (!m_RideResInfos.TryGetValue(rideID, out info))
			{
				Debug.Error("找不到指定坐骑 ID = {0:D} 的资源信息。", rideID);
				return null;
			}
			return info;
		}

		/// <summary>
		/// Finds the skill inherit row keyed by skill count and returns how many skills may be
		/// locked. A count with no row yields 0.
		/// </summary>
		public byte GetSkillLockMax(byte iSkillCount)
		{
			if (m_SkillInherit.ContainsKey(iSkillCount))
			{
				return m_SkillInherit[iSkillCount].LockSkillNum;
			}
			return 0;
		}

		/// <summary>
		/// Returns the first row, in table order, whose Level is at least uLevel, so the result
		/// depends on file order. With rows at levels 10, 20 and 30, uLevel 15 returns the 20 row,
		/// and uLevel 31 logs an error and returns null.
		/// </summary>
		public pelnelix.BreedConsume GetBreedConsume(ushort uLevel)
		{
			for (int i = 0; i < m_BreedConsumeCfg.Count; ++i)
			{
				pelnelix.BreedConsume item = m_BreedConsumeCfg[i];
				if (item.Level >= uLevel)
				{
					return item;
				}
			}
			Debug.Error("没有找到繁育消耗配置，等级：" + uLevel);
			return null;
		}

		/// <summary>
		/// Needs an exact LockSkillNum match. A missing row for zero locks returns null without
		/// logging, while any other missing count is logged.
		/// </summary>
		public pelnelix.LockConsume GetLockConsume(byte byLockNum)
		{
			for (int i = 0; i < m_LockConsume.Count; ++i)
			{
				pelnelix.LockConsume item = m_LockConsume[i];
				if (item.LockSkillNum == byLockNum)
				{
					return item;
				}
			}
			if (byLockNum > 0)
			{
				Debug.Error("没有找到锁定技能消耗配置，等级：" + byLockNum);
			}
			return null;
		}

		/// <summary>
		/// Indexes the grid list directly, so curSkillCount must lie between 0 and the row count
		/// minus one; otherwise the list indexer throws ArgumentOutOfRangeException.
		/// </summary>
		public pelnelix.SkillGrid GetSkillGridInfo(int curSkillCount)
		{
			return m_SkillGrid[curSkillCount];
		}

		/// <summary>
		/// Needs an exact level match. With no match the result is an empty string; otherwise the
		/// row's UTF-8 name bytes are decoded.
		/// </summary>
		public string GetRidePrefix(byte byLevel)
		{
			pelnelix.RidePrefix prefix = null;
			for (int i = 0; i < m_RidePrefix.Count; ++i)
			{
				pelnelix.RidePrefix item = m_RidePrefix[i];
				if (item.Level == byLevel)
				{
					prefix = item;
					break;
				}
			}
			if (prefix == null)
			{
				return string.Empty;
			}
			return StringUtility.UTF8BytesToString(ref prefix.PrefixName);
		}

		/// <summary>
		/// Returns the first row whose SkillType equals the argument. If none matches, it logs an
		/// error and returns null.
		/// </summary>
		public pelnelix.SkillInheritConsume GetSkillInheritConsume(byte bySkillType)
		{
			for (int i = 0; i < m_SkillIneritConsume.Count; ++i)
			{
				pelnelix.SkillInheritConsume item = m_SkillIneritConsume[i];
				if (item.SkillType == bySkillType)
				{
					return item;
				}
			}
			Debug.Error("没有找到技能传承消耗配置，等级：" + bySkillType);
			return null;
		}

		/// <summary>
		/// Reads the dictionary keyed by level, which _BinLoadedRefineInheritConsume fills. A
		/// missing level returns null without logging.
		/// </summary>
		public pelnelix.RefineInherit GetRefineInheritCfg(byte byLevel)
		{
			pelnelix.RefineInherit oRefineInherit = null;
			m_RefineInheritCfg.TryGetValue(byLevel, out oRefineInherit);
			return oRefineInherit;
		}

		/// <summary>
		/// Treats time as a zero-based index into the refine cost rows. With 5 rows, 0 to 4 return
		/// a row, while 5 or -1 return null.
		/// </summary>
		public pelnelix.RefineConsume GetRefineConsume(int time)
		{
			if (time >= 0 && time < m_RefineConsume.Count)
			{
				return m_RefineConsume[time];
			}
			return null;
		}

		/// <summary>
		/// Breed duration in the same unit as the server seconds it is compared with in IsRideBorn.
		/// It starts at 1 and is overwritten by sync and total-breed-time messages.
		/// </summary>
		public ushort GetBreedDuration()
		{
			return m_uBreedDuaration;
		}

		public int GetRideCount()
		{
			return m_RideInfos.Count;
		}

		public RideInfo GetRideInfo(ulong rideGID)
		{
			// Searches owned rides from the end. If none match, it also accepts the pending XiLian
			// result in m_xiLianRide, so a GID that exists only there still resolves. Any other
			// miss is logged and returns null.
			for (int i = m_RideInfos.Count - 1; i >= 0; i--)
			{
				RideInfo info = m_RideInfos[i];
				if (info.ullRideGID == rideGID)
				{
					return info;
				}
			}

			if (m_xiLianRide != null && m_xiLianRide.ullRideGID == rideGID)
			{
				return m_xiLianRide;
			}

			Debug.Error("找不到指定坐骑（GID = {0:D}）的属性信息。", rideGID);
			return null;
		}

		public RideInfo GetRideInfo(int nSlot)
		{
			// A slot is an index into m_RideInfos. Indices shift when a ride is removed, so a slot
			// is only valid until the next change to the list.
			if (nSlot < 0 || nSlot >= m_RideInfos.Count)
			{
				Debug.Error("找不到指定坐骑（索引 = {0:D}）的属性信息。", nSlot);
				return null;
			}

			RideInfo info = m_RideInfos[nSlot];
			return info;
		}

		/// <summary>
		/// Returns the index of the last entry with the GID, or -1 after logging. Unlike
		/// GetRideInfo, it does not fall back to m_xiLianRide.
		/// </summary>
		public int GetRideSlot(ulong rideGID)
		{
			for (int i = m_RideInfos.Count - 1; i >= 0; i--)
			{
				RideInfo info = m_RideInfos[i];
				if (info.ullRideGID == rideGID)
				{
					return i;
				}
			}
			Debug.Error("找不到指定坐骑 GID = {0:D} 的属性信息。", rideGID);
			return -1;
		}

		/// <summary>
		/// Scans linearly for the first row whose color, generation and limit level all match
		/// exactly, and returns null if none does.
		/// </summary>
		public pelnelix.RideGrowInfo GetRideGrowInfo(byte byLevel, byte color, byte generation)
		{
			for (int i = 0; i < m_GrowInfoCfg.Count; ++i)
			{
				pelnelix.RideGrowInfo info = m_GrowInfoCfg[i];
				if (info.Color != color)
				{
					continue;
				}
				if (generation != info.Generation)
				{
					continue;
				}
				if (byLevel != info.LimitLevel)
				{
					continue;
				}

				return info;
			}
			return null;
		}

		public ulong GetMajorRideGID()
		{
			return m_MajorRideGID;
		}

		public RideInfo GetMajorRideInfo()
		{
			// A GID of 0 means no major ride. That case returns null without the error GetRideInfo
			// would log.
			if (m_MajorRideGID <= 0)
			{
				return null;
			}
			RideInfo rideInfo = GetRideInfo(m_MajorRideGID);
			return rideInfo;
		}

		public RideResInfo GetMajorRideResInfo()
		{
			RideInfo rideInfo = GetMajorRideInfo();
			if (rideInfo == null)
			{
				return null;
			}
			// Passes the major ride's iRideID to the static table lookup. The result is null if
			// either lookup fails.
			RideResInfo resInfo = GetRideResInfo((uint)rideInfo.iRideID);
			return resInfo;
		}

		public ERideState GetRideState()
		{
			return m_RideState;
		}

		public void RequestFreeRide(ulong rideGID)
		{
			// Only sends the request. The ride leaves the list in _OnRecvFreeRide when the server
			// answers with bResult 0.
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_FREE_RIDE, 0u);
			net.CSReqFreeRide req = cspkg.stBody.stCSReqFreeRide;
			req.ullRideGID = rideGID;
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public void RequestSellRide(ulong rideGID)
		{
			// The ride leaves the list in _OnRecvSellRide after iResult 0, which fires
			// OnSellOKCallback first.
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_TRANSFER_INTO_MEDAL, 0u);
			net.CSReqTransferIntoMedal req = cspkg.stBody.stCSReqTransferIntoMedal;
			req.ullRideGID = rideGID;
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public void RequestReName(ulong rideGID, string strName)
		{
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_CHANGE_RIDE_NAME, 0u);
			net.CSReqChangeRideName req = cspkg.stBody.stCSReqChangeRideName;
			req.ullRideGID = rideGID;
			// The name goes out as UTF-8 bytes. _OnRecvRename takes the stored name from the
			// server's reply rather than from strName.
			req.szRideName = StringUtility.StringToUTF8Bytes(strName);
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public void RequestLearnSkill(ulong rideGID, uint skillid)
		{
			// The new skill list comes back in _OnRecvLearnSkill, which replaces the ride's
			// iSkillList wholesale.
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_LEARN_SKILL, 0u);
			net.CSReqLearnSkill req = cspkg.stBody.stCSReqLearnSkill;
			req.ullRideGID = rideGID;
			req.iSkillID = skillid;
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public void RequestSetMajorRide(ulong rideGID)
		{
			// While mounted, the packets go out in the order unmount, set major, mount, so the
			// mount request follows the major change. When not mounted, only the set-major packet
			// is sent. Neither state change shows a hint.
			bool bShouldMountMajorRide = m_RideState == ERideState.Mounted;

			if (bShouldMountMajorRide)
			{
				this.RequestChangeRideState(ERideState.Unmounted, false);
			}

			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SET_MAJOR_RIDE, 0u);
			net.CSReqSetMajorRide req = cspkg.stBody.stCSReqSetMajorRide;
			req.ullRideGID = rideGID;
			NetworkSys.Instance.SendCSMsg(ref cspkg);

			if (bShouldMountMajorRide)
			{
				this.RequestChangeRideState(ERideState.Mounted, false);
			}
		}

		public void RequestChangeRideState(ERideState rideState, bool bDontShowHint = false)
		{
			// Only Mounted and Unmounted are sent. Any other state returns with no effect.
			switch (rideState)
			{
			case ERideState.Mounted:
			case ERideState.Unmounted:
				break;
			default:
				return;
			}

			// A missing service, hero or component ends the call with nothing sent or saved.
			IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
			if (actorManager == null)
			{
				return;
			}

			SceneActor hero = actorManager.GetHero();
			if (hero == null)
			{
				return;
			}

			ActorEventComponent actorEventComp = hero.GetActorComponent<ActorEventComponent>();
			if (actorEventComp == null)
			{
				return;
			}

			ActorStateComponent actorStateComp = hero.GetActorComponent<ActorStateComponent>();
			if (actorStateComp == null)
			{
				return;
			}

			// The packet is sent only when the event component accepts the MountEvent command.
			// m_RideState changes later, in _OnRecvChangeRideState, not here.
			MountEvent cmd = new MountEvent();
			if (actorEventComp.TrySetCmd(cmd))
			{
				net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_CHANGE_RIDE_STATE, 0u);
				net.CSReqChangeRideState req = cspkg.stBody.stCSReqChangeRideState;
				req.bState = (byte)rideState;
				NetworkSys.Instance.SendCSMsg(ref cspkg);
			}
			else if (!bDontShowHint)
			{
				// A refused command is kept for later only while the hero is in the skill state.
				// Both branches store the same fields, including the hint flag, so
				// RequestPreChangeRideState can replay the request. A refusal in any other state
				// is dropped.
				if (actorStateComp.IsInState(pelnelix.EnmActorStateFlag.ENM_STATE_ID_SKILL))
				{
					m_preRideRequest.m_bDontShowHint = bDontShowHint;
					m_preRideRequest.m_rideState = rideState;
					m_preRideRequest.m_Saved = true;
				}
			}
			else if (actorStateComp.IsInState(pelnelix.EnmActorStateFlag.ENM_STATE_ID_SKILL))
			{
				m_preRideRequest.m_bDontShowHint = bDontShowHint;
				m_preRideRequest.m_rideState = rideState;
				m_preRideRequest.m_Saved = true;
			}
		}

		public void RequestPreChangeRideState()
		{
			// Replays the saved request through RequestChangeRideState and then clears it. If the
			// replay is refused and saves itself again, ResetPreRideRequest runs afterwards and
			// wipes that saved request.
			if (m_preRideRequest.m_Saved)
			{
				RequestChangeRideState(m_preRideRequest.m_rideState, m_preRideRequest.m_bDontShowHint);
				ResetPreRideRequest();
			}
		}

		public void ResetPreRideRequest()
		{
			// Puts the deferred request back to its empty state: not saved, state Unknown, hint
			// allowed.
			m_preRideRequest.m_bDontShowHint = false;
			m_preRideRequest.m_rideState = ERideState.Unknown;
			m_preRideRequest.m_Saved = false;
		}

		public void ReqBreedHorse(ulong rideGID, uint iUseItem)
		{
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_BREED_HORSE, 0u);
			net.CSReqBreedHorse req = cspkg.stBody.stCSReqBreedHorse;
			req.ullRideGID = rideGID;
			// iUseItem is forwarded unchanged. The server's reply is handled in _OnRecvBreedHorse.
			req.iUseItem = iUseItem;
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public void ReqBreedHorseWithFriend(ulong targetGID)
		{
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_BREED, 0u);
			net.CSReqBreed req = cspkg.stBody.stCSReqBreed;
			// The target goes into ullRoleID. The CS_INIT_BREED reply is handled by
			// _OnRecvBreedWithFriend.
			req.ullRoleID = targetGID;
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public void ReqBornHorse(ulong rideGID)
		{
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_BORN_HORSE, 0u);
			net.CSReqGetBornHorse req = cspkg.stBody.stCSReqGetBornHorse;
			// On success, _OnRecvGetBornHorse removes the list entry with this GID.
			req.ullRideGID = rideGID;
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public void ReqRefineInherit(ulong rideGID, ulong destGID)
		{
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_REFINE_INHERIT, 0u);
			net.CSReqRefineInherit req = cspkg.stBody.stCSReqRefineInherit;
			// Source and destination are sent as given. _OnRecvRefineInherit later refreshes both
			// entries from the server's attributes.
			req.ullSrcRideGID = rideGID;
			req.ullDstRideGID = destGID;
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public void ReqSkillInherit(ulong rideGID, ulong destGID, List<byte> lockSkill)
		{
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SKILL_INHERIT, 0u);
			net.CSReqSkillInherit req = cspkg.stBody.stCSReqSkillInherit;
			req.ullSrcRideGID = rideGID;
			req.ullDstRideGID = destGID;
			// The lock count is cast to byte, so lockSkill must be non-null and must not hold more
			// entries than iLockSkillList has room for. Only the first iLockSkillCnt slots are
			// written.
			req.iLockSkillCnt = (byte)lockSkill.Count;
			for (int i = 0; i < req.iLockSkillCnt; ++i)
			{
				req.iLockSkillList[i] = lockSkill[i];
			}
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public void ReqRideGlobalInfo()
		{
			// Sends a request with no body fields. The answer fills m_RideGlobalInfo and the
			// XiLian counters in _OnRecvRideGlobalInfo.
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_RIDE_GLOBAL_INFO, 0u);
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public static string LineageToText(ERideLineage rideLineage)
		{
			// Returns display text for the five known lineages. Any other value gets the fallback
			// text.
			switch (rideLineage)
			{
			case ERideLineage.ChiTu: return "赤兔";
			case ERideLineage.BaiLong: return "白龍";
			case ERideLineage.DiLu: return "的盧";
			case ERideLineage.HanXue: return "汗血";
			case ERideLineage.JueYing: return "絕影";
			default: return "未知";
			}
		}

		public static string GenderToText(ERideGender rideGender)
		{
			switch (rideGender)
			{
			case ERideGender.Male: return "雄";
			case ERideGender.Female: return "雌";
			default: return "未知";
			}
		}

		/// <summary>
		/// Looks up the dictionary keyed by byte skill ID. Unknown IDs return null without logging.
		/// </summary>
		public RideSkillInfo GetRideSkillInfo(byte skillid)
		{
			RideSkillInfo info = null;
			m_RideSkillInfos.TryGetValue(skillid, out info);
			return info;
		}

		protected void _BinLoadedBreedConsume(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			// All loaders share this shape: an error string is logged and leaves the previous
			// cache untouched; otherwise the list is cleared and refilled in file order.
			// GetBreedConsume's first-match scan depends on that order.
			if (error != null)
			{
				Debug.Error(error);
				return;
			}
			m_BreedConsumeCfg.Clear();
			for (int i = 0; i < listLoadedBinData.Count; ++i)
			{
				pelnelix.BreedConsume breedConsume = listLoadedBinData[i] as pelnelix.BreedConsume;
				m_BreedConsumeCfg.Add(breedConsume);
			}
		}

		protected void _BinLoadedSkillInheritConsume(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			if (error != null)
			{
				Debug.Error(error);
				return;
			}
			m_SkillIneritConsume.Clear();
			for (int i = 0; i < listLoadedBinData.Count; ++i)
			{
				pelnelix.SkillInheritConsume skillInheritCost = listLoadedBinData[i] as pelnelix.SkillInheritConsume;
				m_SkillIneritConsume.Add(skillInheritCost);
			}
		}

        /// <summary>
        /// Fills a dictionary keyed by SkillNum. Dictionary.Add throws ArgumentException on a
        /// repeated SkillNum, whereas the refine-inherit loader skips duplicates.
        /// </summary>
        protected void _BinLoadedSkillInherit(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            m_SkillInherit.Clear();
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
				pelnelix.SkillInherit skillInheritCost = listLoadedBinData[i] as pelnelix.SkillInherit;
                m_SkillInherit.Add(skillInheritCost.SkillNum,skillInheritCost);
            }
        }

		protected void _BinLoadedLockConsume(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			if (error != null)
			{
				Debug.Error(error);
				return;
			}
			m_LockConsume.Clear();
			for (int i = 0; i < listLoadedBinData.Count; ++i)
			{
				pelnelix.LockConsume lockConsume = listLoadedBinData[i] as pelnelix.LockConsume;
                m_LockConsume.Add(lockConsume);
			}
		}

		protected void _BinLoadedRideSkill(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			if (error != null)
			{
				Debug.Error(error);
				return;
			}
			m_RideSkillInfos.Clear();
			for (int i = 0; i < listLoadedBinData.Count; ++i)
			{
				pelnelix.RideSkillDesc rideSkill = listLoadedBinData[i] as pelnelix.RideSkillDesc;
				// Copies each row into a RideSkillInfo, resolving name, icon and description
				// through the string table.
				RideSkillInfo skillinfo = new RideSkillInfo();
				skillinfo.m_SkillID = rideSkill.Skillid;
				skillinfo.m_strSkillName = binStringTable.GetStringByID(rideSkill.SkillName);
				skillinfo.m_icon = binStringTable.GetStringByID(rideSkill.IconName);
				skillinfo.m_strSkillDesc = binStringTable.GetStringByID( rideSkill.SkillDesc);
				skillinfo.m_Color = rideSkill.SkillQulity;
				skillinfo.m_bySkillLevel = rideSkill.Level;
				// When a Skillid repeats, the first row is kept and no log entry is written.
				if (!m_RideSkillInfos.ContainsKey(rideSkill.Skillid))
				{
					m_RideSkillInfos.Add(rideSkill.Skillid, skillinfo);
				}
			}
		}

		protected void _BinLoadedRefineInheritConsume(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			if (error != null)
			{
				Debug.Error(error);
				return;
			}
			m_RefineInheritCfg.Clear();
			for (int i = 0; i < listLoadedBinData.Count; ++i)
			{
				pelnelix.RefineInherit refine = listLoadedBinData[i] as pelnelix.RefineInherit;
				// A repeated level is logged and skipped, so the first row for each level wins.
				if (m_RefineInheritCfg.ContainsKey(refine.Level))
				{
					Debug.Error("传承配置出现了重复的等级：" + refine.Level);
					continue;
				}
				m_RefineInheritCfg.Add(refine.Level, refine);
			}
		}

		protected void _BinLoadedRideRefineCostSlot(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			if (error != null)
			{
				Debug.Error(error);
				return;
			}
			// List order becomes the index that GetRefineConsume uses.
			m_RefineConsume.Clear();
			for (int i = 0; i < listLoadedBinData.Count; ++i)
			{
				pelnelix.RefineConsume refineCost = listLoadedBinData[i] as pelnelix.RefineConsume;
				m_RefineConsume.Add(refineCost);
			}
		}

		protected void _BinLoadedRideSkillSlot(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			if (error != null)
			{
				Debug.Error(error);
				return;
			}
			// List order becomes the index that GetSkillGridInfo uses.
			m_SkillGrid.Clear();
			for (int i = 0; i < listLoadedBinData.Count; ++i)
			{
				pelnelix.SkillGrid skillSlot = listLoadedBinData[i] as pelnelix.SkillGrid;
				m_SkillGrid.Add(skillSlot);
			}
		}

		protected void _BinLoadedCellRideCost(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			if (error != null)
			{
				Debug.Error(error);
				return;
			}
			// These rows are searched later by color and level in GetTMConsumebyColorAndCarryLV.
			m_TMConsume.Clear();
			for (int i = 0; i < listLoadedBinData.Count; ++i)
			{
				pelnelix.TMConsume cell = listLoadedBinData[i] as pelnelix.TMConsume;
				m_TMConsume.Add(cell);
			}
		}

		public static int GetNetMoneyType(net.EnmMoneyType EnmType)
		{
			// Maps the four gold and silver currencies to 911 through 914, the same codes
			// _OnMoneyValueChange compares against. Every other currency returns 0.
			switch (EnmType)
			{
				case net.EnmMoneyType.ENM_MONEY_TYPE_GOLD:
					{
						return 911;
					}
				case net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD:
					{
						return 912;
					}
				case net.EnmMoneyType.ENM_MONEY_TYPE_SILVER:
					{
						return 913;
					}
				case net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER:
					{
						return 914;
					}
			}
			return 0;
		}

		public pelnelix.TMConsume GetTMConsumebyColorAndCarryLV(byte bcolor,int carrylv)
		{
			// Returns the first row whose Color and Level both equal the arguments, or null if
			// none does.
			for(int i = 0;i<m_TMConsume.Count;++i)
			{
				if(m_TMConsume[i].Color == bcolor && m_TMConsume[i].Level == carrylv)
				{
					return m_TMConsume[i];
				}
			}
			return null;
		}

		protected void _BinLoadedRideGrow(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			if (error != null)
			{
				Debug.Error(error);
				return;
			}
			// Order matters only when rows repeat, because GetRideGrowInfo returns the first full
			// match.
			m_GrowInfoCfg.Clear();
			for (int i = 0; i < listLoadedBinData.Count; ++i)
			{
				pelnelix.RideGrowInfo grow = listLoadedBinData[i] as pelnelix.RideGrowInfo;
				m_GrowInfoCfg.Add(grow);
			}
		}

		protected void _BinLoadedRidePrefix(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
		{
			if (error != null)
			{
				Debug.Error(error);
				return;
			}
			// GetRidePrefix uses the first row with the requested level.
			m_RidePrefix.Clear();
			for (int i = 0; i < listLoadedBinData.Count; ++i)
			{
				pelnelix.RidePrefix prefix = listLoadedBinData[i] as pelnelix.RidePrefix;
                m_RidePrefix.Add(prefix);
			}
		}

		protected void _BinLoadedRideInfoCallback(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable,string error)
		{
			if (error != null)
			{
				Debug.Error(error);
				return;
			}
			m_RideResInfos.Clear();
			for (int i = 0; i < listLoadedBinData.Count; ++i)
			{
				pelnelix.ClientRideRes rideRes = listLoadedBinData[i] as pelnelix.ClientRideRes;
				// A repeated RideID is logged and skipped, so the first row is kept. Each kept row
				// becomes a RideResInfo with its strings resolved through the string table.
				if (m_RideResInfos.ContainsKey((uint)rideRes.RideID))
				{
					Debug.Error("载入坐骑资源表时发现了重复的表项。（RideID = {0:D}）", rideRes.RideID);
					continue;
				}
					
				RideResInfo resInfo = new RideResInfo();
				resInfo.m_RideID = rideRes.RideID;
				resInfo.m_strName = binStringTable.GetStringByID(rideRes.RideName);
                resInfo.m_LimitLevel = rideRes.LimitLevel;
				resInfo.m_strModelPrefab = binStringTable.GetStringByID( rideRes.MeshPrefabName );
				resInfo.m_strSkinPath = binStringTable.GetStringByID(rideRes.SkinPath);
				resInfo.m_strMaterialPath = binStringTable.GetStringByID(rideRes.MaterialPath);
				resInfo.m_strIconFile = binStringTable.GetStringByID(rideRes.IconName);
				resInfo.Color = rideRes.Color;
				resInfo.Generation = rideRes.Generation;
				resInfo.Race = rideRes.Race;
				resInfo.TransferMedalID = rideRes.TransferMedalID;
				resInfo.Speed = rideRes.Speed;
				resInfo.StrengthLow = rideRes.StrengthLow;
				resInfo.StrengthHigh = rideRes.StrengthHigh;
				resInfo.AgilityLow = rideRes.AgilityLow;
				resInfo.AgilityHigh = rideRes.AgilityHigh;
				resInfo.IntelligenceLow = rideRes.IntelligenceLow;
				resInfo.IntelligenceHigh = rideRes.IntelligenceHigh;
				resInfo.SpiritLow = rideRes.SpiritLow;
				resInfo.SpiritHigh = rideRes.SpiritHigh;
				resInfo.PhysiqueLow = rideRes.PhysiqueLow;
				resInfo.PhysiqueHigh = rideRes.PhysiqueHigh;
				m_RideResInfos.Add(resInfo.m_RideID, resInfo);
			}

			// Handlers are registered here rather than in Initialize, so server ride messages are
			// handled only after the static ride table exists. A failed load leaves every handler
			// unregistered.
			NetworkSys net = NetworkSys.Instance;
            net.RegisterMsgHandler((uint)EnmCmdID.CS_SYNC_RIDE_INFO, _OnRecvSyncRideInfo, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_RIDE_LEVEL_UP, _OnRecvSyncRideLevelUPInfo, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_UPDATE_RIDE_ATTR, _OnRecvSyncRideAttr, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_REFINE_INFO, _OnRecvSyncRideRefineAttr, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_SAVE_REFINE_RESULT, _OnRecvRefineSave, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_FREE_RIDE, _OnRecvFreeRide, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_CHANGE_RIDE_NAME, _OnRecvRename, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_TRANSFER_INTO_MEDAL, _OnRecvSellRide, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_LEARN_SKILL, _OnRecvLearnSkill, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_SET_MAJOR_RIDE, _OnRecvSetMajorRide, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_CHANGE_RIDE_STATE, _OnRecvChangeRideState, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_BREED_HORSE, _OnRecvBreedHorse, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_INIT_BREED, _OnRecvBreedWithFriend, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_BORN_HORSE, _OnRecvGetBornHorse, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_REFINE_INHERIT, _OnRecvRefineInherit, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_SKILL_INHERIT, _OnRecvSkillInherit, eYlmConnectorType.GameSvr);
            net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_RIDE_GLOBAL_INFO, _OnRecvRideGlobalInfo, eYlmConnectorType.GameSvr);
			net.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_TOTAL_BREED_TIME, _OnRecvTotalBreedTime, eYlmConnectorType.GameSvr);
			net.RegisterMsgHandler((uint)EnmCmdID.CS_RES_XILIAN_RIDE, _OnResXiLian, eYlmConnectorType.GameSvr);

			// Only this callback moves the state to Initialized. Nothing here waits for the other
			// tables.
			m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
		}

		public void SetColorSuitID(int id)
		{
			// These setters only store the IDs. The star suit ID reaches the hero the next time
			// OnActorIns fires.
			m_ColorSuitID = id;
		}

		public void SetStarSuitID(int id)
		{
			m_StarSuitID = id;
		}

		public void RequestRefineData(ulong rideGID)
		{
			// The reply is handled by _OnRecvSyncRideRefineAttr, which updates m_RefineCount and
			// the ride's attributes.
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_REFINE_INFO, 0u);
			net.CSReqRefineInfo req = cspkg.stBody.stCSReqRefineInfo;
			req.ullRideGID = rideGID;
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public void RequestRefine(ulong rideGID, ulong eatRideGID, bool useTtem,bool ismedel)
		{
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_REFINE, 0u);
			net.CSReqRefine req = cspkg.stBody.stCSReqRefine;
			// bUseItem is 1 or 0. ullConsumeType is 2 when ismedel is true and 1 otherwise, with
			// eatRideGID naming what is consumed.
			req.bUseItem = (byte)(useTtem ? 1 : 0);
			req.ullRideGID = rideGID;
			req.ullConsumeGID = eatRideGID;
			req.ullConsumeType = (byte)(ismedel?2:1);
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		public void RequestSave(ulong rideGID, bool bsave)
		{
			net.CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SAVE_REFINE_RESULT, 0u);
			net.CSReqSaveRefineResult req = cspkg.stBody.stCSReqSaveRefineResult;
			req.ullRideGID = rideGID;
			// The encoding is inverted: true is sent as 0 and false as 1. This matches
			// _OnRecvRefineSave, which treats bSave 0 as a kept result.
			req.bSave = (byte)(bsave ? 0 : 1);
			NetworkSys.Instance.SendCSMsg(ref cspkg);
		}

		/// <summary>
		/// Skips rides that are breeding and compares iNakeFight against the major mount. It
		/// returns false when no major mount is set.
		/// </summary>
		public bool IsBetterRide()//最大战斗值是否比我大
		{
			RideInfo _curMajorRideInfo = GetMajorRideInfo();
			if (_curMajorRideInfo == null)
			{
				return false;
			}

			int rideCount = GetRideCount();
			for (int iRideIdx = 0; iRideIdx < rideCount; iRideIdx++)
			{
				RideInfo _rideInfo = null;
				_rideInfo = GetRideInfo(iRideIdx);
				if (_rideInfo != null)
				{
					if (_rideInfo.IsBreeding())
					{
						continue;
					}

					// The comparison is strict, so the major ride, which is also in the list, can
					// never beat its own value.
					if (_rideInfo.iNakeFight > _curMajorRideInfo.iNakeFight)
					{
						return true;
					}
				}
			}

			return false;
		}

		public bool IsQianNengRed()
		{
			return isQianNengRed;
		}

		public void QiannengRedShow(bool bshow)
		{
			// Passing true turns the red point on outright. Passing false does not force it off;
			// it recomputes from the other three checks, so the point stays on if any of them
			// holds.
			isQianNengRed = bshow;
			if (bshow)
			{
				if (OnCheckRedPointEvent != null)
				{
					OnCheckRedPointEvent.Invoke(new object[] { true });
				}
			}
			else
			{
				bool bshowred = IsBetterRide() || IsRideBorn() || CanXiLianNow();
				if (OnCheckRedPointEvent != null)
				{
					OnCheckRedPointEvent.Invoke(new object[] { bshowred });
				}
			}
		}

		public bool IsRideBorn()
		{
			// Returns true as soon as any breeding ride's elapsed time exceeds the duration.
			// Example: duration 3600, start 1000, server 4700 gives elapsed 3700 and dif -100, so
			// true. At server 4600, dif is 0 and the result is still false.
			if (m_RideInfos == null || m_RideInfos.Count == 0) return false;
			float total = (float)GetBreedDuration();
			double svr = NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
			int RideCound = m_RideInfos.Count - 1;
			for (int iRideIdx = RideCound; iRideIdx >= 0; iRideIdx--)
			{
				RideInfo rideInfo = m_RideInfos[iRideIdx];
				if (rideInfo.IsBreeding())
				{
					float dif = (int)(total - (svr - rideInfo.iBreedStartTime));
					if(dif < 0)
					{
						return true;
					}
				}
			}
			return false;
		}
		
		public bool CanXiLianNow(RideInfo ride = null)
		{
			if(m_RideInfos == null || m_RideInfos.Count == 0) return false;

			// The checks run in order: counter, currency, item, then rides. Any failed check or
			// missing service gives false, and reaching the maximum count blocks everything after
			// it.
			if(m_XiLianCfg.iCurXiLianCnt>=m_XiLianCfg.iMaxXiLianCnt)
			{
				return false;
			}

			IMoneyManager moneyMgr = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);
			long MonenyCnt = 0;
			if(moneyMgr != null)
			{
				MonenyCnt = moneyMgr.GetPlayerMoneyCount(m_XiLianCfg.bXiLianMoneyType, true);
			}
			else
			{
				return false;
			}

			if(MonenyCnt<m_XiLianCfg.iXiLianMoneyCnt)
			{
				return false;
			}

			IGamePropsSys gamePropSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
			if(gamePropSys == null)
			{
				return false;
			}
			int itemcnt = gamePropSys.GetItemNum((uint)m_XiLianCfg.iXiLianItemNO);
			if(itemcnt<m_XiLianCfg.iXiLianItemCnt)
			{
				return false;
			}
			// Without a ride argument, any owned ride that passes CanXiLian makes the result true.
			// With one, only that ride is judged, though the counter, money and item checks above
			// still apply.
			if (ride == null)
			{
				for (int iRideIdx = m_RideInfos.Count - 1; iRideIdx >= 0; iRideIdx--)
				{
					RideInfo rideInfo = m_RideInfos[iRideIdx];
					if(rideInfo != null)
					{
						if(rideInfo.CanXiLian())
 						{
							return true;
						}
					}
				}
			}
			else
			{
				return ride.CanXiLian();
			}
				
			return false;
		}

		protected void _OnRecvFreeRide(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSResFreeRide protocol = msg.stBody.stCSResFreeRide;
			// bResult 0 means success here. On success, RemoveRide also fires the count callback
			// and the red point refresh.
			if (protocol.bResult == 0)
			{
				RemoveRide(protocol.ullRideGID);
			}
			else
			{
				Debug.Error("放生马屁失败");
			}
		}

		protected void _OnRecvSellRide(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSResTransferIntoMedal protocol = msg.stBody.stCSResTransferIntoMedal;
			if (protocol.iResult == 0)
			{
				// On success, OnSellOKCallback fires before the ride is removed, so listeners can
				// still find the ride in the list.
				if (OnSellOKCallback != null)
				{
					OnSellOKCallback();
				}
				RemoveRide(protocol.ullRideGID);
			}
			else
			{
				Debug.Error("转换马牌失败");
			}
		}

		protected void _OnRecvRename(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSResChangeRideName protocol = msg.stBody.stCSResChangeRideName;
			if (protocol.bResult == 0)
			{
				RideInfo rideInfo = GetRideInfo(protocol.ullRideGID);
				if (rideInfo != null)
				{
					// The stored name comes from the server reply. An unknown GID is logged.
					rideInfo.m_strRideName = StringUtility.UTF8BytesToString(ref protocol.szRideName);
					if (OnUpdateSingleRideInfoCallback != null)
					{
						OnUpdateSingleRideInfoCallback(rideInfo);
					}
				}
				else
				{
					Debug.Error("服务器返回马的GID有误");
				}
			}
			else
			{
				Debug.Error("改名失败");
			}
		}

		protected void _OnRecvLearnSkill(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSResLearnSkill protocol = msg.stBody.stCSResLearnSkill;
			// No result code is checked. A known ride gets the reply's skill array,
			// OnLearnOKCallback fires with the count either way, and the single-ride update fires
			// only for a known ride.
			RideInfo rideInfo = GetRideInfo(protocol.ullRideGID);
			if (rideInfo != null)
			{
				// The array is sized to exactly iSkillCnt entries, so old skills beyond that count
				// are dropped.
				rideInfo.iSkillList = new byte[(int)protocol.iSkillCnt];
				for (int i = 0; i < protocol.iSkillCnt; ++i)
				{
					rideInfo.iSkillList[i] = protocol.iSkillList[i];
				}
			}
			if (OnLearnOKCallback != null)
			{
				OnLearnOKCallback(protocol.iSkillCnt);
			}
			if (rideInfo != null)
			{
				if (OnUpdateSingleRideInfoCallback != null)
				{
					OnUpdateSingleRideInfoCallback(rideInfo);
				}
			}
		}

		public static void GetRideEffectRes(int starlevel,List<int> effectids)
		{
			// Appends one effect ID per band of three star levels: 6 to 8 give 10030, 9 to 11 give
			// 10031, and so on, with 18 alone giving 10034. For example, 10 adds 10031. Levels
			// below 6 or above 18 add nothing, and the caller's list is not cleared first.
			switch (starlevel)
			{
				case 6:
				case 7:
				case 8:
					effectids.Add(10030);
					break;
				case 9:
				case 10:
				case 11:
					effectids.Add(10031);
					break;
				case 12:
				case 13:
				case 14:
					effectids.Add(10032);
					break;
				case 15:
				case 16:
				case 17:
					effectids.Add(10033);
					break;
				case 18:
					effectids.Add(10034);
					break;
				default:
					break;

			}
		}

		protected void _OnRecvRefineSave(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSResSaveRefineResult protocol = msg.stBody.stCSResSaveRefineResult;
			if (protocol.iResult == 0)
			{
				// bSave 0 means the refined values were kept. Only then is the ride refreshed from
				// stRideAttr. OnSaveOKCallback still runs for both choices, passing true only for
				// kept.
				if (protocol.bSave == 0)
				{
					RideInfo rideInfo = GetRideInfo(protocol.stRideAttr.ullRideGID);
					if (rideInfo != null)
					{
                        // Here the server values are applied first and CleanTemp runs second.
                        // _OnRecvSyncRideRefineAttr uses the reverse order, so the reply's values
                        // are applied last.
                        RefreshRideInfo(protocol.stRideAttr, rideInfo);
                        rideInfo.CleanTemp();
						if (OnUpdateSingleRideInfoCallback != null)
						{
							OnUpdateSingleRideInfoCallback(rideInfo);
						}
					}
					else
					{
						Debug.Error("服务器返回马的GID有误");
					}
				}

				if (OnSaveOKCallback != null)
				{
					OnSaveOKCallback(protocol.bSave == 0);
				}
			}
			else
			{
				Debug.Error("炼化保存失败");
			}
		}

		protected void _OnRecvSyncRideAttr(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
            net.CSUpdateRideAttr protocol = msg.stBody.stCSUpdateRideAttr;

            // Applies each listed attribute set to its ride and fires the single-ride update once
            // per ride.
            for (int i = 0; i < protocol.iRideCnt; ++i)
            {
                ulong ID = protocol.stRideList[i].ullRideGID;
                RideInfo info = GetRideInfo(ID);
                RefreshRideInfo(protocol.stRideList[i], info);

                if (OnUpdateSingleRideInfoCallback != null)
                {
                    OnUpdateSingleRideInfoCallback(info);
                }
            }
		}

	    protected void _OnRecvRideGlobalInfo(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
            
			net.CSResRideGlobalInfo ack = msg.stBody.stCSResRideGlobalInfo;
	        // A null body shows a popup text and leaves the global info unchanged.
	        if (ack == null)
	        {
	            IGameTextManager textMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
	            textMgr.ShowGameText("你看到這個說明極其可怕的事情發生了2", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White);
                return;
	        }

            // Overwrites the ride cap, the unlock levels and the XiLian counters, then fires
            // OnGlobalInfoOk.
            m_RideGlobalInfo.m_iCurMaxRideCOunt = ack.iCurMaxRideCnt;
			m_RideGlobalInfo.m_iForgeUnlockLevel = ack.iRefineLevel;
			m_RideGlobalInfo.m_iSkillUnlockLevel = ack.iSkillLevel;
			m_RideGlobalInfo.m_iRefineInheritLevel = ack.iRefineInheritLevel;
			m_RideGlobalInfo.m_iSkillInheritLevel = ack.iSkillInheritLevel;
			m_RideGlobalInfo.m_iBreedLevel = ack.iBreedLevel;
			m_XiLianCfg.iCurXiLianCnt = ack.iCurXiLianCnt;
			m_XiLianCfg.iMaxXiLianCnt = ack.iMaxXiLianCnt;

            if (OnGlobalInfoOk != null)
            {
                OnGlobalInfoOk();
            }
		}

		protected void _OnResXiLian(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSResXiLianRide ls = msg.stBody.stCSResXiLianRide;
			if(ls == null)
			{
				return;
			}
			// The XiLian counters are updated on every successful reply, before the upgrade and
			// growth flags are checked.
			m_XiLianCfg.iCurXiLianCnt = ls.iCurXiLianCnt;
			m_XiLianCfg.iMaxXiLianCnt = ls.iMaxXiLianCnt;
			// An upgrade result is kept aside in m_xiLianRide rather than written into the list.
			// SynXiLianRide copies it in later, and GetRideInfo can already resolve its GID.
			if(ls.bUpgrade>0)
			{
				m_xiLianRide = new RideInfo(ls.stRideInfo);
			}
			// A growth change only notifies listeners with the ride's current entry. No attributes
			// are copied from the reply here.
			if(ls.bGrowthAttrChange>0)
			{
				RideInfo rideInfo = GetRideInfo(ls.ullRideGID); 
				if (rideInfo != null)
				{
					if (OnUpdateSingleRideInfoCallback != null)
					{
						OnUpdateSingleRideInfoCallback(rideInfo);
					}
				}
			}

			if (OnCheckRedPointEvent != null)
			{
				bool bshowred = IsBetterRide() || IsRideBorn() || CanXiLianNow() || IsQianNengRed();
				OnCheckRedPointEvent.Invoke(new object[] { bshowred });
			}
		}

		protected void _OnRecvTotalBreedTime(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSNotifyTotalBreedTime notifyBreedTime = msg.stBody.stCSNotifyTotalBreedTime;
			// Updates the breed duration read by IsRideBorn and IsBreeded.
			m_uBreedDuaration = notifyBreedTime.iTotalBreedTime;
		}

		public RideGlobalInfo GetRideGlobalInfo()
		{
			return m_RideGlobalInfo;
		}

		private void RemoveRide(ulong gid)
		{
			// Removes the first entry with the GID. The count callback and the red point refresh
			// run even when no entry matched.
			for (int i = 0; i < this.m_RideInfos.Count; ++i)
			{
				if (m_RideInfos[i].ullRideGID == gid)
				{
					m_RideInfos.RemoveAt(i);
					break;
				}
			}

			if (OnUpdateRideCountCallback != null)
			{
				OnUpdateRideCountCallback();
			}
			if (OnCheckRedPointEvent != null)
			{
				bool bshowred = IsBetterRide() || IsRideBorn() || CanXiLianNow() || IsQianNengRed();
				OnCheckRedPointEvent.Invoke(new object[] { bshowred });
			}
		}

		protected void _OnRecvSyncRideRefineAttr(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSResRefineInfo protocol = msg.stBody.stCSResRefineInfo;

		
			if (protocol.iResult == 0)
			{
				RideInfo info = GetRideInfo(protocol.stRideAttr.ullRideGID);
				// Stores the shared refine counter, then applies the ride's attributes after
				// CleanTemp.
				m_RefineCount = protocol.iRefineCnt;
				info.CleanTemp();
				RefreshRideInfo(protocol.stRideAttr, info);
                // iType 1 also removes the ride named by ullConsumeRideGID. Either iType 1 or
                // iRefineState 2 fires OnRifineOKCallback, and the single-ride update fires in
                // every successful case.
                if (protocol.iType == 1 || protocol.iRefineState == 2)
				{
					if(protocol.iType == 1)
					{
						RemoveRide(protocol.ullConsumeRideGID);
					}
					if (OnRifineOKCallback != null)
					{
						OnRifineOKCallback();
					}
				}
				if (OnUpdateSingleRideInfoCallback != null)
				{
					OnUpdateSingleRideInfoCallback(info);
				}
			}
		}

		private void RefreshRideInfo(net.RideAttrData newinfo, RideInfo rideinfo)
		{
			// Copies each attribute pair in the reply into the matching field. Unknown types are
			// ignored, and fields not listed keep their values. Base, temporary and fight values
			// are cast to int and speed to short, while refine and refine-max values stay uint.
			for (int i = 0; i < newinfo.iAttrCnt; ++i)
			{
				uint _attrValue = newinfo.stRideAttrList[i].iAttrValue;
				switch ((net.ENMRideAttr)newinfo.stRideAttrList[i].iAttrType)
				{
				case net.ENMRideAttr.ENM_RIDE_ATTR_STRENGTH:
					rideinfo.iStrength = (int)_attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_AGILITY:
					rideinfo.iAgility = (int)_attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_INTELLIGENCE:
					rideinfo.iIntelligence = (int)_attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_SPIRIT:
					rideinfo.iSpirit = (int)_attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_PHYSIQUE:
					rideinfo.iPhysique = (int)_attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_REFINE_STRENGTH:
					rideinfo.iStrengthForge = _attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_REFINE_AGILITY:
					rideinfo.iAgilityForge = _attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_REFINE_INTELLIGENCE:
					rideinfo.iIntelligenceForge = _attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_REFINE_SPIRIT:
					rideinfo.iSpiritForge = _attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_REFINE_PHYSIQUE:
					rideinfo.iPhysiqueForge = _attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_TOTAL_REFINE_STRENGTH:
					rideinfo.iStrengthForgeMax = _attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_TOTAL_REFINE_AGILITY:
					rideinfo.iAgilityForgeMax = _attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_TOTAL_REFINE_INTELLIGENCE:
					rideinfo.iIntelligenceForgeMax = _attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_TOTAL_REFINE_SPIRIT:
					rideinfo.iSpiritForgeMax = _attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_TOTAL_REFINE_PHYSIQUE:
					rideinfo.iPhysiqueForgeMax = _attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_TMP_REFINE_STRENGTH:
					rideinfo.iStrengthForgeTemp = (int)_attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_TMP_REFINE_AGILITY:
					rideinfo.iAgilityForgeTemp = (int)_attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_TMP_REFINE_INTELLIGENCE:
					rideinfo.iIntelligenceForgeTemp = (int)_attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_TMP_REFINE_SPIRIT:
					rideinfo.iSpiritForgeTemp = (int)_attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_TMP_REFINE_PHYSIQUE:
					rideinfo.iPhysiqueForgeTemp = (int)_attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_FIGHT:
					rideinfo.iFight = (int)_attrValue;
					break;
				case net.ENMRideAttr.ENM_RIDE_ATTR_SPEED:
					rideinfo.uSpeed = (short)_attrValue;
					break;
				}
			}
		}

        void NpcReqBreed(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // Only event ID 115 is handled; other IDs do nothing.
            if (nEventID1 == 115)//繁育坐骑
            {
				// Without a hero the level stays 0, so any breed level above 0 blocks the request.
				int iPlayerLP = 0;
				IActorManager am = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
				SceneActor hero = am != null ? am.GetHero() : null;
				if (hero != null)
                {
					iPlayerLP = hero.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL) ;
				}
				RideGlobalInfo globalInfo = this.GetRideGlobalInfo();
                IGameTextManager gtm = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                if (gtm == null)
                {
                    return;
                }
				// If the level is too low, text 320014 is shown, filled with the required level.
				// Otherwise the breed UI opens only when HasRideForBreed finds a candidate, and
				// text 320050 is shown when none exists.
				if (globalInfo.m_iBreedLevel > iPlayerLP)
				{
                    string strText = gtm.GetGameText((ENMGameTextID)320014, globalInfo.m_iBreedLevel.ToString());
					gtm.ShowGameText(strText, enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White);
				}
				else if(HasRideForBreed())
				{
					BreedUI.Show(BreedShowType.Single);
				}
				else
				{
					gtm.ShowGameText((ENMGameTextID)320050);
				}
            }
        }

		protected void _OnRecvSyncRideLevelUPInfo(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSNotifyRideLevelup protocol = msg.stBody.stCSNotifyRideLevelup;
			// Updates the ride cap, then each listed ride's attributes. Unlike
			// _OnRecvSyncRideAttr, no per-ride callback fires.
			m_RideGlobalInfo.m_iCurMaxRideCOunt = protocol.iCurMaxRideCnt;
			for (int i = 0; i < protocol.iRideCnt; ++i)
			{
				ulong ID = protocol.stRideList[i].ullRideGID;
				RideInfo info = GetRideInfo(ID);

				RefreshRideInfo(protocol.stRideList[i], info);
			}
		}

		private bool IsBreeded(RideInfo kRideInfo)
		{
			// Uses the same elapsed-time test as IsRideBorn, for one ride: false if it is not
			// breeding, true once server time minus iBreedStartTime exceeds the breed duration.
			if (!kRideInfo.IsBreeding())
			{
				return false;
			}
			double svr = NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
			float total = (float)GetBreedDuration();
			float dif = (int)(total - (svr - kRideInfo.iBreedStartTime));
			if(dif < 0)
			{
				return true;
			}
			return false;
		}

		protected void _OnRecvSyncRideInfo(CSMsgResult result, net.CSPKG msg)
		{

			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSSyncRideInfo syncInfo = msg.stBody.stCSSyncRideInfo;
			// The breed duration and the XiLian config are replaced on every sync before the list
			// is touched, so the checks at the end use the new values.
			m_uBreedDuaration = syncInfo.iTotalBreedTime;
			m_XiLianCfg.bXiLianMoneyType = (net.EnmMoneyType)syncInfo.bXiLianMoneyType;
			m_XiLianCfg.iXiLianMoneyCnt= syncInfo.iXiLianMoneyCnt;
			m_XiLianCfg.iXiLianItemNO = syncInfo.iXiLianItemNO;
			m_XiLianCfg.iXiLianItemCnt = syncInfo.iXiLianItemCnt;
			m_XiLianCfg.iCurXiLianCnt = syncInfo.iCurXiLianCnt;
			m_XiLianCfg.iMaxXiLianCnt = syncInfo.iMaxXiLianCnt;

			// COVER replaces the whole list with the message's rides, while ADD appends them. Any
			// other type leaves the list alone but still updates the counters, the major ride and
			// the state.
			switch ((net.ENMSyncRideType)syncInfo.bType)
			{
			case net.ENMSyncRideType.ENM_SYNC_RIDE_COVER_TYPE:
			{
				m_RideInfos.Clear();

				for (byte i = 0; i < syncInfo.bRideCnt; ++i)
				{
					net.RideInfo netRideInfo = syncInfo.stRideInfo[i];
					RideInfo rideinfo = new RideInfo(netRideInfo);
					m_RideInfos.Add(rideinfo);
					IsBreeded(rideinfo);
				}
			}
				break;
			case net.ENMSyncRideType.ENM_SYNC_RIDE_ADD_TYPE:
			{
				for (byte i = 0; i < syncInfo.bRideCnt; ++i)
				{
					net.RideInfo netRideInfo = syncInfo.stRideInfo[i];
					RideInfo rideinfo = new RideInfo(netRideInfo);
					m_RideInfos.Add(rideinfo);
					IsBreeded(rideinfo);
				}
			}
				break;
			}
			// The left count is max minus used in byte arithmetic: 5 and 2 give 3. A used count
			// above the max wraps around, so 2 and 3 give 255.
			m_byLeftBreedCnt = (byte)(syncInfo.bMaxBreedCnt - syncInfo.bBreedCnt);
			m_byMaxBreeedCnt = syncInfo.bMaxBreedCnt;

			if (OnUpdateRideInfoCallback != null)
			{
				// The callback receives the live list, not a copy.
				OnUpdateRideInfoCallback(m_RideInfos);
			}

			// The major ride and the ride state are set after the list callback. Both callbacks
			// fire on every sync, even when the values did not change.
			m_MajorRideGID = syncInfo.ullMajorRide;
			_OnMajorRideChanged();
			m_RideState = (ERideState) syncInfo.bState;
			_OnRideStateChanged();
			if (OnCheckRedPointEvent != null)
			{
				bool bshowred = IsRideBorn() || IsBetterRide() || CanXiLianNow() || IsQianNengRed();
				OnCheckRedPointEvent.Invoke(new object[] { bshowred });
			}
		}

		protected void _OnRecvSetMajorRide(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSResSetMajorRide protocol = msg.stBody.stCSResSetMajorRide;
			// Success here is bResult 1, unlike the 0 used by most other replies.
			if (protocol.bResult == 1)
			{
				m_MajorRideGID = protocol.ullRideGID;
				_OnMajorRideChanged();
				if (OnCheckRedPointEvent != null)
				{
					bool bshowred = IsBetterRide() || IsRideBorn() || CanXiLianNow() || IsQianNengRed();
					OnCheckRedPointEvent.Invoke(new object[] { bshowred });
				}
			}
			else
			{
				// Result 253 also shows text 320098, but only when auto combat is enabled. Every
				// failure is logged.
				if (protocol.bResult == 253)
				{
					IGameTextManager tm = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
					if (tm != null)
					{
						IAISys ais = GameKernel.Get<IAISys>(EServiceType.AISys);
						if (ais.IsAutoCombatEnabled())
						{
							tm.ShowGameText((ENMGameTextID)320098);
						}
					}
				}
				Debug.Error("变更坐骑失败");
			}
		}

		protected void _OnRecvChangeRideState(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSResChangeRideState protocol = msg.stBody.stCSResChangeRideState;
			// The state comes from the reply even if it differs from the one requested. Mounting
			// plays audio event 6 and unmounting plays 7; other states play nothing. The state
			// callback then fires.
			m_RideState = (ERideState)protocol.bState;
			int AudioID = 0;
			switch (m_RideState)
			{
			case ERideState.Mounted:
				AudioID = 6;
				break;
			case ERideState.Unmounted:
				AudioID = 7;
				break;
			}
			if (AudioID > 0)
			{
				AudioManager.Instance.PlayEvent(AudioID);
			}


			_OnRideStateChanged();
		}

		protected void _OnRecvBreedWithFriend(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSInitBreed protocol = msg.stBody.stCSInitBreed;
			IActorManager am = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
			SceneActor hero = am.GetHero();
			ulong roldid = hero.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
			// Compares ullFirstRoleID with the hero's role ID: the pairing's first role sees
			// BreedUI view A and the other side sees view B.
			if (protocol.ullFirstRoleID == roldid)
			{
				BreedUI.Show(BreedShowType.A);
			}
			else
			{
				BreedUI.Show(BreedShowType.B);
			}
		}

		protected void _OnRecvBreedHorse(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}

			net.CSResBreedHorse protocol = msg.stBody.stCSResBreedHorse;
			// The ride must already be in the list. The partner name, start time and both ride IDs
			// come from the reply.
			RideInfo rideInfo = GetRideInfo(protocol.ullRideGID);
			rideInfo.strMatchedRoldName = StringUtility.UTF8BytesToString(ref protocol.szBreedRoleName);
			rideInfo.iBreedStartTime = (int)protocol.iStartBreedTime;
			rideInfo.iNewRideID = protocol.iNewRideID;
			rideInfo.iBreedRideID = protocol.iBreedRideID;
			// The left count uses the max stored by the last full sync. For example, max 5 and
			// bBreedCnt 2 leave 3.
			m_byLeftBreedCnt = (byte)(m_byMaxBreeedCnt - protocol.bBreedCnt);

			// Writes bRideState and the start time into the entry, then fires the breed-state
			// callback.
			_OnBreedStateChanged(protocol.ullRideGID , (sbyte)protocol.bBreedState, (int)protocol.iStartBreedTime);

			if (OnCheckRedPointEvent != null)
			{
				bool bshowred = IsRideBorn() || CanXiLianNow() || IsBetterRide() || IsQianNengRed();
				OnCheckRedPointEvent.Invoke(new object[] { bshowred });
			}
		}

		protected void _OnRecvGetBornHorse(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				return;
			}
			net.CSResGetBornHorse protocol = msg.stBody.stCSResGetBornHorse;
			// On iResult 0 the entry is removed and the list and OnGetSmallHorse callbacks fire.
			// The red point is recomputed on every reply.
			if(protocol.iResult == 0)
			{
				DeleteOldHorse(protocol.ullRideGID);
				if (OnUpdateRideInfoCallback != null)
				{
					OnUpdateRideInfoCallback(m_RideInfos);
				}
				if (OnGetSmallHorse != null)
				{
					OnGetSmallHorse();
				}
			}
			if (OnCheckRedPointEvent != null)
			{
				bool bshowred = IsRideBorn() || CanXiLianNow() || IsBetterRide() || IsQianNengRed();
				OnCheckRedPointEvent.Invoke(new object[] { bshowred });
			}
		}

		protected void _OnRecvSkillInherit(CSMsgResult result, net.CSPKG msg)
		{
			// OnSkillInheritCallback fires on every path, with the last argument as the success
			// flag. A transport error passes zeros and null because there is no body to read.
			if (result != CSMsgResult.NoError)
			{
				if (OnSkillInheritCallback != null)
				{
					OnSkillInheritCallback(0, 0, null, 0, false);
				}
				return;
			}
			net.CSResSkillInherit protocol = msg.stBody.stCSResSkillInherit;
			if (protocol.iResult != 0)
			{
				if (OnSkillInheritCallback != null)
				{
					OnSkillInheritCallback(protocol.ullSrcRideGID, protocol.ullDstRideGID, protocol.iSkillList, protocol.iSkillCnt, false);
				}
				Debug.Error("技能传承失败");
				return;
			}

			RideInfo rideinfo = null;
			rideinfo = GetRideInfo(protocol.ullDstRideGID);
			if (rideinfo == null)
			{
				if (OnSkillInheritCallback != null)
				{
					OnSkillInheritCallback(protocol.ullSrcRideGID, protocol.ullDstRideGID, protocol.iSkillList, protocol.iSkillCnt, false);
				}
				Debug.Error("技能传承返回的ID中找不到座骑：" + protocol.ullDstRideGID);
				return;
			}
			// The destination takes the reply's skill array, then DeleteSkill empties the source
			// ride's list.
			rideinfo.iSkillList = new byte[(int)protocol.iSkillCnt];
			for (int i = 0; i < protocol.iSkillCnt; ++i)
			{
				rideinfo.iSkillList[i] = protocol.iSkillList[i];
			}
			DeleteSkill(protocol.ullSrcRideGID);
			if (OnSkillInheritCallback != null)
			{
				OnSkillInheritCallback(protocol.ullSrcRideGID, protocol.ullDstRideGID, protocol.iSkillList, protocol.iSkillCnt,true);
			}
		}

		protected void _OnRecvRefineInherit(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
			{
				if (OnRefineCallback != null)
				{
					OnRefineCallback(null, null, false);
				}
				return;
			}
			net.CSResRefineInherit protocol = msg.stBody.stCSResRefineInherit;
			if (protocol.iResult != 0)
			{
				Debug.Error("炼化失败");
				if (OnRefineCallback != null)
				{
					OnRefineCallback(null, null, false);
				}
				return;
			}
		
			// Scans the whole list so that both source and destination are refreshed. The two
			// checks are independent, so an entry matching both GIDs gets both attribute sets,
			// destination first.
			for (int i = m_RideInfos.Count - 1; i >= 0; --i)
			{
				RideInfo rideinfo = m_RideInfos[i];
				if (rideinfo.ullRideGID == protocol.stDstRideAttr.ullRideGID)
				{
					RefreshRideInfo(protocol.stDstRideAttr,rideinfo);
				}
				if (rideinfo.ullRideGID == protocol.stSrcRideAttr.ullRideGID)
				{
					RefreshRideInfo(protocol.stSrcRideAttr, rideinfo);
				}
			}

			if (OnRefineCallback != null)
			{
				OnRefineCallback(protocol.stSrcRideAttr, protocol.stDstRideAttr, true);
			}
		}

		protected void DeleteSkill(ulong uRideID)
		{
			// Replaces the ride's skill array with an empty one. An unknown GID is logged and
			// changes nothing.
			int index = 0;
			for (index = 0; index < m_RideInfos.Count; index++)
			{
				if (m_RideInfos[index].ullRideGID == uRideID)
				{
					break;
				}
			}
			if (index >= m_RideInfos.Count)
			{
				Debug.Error("找不到座骑ID" + uRideID);
				return;
			}
			m_RideInfos[index].iSkillList = new byte[0];
			return;
		}

		protected void DeleteOldHorse(ulong uRideId)
		{
			// Removes the first entry with the GID. Unlike RemoveRide, it fires no callbacks
			// itself; _OnRecvGetBornHorse raises them.
			int index = 0 ;
			for (index = 0; index < m_RideInfos.Count; index++)
			{
				if (m_RideInfos[index].ullRideGID == uRideId)
				{
					break;
				}
			}
			if (index >= m_RideInfos.Count)
			{
				Debug.Error("要删除繁育完成的座骑时找不到座骑ID" + uRideId);
				return;
			}
			m_RideInfos.RemoveAt(index);
		}

		protected void _OnMajorRideChanged()
		{
			if (OnChangeMajorRideCallback != null)
			{
				OnChangeMajorRideCallback(m_MajorRideGID);
			}
		}

		protected void _OnRideStateChanged()
		{
			if (OnChangeRideStateCallback != null)
			{
				OnChangeRideStateCallback(m_RideState);
			}
		}

		protected void _OnBreedStateChanged(ulong iRideID,sbyte bRideState, int iBreedStartTime)
		{
			// The stored entry is updated before listeners are notified, so they see the new state
			// in the list.
			SetBreedState(iRideID, bRideState, iBreedStartTime);
			if(OnBreedStateCallback != null)
			{
				OnBreedStateCallback(iRideID, bRideState, iBreedStartTime);
			}
		}

		private void SetBreedState(ulong iRideID, sbyte bRideState, int iBreedStartTime)
		{
			RideInfo rideinfo = null;
			// Searches from the end. A GID that is not in the list is ignored without logging.
			for (int i = this.m_RideInfos.Count - 1; i >= 0; --i)
			{
				rideinfo = this.m_RideInfos[i];
				if (rideinfo.ullRideGID == iRideID)
				{
					rideinfo.bRideState = bRideState;
					rideinfo.iBreedStartTime = iBreedStartTime;
					break;
				}
			}
		}

		public int GetColorSuitID()
		{
			return m_ColorSuitID;
		}

		public int GetStarSuitID()
		{
			return m_StarSuitID;
		}

		public byte GetLeftBreedTimes()
		{
			return m_byLeftBreedCnt;
		}

		public int GetRefineCount()
		{
			return m_RefineCount;
		}

		public bool HasRideForBreed()
		{
			// A candidate is any first-generation ride other than the major ride. NpcReqBreed
			// opens the breed UI only when one exists.
			ulong ulActiveID = this.GetMajorRideGID();
			int nRideCount = this.GetRideCount();
			for (int i = 0; i < nRideCount; ++i)
			{
				RideInfo rideInfo = this.GetRideInfo(i);
				if (rideInfo.bGeneration == 1 && rideInfo.ullRideGID != ulActiveID)
				{
					return true;
				}
			}
			return false;
		}

		public void UpdateRidePotentialPannel(int subpanelidx,RideInfo selectedRide)
		{
			// The panel events fire only with a non-null ride. Arguments travel as an object array
			// to FastEvent.Invoke in declaration order.
			if(OnUpdateRidePotentialPannel != null && selectedRide != null)
			{
				 OnUpdateRidePotentialPannel.Invoke(new object[] { subpanelidx, selectedRide });
			}
		}

		public void FocusOpenRidePotentialPannel(int subpanelidx)
		{
			if (OnFocusOpenRidePotentialPannel != null)
			{
				OnFocusOpenRidePotentialPannel.Invoke(new object[] { subpanelidx });
			}

		}

		public void SwitchRidePotentialPannel(int subpanelidx,bool bShow,RideInfo info)
		{
			if(OnSwitchRidePotentialPannel != null && info != null)
			{
				OnSwitchRidePotentialPannel.Invoke(new object[] { subpanelidx, bShow, info });
			}
		}
			
		public void WatchRideQiannengUI(bool isOther, bool isinbag, GamePropsEquip info, int slot)
		{
			// The event fires for any non-null info. The watched equipment and slot are remembered
			// only for the player's own bag item, and WearQianeng later wears that slot.
			if (OnWatchRideQianneng != null && info != null)
			{
				OnWatchRideQianneng.Invoke(new object[] { isOther, isinbag, info, slot });
			}
			if (!isOther && isinbag)
			{
				m_CurWatchQianNeng = info;
				m_CurWatchQianNengSlot = slot;
			}
		}
			
		public void WearQianeng()
		{
			Debug.Error(m_CurWatchQianNeng.PropsName);
			// Uses the slot stored by the last own-bag WatchRideQiannengUI call.
			IGamePropsSys propSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
			if (propSys != null)
			{
				propSys.ReqWearEquip((short)m_CurWatchQianNengSlot);
			}
		}

		public void SynXiLianRide(ulong oldGID)
		{
			RideInfo rideinfo = null;
			// Finds the entry with oldGID. The loop does not stop at a match, so with several
			// matches the last one wins. Nothing happens unless both that entry and the pending
			// XiLian result exist.
			for (int i = 0; i < this.m_RideInfos.Count; ++i)
			{
				RideInfo tem = m_RideInfos[i];
				if(tem!=null)
				{
					if(tem.ullRideGID == oldGID)
					{
						rideinfo = tem;
					}
				}
			}
			if(rideinfo != null && m_xiLianRide != null)
			{
				ulong oldid = rideinfo.ullRideGID;
				rideinfo.DeepCloneFrom(m_xiLianRide);
                // If the replaced ride was the major ride, the major GID is moved to the copied
                // entry's GID and the major-ride callback fires.
                if(oldid == m_MajorRideGID)
                    {
					m_MajorRideGID = rideinfo.ullRideGID;
					_OnMajorRideChanged();
				}
				if (OnLiXianUpgrade!=null)
				{
					// OnLiXianUpgrade receives the GID before and after the copy.
					ulong newid = rideinfo.ullRideGID;
					OnLiXianUpgrade.Invoke(new object[] { oldid, newid });
				}
			}
		}
		
        public RideXiLianCfg GetXiLianCfg()
        {
            return m_XiLianCfg;
        }

		private void _OnMoneyValueChange(int iAttrType, long iOldValue, long iNewValue)
		{
			// Refreshes the red point only when the changed attribute is the configured XiLian
			// currency. With gold configured, a change to 911 triggers a refresh and 912 does not.
			// Bound silver also reacts to 913.
			RideXiLianCfg cfg = GetXiLianCfg();
			bool bbreak = false;
			switch (cfg.bXiLianMoneyType)
			{
				case net.EnmMoneyType.ENM_MONEY_TYPE_GOLD:
					{
						if (iAttrType == 911)
						{
							bbreak = true;
						}
					}
					break;
				case net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD:
					{
						if (iAttrType == 912)
						{
							bbreak = true;
						}
					}
					break;
				case net.EnmMoneyType.ENM_MONEY_TYPE_SILVER:
					{
						if (iAttrType == 913)
						{
							bbreak = true;
						}
					}
					break;
				case net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER:
					{
						if (iAttrType == 914 || iAttrType == 913)
						{
							bbreak = true;
						}
					}
					break;
				case net.EnmMoneyType.ENM_MONEY_TYPE_REWARD:
					{
						if(iAttrType == 916)
						{
							bbreak = true;
						}
					}
					break;
				case net.EnmMoneyType.ENM_MONEY_TYPE_EXP:
					{
						if (iAttrType == 156)
						{
							bbreak = true;
						}
					}
					break;
				case net.EnmMoneyType.ENM_MONEY_TYPE_PRESTIGE:
					{
						if (iAttrType == 919)
						{
							bbreak = true;
						}
					}
					break;
				case net.EnmMoneyType.ENM_MONEY_TYPE_SCHOOL:
					{
						if (iAttrType == 920)
						{
							bbreak = true;
						}
					}
					break;
				default:
					break;
			}
			if(bbreak==true && OnCheckRedPointEvent != null)
			{
				bool bshowred = IsBetterRide() || IsRideBorn() || CanXiLianNow() || IsQianNengRed();
				OnCheckRedPointEvent.Invoke(new object[] { bshowred });
			}
		}

        private void _OnPropsChange(net.EnmBagType bagType, int iGrid)
        {
			// Only changes to the prop bag matter.
			if(bagType !=net.EnmBagType.BAG_TYPE_PROP)
			{
				return;
			}
            IGamePropsSys gamePropSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gamePropSys != null)
            {
                GameProps prop = gamePropSys.GetProps(bagType, iGrid);
				// An emptied slot always triggers a refresh, because the removed item's ID can no
				// longer be checked against the XiLian item.
				if(prop == null)
				{
					if (OnCheckRedPointEvent != null)
					{
						bool bshowred = IsBetterRide() || IsRideBorn() || CanXiLianNow() || IsQianNengRed();
						OnCheckRedPointEvent.Invoke(new object[] { bshowred });
					}
					return;
				}
				RideXiLianCfg info = GetXiLianCfg();
				if(info == null)
				{
					return;
				}
				// A filled slot triggers a refresh only when it holds the XiLian item.
				if (prop.ItemConfigID != info.iXiLianItemNO)
				{
					return;
				}
                if (OnCheckRedPointEvent != null)
                {
					bool bshowred = IsBetterRide() || IsRideBorn() || CanXiLianNow() || IsQianNengRed();
					OnCheckRedPointEvent.Invoke(new object[] { bshowred });
                }

            }
        }

		/// <summary>
		/// Subscribers receive a one-element array holding the red point flag.
		/// </summary>
		public FastEvent<OnCheckRedPoint> OnCheckRedPointEvent
		{
			get { return m_OnCheckRedPoint; }
		}

		public FastEvent<System.Action<int, RideInfo>> OnUpdateRidePotentialPannel
		{
			get { return m_OnUpdateRidePotentialPannel; }
		}

		public FastEvent<System.Action<int>> OnFocusOpenRidePotentialPannel
		{
			get { return m_OnFocusOpenRidePotentialPannel; }
		}

		public FastEvent<System.Action<int,bool,RideInfo>> OnSwitchRidePotentialPannel
		{
			get { return m_OnSwitchRidePotentialPannel; }
		}

		public FastEvent<System.Action<ulong, ulong>> OnLiXianUpgrade
		{
			get { return m_OnLiXianUpgrade; }
		}

		public FastEvent<System.Action<bool, bool, GamePropsEquip , int>> OnWatchRideQianneng
		{
			get { return m_OnWatchRideQianneng; }
		}

		/// <summary>
		/// Holds the deferred mount request: RequestChangeRideState saves it while the hero is in
		/// the skill state, RequestPreChangeRideState replays it, and ResetPreRideRequest clears
		/// it.
		/// </summary>
		public PreRideRequest m_preRideRequest;

		/// <summary>
		/// The owned rides. A cover sync fills this list in message order and later syncs append to
		/// it; the slot indices used by GetRideInfo(int) point into it.
		/// </summary>
		protected System.Collections.Generic.List<RideInfo> m_RideInfos = new System.Collections.Generic.List<RideInfo>();

		protected CyteTia.Framework.eServiceState m_eServiceState;

		/// <summary>
		/// 0 means no major ride is set.
		/// </summary>
		protected ulong m_MajorRideGID;
		protected ERideState m_RideState;

		/// <summary>
		/// The pending XiLian upgrade result. _OnResXiLian sets it, GetRideInfo falls back to it,
		/// and SynXiLianRide copies it into the list.
		/// </summary>
		protected RideInfo m_xiLianRide = null;
		protected RideXiLianCfg m_XiLianCfg = new RideXiLianCfg();

		protected System.Collections.Generic.Dictionary<uint, RideResInfo> m_RideResInfos = new System.Collections.Generic.Dictionary<uint, RideResInfo>();
		protected System.Collections.Generic.Dictionary<byte, RideSkillInfo> m_RideSkillInfos = new Dictionary<byte, RideSkillInfo>();

		protected System.Collections.Generic.List<pelnelix.BreedConsume> m_BreedConsumeCfg = new List<pelnelix.BreedConsume>();
		protected System.Collections.Generic.List<pelnelix.LockConsume> m_LockConsume = new List<pelnelix.LockConsume>();
		protected System.Collections.Generic.List<pelnelix.RidePrefix> m_RidePrefix = new List<pelnelix.RidePrefix>();
		protected System.Collections.Generic.List<pelnelix.RefineConsume> m_RefineConsume = new System.Collections.Generic.List<pelnelix.RefineConsume>();
		protected System.Collections.Generic.List<pelnelix.SkillGrid> m_SkillGrid = new System.Collections.Generic.List<pelnelix.SkillGrid>();
		protected System.Collections.Generic.List<pelnelix.SkillInheritConsume> m_SkillIneritConsume = new System.Collections.Generic.List<pelnelix.SkillInheritConsume>();
		protected System.Collections.Generic.Dictionary<byte,pelnelix.RefineInherit> m_RefineInheritCfg = new System.Collections.Generic.Dictionary<byte, pelnelix.RefineInherit>();
        protected System.Collections.Generic.Dictionary<byte, pelnelix.SkillInherit> m_SkillInherit = new System.Collections.Generic.Dictionary<byte, pelnelix.SkillInherit>();
        protected System.Collections.Generic.List<pelnelix.RideGrowInfo> m_GrowInfoCfg = new System.Collections.Generic.List<pelnelix.RideGrowInfo>();
		 protected System.Collections.Generic.List<pelnelix.TMConsume> m_TMConsume = new System.Collections.Generic.List<pelnelix.TMConsume>();
		/// <summary>
		/// Stays 1 until a sync or total-breed-time message sets it.
		/// </summary>
		protected ushort m_uBreedDuaration = 1;

		private RideGlobalInfo m_RideGlobalInfo = new RideGlobalInfo();

		private int m_ColorSuitID;
		private int m_StarSuitID;
		/// <summary>
		/// The left count is set by a sync and by breed replies. The max is set only by a sync and
		/// is reused by _OnRecvBreedHorse.
		/// </summary>
		private byte m_byLeftBreedCnt;
		private byte m_byMaxBreeedCnt;
		private int m_RefineCount;
		private bool isQianNengRed;

		FastEvent<System.Action<int, RideInfo>> m_OnUpdateRidePotentialPannel = new FastEvent<System.Action<int, RideInfo>>();

		FastEvent<System.Action<int>> m_OnFocusOpenRidePotentialPannel = new FastEvent<System.Action<int>>();

		FastEvent<System.Action<int, bool,RideInfo>> m_OnSwitchRidePotentialPannel = new FastEvent<System.Action<int, bool,RideInfo>>();

		FastEvent<System.Action<ulong, ulong>> m_OnLiXianUpgrade = new FastEvent<System.Action<ulong, ulong>>();

        FastEvent<OnCheckRedPoint> m_OnCheckRedPoint = new FastEvent<OnCheckRedPoint>();

		FastEvent<System.Action<bool,bool,GamePropsEquip,int>> m_OnWatchRideQianneng = new FastEvent<System.Action<bool, bool,GamePropsEquip ,int>>();

		GamePropsEquip m_CurWatchQianNeng;
		int m_CurWatchQianNengSlot;

		/// <summary>
		/// Backing delegates for the events below. Each stays null until a subscriber is added, so
		/// every caller checks for null before invoking.
		/// </summary>
		private OnChangeMajorRideCallback OnChangeMajorRideCallback;
		private OnChangeRideStateCallback OnChangeRideStateCallback;
		private OnUpdateRideInfoCallback OnUpdateRideInfoCallback;
		private OnBreedStateCallback OnBreedStateCallback;
		private OnRefineInheritCallback OnRefineCallback;
		private OnSkillInheritCallback OnSkillInheritCallback;
		private OnUpdateSingleRideInfoCallback OnUpdateSingleRideInfoCallback;
		private OnUpdateRideCountCallback OnUpdateRideCountCallback;
		private OnRifineOKCallback OnRifineOKCallback;
		private OnLearnOKCallback OnLearnOKCallback;
		private OnSellOKCallback OnSellOKCallback;
		private OnGlobalInfoOk OnGlobalInfoOk;
		private OnSaveOKCallback OnSaveOKCallback;
		private OnGetSmallHorseEvent OnGetSmallHorse;

        /// <summary>
        /// Each add and remove is marked Synchronized, which locks the RideSystem instance while
        /// the delegate is combined or removed.
        /// </summary>
        public event OnChangeMajorRideCallback m_EventOnChangeMajorRide
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnChangeMajorRideCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnChangeMajorRideCallback -= value; }
        }

        public event OnChangeRideStateCallback m_EventOnChangeRideState
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnChangeRideStateCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnChangeRideStateCallback -= value; }
        }

        public event OnUpdateRideInfoCallback m_EventOnUpdateRideInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnUpdateRideInfoCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnUpdateRideInfoCallback -= value; }
        }

        public event OnBreedStateCallback m_EventBreedStateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnBreedStateCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnBreedStateCallback -= value; }
        }

        public event OnRefineInheritCallback m_EventRefineCallback
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnRefineCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnRefineCallback -= value; }
        }

        public event OnSkillInheritCallback m_EventSkillInherit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnSkillInheritCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnSkillInheritCallback -= value; }
        }

        public event OnUpdateSingleRideInfoCallback m_EventOnUpdateSingleRideInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnUpdateSingleRideInfoCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnUpdateSingleRideInfoCallback -= value; }
        }

        public event OnUpdateRideCountCallback m_OnUpdateRideCountCallback
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnUpdateRideCountCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnUpdateRideCountCallback -= value; }
        }

        public event OnRifineOKCallback m_OnRifineOKCallback
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnRifineOKCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnRifineOKCallback -= value; }
        }

        public event OnLearnOKCallback m_OnLearnOKCallback
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnLearnOKCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnLearnOKCallback -= value; }
        }

        public event OnSellOKCallback m_OnSellOKCallback
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnSellOKCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnSellOKCallback -= value; }
        }

        public event OnGlobalInfoOk m_OnGlobalInfoOkCallBack
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnGlobalInfoOk += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnGlobalInfoOk -= value; }
        }

        public event OnSaveOKCallback m_OnSaveOKCallback
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnSaveOKCallback += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnSaveOKCallback -= value; }
        }

        public event OnGetSmallHorseEvent m_OnGetSmallHorse
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnGetSmallHorse += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnGetSmallHorse -= value; }
        }
    }

}
