/*
 * Tracks gatherable NPCs near the hero, picks the nearest one in range as the current target, and
 * drives the gather UI and server messages for it. Other systems report NPCs entering and leaving
 * sight; Update then measures the hero's movement each frame to choose, switch or drop the current
 * target. ReqGather and CancelGather send requests about that target, and server notices start,
 * cancel or finish gathering for any player. For the hero, those notices also update the UI, raise
 * m_OnGatherFinished and spawn timed scene effects that Update later destroys. Initialize must run
 * before use and be paired with UnInitialize.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
	public class GatherSys : IInitializeable, IUpdateable, IServerEventHandler, IGatherSys
	{
		private const float UPDATE_INTERVAL = 1.0f;
		/// <summary>
		/// Minimum seconds between two gather requests that are actually sent; blocked attempts do
		/// not reset the timer.
		/// </summary>
		private const float REQ_GATHER_INTERVAL = 0.6f;
		/// <summary>
		/// Seconds the hero must stay still, while not interacting, before Update looks at the
		/// target again.
		/// </summary>
		private const float MAX_STANDBY_TIME = 1.0f;
		
		private CyteTia.Framework.eServiceState m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
		
		private SceneActor m_HeroActor = null;
		private GatherPlayerActorComponent m_HeroGatherActorComponent = null;
		/// <summary>
		/// Target of ReqGather, CancelGather and the gather UI; cancel, finish, object-death and
		/// leave-range handling all set it back to null.
		/// </summary>
		private NPCActor m_CurNearestGatherNpcActor = null;
		
		/// <summary>
		/// Filled by OnGatherNpcInsight and emptied by OnGatherNpcOutSight; entries are unique by
		/// reference, and every nearest-actor search scans it.
		/// </summary>
		private List<NPCActor> m_InsightGatherNpcActorList = new List<NPCActor>(); //可视的采集NPC列表
		/// <summary>
		/// One finished gather's spawned effects, with the Time.time of success and the lifetime in
		/// seconds after which Update destroys them.
		/// </summary>
		private class GatherSceneEffectInfo
		{
			public List<EffectObject> m_EffectObjList;
			public float m_SuccessTime;
			public float m_EffectDuration;
		}
		/// <summary>
		/// Entries are removed only by Update once they expire, or all at once when a map change
		/// begins.
		/// </summary>
		private List<GatherSceneEffectInfo> m_SceneEffectInfoList = new List<GatherSceneEffectInfo>();
		
		/// <summary>
		/// Sampled only in frames where the insight list is non-empty, so the first frame after the
		/// list fills compares against an older position and can count as movement.
		/// </summary>
		private Vector3 m_LastHeroPosition = Vector3.zero;
		private float m_HeroStandTime = 0f;
		/// <summary>
		/// Starts at minus the interval so the first request passes: at Time.time 0, 0 - (-0.6) =
		/// 0.6, which is not below 0.6.
		/// </summary>
		private float m_LastReqGatherTime = -GatherSys.REQ_GATHER_INTERVAL;

		public uint uiServiceLevel
		{
			get;
			set;
		}

		#region 事件
		//采集完成
		public event Action<bool, NPCActor> m_OnGatherFinished;
		
		//进入采集范围
		public event Action<NPCActor> m_OnEnterGatherRange;
		#endregion
		
		#region public  

		#region  IInitializeable
		/// <summary>
		/// GetHero must already return a hero here, because its component is read without a null
		/// check.
		/// </summary>
		public void Initialize()
		{
			NetworkSys ns = Singleton<NetworkSys>.Instance;
			// Each handler registered here is removed in UnInitialize using the same command ID
			// and delegate.
			ns.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_GATHER_OBJ, _OnRecvResGather, eYlmConnectorType.GameSvr);
			ns.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_GATHER_OBJ, _OnRecvNotifyPlayerGather, eYlmConnectorType.GameSvr);
			ns.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_CANCEL_GATHER_OBJ, _OnRecvResCancelGather, eYlmConnectorType.GameSvr);
			ns.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_CANCEL_GATHER_OBJ, _OnRecvNotifyCancelGather, eYlmConnectorType.GameSvr);
			ns.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_FINISHED_GATHER_OBJ, _OnRecvNotifyGatherFinish, eYlmConnectorType.GameSvr);
			ns.RegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_GATHER_OBJ_DIE, _OnRecvNotifyGatherObjDie, eYlmConnectorType.GameSvr);
			//添加采集触发回调
			NPCDialog.RegisterTalkActionCallback(eTalkEventType.Gather, OnClickGatherObjTalkTree);
			if(Singleton<SceneMgr>.Instance != null)
			{
				Singleton<SceneMgr>.Instance.BeginMapChangeCallBack.RegisterHandler(_OnSceneChangeBegin);
			}
			m_HeroActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
			m_HeroGatherActorComponent = m_HeroActor.GetActorComponent<GatherPlayerActorComponent>();
			m_CurNearestGatherNpcActor = null;
			
			// Set last, once every handler is registered and the hero is cached.
			m_eServiceState = eServiceState.Initialized;
		}

		/// <summary>
		/// Mirrors Initialize; the SceneMgr handler is removed only if SceneMgr exists at this
		/// point.
		/// </summary>
		public void UnInitialize()
		{
			NetworkSys ns = Singleton<NetworkSys>.Instance;
			ns.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_GATHER_OBJ, _OnRecvResGather, eYlmConnectorType.GameSvr);
			ns.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_GATHER_OBJ, _OnRecvNotifyPlayerGather, eYlmConnectorType.GameSvr);
			ns.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_RES_CANCEL_GATHER_OBJ, _OnRecvResCancelGather, eYlmConnectorType.GameSvr);
			ns.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_CANCEL_GATHER_OBJ, _OnRecvNotifyCancelGather, eYlmConnectorType.GameSvr);
			ns.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_FINISHED_GATHER_OBJ, _OnRecvNotifyGatherFinish, eYlmConnectorType.GameSvr);
			ns.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_CMD_NOTIFY_GATHER_OBJ_DIE, _OnRecvNotifyGatherObjDie, eYlmConnectorType.GameSvr);
			NPCDialog.UnregisterTalkActionCallback(eTalkEventType.Gather);
			if( Singleton<SceneMgr>.Instance != null)
			{
				Singleton<SceneMgr>.Instance.BeginMapChangeCallBack.UnregisterHandler(_OnSceneChangeBegin);
			}
			m_eServiceState = eServiceState.Shutdown;
		}
		
		public eServiceState GetServiceState()
		{
			return m_eServiceState;
		}
		#endregion
		
		#region IUpdateable
		/// <summary>
		/// Runs every frame: first expires scene effects, then re-evaluates the nearest gather
		/// target while gatherable NPCs are in sight.
		/// </summary>
		public void Update()
		{
			//update scene effect info
			if(m_SceneEffectInfoList.Count > 0)
			{
				// Iterating backwards lets entries be removed without skipping the next one.
				int idx = m_SceneEffectInfoList.Count;
				for(int i = idx - 1; i >= 0; --i)
				{
					GatherSceneEffectInfo info = m_SceneEffectInfoList[i];
					// Example: success at 20.0 with duration 3 is destroyed on the first frame
					// where Time.time is 23.0 or more.
					if(Time.time - info.m_SuccessTime >= info.m_EffectDuration)
					{
						IEffectManager effectMgr =  GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
						// With no effect manager, the entry is kept and checked again next frame.
						if(effectMgr != null)
						{
							int effectCount = info.m_EffectObjList.Count;
							for(int j = 0; j < effectCount; ++j)
							{
								effectMgr.DestroyEffect(info.m_EffectObjList[j]);
							}
							m_SceneEffectInfoList.Remove(info);
						}
					}
				}
			}
			//update gather
			if(m_HeroActor != null && m_HeroActor.gameObject != null && m_InsightGatherNpcActorList.Count > 0)
			{
				// Moving: pick the nearest gatherable actor within radius each frame. Standing:
				// wait MAX_STANDBY_TIME, then re-check once and reset the timer.
				bool IsStand = IsHeroStand();
				if(!IsStand)
				{
					// Returns null when nothing active and gatherable is within its conversation
					// radius.
					NPCActor actor = FindNearestGatherNpcActor();
					if(actor != null)
					{
						if( m_CurNearestGatherNpcActor == null || m_CurNearestGatherNpcActor.serialID != actor.serialID)
						{
							_OnEnterGatherNpcRange(actor);
						}
						else if(!isInteracting)
						{
							// Same target but the UI is not interacting, so the enter handling
							// runs again; this can repeat every frame while the hero moves.
							_OnEnterGatherNpcRange(m_CurNearestGatherNpcActor);
						}
					}
					else if (m_CurNearestGatherNpcActor != null)
					{
						// Moved out of range of every candidate, so the target is cleared and the
						// UI is told to leave.
						_OnExitAllGatherNPCRange();
					}
						
					// Any movement restarts the standing timer.
					m_HeroStandTime = 0f;
				}
				else if (!isInteracting)
				{
					// Example: at 60 fps about 61 still frames pass before the total exceeds 1.0.
					m_HeroStandTime += Time.deltaTime;
					if(m_HeroStandTime > GatherSys.MAX_STANDBY_TIME)
					{
						// Keep the current target if it still exists and BookSys still allows
						// gathering it; otherwise search again.
						if(m_CurNearestGatherNpcActor != null && m_CurNearestGatherNpcActor.gameObject != null && CanBeGatheredNow(m_CurNearestGatherNpcActor))
						{
							_OnEnterGatherNpcRange(m_CurNearestGatherNpcActor);
						}
						else
						{
							// Unlike the moving branch, a null result here leaves the current
							// target as it is.
							NPCActor actor = FindNearestGatherNpcActor();
							if(actor != null)
							{
								if( m_CurNearestGatherNpcActor == null || m_CurNearestGatherNpcActor.serialID != actor.serialID)
								{
									_OnEnterGatherNpcRange(actor);
								}
							}
						}
						m_HeroStandTime = 0;
					}
				}
				else
				{
					m_HeroStandTime = 0;
				}
				// Stored after the checks, so the next frame's IsHeroStand compares against this
				// frame's position.
				m_LastHeroPosition = m_HeroActor.gameObject.transform.position;
			}
		}
		#endregion
		/// <summary>
		/// 是否正在采集
		/// </summary>
		public bool isGathering
		{
			// Reads the hero's cached gather component; false when the hero or that component is
			// missing.
			get
			{
				if(m_HeroActor != null)
				{
					if(m_HeroGatherActorComponent != null)
					{
						return m_HeroGatherActorComponent.isGathering;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// 是否接近采集目标
		/// </summary>
		public bool isInteracting
		{
			get
			{
				// True only while a UIGather instance exists and reports interacting.
				UIGather gatherUI= UIGather.GetInstance();
				if (gatherUI == null)
					return false;
				return gatherUI.isInteracting ;
			}
		}
		#endregion
		
		#region 发包
		//发包采集
		public void ReqGather()
		{
			// A target with a positive FunctionValue is only selected through HeroPick, and no
			// gather request is sent for it here.
			if(m_CurNearestGatherNpcActor != null && m_CurNearestGatherNpcActor.m_PropertyInfo.FunctionValue > 0)
			{
				HeroPick.GetInstance().SelectTarget(m_CurNearestGatherNpcActor.gameObject);
			}
			else
			{
				_ReqGather();
			}
		}

		/// <summary>
		/// Sends at most one request per REQ_GATHER_INTERVAL: a request at 10.0 blocks one at 10.4
		/// but allows one at 10.6.
		/// </summary>
		private void _ReqGather()
		{
			//Gather Time Interval
			if(Time.time - m_LastReqGatherTime < REQ_GATHER_INTERVAL)
				return;
			
			bool isValid = true;
			if(m_HeroActor == null)
				return;
			ActorEventComponent Ae = m_HeroActor.GetActorComponent<ActorEventComponent>();
			if(Ae != null)
			{
				// Without an ActorEventComponent the request counts as valid.
				isValid = Ae.CheckValid(typeof(GatherEvent));
			}
			if(!isGathering && m_CurNearestGatherNpcActor != null && isValid)
			{
				{
					// The hero stops moving before the request is sent.
					PlayerController m_heroController = m_HeroActor.GetComponent<PlayerController>();
					if(m_heroController!= null)
						m_heroController.StopMove(true);
				}

				net.CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_CMD_REQ_GATHER_OBJ,0 );
				msg.stBody.stCSReqGatherObj.m_unPlayerID = (UInt32)m_HeroActor.serialID;
				msg.stBody.stCSReqGatherObj.m_unGatherObjID = (UInt32)m_CurNearestGatherNpcActor.serialID;
				Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false);
				// The timestamp is updated only when a packet is sent, so rejected attempts do not
				// extend the wait.
				m_LastReqGatherTime = Time.time;

				IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
				if (followSys != null)
					followSys.CancelFollow();
			}
		}

		//发包取消采集
		public void CancelGather()
		{
			// Does nothing without a current target; the server's cancel notice then does the
			// clean-up.
			if(m_CurNearestGatherNpcActor != null)
			{
				net.CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_CMD_REQ_CANCEL_GATHER_OBJ,0 );
				msg.stBody.stCSReqCancelGatherObj.m_unPlayerID = (UInt32)m_HeroActor.serialID;
				msg.stBody.stCSReqCancelGatherObj.m_unGatherObjID = (UInt32)m_CurNearestGatherNpcActor.serialID;
				Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false);
			}
		}
		#endregion
		
		#region public  
		/// <summary>
		///  采集NPC进入视野
		/// </summary>
		/// <param name="npcActor"></param>
		public void OnGatherNpcInsight(NPCActor npcActor)
		{
			if(npcActor == null)
				return;
		  
			// Compared by reference, so adding the same actor twice changes nothing and does not
			// toggle its label again.
			bool isExist = false;
			for(int i = 0; i < m_InsightGatherNpcActorList.Count; i ++)
			{
				if(m_InsightGatherNpcActorList[i] == npcActor)
				{
					isExist = true;
					break;
				}
			}
		  
			if(!isExist)
			{
				m_InsightGatherNpcActorList.Add(npcActor);
				UINameLabelManager.GetInstance().SetNameLableActive(npcActor, true);
			}
		}

		public void OnGatherNpcOutSight(NPCActor actor)
		{
			if(actor == null)
				return;
			
			m_InsightGatherNpcActorList.Remove(actor);
			// Once the last visible gatherable NPC leaves, the gather UI is destroyed.
			if(m_InsightGatherNpcActorList.Count == 0)
			{
				UIGatherDestroy();
			}
			UINameLabelManager.GetInstance().SetNameLableActive(actor, false);
		}

		public NPCActor GetNearestNpcActor()
		{
			if(m_InsightGatherNpcActorList == null || m_InsightGatherNpcActorList.Count == 0)
				return null;

			// Compares squared distances, which keeps the same order as real distances and needs
			// no square root.
			float miniDist = float.MaxValue;
			float dist = float.MaxValue;
			int miniIdx = 0;
			for(int i = 0; i < m_InsightGatherNpcActorList.Count; ++i)
			{
				NPCActor actor = m_InsightGatherNpcActorList[i];
				if(actor != null)
				{
					dist = GetSqrDistOfTwoActor(actor, (SceneActor)m_HeroActor);
					if(dist < miniDist)
					{
						miniDist = dist;
						miniIdx = i;
					}
				}
			}

			return m_InsightGatherNpcActorList[miniIdx];
		}

		public NPCActor GetNearestGatherableNpcActor()
		{
			if(m_InsightGatherNpcActorList == null || m_InsightGatherNpcActorList.Count == 0)
				return null;

			//collect insight npc actors
			int heroLevel = m_HeroActor.Attribute.GetIntAttribute((int)eActorAttr.eActorAttr_Lv);
			float miniDist = float.MaxValue;
			float dist = float.MaxValue;
			int miniIdx = 0;
			
			for(int i= 0; i < m_InsightGatherNpcActorList.Count; ++i)
			{
				NPCActor actor = m_InsightGatherNpcActorList[i];
				if(actor != null && actor.gameObject != null && actor.gameObject.activeSelf && heroLevel >= actor.m_GatherInfo.LimitedLowerLevel)
				{
					dist = GetSqrDistOfTwoActor(actor, (SceneActor)m_HeroActor);
					if(dist < miniDist)
					{
						miniDist = dist;
						miniIdx = i;
					}
				}
			}
			
			return m_InsightGatherNpcActorList[miniIdx];
		}
		/// <summary>
		/// 是否在采集范围内
		/// </summary>
		/// <param name="actor"></param>
		/// <returns></returns>
		public bool CanReach(NPCActor actor)
		{
			if(actor == null)
				return false;

			float dist = GetSqrDistOfTwoActor(actor, (SceneActor)m_HeroActor);
			// ConversationRadius is scaled by 0.01 and squared: a radius of 300 gives 3.0, so
			// squared distances up to 9.0 are in reach.
			float gatherRadius = 0.01f * ((float)actor.m_PropertyInfo.ConversationRadius);
			if(dist <= gatherRadius * gatherRadius)
				return true;

			return false;
		}
		
		public bool CanGatherNpc(uint npcNO)
		{
			// True only while the UI is interacting and the current target's NpcNO matches the
			// argument.
			if(isInteracting &&
			   m_CurNearestGatherNpcActor != null &&
			   m_CurNearestGatherNpcActor.m_GatherInfo.NpcNO == npcNO)
			{
				return true;
			}
			return false;
		}

		#endregion
		
		#region IServerEventHandler
		protected void _OnRecvResGather(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;
			// A zero result ID does nothing here; gathering starts from the server's gather
			// notice.
			uint nResultID = msg.stBody.stCSResGatherObj.m_nResultID;
			if(nResultID > 0)
			{
				IGameTextManager gameTxtManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
				if(gameTxtManager != null)
				{
					// The level error needs the NPC's required level as its single text argument,
					// so no text is shown if that NPC cannot be found.
					if(nResultID == (uint)ENMGameTextID.enmNoticeIntegratedGatherLevelNotEnough)
					{
						NPCActor gatherNpcActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID(((int)msg.stBody.stCSResGatherObj.m_unGatherObjID)) as NPCActor;
						if(gatherNpcActor != null)
						{
							string[] ixdefen = new string[1];
							ixdefen[0] = gatherNpcActor.m_GatherInfo.LimitedLowerLevel.ToString();
							gameTxtManager.ShowGameText((ENMGameTextID)nResultID, ixdefen);
						}
					}
					else
						gameTxtManager.ShowGameText((ENMGameTextID)nResultID);
				}
				
				// Any non-zero result puts the UI into its fail state, whether or not text was
				// shown.
				UIGatherFail();
			}
		}

		protected void _OnRecvNotifyPlayerGather(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;
			uint nResultID = msg.stBody.stCSNotifyPlayerGatherObj.m_nResultID;
			
			// Applies to every player, so other players' gather animations also start from this
			// notice.
			if(nResultID == 0)
			{
				uint playerID = msg.stBody.stCSNotifyPlayerGatherObj.m_unPlayerID;
				
				SceneActor player = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID((int)playerID);
				NPCActor gatherNpcActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID(((int)msg.stBody.stCSNotifyPlayerGatherObj.m_unGatherObjID)) as NPCActor;
				if(player != null && player.gameObject != null && gatherNpcActor != null && gatherNpcActor.m_GatherInfo != null && gatherNpcActor.gameObject != null)
				{
					// The component is looked up on the notified player, which may not be the
					// hero.
					GatherPlayerActorComponent gatherAC = (GatherPlayerActorComponent)player.GetActorComponent<GatherPlayerActorComponent>();
					// A CanBeInterrupted value of 0 sets m_bInterruptGather to false; every other
					// value sets it to true.
					player.m_bInterruptGather = ((int)gatherNpcActor.m_GatherInfo.CanBeInterrupted != 0 ? true : false);

					if(gatherAC != null)
					{
						gatherAC.Gather(gatherNpcActor);
					}
					if(m_HeroActor.serialID == ((int)playerID))
					{
						// Integer division to whole seconds: 2500 becomes 2, and anything below
						// 1000 becomes 0, which falls back to the NPC's configured GatherTime.
						uint gatherTimeMs = msg.stBody.stCSNotifyPlayerGatherObj.m_unGatherTimeMs/((uint)1000);
						if(gatherTimeMs == 0)
						{
							gatherTimeMs = gatherNpcActor.m_GatherInfo.GatherTime; 
						}
						UIGatherStart(gatherTimeMs);
					}
				}
			}
		}
		
		protected void _OnRecvResCancelGather(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;
		}
		
		protected void _OnRecvNotifyCancelGather(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;
			// Cancel notices can concern any player; UI and target changes apply only when the
			// player is the hero.
			uint playerID = msg.stBody.stCSNotifyCancelGatherObj.m_unPlayerID;
			
			SceneActor player = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID((int)playerID);
			if(player != null && player.gameObject != null)
			{
				GatherPlayerActorComponent gatherAC = (GatherPlayerActorComponent)player.GetActorComponent<GatherPlayerActorComponent>();
				if(gatherAC != null)
				{
					if(m_HeroActor.serialID == ((int)playerID))
					{
						m_CurNearestGatherNpcActor = null;
					}
					NPCActor gatherNpcActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID(((int)msg.stBody.stCSNotifyPlayerGatherObj.m_unGatherObjID)) as NPCActor;
					gatherAC.Cancel(gatherNpcActor); 
					// After a cancel the flag is set to true whatever CanBeInterrupted was.
					player.m_bInterruptGather = true;


				}

				if(m_HeroActor.serialID == ((int)playerID))
				{
					UIGatherCancel();
					m_CurNearestGatherNpcActor = null;
				}
			}
		}
		
		protected void _OnRecvNotifyGatherFinish(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;

			// A zero result means success; any other value is handled as failure.
			int shResult = msg.stBody.stCSNotifyFinishedGatherObj.m_shResult;
			int playerID = (int)msg.stBody.stCSNotifyFinishedGatherObj.m_unPlayerID;

			SceneActor player = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID(playerID);
			if(player != null && player.gameObject != null)
			{
				// Cleared before the component and UI are updated, and cleared again at the end of
				// the hero branch.
				if(m_HeroActor.serialID == playerID)
				{
					m_CurNearestGatherNpcActor = null;
				}

				GatherPlayerActorComponent gatherAC = (GatherPlayerActorComponent)player.GetActorComponent<GatherPlayerActorComponent>();
				NPCActor gatherNpcActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID(((int)msg.stBody.stCSNotifyPlayerGatherObj.m_unGatherObjID)) as NPCActor;
				if(gatherAC != null)
				{
					gatherAC.End(gatherNpcActor); 
					player.m_bInterruptGather = true;
				}
				if(m_HeroActor.serialID == playerID)
				{
					if(shResult != 0) // GATHER FAIL
					{
						UIGatherFail();
					}
					else // GATHER SUCESS
					{
						UIGatherSuccess();
						//play scene effect
						if(gatherNpcActor != null && gatherNpcActor.gameObject != null)
						{
							IEffectManager effectMgr =  GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
							int effectId = gatherNpcActor.m_GatherInfo.SceneEffectId;
							if(effectMgr != null && effectId > 0)
							{
								GatherSceneEffectInfo sceneEffectInfo = new GatherSceneEffectInfo();
								Transform transform = gatherNpcActor.gameObject.transform;
								// Effects are placed at the NPC's position and rotation at the
								// moment of success.
								sceneEffectInfo.m_EffectObjList = effectMgr.CreateEffect(effectId, 0, true, null, transform.position, transform.rotation, 1.0f, false, null);
								// Update destroys these effects once this many seconds have passed
								// since m_SuccessTime.
								sceneEffectInfo.m_EffectDuration = gatherNpcActor.m_GatherInfo.SceneEffectDuration;
								sceneEffectInfo.m_SuccessTime = Time.time;
								m_SceneEffectInfoList.Add(sceneEffectInfo);
							}
						}
					}
					
					{
						// Raised only for the hero, with true when the result is 0; the NPC passed
						// may be null.
						if(m_OnGatherFinished != null)
						   m_OnGatherFinished(shResult == 0, gatherNpcActor);
					}

					m_CurNearestGatherNpcActor = null;
				}
			}
		}

		protected void _OnRecvNotifyGatherObjDie(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;
			// The object is destroyed through the actor manager even when it is not the current
			// target.
			int nGatherObjID = (int)msg.stBody.stCSNotifyGatherObjDie.m_unGatherObjID;
			
			if(m_CurNearestGatherNpcActor != null && m_CurNearestGatherNpcActor.serialID == nGatherObjID)
			{
				if(isInteracting)
				{
					UIGatherLeave();
				}
				m_CurNearestGatherNpcActor = null;
			}

			// When the dying object is the current target, the target is cleared before the actor
			// is destroyed.
			IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager) as IActorManager;
			actorMgr.Destroy(nGatherObjID);
		}

		//完成进入采集范围响应
		protected void _OnEnterGatherNpcRange(NPCActor npcActor)
		{
			// Sets the target and raises m_OnEnterGatherRange every time it is called, including
			// repeat calls for the same NPC.
			if(npcActor != null && npcActor.gameObject != null)
			{
				m_CurNearestGatherNpcActor = npcActor;
				if(m_OnEnterGatherRange != null)
				{
					m_OnEnterGatherRange(npcActor);
				}
				
				//自动战斗
				IAISys aiSys = GameKernel.Get<IAISys>(EServiceType.AISys);
				// While auto combat is on, or there is no AI system, the NPC is not selected and
				// no gather UI is opened.
				if(aiSys != null && !aiSys.IsAutoCombatEnabled())
				{
					HeroPick.GetInstance().SelectTarget(npcActor.gameObject, false);
					if(npcActor.CanBeGatherWithType())
						UIGatherEnter();
				}
			}
		}

		//完成退出范围中断采集响应
		protected void _OnExitAllGatherNPCRange()
		{
			// Called on leaving range and on disconnect or reconnect; the UI leave call does
			// nothing when no UIGather exists.
			m_CurNearestGatherNpcActor = null; 
			UIGatherLeave();
		}

		#endregion
		
		#region Internal  
		//get ordered insight gather NPC Actor List
		private NPCActor FindNearestGatherNpcActor()
		{
			// Asks BookSys about every active candidate on each call, which happens every frame
			// while the hero moves.
			if(m_InsightGatherNpcActorList == null || m_InsightGatherNpcActorList.Count == 0)
				return null;
			
			//collect insight npc actors
			float miniDist = float.MaxValue;
			float dist = float.MaxValue;
			int miniIdx = 0;
			for(int i= 0; i < m_InsightGatherNpcActorList.Count; ++i)
			{
				NPCActor actor = m_InsightGatherNpcActorList[i];
				// Inactive actors and those that cannot be gathered now are never chosen.
				if(actor != null && actor.gameObject != null && actor.gameObject.activeSelf)
				{
					dist = GetSqrDistOfTwoActor(actor, (SceneActor)m_HeroActor);
					bool canBeGatherdNow = CanBeGatheredNow(actor);
					if(dist < miniDist)
					{
						if(canBeGatherdNow)
						{
							miniDist = dist;
							miniIdx = i;
						}
					}
				}
		  	}
			// If nothing qualified, miniDist is still float.MaxValue, so this range test fails and
			// null is returned.
			float gatherRadius = 0.01f * ((float)m_InsightGatherNpcActorList[miniIdx].m_PropertyInfo.ConversationRadius);
			if(miniDist <= gatherRadius * gatherRadius)
			{
				// Checks again that the chosen actor can be gathered now before returning it.
				if(!CanBeGatheredNow(m_InsightGatherNpcActorList[miniIdx]))
					return null;
				return m_InsightGatherNpcActorList[miniIdx];
			}
			return null;
		}
		
		private bool CanBeGatheredNow(NPCActor npcActor)
		{
			if(npcActor == null)
				return false;

			// With no BookSys service, every non-null NPC counts as gatherable.
			IBookSys bookSys = (IBookSys)GameKernel.Get(EServiceType.BookSys);
			if(bookSys==null)
				return true;
			return bookSys.GatherConditionTrue(npcActor);

		}
		//获取两个Actor的距离平方
		private float GetSqrDistOfTwoActor(SceneActor actor1, SceneActor actor2)
		{
			// A missing actor gets float.MaxValue, so it never wins a nearest-actor search.
			if(actor1 == null || actor2 == null)
				return float.MaxValue;
			return (actor1.position - actor2.position).sqrMagnitude;
		}

		//判断角色是否静止
		private bool IsHeroStand()
		{
			if(m_HeroActor.gameObject == null)
				return true;
			// Approximately on the squared displacement treats tiny movement as standing still.
			if(Mathf.Approximately((m_LastHeroPosition - m_HeroActor.gameObject.transform.position).sqrMagnitude, 0f))
				return true;
			
			return false;
		}
		#endregion
		
		#region message_handler
		private void OnClickGatherObjTalkTree(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
		{
			// Only the first event slot is checked for a gather action, and the NPC dialog is
			// closed either way.
			if(nEventID1 == (uint)eTalkEventType.Gather)
			{
				_ReqGather();
			}
			
			// The UI system is looked up here on every call.
			IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
			if(uiSys != null)
			{
				GameObject npcDialog = uiSys.GetUI(UIID.UIID_NPCDialog);
				if(npcDialog != null)
				{
					npcDialog.GetComponent<NPCDialog>().CloseDlg();
				}
			}
		}
		
		#region public  
		private void UIGatherEnter()
		{
			if(m_CurNearestGatherNpcActor == null)
				return;
			// The sprite name is the NPC's gather button string with "_RGB" appended.
			string gatherBtnId = GameKernel.Get<INPCManager>(EServiceType.NPCManager).GetNpcGatherInfoString(m_CurNearestGatherNpcActor.m_GatherInfo.GatherBtnId);
			Sprite btnIcon = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.MainUI, gatherBtnId + "_RGB");
			// When UIGather is not loaded yet, the icon is passed through the load request and
			// reaches _OnGatherUIOK as its parameter.
			if(UIGather.GetInstance() == null)
			{
				GameKernel.Get<IUISys>(EServiceType.UISys).ReqLoadUI(UIID.UIID_Gather_UI, _OnGatherUIOK, btnIcon);
			}
			else
			{
				_OnGatherUIOK(btnIcon, null);
			}
		}
		private void UIGatherStart(float countDownTime)
		{
			UIGather gatherUI = UIGather.GetInstance();
			if(gatherUI != null)
			{
				gatherUI.OnGatherStart(countDownTime);
			}
		}
		private void UIGatherSuccess()
		{
			UIGather gatherUI = UIGather.GetInstance();
			if(gatherUI != null)
			{
				gatherUI.OnGatherSuccess();
			}
		}
		private void UIGatherFail()
		{
			UIGather gatherUI = UIGather.GetInstance();
			if(gatherUI != null)
			{
				gatherUI.OnGatherFail();
			}
		}
		private void UIGatherCancel()
		{
			UIGather gatherUI = UIGather.GetInstance();
			if(gatherUI != null)
			{
				gatherUI.OnGatherCancel();
			}
		}
		public void UIGatherLeave()
		{
			UIGather gatherUI = UIGather.GetInstance();
			if(gatherUI != null)
			{
				gatherUI.OnGatherLeave();
			}
		}

		private void UIGatherDestroy()
		{
			IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
			if(uiSys != null)
			{
				// The second DestroyUI argument is false while the hero's level is below
				// ActorUtility.iHeroCacheGatherUILevel and true otherwise.
				if(ActorUtility.GetHeroLevel() < ActorUtility.iHeroCacheGatherUILevel)
				{
					uiSys.DestroyUI(UIID.UIID_Gather_UI, false);
				}
				else
				{
					uiSys.DestroyUI(UIID.UIID_Gather_UI, true);
				}
			}
		}
		#endregion

		#region private
		protected void _OnGatherUIOK(object para, GameObject go)
		{	
			// Uses the target current when the callback runs, so if the target was cleared while
			// the UI loaded, nothing is shown.
			if(UIGather.GetInstance() != null && m_CurNearestGatherNpcActor != null)
			{
				string gatherNameId = GameKernel.Get<INPCManager>(EServiceType.NPCManager).GetNpcGatherInfoString(m_CurNearestGatherNpcActor.m_GatherInfo.GatherBtnText);
				string gatherInfoId = GameKernel.Get<INPCManager>(EServiceType.NPCManager).GetNpcGatherInfoString(m_CurNearestGatherNpcActor.m_GatherInfo.GatherProgressText);
				Sprite btnIcon = para != null ? para as Sprite : null;
				UIGather.GetInstance().OnGatherEnter(gatherNameId, gatherInfoId, btnIcon);
			}
		}
		#endregion
		
		protected void _OnSceneChangeBegin(ENMGameState preState, ENMGameState state, int preScene, int curScene)
		{
			// Destroys all recorded effects at once, whatever their remaining time; without an
			// effect manager the list is kept.
			if(m_SceneEffectInfoList.Count > 0)
			{
				IEffectManager effectMgr =  GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
				if(effectMgr == null)
					return;
				int idx = m_SceneEffectInfoList.Count;
				for(int i = idx - 1; i >= 0; --i)
				{
					GatherSceneEffectInfo info = m_SceneEffectInfoList[i];
					if(effectMgr != null)
					{
						int effectCount = info.m_EffectObjList.Count;
						for(int j = 0; j < effectCount; ++j)
						{
							effectMgr.DestroyEffect(info.m_EffectObjList[j]);
						}
						m_SceneEffectInfoList.Remove(info);
					}
				}
			}
		}
		#endregion
		
		#region IServerEventHandler
		/// <summary>
		/// Only a GameSvr disconnect clears the target and the interaction UI.
		/// </summary>
		public void OnSrvDisConnected(eYlmConnectorType type)
		{
			if(type == eYlmConnectorType.GameSvr)
			{
				_OnExitAllGatherNPCRange();
			}
		}
		
		public void OnSrvReConnected(eYlmConnectorType type)
		{
			if(type == eYlmConnectorType.GameSvr)
			{
				// The hero and its gather component are fetched again before any further use.
				m_HeroActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
				m_HeroGatherActorComponent = m_HeroActor.GetActorComponent<GatherPlayerActorComponent>();
				_OnExitAllGatherNPCRange();
				// Stops any gather action still running on the hero, so it does not go on after
				// the reconnect.
				GatherAction act = m_HeroActor.GetAction<GatherAction>(eActorActionType.eActionGather);
				if(act != null)
					act.Abort(null);
			}
		}
		
		public void OnSrvReconnectLogin(eYlmConnectorType type)
		{
			
		}
		#endregion
	}
}
