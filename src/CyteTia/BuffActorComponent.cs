/*
 * Keeps all buffs on an actor in one master list and derives sorted beneficial and harmful
 * sublists from it. AddBuff starts and executes a buff. Other calls find, execute, sync or remove
 * buffs by their server id. Update ticks the buffs at low frequency. When any buff reports it is
 * no longer alive, Update rebuilds the sublists, prunes dead buffs and raises the change event.
 * Sight changes and effect LOD changes re-run each buff's execute hooks. For NPCs, the death
 * handler is registered only while the actor is in sight, and death releases every buff.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using bralevan;

namespace CyteTia
{
	// Buff组件
	public class BuffActorComponent : BaseActorComponent
	{
		// Buff列表变化回调
		public event Action<BuffActorComponent> onClientBuffListChangedCallback;

		/// <summary>
		/// Owns every buff. The two sublists below only hold references into this list.
		/// </summary>
		private List<Buff> m_AllBuffList = new List<Buff>();		// 所有状态
		public List<Buff> allBuffList 
		{
			get	{ return m_AllBuffList;	}
		}

		/// <summary>
		/// Rebuilt only in UpdateBuffAndDebuffList. AddBuff and RemoveBuff leave it unchanged until
		/// the next rebuild.
		/// </summary>
		private List<Buff> m_BuffList = new List<Buff>();			// 增益状态
		public List<Buff> buffList 
		{
			get	{ return m_BuffList; }
		}

		private List<Buff> m_DebuffList = new List<Buff>();		    // 减益状态
		public List<Buff> debuffList
		{
			get	{ return m_DebuffList; }
		}

		// 初始化
		public override void Initialize()
		{
			m_UpdateType = eUpdateType.LowFreq;
			m_type = eActorComponentType.eBuffActor;
			m_bInitialized = true;
		}

		// 退出释放
		public override void UnInitialize()
		{
			m_bInitialized = false;
		}

		// 是否是Hero
		public bool IsHeroActor()
		{
			return m_OwnerActor.m_bIsHero;
		}
	
		#region 可见性回调

		/// <summary>
		/// Pairs with OnActorOutSight. Buffs are executed again when the actor comes into view, and
		/// an NPC gets its die handler only while visible.
		/// </summary>
		public override void OnActorInSight(SceneActor actor)
		{ 
			for (int i=0; i<m_AllBuffList.Count; ++i)
			{
				m_AllBuffList[i].OnBuffExecute();
			}

			if(this.m_OwnerActor.type == eActorType.eNPC)
			{
				DieAction dieAction = this.m_OwnerActor.GetAction<DieAction>(eActorActionType.eActionDie);
				if(dieAction != null)
					dieAction.OnActorDie.RegisterHandler(this._OnActorDie);
			}
		}

		public override void OnActorOutSight(SceneActor actor)
		{
			for (int i=0; i<m_AllBuffList.Count; ++i)
			{
				m_AllBuffList[i].OnBuffUnExecute();
			}

			if(this.m_OwnerActor.type == eActorType.eNPC)
			{
				DieAction dieAction = this.m_OwnerActor.GetAction<DieAction>(eActorActionType.eActionDie);
				if(dieAction != null)
					dieAction.OnActorDie.UnregisterHandler(this._OnActorDie);
			}
		}

		/// <summary>
		/// Unexecuting and then executing each buff applies it again under the new effect LOD
		/// setting.
		/// </summary>
		public override void OnEffectLodChanged()
		{
			for (int i=0; i<m_AllBuffList.Count; ++i)
			{
				Buff theBuff = m_AllBuffList[i] as Buff;
				theBuff.OnBuffUnExecute();
				theBuff.OnBuffExecute();
			}
		}

		#endregion
		
		// 主循环
		public override void Update(float deltaTime)
		{
			if (m_AllBuffList == null || m_AllBuffList.Count <= 0)
				return;

			bool bRefreshBuff = false;
			// Every buff is ticked even after one has died, so the refresh below runs at most once
			// per update.
			for (int i=0; i<m_AllBuffList.Count; ++i)
			{
				Buff theBuff = m_AllBuffList[i];
				bool bAlive = theBuff.OnBuffUpdate(deltaTime);
				if (!bAlive) bRefreshBuff = true;
			}

			if (bRefreshBuff)
			{
				UpdateBuffAndDebuffList(deltaTime);

				// Only buffs whose isLiving is false are dropped. The sublists were rebuilt just
				// above from the list as it stood then.
				m_AllBuffList.RemoveAll((buff) =>
				{
					return !buff.isLiving;
				});

				if (onClientBuffListChangedCallback != null)
				{
					onClientBuffListChangedCallback(this);
				}
			}
		}
		
		// 角色退出时释放
		public void Release()
		{
			// Each buff gets OnBuffEnd before the lists are cleared. Without it, the effects
			// started by OnBuffStart would stay in place.
			if (m_AllBuffList != null && m_AllBuffList.Count > 0)
			{
				for (int i=0; i<m_AllBuffList.Count; ++i)
				{
					m_AllBuffList[i].OnBuffEnd();
				}
				
				m_AllBuffList.Clear();
			}

			if (m_BuffList != null)
			{
				m_BuffList.Clear();
			}

			if (m_DebuffList != null)
			{
				m_DebuffList.Clear();
			}
		}
		
		public override void Reset()
		{
			// Buffs are ended and cleared before the base reset runs.
			Release();
			base.Reset();
		}
	
		#region Buff操作

		// 添加buff
		public void AddBuff(Buff buff)
		{
			// The buff is added to the master list before OnBuffStart receives the owner. The
			// sublists and the change event are not touched here.
			m_AllBuffList.Add(buff);
			
			buff.OnBuffStart(m_OwnerActor);
			buff.OnBuffExecute();
		}

		// 通过协议buffId获取Buff
		public Buff GetBuffBySvrId(int svrBuffId)
		{
			if (m_AllBuffList == null || m_AllBuffList.Count == 0)
				return null;

			// Linear search that returns the first match. If two buffs share a server id, the
			// later one is never found.
			for (int i = 0; i < m_AllBuffList.Count; ++i)
			{
				Buff theBuff = m_AllBuffList[i];
				if (theBuff.buffSvrId == svrBuffId)
				{
					return theBuff;
				}
			}

			return null;
		}
		
		// 通过协议buffId执行buff
		public void ExecuteBuff(int svrBuffId)
		{
			Buff theBuff = GetBuffBySvrId(svrBuffId);
			if (theBuff != null)
			{
				theBuff.OnBuffExecute ();
			}
		}

		// 通过协议buffId移除buff
		public void RemoveBuff(int svrBuffId)
		{
			Buff theBuff = GetBuffBySvrId(svrBuffId);
			if (theBuff != null)
			{
				theBuff.OnBuffEnd ();
			}
			
			// Runs even when no buff matched. Then theBuff is null and Remove finds nothing to
			// remove.
			m_AllBuffList.Remove(theBuff);
		}

		// Buff状态同步
		// 返回true, 服务端该Buff已经在客户端存在
		// 返回false, 服务端该Buff在客户端还不存在, 需谨慎操作
		public bool SyncBuff(int svrBuffId, float newRemainingTime)
		{
			Buff theBuff = GetBuffBySvrId(svrBuffId);
			if (theBuff != null)
			{
				theBuff.OnBuffSync(newRemainingTime);
				return true;
			}
			return false;
		}

		#endregion

		// 更新Buff和Debuff列表
		private void UpdateBuffAndDebuffList(float deltaTime)
		{
			m_BuffList.Clear();
			m_DebuffList.Clear();
			// Type 1 goes to buffList and type 2 to debuffList. Any other type stays only in the
			// master list.
			for (int i = 0; i < m_AllBuffList.Count; ++i)
			{
				Buff theBuff = m_AllBuffList[i];
				int buffType = theBuff.buffData.buffType;
				switch (buffType)
				{
					case (int)eBuffType.eBuff:			// 1 增益效果
						m_BuffList.Add(theBuff);	
						break;
					case (int)eBuffType.eDebuff:		// 2 减益效果
						m_DebuffList.Add(theBuff);
						break;
					default:
						break;
				}
			}

			// Ascending by priority. List.Sort is not stable, so buffs with equal priority may
			// come out in any order.
			m_BuffList.Sort((a, b) => 
			{
				return a.buffData.priority.CompareTo(b.buffData.priority);
			});

			m_DebuffList.Sort((a, b) => 
			{
				return a.buffData.priority.CompareTo(b.buffData.priority);
			});
		}

		// 定时检查是否有需要实时同步的Buff
		public void CheckAllBuffSync()
		{
			// Mark-and-sweep. Any buff whose alreadySync flag was not set since the previous check
			// is ended and removed. The survivors are reset to false, so each must be flagged
			// again before the next check.
			for (int i = 0; i < m_AllBuffList.Count; ++i)
			{
				Buff theBuff = m_AllBuffList[i];
				if (!theBuff.alreadySync)
				{
					theBuff.OnBuffEnd();
				}
			}

			m_AllBuffList.RemoveAll((buff) =>
			{
				return !buff.alreadySync;
			});

			for (int i = 0; i < m_AllBuffList.Count; ++i)
			{
				m_AllBuffList[i].alreadySync = false;
			}

			UpdateBuffAndDebuffList(Time.deltaTime);
		}

		protected void _OnActorDie(SceneActor sender, DieEvent de)
		{
			// Only NPCActor owners release their buffs on death.
			if(this.m_OwnerActor is NPCActor)
			{
				Release();
			}
		}
	}
}
