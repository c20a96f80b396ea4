/*
 * Runs automatic pathfinding for scene actors, mostly the hero. Each public AutoFind* entry point
 * works out a target position, either given directly or taken from the first distribution record
 * of an NPC or a random monster position, and passes it to StartFindPath. StartFindPath keeps one
 * AutoFindPathInfo per actor in m_AutoFindPathInfoList, and ComputePath fills that entry with the
 * destination plus teleporters, carters or gate NPCs, pushed in reverse travel order. Update
 * advances every unpaused entry each frame, running leg callbacks and dropping entries that arrive
 * or fail. Map-change callbacks clear routes when a change begins and rebuild them when it ends.
 * Initialize must run first, because it fetches the NPC, scene and teleporter managers that the
 * lookups use.
 */
using UnityEngine;
using bralevan;
using CyteTia.Framework;
using System;
using System.Collections.Generic;
using CyteTia;
using net;

namespace CyteTia
{
	/// <summary>
	/// Owns every active route in m_AutoFindPathInfoList and is driven from outside through
	/// Initialize, Update and UnInitialize.
	/// </summary>
	public class AutoFindPathSys : IInitializeable, IUpdateable, IAutoFindPathSys
	{
		/// <summary>
		/// Raised through OnAutoPathStateChanged. It passes true once a started route is still
		/// registered after ComputePath, and false whenever an entry leaves the list through
		/// _RemoveFindPathInfo or CancelAll.
		/// </summary>
		public event Action<SceneActor, bool> eventOnAutoFindPath;

		/// <summary>
		/// ComputePath routes through this NPC number when a country crossing is needed.
		/// _OnFindPathFinishedToOpenNpcDialog sends the driver transfer request when this NPC is
		/// reached.
		/// </summary>
		public const uint BianJingChuanSongGuanNo = 50082;

		/// <summary>
		/// Passed to FindAllCaters as the target map when ComputePath looks for a carter toward the
		/// border NPC.
		/// </summary>
		public const int BianJingMapId = 9;

		public uint uiServiceLevel { get; set; }

		/// <summary>
		/// FindNearestYangPingDangKouShi compares the maps of these two NPC numbers when no
		/// teleporter chain leads to map 15.
		/// </summary>
		public const uint YangPingDangKouShi_WLC = 50138;
		public const uint YangPingDangKouShi_WC = 50139;

		/// <summary>
		/// These map and NPC pairs are checked by ComputePath before any country logic. Entering
		/// the map routes to the outer NPC, leaving it routes to the inner NPC, and both cases
		/// return early.
		/// </summary>
		public const int YulongYuanMapId = 20;
		public const uint YulongYuanNpcNO = 50197;
		public const uint YulongYuanInnerNpcNo = 50156;//玉龙院内
		public const int ZhuangYuanMapId = 1032;
		public const uint ZhuangYuanNpcNO = 50085;
		public const uint ZhuangYuanInnerNpcNo = 50204;


		/// <summary>
		/// Replaces the border NPC as the route target when ISavageAssaultSys.IsNanmanKuafu()
		/// reports true.
		/// </summary>
		public const uint BianJinLuoYangRuKouNpcNo = 50321; // 边境到洛阳国家间的入口


		/// <summary>
		/// Set to Initialized by Initialize and to Shutdown by UnInitialize; returned unchanged by
		/// GetServiceState.
		/// </summary>
		eServiceState m_eServiceState = eServiceState.None;

		/// <summary>
		/// Scratch reference reused by Update for the entry currently being processed. It keeps
		/// pointing at the last processed entry after the loop ends.
		/// </summary>
		AutoFindPathInfo m_TmpAutoFindPathInfo = null;

		/// <summary>
		/// Holds at most one entry per actor, because StartFindPath retargets an existing entry
		/// instead of adding a second one.
		/// </summary>
		List<AutoFindPathInfo> m_AutoFindPathInfoList = new List<AutoFindPathInfo>();

		SceneTeleporterManager m_SceneTeleporterMgr = null;

		INPCManager m_NpcMgr = null;

		ISceneMgr m_SceneMgr = null;

		#region Driver

		/// <summary>
		/// Cached in Initialize. CheckRideOn fetches it again if it is still null.
		/// </summary>
		private IRideSystem m_RideSys;
		/// <summary>
		/// Time.time of the last ride check. Initialize resets it to 0, so the first check can run
		/// once two seconds of game time have passed.
		/// </summary>
		private float m_LastCheckRideTime;
		/// <summary>
		/// Minimum number of seconds between two ride checks in CheckRideOn.
		/// </summary>
		private const float CHECK_RIDE_INTERVAL = 2.0f;

		#endregion

		/// <summary>
		/// Subscribes to input and map-change callbacks and caches the services used by route
		/// computation.
		/// </summary>
		public void Initialize()
		{
			InputPort made = (InputPort)GameKernel.Get(EServiceType.InputPort);
			if (made != null)
			{
				made.m_OnInputDetected.RegisterHandler(_OnInputDetected);
			}

			if (Singleton<SceneMgr>.Instance != null)
			{
				Singleton<SceneMgr>.Instance.BeginMapChangeCallBack.RegisterHandler(_OnGameStateChangeBegin);
				Singleton<SceneMgr>.Instance.EndMapChangeCallBack.RegisterHandler(_OnGameStateChangeEnd);
			}

			m_NpcMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
			m_SceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
			// m_SceneMgr is used here without a null test, so the scene manager service must be
			// registered before Initialize runs.
			m_SceneTeleporterMgr = m_SceneMgr.GetSceneTeleporterManager();

			m_RideSys = GameKernel.Get<IRideSystem>(EServiceType.RideSystem);
			m_LastCheckRideTime = 0;

			m_eServiceState = eServiceState.Initialized;
		}

		/// <summary>
		/// Removes the input and map-change handlers registered by Initialize. It leaves
		/// m_AutoFindPathInfoList and the per-actor sight handlers untouched.
		/// </summary>
		public void UnInitialize()
		{
			InputPort made = (InputPort)GameKernel.Get(EServiceType.InputPort);
			if (made != null)
			{
				made.m_OnInputDetected.UnregisterHandler(_OnInputDetected);
			}

			if (Singleton<SceneMgr>.Instance != null)
			{
				Singleton<SceneMgr>.Instance.BeginMapChangeCallBack.UnregisterHandler(_OnGameStateChangeBegin);
				Singleton<SceneMgr>.Instance.EndMapChangeCallBack.UnregisterHandler(_OnGameStateChangeEnd);
			}

			m_eServiceState = eServiceState.Shutdown;
		}

		public eServiceState GetServiceState()
		{
			return m_eServiceState;
		}

