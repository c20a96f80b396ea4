/*
 * Tracks which actors have recently damaged the owning actor. Damage events from the owner's
 * DamageAction either add a new attacker or refresh an existing attacker's timestamp. Update drops
 * entries whose actor is no longer available or whose last hit is more than EXPIRE_TIME seconds of
 * real time old. A game state change clears the whole list. Queries return the nearest living,
 * active attacker by squared distance (optionally only players or only NPCs), all attackers, or
 * one attacker's last hit time. If the owner has no DamageAction when Initialize runs, no
 * attackers are ever recorded.
 */
using UnityEngine;
using System.Collections.Generic;
using bralevan;
using CyteTia.Framework;

namespace CyteTia
{
	// Npc 仇恨组件
	public class EnmityActorComponent : BaseActorComponent
	{
		/// <summary>
		/// Measured in seconds of Time.realtimeSinceStartup, so timeScale does not affect expiry.
		/// </summary>
		public const float EXPIRE_TIME = 2f;
        private DamageAction m_DamageAction;
        private class Atker
        {
            public float    m_AtkTime;          // 我记录的最近一次攻击该怪物的时间
            public SceneActor m_Actor;          // 攻击该怪物的角色
           
            public Atker(SceneActor actor, float atkTime)
            {
                this.m_Actor = actor;
                this.m_AtkTime = atkTime;
            }

            /// <summary>
            /// Also updates the attacker's display flags. A live entry sets both flags, while
            /// expiry clears only the attacking flag. Example: hit at 10.0 and checked at 11.5
            /// gives 1.5, not expired; checked at 12.1 gives 2.1 &gt; 2, expired.
            /// </summary>
            public bool IsExpired()
            {
                bool expired = Time.realtimeSinceStartup - m_AtkTime > EXPIRE_TIME;
                if (expired)
                {
                    m_Actor.bShowLev_IsActtacker_Acttacking = false;
                }
                else
                {
                    m_Actor.bShowLev_IsActtacker_Acttacking = true;
                    m_Actor.bShowLev_IsActtacker_Acttacked = true;
                }
                return expired;
            }
        }

		/// <summary>
		/// Holds at most one entry per attacker serialID, because _OnDamagePosted refreshes an
		/// existing entry instead of adding a second one.
		/// </summary>
		private List<Atker> m_AtkList = new List<Atker>();

		public override void Initialize()
		{
            m_DamageAction = this.m_OwnerActor.GetAction<DamageAction>(eActorActionType.eActionDamage);
            if (m_DamageAction != null)
            {
                m_DamageAction.OnDamagePosted.RegisterHandler(_OnDamagePosted);
            }

            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.BeginGameStateChangeEvent.RegisterHandler(_OnSceneChangeBegin);
            }

            m_UpdateType = eUpdateType.LowFreq;
			m_type = eActorComponentType.eEnmityActor;
			base.Initialize();
		}

		public override void UnInitialize()
		{
            if (m_DamageAction != null)
            {
                m_DamageAction.OnDamagePosted.UnregisterHandler(_OnDamagePosted);
            }

            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.BeginGameStateChangeEvent.UnregisterHandler(_OnSceneChangeBegin);
            }

            base.UnInitialize();
		}

		public override void Reset()
		{
			if (m_AtkList != null)
			{
				m_AtkList.Clear();
			}
			
			base.Reset();
		}

		public override void Update(float deltaTime)
		{
			// Iterates backwards so that RemoveAt does not skip the element after a removed one.
			// Unavailable actors are removed without calling IsExpired, so their flags are left as
			// they were.
			for (int i = m_AtkList.Count - 1; i >= 0; --i)
			{
				if (m_AtkList[i].m_Actor != null && !m_AtkList[i].m_Actor.m_bAvailable)
				{
					m_AtkList.RemoveAt(i);
				}
				else if (m_AtkList[i].IsExpired())
				{
					m_AtkList.RemoveAt(i);
				}
			}
		}
		
		public SceneActor GetNearestPlayerAtker()
		{
			SceneActor nearest = null;
			// Returns null when the list is empty or no entry qualifies. Because the comparison is
			// strict, equal distances keep the earlier entry.
			float minSqrMagnitude = float.MaxValue;
			
			for (int i = 0; i < m_AtkList.Count; ++i)
			{
				SceneActor actor = m_AtkList[i].m_Actor;
				if (actor != null &&
				    actor is PlayerActor && 
				    actor.m_bAvailable &&
				    actor.gameObject != null &&
				    actor.gameObject.activeSelf &&
				    actor.DeadStatus == false)
				{
					// Squared distance preserves the ordering of real distance and avoids a square
					// root.
					float sqrMagnitude = (actor.gameObject.transform.position - m_OwnerActor.gameObject.transform.position).sqrMagnitude;
					
					if (sqrMagnitude < minSqrMagnitude)
					{
						minSqrMagnitude = sqrMagnitude;
						nearest = actor;
					}
				}
			}
			
			return nearest;
		}
		
		/// <summary>
		/// Same search as GetNearestPlayerAtker, but restricted to NPCActor attackers.
		/// </summary>
		public SceneActor GetNearestMonsterAtker()
		{
			SceneActor nearest = null;
			float minSqrMagnitude = float.MaxValue;
			
			for (int i = 0; i < m_AtkList.Count; ++i)
			{
				SceneActor actor = m_AtkList[i].m_Actor;
				if (actor != null &&
				    actor is NPCActor && 
				    actor.m_bAvailable &&
				    actor.gameObject != null &&
				    actor.gameObject.activeSelf &&
				    actor.DeadStatus == false)
				{
					float sqrMagnitude = (actor.gameObject.transform.position - m_OwnerActor.gameObject.transform.position).sqrMagnitude;
					
					if (sqrMagnitude < minSqrMagnitude)
					{
						minSqrMagnitude = sqrMagnitude;
						nearest = actor;
					}
				}
			}
			
			return nearest;
		}
		
		/// <summary>
		/// Same search with no actor-type filter.
		/// </summary>
		public SceneActor GetNearestAtker()
		{
			SceneActor nearest = null;
			float minSqrMagnitude = float.MaxValue;

			for (int i = 0; i < m_AtkList.Count; ++i)
			{
				SceneActor actor = m_AtkList[i].m_Actor;
				if (actor != null &&
				    actor.m_bAvailable &&
				    actor.gameObject != null &&
				    actor.gameObject.activeSelf &&
				    actor.DeadStatus == false)
				{
					float sqrMagnitude = (actor.gameObject.transform.position - m_OwnerActor.gameObject.transform.position).sqrMagnitude;
					
					if (sqrMagnitude < minSqrMagnitude)
					{
						minSqrMagnitude = sqrMagnitude;
						nearest = actor;
					}
				}
			}
			
			return nearest;
		}

		public List<SceneActor> GetAllAtker()
		{
			// Returns null rather than an empty list, so callers must check for null. Otherwise a
			// new list is built on each call.
			if (m_AtkList == null || m_AtkList.Count == 0)
			{
				return null;
			}

			List<SceneActor> atkerList = new List<SceneActor>();
			for (int i = 0; i < m_AtkList.Count; ++i)
			{
				if (m_AtkList[i] != null)
				{
					atkerList.Add(m_AtkList[i].m_Actor);
				}
			}

			return atkerList;
		}

		public float GetAtkerLastAttackTime(SceneActor player)
		{
			for (int i = 0; i < m_AtkList.Count; ++i)
			{
				Atker atker = m_AtkList[i];
				if (atker != null && atker.m_Actor != null && player != null)
				{
					if (atker.m_Actor.serialID == player.serialID)
					{
						return atker.m_AtkTime;
					}
				}
			}

			// float.MaxValue means the actor is not tracked or player was null.
			return float.MaxValue;
		}

        protected void _OnDamagePosted(SceneActor sender, DamageEvent de)
        {
            if (de == null)
            {
                return;
            }

            // A positive HP plus MP sum is treated as healing and ignored. Zero or negative counts
            // as damage. Example: hp -30 and mp 0 gives -30, so the hit is recorded.
            if (de.m_damage.m_iHpPoint + de.m_damage.m_iMpPoint > 0)
            {
                // this is a healing skill
                return;
            }

            // An existing attacker only has its time refreshed, which keeps one entry per
            // serialID.
            for (int i = 0; i < m_AtkList.Count; ++i)
            {
                if (m_AtkList[i].m_Actor.serialID == de.m_iAttackerID)
                {
                    m_AtkList[i].m_AtkTime = Time.realtimeSinceStartup;
                    return;
                }
            }

            IActorManager am = (IActorManager)GameKernel.Get(EServiceType.ActorManager); 
            if (am != null)
            {
                // Unknown attacker ids and the owner's own damage are not recorded.
                SceneActor attacker = am.GetActorByID(de.m_iAttackerID);
                if (attacker == null)
                {
                    return;
                }

                if (attacker == m_OwnerActor)
                {
                    return;
                }
                Atker atker = new Atker(attacker, Time.realtimeSinceStartup);
                m_AtkList.Add(atker);
            }
        }

        /// <summary>
        /// Clears the list at the start of every game state change, whatever the states are.
        /// </summary>
        protected void _OnSceneChangeBegin(ENMGameState oldState, ENMGameState newState, int preSceneId, int param)
        {
            if (m_AtkList != null)
            {
                m_AtkList.Clear();
            }
        }
	}
}