		/// <summary>
		/// Per-frame driver for every active route. Callbacks run here, and removal happens here
		/// when an actor reaches its destination or a leg becomes unreachable.
		/// </summary>
		public void Update()
		{
			int count = m_AutoFindPathInfoList.Count;
			// The loop walks backwards, so _RemoveFindPathInfo can remove the current entry
			// without shifting entries that have not been visited yet.
			for (int i = count - 1; i >= 0; i--)
			{
				m_TmpAutoFindPathInfo = m_AutoFindPathInfoList[i];
				if (m_TmpAutoFindPathInfo.m_Paused)
				{
					continue;
				}

				// Only hero entries trigger the ride check, and CheckRideOn itself limits the
				// check to once per CHECK_RIDE_INTERVAL.
				if (m_TmpAutoFindPathInfo.m_Actor.m_bIsHero)
				{
					CheckRideOn();
				}

				//如果是从其它actor转过来，则需要重新开始计算行走路径
				if (m_TmpAutoFindPathInfo.m_IsReset)
				{
					// m_IsReset is set by StartFindPath when an existing entry is reused.
					// Restarting movement here keeps the actor from continuing toward the old leg.
					m_TmpAutoFindPathInfo.MoveToPeekPoint();
					m_TmpAutoFindPathInfo.m_IsReset = false;
				}

				if (m_TmpAutoFindPathInfo.HasReachPeekPoint())
				{
					// The finished callback fires on arrival at every leg, such as a teleporter or
					// carter NPC. The entry is removed only once HasReachDestination also holds.
					m_TmpAutoFindPathInfo.ExecuteFinishedCallback();
					if (m_TmpAutoFindPathInfo.HasReachDestination())
					{
						_RemoveFindPathInfo(m_TmpAutoFindPathInfo);
						m_TmpAutoFindPathInfo.ShowAutoFindPathNamelabel(false);
					}

				}
				else if (!m_TmpAutoFindPathInfo.isFindingPath)
				{
					// A new move is issued only while the actor is neither at its current leg nor
					// already moving along a path.
					ePeekMoveResType eRes = m_TmpAutoFindPathInfo.MoveToPeekPoint();
					if (eRes == ePeekMoveResType.MoveToPeekPt)
					{
						m_TmpAutoFindPathInfo.ShowAutoFindPathNamelabel(true);
					}
					else if (eRes == ePeekMoveResType.PeekPtUnReachable)
					{
						//2. 传送点断开/不可到达
						if (m_TmpAutoFindPathInfo.m_OnFindPathFailed != null)
						{
							m_TmpAutoFindPathInfo.m_OnFindPathFailed();
						}
						// The failure callback runs before removal, so it can still look the entry
						// up with GetAutoFindPathInfoByActor.
						_RemoveFindPathInfo(m_TmpAutoFindPathInfo);
						m_TmpAutoFindPathInfo.ShowAutoFindPathNamelabel(false);
					}
				}
				else
				{
					//2.寻路中
					m_TmpAutoFindPathInfo.ShowAutoFindPathNamelabel(true);
				}
			}
		}
        /// <summary>
        /// With a null actor, reports whether any hero entry still has path points. Otherwise it
        /// checks the given actor's entry. An entry without path points counts as not finding a
        /// path.
        /// </summary>
        public bool IsFindingPath(SceneActor actor = null)
        {
            if (m_AutoFindPathInfoList == null || m_AutoFindPathInfoList.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < m_AutoFindPathInfoList.Count; ++i)
            {
                if (actor == null)
                {
                    if (m_AutoFindPathInfoList[i].m_Actor.m_bIsHero && m_AutoFindPathInfoList[i].hasPathPoint)
                    {
                        return true;
                    }
                }
                else
                {
                    if (m_AutoFindPathInfoList[i].m_Actor == actor && m_AutoFindPathInfoList[i].hasPathPoint)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
		/// <summary>
		/// Plain movement to a position. onFindPathFinished receives onFindPathFinishedParams when
		/// the destination leg is reached.
		/// </summary>
		public void AutoFindPath(int posX, int posZ, int mapId, eCountryType countryType, SceneActor actor, 
			Action<SceneActor, object> onFindPathFinished, 
			object onFindPathFinishedParams, 
			float epsDistance, 
			float minRndRadius = 0.0f, 
			float maxRndRadius = 0.0f)
		{
			StartFindPath(mapId, posX, posZ, countryType, false, actor, onFindPathFinished, onFindPathFinishedParams, epsDistance, minRndRadius, maxRndRadius);
		}

		/// <summary>
		/// 自动挂机用,不需要计算后续半径随机坐标
		/// </summary>
		public void AutoFindPathAndCombat(int posX, int posZ, int mapId, eCountryType countryType, SceneActor actor, List<uint> targetList, float epsDistance, float minRndRadius = 0.0f, float maxRndRadius = 0.0f)
		{
			// Passing true for autoCombatAtEnd makes StartFindPath install
			// _OnFindPathFinishedToAutoCombat. targetList becomes its parameter and sets which
			// monster numbers to target on arrival.
			StartFindPath(mapId, posX, posZ, countryType, true, actor, null, targetList, epsDistance, minRndRadius, maxRndRadius);
		}

		/// <summary>
		/// 自动寻路，并且到达后对其进行战斗。此函数会在到达时检查周围是否有对应编号的NPC，如果有，则对其优先进行战斗
		/// </summary>
		public void AutoFindPathAndCombat(uint npcNo, eCountryType countryType = eCountryType.SelfCountry, SceneActor actor = null, float epsDistance = 2.0f, float minRndRadius = 0.0f, float maxRndRadius = 0.0f)
		{
			// Only the first distribution record of the NPC is used. If none exists, no route is
			// started and nothing is reported.
			List<ClientNpcDistributionInfo> kInfoList = m_NpcMgr.GetNpcDistributionInfos(npcNo);
			if (kInfoList != null && kInfoList.Count > 0)
			{
				ClientNpcDistributionInfo kInfo = kInfoList[0];
				StartFindPath(kInfo.iMapID, kInfo.iBirthPosX, kInfo.iBirthPosZ, countryType, true, actor, null, new List<uint> { npcNo }, epsDistance, minRndRadius, maxRndRadius);
			}
		}

        public void AutoFindMonsterAndCombat(uint monsNo, int mapId, eCountryType countryType = eCountryType.SelfCountry, SceneActor actor = null, float epsDistance = 2.0f, float minRndRadius = 0.0f, float maxRndRadius = 0.0f)
        {
            FindPathInfo info;
            // Starts no route when GetRandomNpcFindPathInfo returns false. The map and position
            // come from the chosen record, not from mapId directly.
            if (TaskTextUtility.GetInstance().GetRandomNpcFindPathInfo(monsNo, mapId, eTaskNpcCountryLimit.Error, out info))
            {
                StartFindPath(info.iMapID, info.iX, info.iZ, countryType, true, actor, null, new List<uint> { monsNo }, epsDistance, minRndRadius, maxRndRadius);
            }
        }

		/// <summary>
		/// 自动寻路，并且到达后打开NPC对话
		/// </summary>
		public void AutoFindPathAndOpenNPCDialog(int posX, int posZ, uint npcNo, int mapId, eCountryType countryType, SceneActor actor, float epsDistance, float minRndRadius = 0.0f, float maxRndRadius = 0.0f)
		{
			// npcNo is boxed as a uint parameter. _OnFindPathFinishedToOpenNpcDialog and
			// GetDstInfo depend on that type through their "is uint" checks.
			StartFindPath(mapId, posX, posZ, countryType, false, actor, _OnFindPathFinishedToOpenNpcDialog, npcNo, epsDistance, minRndRadius, maxRndRadius);
		}

		/// <summary>
		/// 自动寻路，并且到达后开始采集
		/// </summary>
		public void AutoFindPathAndGather(int posX, int posZ, int mapId, eCountryType countryType, SceneActor actor, float epsDistance, float minRndRadius = 0.0f, float maxRndRadius = 0.0f)
		{
			// The gather callback ignores its parameter, so null is passed.
			StartFindPath(mapId, posX, posZ, countryType, false, actor, _OnFindPathFinishedToGather, null, epsDistance, minRndRadius, maxRndRadius);
		}

		/// <summary>
		/// 自动寻路NPC，并且到达后打开NPC对话
		/// </summary>
		public void AutoFindNpcAndOpenNPCDialog(uint npcNo, eCountryType countryType, SceneActor actor, float epsDistance, float minRndRadius = 0.0f, float maxRndRadius = 0.0f)
		{
			List<ClientNpcDistributionInfo> kInfoList = m_NpcMgr.GetNpcDistributionInfos(npcNo);
			if (kInfoList != null && kInfoList.Count > 0)
			{
				ClientNpcDistributionInfo kInfo = kInfoList[0];
				StartFindPath(kInfo.iMapID, kInfo.iBirthPosX, kInfo.iBirthPosZ, countryType, false, actor, _OnFindPathFinishedToOpenNpcDialog, npcNo, epsDistance, minRndRadius, maxRndRadius);
			}
		}
		// 自动寻路接口,快速寻路
        public void AutoFindNpcAndOpenNPCDialogSimple(uint npcNo)
        {
            // Targets the hero, with no country restriction and an arrival tolerance of 3.
            AutoFindNpcAndOpenNPCDialog(npcNo, eCountryType.AllCountry, null, 3.0f);
        }

		/// <summary>
		/// 自动寻路NPC
		/// </summary>
		public void AutoFindNpc(uint npcNo, eCountryType countryType, SceneActor actor, float epsDistance, 
			float minRndRadius = 0.0f, 
			float maxRndRadius = 0.0f)
		{
			List<ClientNpcDistributionInfo> kInfoList = m_NpcMgr.GetNpcDistributionInfos(npcNo);
			if (kInfoList != null && kInfoList.Count > 0)
			{
				ClientNpcDistributionInfo kInfo = kInfoList[0];
				// Passes no callback, so arrival only ends the route.
				StartFindPath(kInfo.iMapID, kInfo.iBirthPosX, kInfo.iBirthPosZ, countryType, false, actor, null, null, epsDistance, minRndRadius, maxRndRadius);
			}
		}

		/// <summary>
		/// 设置失败回调
		/// </summary>
		/// <param name="onFailedCb">失败回调.</param>
		/// <param name="actor">为空表示管理Hero自己</param>
		public void SetFailedCallback(Action onFailedCb, SceneActor actor = null)
		{
			// The callback is attached only to an entry that already exists, so it must be set
			// after the route has been started for that actor.
			if (actor == null)
			{
				SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
				if (hero == null)
				{
					return;
				}

				actor = hero;
			}

			AutoFindPathInfo autoFindPathInfo = GetAutoFindPathInfoByActor(actor);
			if (autoFindPathInfo != null)
			{
				autoFindPathInfo.m_OnFindPathFailed = onFailedCb;
			}
		}

		/// <summary>
		/// 暂停自动挂机流程
		/// </summary>
		/// <param name="actor"></param>
		public void Pause(SceneActor actor = null)
		{
			// A null actor means the hero. If there is no hero, the call does nothing.
			if (actor == null)
			{
				SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
				if (hero == null)
				{
					return;
				}

				actor = hero;
			}

			AutoFindPathInfo autoFindPathInfo = GetAutoFindPathInfoByActor(actor);
			// The m_Paused test makes repeated pauses no-ops, so the controller is stopped only
			// once.
			if (autoFindPathInfo != null && autoFindPathInfo.m_Paused == false)
			{
				var controller = actor.playerController;
				if (controller != null && controller.isMoving)
				{
					// true is passed to StopMove here, unlike Cancel, which forwards the caller's
					// bSendReqStopMove choice.
					controller.StopMove(true);
				}
				autoFindPathInfo.m_Paused = true;
				autoFindPathInfo.ShowAutoFindPathNamelabel(false);
			}
		}

		/// <summary>
		/// 恢复自动挂机
		/// </summary>
		/// <param name="actor"></param>
		public void Resume(SceneActor actor = null)
		{
			// Only clears the flag. Movement restarts on the next Update, which calls
			// MoveToPeekPoint when the entry is neither at its leg nor already finding a path.
			if (actor == null)
			{
				SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
				if (hero == null)
				{
					return;
				}

				actor = hero;
			}

			AutoFindPathInfo autoFindPathInfo = GetAutoFindPathInfoByActor(actor);
			if (autoFindPathInfo != null)
			{
				autoFindPathInfo.m_Paused = false;
			}
		}

		/// <summary>
		/// 停止自动挂机
		/// </summary>
		/// <param name="actor"></param>
		public void Cancel(SceneActor actor = null, bool bSendReqStopMove = true)
		{
			if (actor == null)
			{
				SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
				if (hero == null)
				{
					return;
				}

				actor = hero;
			}

			AutoFindPathInfo autoFindPathInfo = GetAutoFindPathInfoByActor(actor);
			if (autoFindPathInfo != null)
			{
				// The name label is hidden only for the hero here, whereas CancelAll hides it for
				// every entry.
				if (autoFindPathInfo.m_Actor.m_bIsHero == true)
				{
					autoFindPathInfo.ShowAutoFindPathNamelabel(false);
				}

				var controller = autoFindPathInfo.m_Actor.playerController;
				if (controller != null && controller.isMoving)
				{
					controller.StopMove(bSendReqStopMove);
				}

				// Also unregisters the sight handlers and raises the state event with false.
				_RemoveFindPathInfo(autoFindPathInfo);
			}
		}

		/// <summary>
		/// 停止所有自动挂机
		/// </summary>
		public void CancelAll(bool bSendReqStopMove = true)
		{
			// Does the same work as _RemoveFindPathInfo for each entry, but clears the list once
			// at the end instead of removing entries inside the loop.
			for (int i = 0; i < m_AutoFindPathInfoList.Count; ++i)
			{
				AutoFindPathInfo kInfo = m_AutoFindPathInfoList[i];

				var controller = kInfo.m_Actor.playerController;
				if (controller != null && controller.isMoving)
				{
					controller.StopMove(bSendReqStopMove);
				}
				kInfo.m_Actor.ActorInSightEvent.UnregisterHandler(_OnActorInsight);
				kInfo.m_Actor.ActorOutSightEvent.UnregisterHandler(_OnActorOutsight);
				kInfo.ShowAutoFindPathNamelabel(false);
				OnAutoPathStateChanged(kInfo.m_Actor, false);
			}
			m_AutoFindPathInfoList.Clear();
		}

		/// <summary>
		/// Returns true whenever an actor resolves, even if that actor has no entry, so callers
		/// must still test info for null.
		/// </summary>
		public bool GetDstInfo(out AutoFindPathInfo info, SceneActor actor = null)
		{
			if (actor == null)
			{
				actor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
			}
			if (actor != null)
			{
				info = GetAutoFindPathInfoByActor(actor);
				return true;
			}

			info = null;
			return false;
		}

		/// <summary>
		/// Returns false and zero values unless the actor has an entry that is actively finding a
		/// path. The out parameter y carries the destination's Z coordinate.
		/// </summary>
		public bool GetDstInfo(out int mapId, out int x, out int y, out int countryid, SceneActor actor = null)
		{
			mapId = 0;
			x = 0;
			y = 0;
			countryid = 0;

			if (actor == null)
			{
				actor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
				if(actor == null) return false;
			}

			AutoFindPathInfo info = GetAutoFindPathInfoByActor(actor);
			if(info == null) return false;

			if (!info.isFindingPath) return false;

			mapId = info.destination.m_MapId;
			x = info.destination.m_PosX;
			y = info.destination.m_PosZ;
			countryid = (int)info.destination.m_CountryType;

			// Only uint parameters, as set by the NPC-dialog entry points, lead to the NPC
			// adjustment. Target lists and carter data fail the type test.
			if (info.destination.m_OnFindPathFinishedParams != null && info.destination.m_OnFindPathFinishedParams is uint)
			{
				uint npcNo = (uint)info.destination.m_OnFindPathFinishedParams;
				if (npcNo > 0 && m_NpcMgr != null)
				{
					ClientNpcPropertyInfo kClientNpcPropertyInfo = m_NpcMgr.GetNpcPropertyInfo(npcNo);
					if( kClientNpcPropertyInfo != null )
					{
						if(npcNo == 60028 || npcNo == 60029 || npcNo == 60027)
						{
						    //由于怪物ai寻路变慢, 因此为怪物寻路寻到一个更加小的范围，以便于怪物进入攻击范围特效
						    x = x + (-1*kClientNpcPropertyInfo.ConversationRadius);
						    // Example: a ConversationRadius of 150 turns a destination of (1000,
						    // 2000) into (850, 1850).
						    y = y + (-1*kClientNpcPropertyInfo.ConversationRadius);
						}
					}
				}
			}
            

			return true;
		}

		/// <summary>
		/// Overwrites the destination fields in place without recomputing the route or setting
		/// m_IsReset. The current legs, tolerance and callbacks stay as they were.
		/// </summary>
		public void UpdateDstInfo(eCountryType countryType, int mapId, int posX, int posZ, SceneActor actor = null)
		{
			if (actor == null)
			{
				actor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
			}

			AutoFindPathInfo info = GetAutoFindPathInfoByActor(actor);
			if (info != null)
			{
				PathPoint path = info.destination;
				if (path != null)
				{
					path.m_CountryType = countryType;
					path.m_MapId = mapId;
					path.m_PosX = posX;
					path.m_PosZ = posZ;
				}
			}
		}

		/// <summary>
		/// Registered per actor in StartFindPath. It resumes an actor's route when that actor comes
		/// back into sight.
		/// </summary>
		protected void _OnActorInsight(SceneActor actor)
		{
			AutoFindPathInfo autoFindPathInfo = GetAutoFindPathInfoByActor(actor);
			if (autoFindPathInfo != null)
			{
				Resume(autoFindPathInfo.m_Actor);
			}
		}

		/// <summary>
		/// The counterpart of _OnActorInsight: it pauses the route, stops movement and hides the
		/// label while the actor is out of sight.
		/// </summary>
		protected void _OnActorOutsight(SceneActor actor)
		{
			AutoFindPathInfo autoFindPathInfo = GetAutoFindPathInfoByActor(actor);
			if (autoFindPathInfo != null)
			{
				Pause(autoFindPathInfo.m_Actor);
			}
		}

		/// <summary>
		/// Destination callback installed when autoCombatAtEnd is true. It preselects a matching
		/// monster in range and then turns on the player AI in combat mode.
		/// </summary>
		protected void _OnFindPathFinishedToAutoCombat(SceneActor actor, object param)
		{
			IAISys kAISys = (IAISys)GameKernel.Get(EServiceType.AISys);
			if (kAISys != null)
			{
				uint dungeonID = 0;
				IDungeonManager kDungonMgr = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
				if (kDungonMgr != null)
				{
					dungeonID = kDungonMgr.GetDungeonID();
				}
				if (param is List<uint>)
				{
					List<uint> npcNoList = param as List<uint>;
					IActorManager kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
					if (kActorMgr != null)
					{
						// The search radius is the fourth entry of MiscSettingSys.ATK_RANGE_ARR,
						// centred on the actor that arrived.
						List<SceneActor> actorList = kActorMgr.GetEnemiesAround(actor, actor.position, MiscSettingSys.ATK_RANGE_ARR[3], eActorType.eNPC, true);
						bool bFind = false;
						SceneActor targetActor = null;
						if (actorList != null)
						{
							// The outer loop runs over the requested numbers, so list order sets
							// priority. Example: with [A, B] and only a B monster nearby, B is
							// picked, but an A monster anywhere in range wins over every B.
							for (int i = 0; i < npcNoList.Count; i++)
							{
								for (int j = 0; j < actorList.Count; j++)
								{
									if (actorList[j] is NPCActor)
									{
										NPCActor npc = actorList[j] as NPCActor;
										if (npc.npcType == ENpcType.NpcType_Monster
                                            && npc.npcNO == npcNoList[i]
											&& npc.gameObject != null)
										{
											targetActor = actorList[j];
											bFind = true;
											break;
										}
									}
								}
								if (bFind)
								{
									break;
								}
							}
						}
						// Targets that are dead or have no game object are not selected, but the
						// AI is still enabled below.
						if (targetActor != null && !targetActor.DeadStatus && targetActor.gameObject != null)
						{
							HeroPick.GetInstance().SelectTarget(targetActor.gameObject);
						}

					}
					// A non-zero dungeon id selects the dungeon combat mode. Outside a dungeon the
					// ordinary mode is used, and both get the same target list.
					if (dungeonID > 0)
					{
						kAISys.EnablePlayerAI(ePlayerAIType.DungeonAutoCombat, param as List<uint>);
					}
					else
					{
						kAISys.EnablePlayerAI(ePlayerAIType.AutoCombat, param as List<uint>);
					}
				}
				else
				{
					if (dungeonID > 0)
					{
						kAISys.EnablePlayerAI(ePlayerAIType.DungeonAutoCombat, null);
					}
					else
					{
						kAISys.EnablePlayerAI(ePlayerAIType.AutoCombat, null);
					}
				}
			}
		}

		/// <summary>
		/// Opens the dialog of a live NPC with the given number. When that NPC is the border NPC
		/// and a crossing is still needed, it also asks the server to transfer the actor.
		/// </summary>
		protected void _OnFindPathFinishedToOpenNpcDialog(SceneActor actor, object param)
		{
			if (param is uint)
			{
				uint npcNo = (uint)param;

				IActorManager acMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
				System.Collections.Generic.HashSet<int> npcIdSet = m_NpcMgr.GetNPCsByNumber(npcNo);
				if (acMgr != null && npcIdSet != null && npcIdSet.Count > 0)
				{
					var iterator = npcIdSet.GetEnumerator();
					// Only one instance is used. HashSet enumeration order is not defined, so with
					// several live instances the chosen one is arbitrary.
					if (iterator.MoveNext())
					{
						NPCActor npc = (acMgr.GetActorByID(iterator.Current)) as NPCActor;
						if (npc != null)
						{
							npc.InteractWithPlayer();
							if (npcNo == BianJingChuanSongGuanNo)
							{
								AutoFindPathInfo info = GetAutoFindPathInfoByActor(actor);
								CarterUI carterUI = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI<CarterUI>(UIID.UIID_CarterUI);
								if (info != null && carterUI != null)
								{
									PathPoint peekPoint = info.Peek();
									PathPoint destination = info.destination;
									if (peekPoint != null && destination != null)
									{
										int actorCountry = info.m_Actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
										int curCountry = m_SceneMgr.GetSceneCountryID();
										eCountryType findCountry = info.destination.m_CountryType;
										// The same test ComputePath uses, recomputed from the
										// current scene country after arriving at the border NPC.
										bool needCross = IsNeedCrossCountry((ENMCountryID)actorCountry, (ENMCountryID)curCountry, findCountry);
										if (needCross)
										{
											int destCountryID = -1;
											// Country types below 10 are used directly as a
											// country id. SelfCountry maps to the actor's own
											// country. Any other type leaves -1, and no request is
											// sent.
											if ((int)destination.m_CountryType < 10)
											{
												destCountryID = (int)destination.m_CountryType;
											}
											else if (destination.m_CountryType == eCountryType.SelfCountry)
											{
												destCountryID = info.m_Actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
											}
											if (destCountryID > 0)
											{
												// The request carries the map of the current leg
												// together with the target country. It is sent only
												// while the carter UI exists.
												CSPKG package = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_DRIVER_TRANS);
												CSReqDriverTrans body = package.stBody.stCSReqDriverTrans;
												body.dwNpcNO = npcNo;
												body.iCountryID = destCountryID;
												body.iMapID = peekPoint.m_MapId;
												Singleton<NetworkSys>.Instance.SendCSMsg(ref package, eYlmConnectorType.GameSvr);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Destination callback of AutoFindPathAndGather. It ignores both arguments and switches
		/// the player AI to gathering.
		/// </summary>
		protected void _OnFindPathFinishedToGather(SceneActor actor, object param)
		{
			IAISys kAISys = (IAISys)GameKernel.Get(EServiceType.AISys);
			if (kAISys != null)
			{
				kAISys.EnablePlayerAI(ePlayerAIType.AutoGather);
			}
		}

		/// <summary>
		/// Leg callback set on carter points by ComputePath. It requests a transfer with the
		/// CarterData stored in the point.
		/// </summary>
		protected void _OnFindCarter(SceneActor actor, object param)
		{
			if (param != null && param is CarterData)
			{
				ICarterManager iCarterMgr = GameKernel.Get<ICarterManager>(EServiceType.CarterManager);
				if (iCarterMgr != null)
				{
					iCarterMgr.RequestTransfer(param as CarterData);
				}
			}
		}

		/// <summary>
		/// Any input cancels all routes, except input from the two sender types that start routes
		/// themselves.
		/// </summary>
		protected void _OnInputDetected(eInputSenderType senderType)
		{
			if (senderType == eInputSenderType.GuajiButton || senderType == eInputSenderType.TaskClick)
			{
				return;
			}
			CancelAll();
		}

		/// <summary>
		/// The previous map's leg counts as done when a map change begins. A route whose last leg
		/// and destination were on that map is finished. Every other route is emptied and rebuilt
		/// in _OnGameStateChangeEnd.
		/// </summary>
		protected void _OnGameStateChangeBegin(ENMGameState oldState, ENMGameState newState, int preSceneId, int param)
		{
			int count = m_AutoFindPathInfoList.Count;
			for (int i = count - 1; i >= 0; i--)
			{
				AutoFindPathInfo info = m_AutoFindPathInfoList[i];
				bool needBreak = false;
				if (info.hasPathPoint)
				{
					PathPoint path = info.Peek();
					// Example: a route with a teleporter on map 5 on top. Leaving map 5 pops that
					// teleporter. If nothing remains and the destination was also on map 5 with
					// the same country type, the entry is removed.
					if (path.m_MapId == preSceneId)
					{
						info.Pop();
						if (!info.hasPathPoint && info.destination.m_MapId == preSceneId && info.destination.m_CountryType == path.m_CountryType)
						{
							info.ShowAutoFindPathNamelabel(false);
							_RemoveFindPathInfo(info);
							needBreak = true;
						}
					}
				}
				// Entries kept here lose their legs. Update does not move them until
				// _OnGameStateChangeEnd recomputes the route.
				if (!needBreak)
				{
					info.ShowAutoFindPathNamelabel(false);
					info.Clear();
				}
			}
		}

		/// <summary>
		/// Rebuilds every remaining route for the new map. ComputePath may cancel and remove an
		/// entry, which the backward loop allows.
		/// </summary>
		protected void _OnGameStateChangeEnd(ENMGameState oldState, ENMGameState newState, int preSceneId, int param)
		{
			int count = m_AutoFindPathInfoList.Count;
			for (int i = count - 1; i >= 0; i--)
			{
				AutoFindPathInfo info = m_AutoFindPathInfoList[i];
				ComputePath(info);
				if (!info.HasReachDestination())
				{
					info.ShowAutoFindPathNamelabel(true);
				}
			}
		}

		/// <summary>
		/// 根据Actor查找对应的自动挂机流程
		/// </summary>
		/// <param name="actor"></param>
		/// <returns></returns>
		private AutoFindPathInfo GetAutoFindPathInfoByActor(SceneActor actor)
		{
			if (actor == null || m_AutoFindPathInfoList == null || m_AutoFindPathInfoList.Count <= 0)
			{
				return null;
			}

			for (int i = 0; i < m_AutoFindPathInfoList.Count; ++i)
			{
				if (m_AutoFindPathInfoList[i].m_Actor == actor)
				{
					return m_AutoFindPathInfoList[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Common entry for all route requests. It resolves the actor, stops following and the
		/// player AI, applies an optional random offset, then creates or retargets the actor's
		/// entry and computes its legs.
		/// </summary>
		private void StartFindPath(int mapId, int posX, int posZ, eCountryType countryType, bool autoCombatAtEnd, SceneActor actor,
			Action<SceneActor, object> onFindPathFinished,
			object onFindPathFinishedParams,
			float epsDistance,
			float minRndRadius = 0.0f,
			float maxRndRadius = 0.0f)
		{
			if (actor == null)
			{
				SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
				if (hero == null)
				{
					return;
				}

				actor = hero;
			}

			// Following is cancelled and the player AI is disabled before any route exists, so
			// both stop even when the call ends up not restarting the route.
			FollowActorComponent kFollowActorComponent = actor.GetActorComponent<FollowActorComponent>();
			if (kFollowActorComponent != null)
			{
				kFollowActorComponent.CancelFollow();
			}

			//ai系统自动失效
			((IAISys)GameKernel.Get(EServiceType.AISys)).DisablePlayerAI();


			#region 生成随机坐标

			float randomAngle, radius;
			// The offset applies only when both radii are positive and max exceeds min. Positions
			// are in hundredths of a unit. Example: radius 2 at angle 0 adds 200 to posX and 0 to
			// posZ.
			if (minRndRadius > 0.0f && maxRndRadius > 0.0f && maxRndRadius > minRndRadius)
			{
				randomAngle = UnityEngine.Random.Range(0.0f, 360.0f) * Mathf.Deg2Rad;
				radius = UnityEngine.Random.Range(minRndRadius, maxRndRadius);
				posX += Mathf.RoundToInt(100.0f * Mathf.Cos(randomAngle) * radius);
				posZ += Mathf.RoundToInt(100.0f * Mathf.Sin(randomAngle) * radius);
			}

			#endregion

			// eCountryType.Null is treated as SelfCountry, so later country tests never see Null.
			if (countryType == eCountryType.Null)
			{
				countryType = eCountryType.SelfCountry;
			}


			bool needRestart = true;
			AutoFindPathInfo autoFindPathInfo = GetAutoFindPathInfoByActor(actor);
			// A new entry stores the callback and parameters in its destination through the
			// constructor. autoCombatAtEnd replaces any given callback with
			// _OnFindPathFinishedToAutoCombat.
			if (autoFindPathInfo == null)
			{
				//如果已存在行走任务，则需要修改原有的，而不是创建新的
				if (autoCombatAtEnd)
				{
					onFindPathFinished = _OnFindPathFinishedToAutoCombat;
				}

				autoFindPathInfo = new AutoFindPathInfo(actor, mapId, posX, posZ, countryType, epsDistance, onFindPathFinished, onFindPathFinishedParams);
				m_AutoFindPathInfoList.Add(autoFindPathInfo);

				// These handlers stay registered for the entry's lifetime and are removed by
				// _RemoveFindPathInfo or CancelAll.
				autoFindPathInfo.m_Actor.ActorInSightEvent.RegisterHandler(_OnActorInsight);
				autoFindPathInfo.m_Actor.ActorOutSightEvent.RegisterHandler(_OnActorOutsight);
			}
			else
			{
				PathPoint dstPathPoint = autoFindPathInfo.destination;
				// The same country type and X/Z count as the same target even if mapId differs.
				// The route and callbacks are then kept and only movement restarts.
				if (dstPathPoint.m_CountryType == countryType && dstPathPoint.m_PosX == posX && dstPathPoint.m_PosZ == posZ)
				{
					needRestart = false;
				}
				else
				{
					// Clearing before overwriting drops the legs that led to the old target.
					// ComputePath rebuilds them below.
					autoFindPathInfo.Clear();
					dstPathPoint.m_CountryType = countryType;
					dstPathPoint.m_MapId = mapId;
					dstPathPoint.m_PosX = posX;
					dstPathPoint.m_PosZ = posZ;
					dstPathPoint.m_EpsDistance = epsDistance;

					if (autoCombatAtEnd)
					{
						dstPathPoint.m_OnFindPathFinished = _OnFindPathFinishedToAutoCombat;
						dstPathPoint.m_OnFindPathFinishedParams = onFindPathFinishedParams;
					}
					else
					{
						dstPathPoint.m_OnFindPathFinished = onFindPathFinished;
						dstPathPoint.m_OnFindPathFinishedParams = onFindPathFinishedParams;
					}
				}
				// Set for both reused branches, so Update calls MoveToPeekPoint before the next
				// arrival check.
				autoFindPathInfo.m_IsReset = true;
			}

			//把起始点和CD点加进去
			if (needRestart)
			{
				autoFindPathInfo.m_Paused = false;
				// Unpausing here lets a new request override an earlier pause.
				ComputePath(autoFindPathInfo);

				// ComputePath cancels the entry when no path exists. The true event is raised only
				// if the entry survived.
				if (m_AutoFindPathInfoList.Contains(autoFindPathInfo))
				{
					OnAutoPathStateChanged(autoFindPathInfo.m_Actor, true);
				}

			}
		}

		/// <summary>
		/// Rebuilds an entry's legs from the current scene. The destination is pushed first and
		/// each intermediate point after it, with the first leg pushed last, because callers read
		/// the current leg with Peek and drop it with Pop.
		/// </summary>
		private void ComputePath(AutoFindPathInfo kAutoFindPathInfo)
		{
			kAutoFindPathInfo.Clear();
			// On any missing dependency the entry keeps no legs at all. Update then treats it
			// according to HasReachPeekPoint and MoveToPeekPoint.
			if (m_SceneMgr == null || kAutoFindPathInfo.m_Actor == null || kAutoFindPathInfo.destination == null || kAutoFindPathInfo.m_Actor.gameObject == null || m_SceneTeleporterMgr == null)
			{
				return;
			}
			// Stored in m_CurMapId so the entry knows which map its legs were computed for.
			int curMapId = m_SceneMgr.GetCurrentSceneID();
			kAutoFindPathInfo.m_CurMapId = curMapId;

			//调整目标mapId
			if (kAutoFindPathInfo.destination.m_MapId == -1)
			{
				// A destination map of -1 means the current map and is fixed in place, so later
				// recomputations keep that map.
				kAutoFindPathInfo.destination.m_MapId = curMapId;
			}
			PathPoint dstPoint = kAutoFindPathInfo.destination;
			kAutoFindPathInfo.Push(dstPoint);

			int actorCountryId = kAutoFindPathInfo.m_Actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
			int curCountryId = m_SceneMgr.GetSceneCountryID();
			// A scene country of 0 is replaced by the actor's own country, so the crossing test
			// compares equal ids.
			if (curCountryId == 0)
			{
				curCountryId = actorCountryId;
			}
			eCountryType findPathCountryType = kAutoFindPathInfo.destination.m_CountryType;

			#region 特殊场景处理

			// The four special-map checks bypass the crossing logic entirely. Each pushes the path
			// to the gate NPC and returns, so later code never runs for these maps.
			if (dstPoint.m_MapId == YulongYuanMapId && curMapId != YulongYuanMapId)
			{
				List<PathPoint> pathInfoList = this.GetPathToNpc(YulongYuanNpcNO, curCountryId, curMapId, kAutoFindPathInfo.m_Actor);
				for (int i = 0; i < pathInfoList.Count; i++)
				{
					kAutoFindPathInfo.Push(pathInfoList[i]);
				}
				return;
			}

			if (curMapId == YulongYuanMapId && dstPoint.m_MapId != YulongYuanMapId)
			{
				List<PathPoint> pathInfoList = this.GetPathToNpc(YulongYuanInnerNpcNo, curCountryId, curMapId, kAutoFindPathInfo.m_Actor);
				for (int i = 0; i < pathInfoList.Count; i++)
				{
					kAutoFindPathInfo.Push(pathInfoList[i]);
				}
				return;
			}

			if (dstPoint.m_MapId == ZhuangYuanMapId && curMapId != ZhuangYuanMapId)
			{
				List<PathPoint> pathInfoList = this.GetPathToNpc(ZhuangYuanNpcNO, curCountryId, curMapId, kAutoFindPathInfo.m_Actor);
				for (int i = 0; i < pathInfoList.Count; i++)
				{
					kAutoFindPathInfo.Push(pathInfoList[i]);
				}
				return;
			}

			if (curMapId == ZhuangYuanMapId && dstPoint.m_MapId != ZhuangYuanMapId)
			{
				List<PathPoint> pathInfoList = this.GetPathToNpc(ZhuangYuanInnerNpcNo, curCountryId, curMapId, kAutoFindPathInfo.m_Actor);
				for (int i = 0; i < pathInfoList.Count; i++)
				{
					kAutoFindPathInfo.Push(pathInfoList[i]);
				}
				return;
			}

			#endregion

			//判断国家类型(确定是否需要跨国)
			bool needCrossCountry = IsNeedCrossCountry((ENMCountryID)actorCountryId, (ENMCountryID)curCountryId, findPathCountryType);
			// With no crossing needed, only a map difference adds legs. A same-map destination
			// ends up as the sole leg.
			if (needCrossCountry)
			{

				ISavageAssaultSys savageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
				// GetPathToNpc returns the NPC point first and teleporters after it in reverse, so
				// pushing the list in order leaves the first teleporter on top.
				if (savageAssaultSys != null && savageAssaultSys.IsNanmanKuafu())
				{
					//寻路前往入口
					List<PathPoint> pathInfoList = this.GetPathToNpc(BianJinLuoYangRuKouNpcNo, curCountryId, curMapId, kAutoFindPathInfo.m_Actor);
					for (int i = 0; i < pathInfoList.Count; i++)
					{
						kAutoFindPathInfo.Push(pathInfoList[i]);
					}
				}
				else
				{
					//寻路前往边境传送关
					List<PathPoint> pathInfoList = this.GetPathToNpc(BianJingChuanSongGuanNo, curCountryId, curMapId, kAutoFindPathInfo.m_Actor);
					// Carters are considered only when the actor stands in its own country.
					if (actorCountryId == curCountryId)
					{
						bool bCanGoCarter = false;
						ClientNpcDistributionInfo kTempCarterInfo = null;
						CarterData kTempCarterData = null;
						// More than two points means the NPC point plus at least two teleporters,
						// which is the only case where a carter is checked.
						if (pathInfoList.Count > 2)//如果相同国家,需要判断使用马车
						{
							ICarterManager kCarterMgr = GameKernel.Get<ICarterManager>(EServiceType.CarterManager);
							if (kCarterMgr != null)
							{
								List<ClientNpcDistributionInfo> kInfoList;
								List<CarterData> dataList;
								//寻找当前场景马车
								kCarterMgr.FindAllCaters(curMapId, BianJingMapId, out kInfoList, out dataList);
								if (kInfoList != null && dataList != null && kInfoList.Count > 0 && dataList.Count > 0)
								{
									//默认使用最近的马车
									kTempCarterData = dataList[0];
									// The actor's silver attribute must cover the first carter's
									// cost. Example: 500 silver against a cost of 800 falls back
									// to walking via teleporters.
									long lGold = kAutoFindPathInfo.m_Actor.Attribute.GetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_SILVER);
									//需要判断金币数量是否满足
									if (lGold >= kTempCarterData.iCost)
									{
										kTempCarterInfo = kInfoList[0];
										bCanGoCarter = true;
									}
									
								}
							}
						}
						if (bCanGoCarter && kTempCarterInfo != null && kTempCarterData != null)
						{
							// The border NPC point goes below the carter point, so after the
							// carter leg the remaining leg is the NPC itself.
							kAutoFindPathInfo.Push(pathInfoList[0]);

							PathPoint kTempPoint = new PathPoint();
							kTempPoint.m_CountryType = (eCountryType)curCountryId;
							kTempPoint.m_MapId = kTempCarterInfo.iMapID;
							kTempPoint.m_PosX = kTempCarterInfo.iBirthPosX;
							kTempPoint.m_PosZ = kTempCarterInfo.iBirthPosZ;
							kTempPoint.m_EpsDistance = 3.0f;
							kTempPoint.m_OnFindPathFinished = _OnFindCarter;
							kTempPoint.m_OnFindPathFinishedParams = kTempCarterData;
							kTempPoint.m_IsTeleporter = true;
							kAutoFindPathInfo.Push(kTempPoint);
						}
						else
						{
							for (int i = 0; i < pathInfoList.Count; i++)
							{
								kAutoFindPathInfo.Push(pathInfoList[i]);
							}
						}
					}
					else
					{
						for (int i = 0; i < pathInfoList.Count; i++)
						{
							kAutoFindPathInfo.Push(pathInfoList[i]);
						}
					}
				}
			}
			else
			{
				//目的地和当前位置不在同一地图, 则先寻找传送点
				if (curMapId != dstPoint.m_MapId)
				{
					// Actor world coordinates are scaled by 100 to match the integer point
					// coordinates. Example: x = 12.34 becomes 1234.
					Vector2 kCurPosition = new Vector2(kAutoFindPathInfo.m_Actor.position.x * 100f, kAutoFindPathInfo.m_Actor.position.z * 100f);
					Vector2 kDstPosition = new Vector2((float)dstPoint.m_PosX, (float)dstPoint.m_PosZ);
					int iCountry = -1;
					// Country types up to 10 are passed as a country id. Larger values pass -1.
					if ((int)dstPoint.m_CountryType <= 10)
					{
						iCountry = (int)dstPoint.m_CountryType;
					}
					List<SceneTeleporterManager.TeleporterInfo> teleporterInfoList = m_SceneTeleporterMgr.GetTeleporterInfoList(curMapId, kCurPosition, dstPoint.m_MapId, kDstPosition, iCountry);
					int infoSize = teleporterInfoList.Count;
					if (infoSize > 0)
					{
						//传送仓坐标
						bool bCanGoCarter = false;
						ClientNpcDistributionInfo kTempCarterInfo = null;
						CarterData kTempCarterData = null;
						// A transport attribute value of 229 rules out the carter, and the plain
						// teleporter chain is used.
						int nHorseState = kAutoFindPathInfo.m_Actor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_TRANS_ID);
						ISavageAssaultSys savageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
						if (savageAssaultSys != null && savageAssaultSys.IsNanmanKuafu())
						{
							//do nothing here
						}
						else if (nHorseState == 229)
						{
							bCanGoCarter = false;
						}
						else if (infoSize > 1 && curCountryId == actorCountryId)//如果相同国家,需要判断使用马车
						{
							ICarterManager kCarterMgr = GameKernel.Get<ICarterManager>(EServiceType.CarterManager);
							if (kCarterMgr != null)
							{
								List<ClientNpcDistributionInfo> kInfoList;
								List<CarterData> dataList;
								//寻找当前场景马车
								kCarterMgr.FindAllCaters(curMapId, dstPoint.m_MapId, out kInfoList, out dataList);
								if (kInfoList != null && dataList != null && kInfoList.Count > 0 && dataList.Count > 0)
								{
									//默认使用最近的马车
									kTempCarterData = dataList[0];
									long lGold = kAutoFindPathInfo.m_Actor.Attribute.GetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_SILVER);
									//需要判断金币数量是否满足
									if (lGold >= kTempCarterData.iCost)
									{
										kTempCarterInfo = kInfoList[0];
										bCanGoCarter = true;
									}
								}
							}
						}
						// A carter replaces the whole teleporter chain with one leg, and its
						// callback requests the transfer on arrival.
						if (bCanGoCarter && kTempCarterInfo != null && kTempCarterData != null)
						{
							PathPoint kTempPoint = new PathPoint();
							kTempPoint.m_CountryType = (eCountryType)curCountryId;
							kTempPoint.m_MapId = kTempCarterInfo.iMapID;
							kTempPoint.m_PosX = kTempCarterInfo.iBirthPosX;
							kTempPoint.m_PosZ = kTempCarterInfo.iBirthPosZ;
							kTempPoint.m_EpsDistance = 3.0f;
							kTempPoint.m_OnFindPathFinished = _OnFindCarter;
							kTempPoint.m_OnFindPathFinishedParams = kTempCarterData;
							kTempPoint.m_IsTeleporter = true;
							kAutoFindPathInfo.Push(kTempPoint);
						}
						else
						{
							// Reverse iteration pushes teleporterInfoList[0] last, putting it on
							// top as the first leg.
							for (int i = teleporterInfoList.Count - 1; i >= 0; i--)
							{
								PathPoint tempPoint = new PathPoint();
								tempPoint.m_CountryType = (eCountryType)curCountryId;
								tempPoint.m_MapId = teleporterInfoList[i].m_nSrcMapID;
								tempPoint.m_PosX = Mathf.RoundToInt(teleporterInfoList[i].m_vPosition.x);
								tempPoint.m_PosZ = Mathf.RoundToInt(teleporterInfoList[i].m_vPosition.y);
								tempPoint.m_IsTeleporter = true;
								kAutoFindPathInfo.Push(tempPoint);
							}
						}
					}
					else
					{
						// With no teleporter chain, map 15 falls back to the chain toward the map
						// of one of the two gate NPCs. Any other map reports no path and cancels
						// the route.
						if (dstPoint.m_MapId == 15)
						{

							// 扬平关城门(北漓城)\( 扬平关城门(超越魔界) TableID: 50139 地图id:1006
							// 扬平关城门(魇武城) TableID: 50138      地图id:1005
							// 两个扬平关城门只能处于一个地图上
							var teleporterInfos1 = FindNearestYangPingDangKouShi();
							if (teleporterInfos1 != null && teleporterInfos1.Count > 0)
							{
								var tempInfoCount = teleporterInfos1.Count;
								for (var i = tempInfoCount - 1; i >= 0; i--)
								{
									var tempPoint = new PathPoint();
									tempPoint.m_CountryType = (eCountryType)curCountryId;
									tempPoint.m_MapId = teleporterInfos1[i].m_nSrcMapID;
									tempPoint.m_PosX = Mathf.RoundToInt(teleporterInfos1[i].m_vPosition.x);
									tempPoint.m_PosZ = Mathf.RoundToInt(teleporterInfos1[i].m_vPosition.y);
									tempPoint.m_IsTeleporter = true;
									kAutoFindPathInfo.Push(tempPoint);
								}
							}
							else
							{
								IGameTextManager iTextMan = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
								if (iTextMan != null)
								{
									iTextMan.ShowGameText(ENMGameTextID.TEXTID_FINDPATH_NO_PATH);
								}

								// Cancel removes the entry from the list, which StartFindPath
								// detects through its Contains check.
								this.Cancel(kAutoFindPathInfo.m_Actor);
							}
						}
						else
						{

							IGameTextManager iTextMan = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
							if (iTextMan != null)
							{
								iTextMan.ShowGameText(ENMGameTextID.TEXTID_FINDPATH_NO_PATH);
							}

							this.Cancel(kAutoFindPathInfo.m_Actor);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true when the actor must first cross a country border. Any side being the
		/// neutral country returns false; otherwise the answer depends on the requested country
		/// type.
		/// </summary>
		private bool IsNeedCrossCountry(ENMCountryID actorCountryId, ENMCountryID curCountryId, eCountryType findPathCountryType)
		{
			if (actorCountryId == ENMCountryID.ENM_CID_ZHONGLIQU || curCountryId == ENMCountryID.ENM_CID_ZHONGLIQU || findPathCountryType == eCountryType.ZhongLiQu)
			{
				return false;
			}

			CountryRelation kCountryRelation = GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryRelation();

			// Whether the actor's country and the current scene's country are allied. Only the
			// alliance-based cases below use it.
			bool allianceSelfAndCurrent = kCountryRelation.IsAlliance((ENMCountryID)actorCountryId, curCountryId);
			bool alianceSelfAndTarget = false;
			switch (findPathCountryType)
			{
				case eCountryType.AllCountry:
					{
						alianceSelfAndTarget = false;
						break;
					}

				case eCountryType.SelfCountry:
					{
						alianceSelfAndTarget = curCountryId != actorCountryId;
						break;
					}

				case eCountryType.AllianceCountry:
					{
						// Example: actor in country 1, current scene country 2, allied. The
						// condition is true, so false is returned and no crossing is needed. In
						// the actor's own country, true is returned.
						alianceSelfAndTarget = actorCountryId != curCountryId && allianceSelfAndCurrent == true ? false : true;
						break;
					}

				case eCountryType.SelfAndAllianceCountry:
					{
						alianceSelfAndTarget = actorCountryId != curCountryId && !allianceSelfAndCurrent  ? true : false;
						break;
					}

				case eCountryType.OtherCountry:
					{
						alianceSelfAndTarget = actorCountryId != curCountryId ? false : true;
						break;
					}

				case eCountryType.EnemyCountry:
					{
						alianceSelfAndTarget = actorCountryId == curCountryId || allianceSelfAndCurrent ? true : false;
						break;
					}
				default:
					// Other types are compared as a country id with the current scene country.
					// Example: a type value of 2 in scene country 2 returns false, while the same
					// type in scene country 3 returns true.
					alianceSelfAndTarget = (int)findPathCountryType == ((int)curCountryId) ? false : true;
					break;
			}

			return alianceSelfAndTarget;
		}

		/// <summary>
		/// 获取两个扬平关传送点中最近的那个
		/// </summary>
		/// <returns>返回null 如果没有配置npc</returns>
		private List<SceneTeleporterManager.TeleporterInfo> FindNearestYangPingDangKouShi()
		{
			// Returns the teleporter list toward the gate NPC's map that has fewer entries, or
			// null when neither NPC is configured or the scene services are missing.
			List<ClientNpcDistributionInfo> infos1 = m_NpcMgr.GetNpcDistributionInfos(YangPingDangKouShi_WLC);
			List<ClientNpcDistributionInfo> infos2 = m_NpcMgr.GetNpcDistributionInfos(YangPingDangKouShi_WC);

			if ((infos1 == null || infos1.Count == 0) && (infos2 == null || infos2.Count == 0))
			{
				return null;
			}

			var sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
			if (sceneMgr == null)
			{
				return null;
			}

			SceneTeleporterManager kSceneTeleporterMgr = sceneMgr.GetSceneTeleporterManager();

			if (kSceneTeleporterMgr == null)
			{
				return null;
			}
			List<SceneTeleporterManager.TeleporterInfo> teleporterInfos = null;

			if (infos1 == null || infos1.Count == 0)
			{
				teleporterInfos = kSceneTeleporterMgr.GetTeleporterInfoList(infos2[0].iMapID, true);
			}
			else
			{
				if (infos2 == null || infos2.Count == 0)
				{
					teleporterInfos = kSceneTeleporterMgr.GetTeleporterInfoList(infos1[0].iMapID, true);
				}
				else
				{
					var teleporterInfos1 = kSceneTeleporterMgr.GetTeleporterInfoList(infos1[0].iMapID, true);
					var teleporterInfos2 = kSceneTeleporterMgr.GetTeleporterInfoList(infos2[0].iMapID, true);

					if (teleporterInfos1 != null && teleporterInfos2 != null)
					{
						// "Nearest" here means the shorter teleporter list, and a tie picks the
						// first NPC's map.
						teleporterInfos = teleporterInfos1.Count <= teleporterInfos2.Count ? teleporterInfos1 : teleporterInfos2;
					}
					else if (teleporterInfos1 != null && teleporterInfos2 == null)
					{
						teleporterInfos = teleporterInfos1;
					}
					else if (teleporterInfos1 == null && teleporterInfos2 != null)
					{
						teleporterInfos = teleporterInfos2;
					}
				}
			}

			return teleporterInfos;

		}


		/// <summary>
		/// Called from Update for hero entries. At most every two seconds, it requests mounting
		/// when the actor is unmounted and has a major ride.
		/// </summary>
		private void CheckRideOn()
		{
			// Example: last check at 3.5 and Time.time at 5.0 gives 1.5, which is under 2.0, so
			// the check is skipped.
			if (Time.time - m_LastCheckRideTime < CHECK_RIDE_INTERVAL) return;
			m_LastCheckRideTime = Time.time;

			if (m_RideSys == null)
			{
				// If the ride system is still missing, this pass only fetches it. The mount check
				// waits for the next interval.
				m_RideSys = GameKernel.Get<IRideSystem>(EServiceType.RideSystem);
			}
			else
			{
				if (m_RideSys.GetRideState() == ERideState.Unmounted)
				{
					ulong major = m_RideSys.GetMajorRideGID();
					if (major > 0)
					{
						ERideState state = m_RideSys.GetRideState();
						// The state is read again here. Since it was just seen as Unmounted, the
						// result is Mounted unless the state has changed in between.
						ERideState targetState = (state != ERideState.Mounted) 
							? ERideState.Mounted : ERideState.SingleRiding;
						m_RideSys.RequestChangeRideState(targetState);
					}
				}
			}
		}

		/// <summary>
		/// Builds the legs to the first distribution record of an NPC. The NPC point comes first
		/// and opens the NPC dialog on arrival with a tolerance of 3. Cross-map teleporters follow
		/// in reverse order. The list is empty when the NPC has no record.
		/// </summary>
		private List<PathPoint> GetPathToNpc(uint npcNO, int curCountryId, int curMapId, SceneActor actor)
		{
			List<PathPoint> pointList = new List<PathPoint>();
			List<ClientNpcDistributionInfo> kInfoList = m_NpcMgr.GetNpcDistributionInfos(npcNO);

			if (kInfoList != null && kInfoList.Count > 0)
			{
				ClientNpcDistributionInfo kInfo = kInfoList[0];

				PathPoint pathPoint = new PathPoint();
				pathPoint.m_CountryType = (eCountryType)curCountryId;
				pathPoint.m_MapId = kInfo.iMapID;
				pathPoint.m_PosX = kInfo.iBirthPosX;
				pathPoint.m_PosZ = kInfo.iBirthPosZ;
				pathPoint.m_EpsDistance = 3.0f;
				pathPoint.m_OnFindPathFinished = _OnFindPathFinishedToOpenNpcDialog;
				pathPoint.m_OnFindPathFinishedParams = kInfo.uiNpcNumber;
				pathPoint.m_IsTeleporter = true;

				pointList.Add(pathPoint);

				//目的地和当前位置不在同一地图, 则先寻找传送点
				if (kInfo.iMapID != curMapId)
				{
					// Same scaling as in ComputePath. No country filter is passed to the
					// teleporter lookup here.
					Vector2 kCurPosition = new Vector2(actor.position.x * 100f, actor.position.z * 100f);
					Vector2 kDstPosition = new Vector2((float)kInfo.iBirthPosX, (float)kInfo.iBirthPosZ);

					List<SceneTeleporterManager.TeleporterInfo> teleporterInfoList = m_SceneTeleporterMgr.GetTeleporterInfoList(curMapId, kCurPosition, kInfo.iMapID, kDstPosition);
					// Reverse order matches ComputePath's push order, so the first teleporter ends
					// up on top of the entry.
					for (int i = teleporterInfoList.Count - 1; i >= 0; i--)
					{
						PathPoint tempPoint = new PathPoint();
						tempPoint.m_CountryType = (eCountryType)curCountryId;
						tempPoint.m_MapId = teleporterInfoList[i].m_nSrcMapID;
						tempPoint.m_PosX = Mathf.RoundToInt(teleporterInfoList[i].m_vPosition.x);
						tempPoint.m_PosZ = Mathf.RoundToInt(teleporterInfoList[i].m_vPosition.y);
						tempPoint.m_IsTeleporter = true;
						pointList.Add(tempPoint);
					}
				}
			}

			return pointList;
		}


		/// <summary>
		/// Drops an entry that ends or is cancelled. Handlers registered in StartFindPath must be
		/// removed with it, or a later out-of-sight event could pause an entry that no longer exists.
		/// </summary>
		private void _RemoveFindPathInfo(AutoFindPathInfo info)
		{
			info.m_Actor.ActorInSightEvent.UnregisterHandler(_OnActorInsight);
			info.m_Actor.ActorOutSightEvent.UnregisterHandler(_OnActorOutsight);
			// The event fires before Remove, so its handlers still find the entry in the list.
			OnAutoPathStateChanged(info.m_Actor, false);
			m_AutoFindPathInfoList.Remove(info);
		}

		/// <summary>
		/// Sends the state change to eventOnAutoFindPath subscribers. With no subscribers the null
		/// test skips the call.
		/// </summary>
		private void OnAutoPathStateChanged(SceneActor actor, bool isFinding)
		{
			if (eventOnAutoFindPath != null)
			{
				eventOnAutoFindPath(actor, isFinding);
			}
		}
	}
}
