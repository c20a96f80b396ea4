/*
 * Defines the event objects that carry one actor action each (idle, damage, death, birth,
 * movement, skill cast, gather, drink, dance), each naming its action type and restoring its
 * fields in Reset so a finished instance can be reused. CastSkillEvent holds most of the logic. It
 * keeps a list of target serial IDs and, in step with it, a list of per-target HitDescription
 * records. MarkHit limits how often each target is hit, and CacheDamage stores reported damage
 * values in those records. ShowCastSkillEffect, for one target, or CastSkillDamageCheck, for every
 * target, later turns the records into DamageEvent and DieEvent actions handed to the targets.
 * CalRepel derives a knockback vector from the skill's repel settings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
namespace CyteTia
{
	/// <summary>
	/// Reports eActionBase as its type and has no fields, so Reset has nothing to restore.
	/// </summary>
	public class IdleEvent : BaseActorActionEvent
	{
		public override eActorActionType ActionType()
		{
			return eActorActionType.eActionBase;
		}
		protected override void Reset()
		{
		}
	}
	public class DamageEvent : BaseActorActionEvent
	{
		public int m_iAttackerID;
		public SkillDescriptor m_skillReferenced;
		public HitDescription m_damage;
		public int m_iCastAnmID;
		public bool m_bIsMainTarget;
		/// <summary>
		/// Starts at 1, and Reset restores 1, the same value CastSkillEvent uses when no skill is
		/// attached.
		/// </summary>
		public int m_iWoundSlot = 1;
		public override string ToString()
		{
			string text = base.ToString();
			return string.Format("{0}, attacker: {1}, attackerAnm: {2}, woundAnm: {3}, dmg: {4}", new object[]
			{
				text,
				this.m_iAttackerID,
				this.m_iCastAnmID,
				this.m_iWoundSlot,
				this.m_damage.ToString()
			});
		}
		public override eActorActionType ActionType()
		{
			return eActorActionType.eActionDamage;
		}
		protected override void Reset()
		{
			this.m_iAttackerID = 0;
			this.m_skillReferenced = null;
			this.m_damage.Clear();
			this.m_iWoundSlot = 1;
			this.m_iCastAnmID = 0;
			this.m_bIsMainTarget = false;
		}
		/// <summary>
		/// True only when neither the HP nor the MP value is positive, e.g. hp -30, mp 0 gives true
		/// while hp 5 gives false; DamageAction uses it to decide whether PlayerPort.BeHit runs.
		/// </summary>
		public bool PlayDamageAnim()
		{
			return this.m_damage.m_iHpPoint <= 0 && this.m_damage.m_iMpPoint <= 0;
		}
	}
	/// <summary>
	/// Being a struct, a list element read into a local is a copy, so CastSkillEvent reads, edits
	/// and writes each record back into m_hitPoints; editing only the local would leave the list
	/// unchanged.
	/// </summary>
	public struct HitDescription
	{
		public int m_iHpPoint;
		public int m_iMpPoint;
		public int m_iHitCount;
		public Vector3 m_position;
		/// <summary>
		/// Compared with Time.time by MarkHit; 0 means the target has not been hit yet.
		/// </summary>
		public float m_fLastHitTime;
		public byte m_bSpellHitType;
		public HitDescription(int hpp, int mpp, int cnt, Vector3 vpos, float hitTime = 0f, byte bHitType = 0)
		{
			this.m_iHpPoint = hpp;
			this.m_iMpPoint = mpp;
			this.m_iHitCount = cnt;
			this.m_position = vpos;
			this.m_fLastHitTime = hitTime;
			this.m_bSpellHitType = bHitType;
		}
		public override string ToString()
		{
			return string.Format("hp: {0}, mp: {1}, hit: {2}, pos: {3}, time: {4}, hitType: {5}", new object[]
			{
				this.m_iHpPoint,
				this.m_iMpPoint,
				this.m_iHitCount,
				this.m_position,
				this.m_fLastHitTime,
				this.m_bSpellHitType
			});
		}
		public void Clear()
		{
			this.m_iHpPoint = 0;
			this.m_iMpPoint = 0;
			this.m_iHitCount = 0;
			this.m_position = Vector3.zero;
			this.m_fLastHitTime = 0f;
			this.m_bSpellHitType = 0;
		}
	}
	public class DieEvent : BaseActorActionEvent
	{
		public int m_iAttackerID;
		public SkillDescriptor m_skillReferenced;
		/// <summary>
		/// Defaults to 1 and Reset restores 1, matching the fallback used when no skill is
		/// attached.
		/// </summary>
		public int m_iDieSlot = 1;
		public override string ToString()
		{
			string text = base.ToString();
			return string.Format("{0}, attacker: {1}", text, this.m_iAttackerID);
		}
		public override eActorActionType ActionType()
		{
			return eActorActionType.eActionDie;
		}
		protected override void Reset()
		{
			this.m_iAttackerID = 0;
			this.m_skillReferenced = null;
			this.m_iDieSlot = 1;
		}
	}
	public class BirthEvent : BaseActorActionEvent
	{
		public int m_iSlot;
		public override eActorActionType ActionType()
		{
			return eActorActionType.eActionRevive;
		}
		protected override void Reset()
		{
			this.m_iSlot = 0;
		}
	}
	public class MoveToEvent : BaseActorActionEvent
	{
		public int pathIndex;
		public Vector3[] movePaths;
		public float adjustSpeed = 1f;
		public float speed = 1f;
		public bool bNeedEffection;
		public bool bRun;
		public Vector3 Direction;
		public bool bRotate;
		/// <summary>
		/// Builds a new list each call holding movePaths from pathIndex to the end, e.g. 4 points
		/// with pathIndex 1 give 3 points; returns null when there are no points or pathIndex is
		/// past the last one (pathIndex 4 of 4).
		/// </summary>
		public List<Vector3> remainingPath
		{
			get
			{
				if (this.movePaths == null || this.movePaths.Length == 0 || this.pathIndex > this.movePaths.Length - 1)
				{
					return null;
				}
				List<Vector3> list = new List<Vector3>();
				for (int i = this.pathIndex; i < this.movePaths.Length; i++)
				{
					list.Add(this.movePaths[i]);
				}
				return list;
			}
		}
		public override eActorActionType ActionType()
		{
			return eActorActionType.eActionMove;
		}
		/// <summary>
		/// Speeds go back to 1, the same values as the field initializers, so a reused event starts
		/// like a new one.
		/// </summary>
		protected override void Reset()
		{
			this.pathIndex = 0;
			this.movePaths = null;
			this.adjustSpeed = 1f;
			this.speed = 1f;
			this.bNeedEffection = false;
			this.bRun = false;
			this.Direction = Vector3.zero;
			this.bRotate = false;
		}
	}
	public class MoveSkillPara
	{
		public bool bMoveSkill;
		public Vector3[] MovePaths;
		public int PathIndex;
		public float MoveSpeed;
		public Vector3 MoveDirection;
		public bool bRotate;
	}
	public class CastSkillEvent : BaseActorActionEvent
	{
		/// <summary>
		/// Set by CastSkillDamageCheck once it hands out any damage or death, after which later
		/// checks return at once until Reset clears it.
		/// </summary>
		public bool DamangeCheckPassed
		{
			get;
			private set;
		}
		public Vector3 m_destination;
		public SkillDescriptor m_skillReferenced;
		public int m_iCurrentActiveAnmID;
		public MoveSkillPara m_MoveSkillPara;
		public bool m_bWeaponEnable;
		/// <summary>
		/// Runs in step with m_hitPoints: m_hitPoints[i] describes m_Targets[i]. SetTargets and
		/// AddTarget keep the two counts equal, and entry 0 is the main target.
		/// </summary>
		public List<int> m_Targets = new List<int>();
		public List<HitDescription> m_hitPoints = new List<HitDescription>();
		public override string ToString()
		{
			string text = base.ToString();
			return string.Format("{0}, anmSlot: {1}, targets: {2}", text, this.m_iCurrentActiveAnmID, this.m_Targets.Count);
		}
		public override eActorActionType ActionType()
		{
			return eActorActionType.eActionSkill;
		}
		protected override void Reset()
		{
			this.m_Targets.Clear();
			this.m_hitPoints.Clear();
			this.m_destination = Vector3.zero;
			this.m_skillReferenced = null;
			this.m_iCurrentActiveAnmID = 0;
			this.m_MoveSkillPara = null;
			this.m_bWeaponEnable = false;
			this.DamangeCheckPassed = false;
		}
		public bool IsMainTarget(int iactorID)
		{
			// Only the first target counts as main, so an empty list makes every actor non-main.
			return this.m_Targets != null && this.m_Targets.Count > 0 && this.m_Targets[0] == iactorID;
		}
		public void SelectMainTarget()
		{
			// Only in online play does the first target become the hero's current selection, and
			// only when it is not already selected.
			if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
			{
				SceneActor target = this.GetTarget(0);
				if (target != null && target.gameObject != null && HeroPick.GetInstance() != null && HeroPick.GetInstance().GetCurrentSelectionActor() != target)
				{
					HeroPick.GetInstance().SelectTarget(target.gameObject, false, false);
				}
			}
		}
		/// <summary>
		/// Rebuilds both lists from scratch, skipping null actors, so indices shift: [A, null, B]
		/// gives targets [A, B] and two zeroed hit records.
		/// </summary>
		public void SetTargets(List<SceneActor> objs)
		{
			this.m_Targets.Clear();
			if (objs != null)
			{
				for (int i = 0; i < objs.Count; i++)
				{
					if (objs[i] != null)
					{
						this.m_Targets.Add(objs[i].serialID);
					}
				}
			}
			this.m_hitPoints.Clear();
			for (int i = 0; i < this.m_Targets.Count; i++)
			{
				this.m_hitPoints.Add(new HitDescription(0, 0, 0, default(Vector3), 0f, 0));
			}
		}
		/// <summary>
		/// Resolves the stored ID through the ActorManager service on every call; an index out of
		/// range or a missing manager gives null.
		/// </summary>
		public SceneActor GetTarget(int iTargetIndex)
		{
			if (iTargetIndex >= 0 && iTargetIndex < this.m_Targets.Count)
			{
				IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
				if (actorManager != null)
				{
					return actorManager.GetActorByID(this.m_Targets[iTargetIndex]);
				}
			}
			return null;
		}
		public bool HasTarget()
		{
			return this.m_Targets != null && this.m_Targets.Count > 0;
		}
		/// <summary>
		/// Returns -1 when this target was hit within the last 1 / maxHitCount seconds. Otherwise
		/// it bumps the target's hit count, stamps Time.time and returns the new count. It adds the
		/// target when permitAdd is set and fewer than maxEffectNum targets were recently hit.
		/// Example: maxHitCount 4 gives a 0.25 s window, so a target hit at 10.0 returns -1 at 10.1
		/// but count 2 at 10.3.
		/// </summary>
		public int MarkHit(int iTarget, bool permitAdd = false)
		{
			int recentHitCount = 0;
			int targetIndex = -1;
			bool targetHitRecently = false;
			for (int i = 0; i < this.m_hitPoints.Count; i++)
			{
				HitDescription hitDescription = this.m_hitPoints[i];
				// A record with time 0 never counts as recent. Because the division is done in
				// double, a maxHitCount of 0 makes the window infinite.
				bool hitRecently = hitDescription.m_fLastHitTime > 0f && Time.time - hitDescription.m_fLastHitTime < 1.0 / (double)this.m_skillReferenced.maxHitCount;
				if (hitRecently)
				{
					recentHitCount++;
				}
				if (!targetHitRecently && this.m_Targets[i] == iTarget && hitRecently)
				{
					targetHitRecently = true;
				}
				if (this.m_Targets[i] == iTarget)
				{
					targetIndex = i;
				}
			}
			if (targetHitRecently)
			{
				return -1;
			}
			// This branch also runs for a target already in the list; AddTarget then just returns
			// its existing index.
			if (recentHitCount < (int)this.m_skillReferenced.maxEffectNum && permitAdd)
			{
				targetIndex = this.AddTarget(iTarget, 0, 0);
			}
			else if (targetIndex < 0)
			{
				return -1;
			}
			HitDescription value = this.m_hitPoints[targetIndex];
			value.m_iHitCount++;
			value.m_fLastHitTime = Time.time;
			this.m_hitPoints[targetIndex] = value;
			return value.m_iHitCount;
		}
		/// <summary>
		/// Returns the existing index for a known ID; otherwise it appends the ID with a fresh
		/// record so both lists grow together.
		/// </summary>
		private int AddTarget(int iTarget, int hppoint, int mppoint)
		{
			for (int i = 0; i < this.m_Targets.Count; i++)
			{
				if (this.m_Targets[i] == iTarget)
				{
					return i;
				}
			}
			this.m_Targets.Add(iTarget);
			this.m_hitPoints.Add(new HitDescription(hppoint, mppoint, 0, default(Vector3), 0f, 0));
			return this.m_hitPoints.Count - 1;
		}
		public int GetTargetIndex(SceneActor gobj)
		{
			if (gobj != null)
			{
				for (int i = 0; i < this.m_Targets.Count; i++)
				{
					if (gobj.serialID == this.m_Targets[i])
					{
						return i;
					}
				}
			}
			return -1;
		}
		/// <summary>
		/// Only spellSubType 3, 4 or 5 with an impact distance of at least 0.01 in size and at
		/// least one target can repel. eForward pushes the first target, eRadiate pushes the
		/// attackee given. Returns true only when repelVec was written.
		/// </summary>
		public bool CalRepel(SceneActor caster, SceneActor attackee, ref Vector3 repelVec)
		{
			if (this.m_skillReferenced.spellSubType != 3 && this.m_skillReferenced.spellSubType != 4 && this.m_skillReferenced.spellSubType != 5)
			{
				return false;
			}
			if ((double)Math.Abs(this.m_skillReferenced.skillImpactDistance) < 0.01 || !this.HasTarget())
			{
				return false;
			}
			SceneActor sceneActor = null;
			if (this.m_skillReferenced.repelType == eSkillRepelType.eForward)
			{
				sceneActor = this.GetTarget(0);
			}
			else
			{
				if (this.m_skillReferenced.repelType != eSkillRepelType.eRadiate)
				{
					return false;
				}
				sceneActor = attackee;
			}
			if (caster == null || caster.gameObject == null || sceneActor == null)
			{
				return false;
			}
			// An NPC with a positive AntiLache value, or a player in the ENM_STATE_ID_STEAL_PIG
			// state, is never repelled.
			if (sceneActor.type == eActorType.eNPC)
			{
				NPCActor nPCActor = sceneActor as NPCActor;
				if (nPCActor != null && nPCActor.m_PropertyInfo != null && nPCActor.m_PropertyInfo.AntiLache > 0L)
				{
					return false;
				}
			}
			else if (sceneActor.type == eActorType.ePlayer)
			{
				ActorStateComponent actorComponent = sceneActor.GetActorComponent<ActorStateComponent>();
				if (actorComponent != null && actorComponent.IsInState(pelnelix.EnmActorStateFlag.ENM_STATE_ID_STEAL_PIG))
				{
					return false;
				}
			}
			Vector3 position = caster.gameObject.transform.position;
			// With spellCharacterType 4 the push starts from the skill's destination instead of
			// the caster's position.
			if (this.m_skillReferenced.spellCharacterType == 4)
			{
				position = this.m_destination;
			}
			// A positive distance gives a vector from the origin toward the actor, scaled to that
			// distance. Example: origin (0,0,0), actor (3,0,4), distance 2 gives (1.2,0,1.6). Both
			// repel types compute the same vector here.
			if (this.m_skillReferenced.skillImpactDistance > 0f)
			{
				if (this.m_skillReferenced.repelType == eSkillRepelType.eForward)
				{
					repelVec = sceneActor.position - position;
					repelVec = repelVec.normalized * this.m_skillReferenced.skillImpactDistance;
					return true;
				}
				if (this.m_skillReferenced.repelType == eSkillRepelType.eRadiate)
				{
					repelVec = sceneActor.position - position;
					repelVec = repelVec.normalized * this.m_skillReferenced.skillImpactDistance;
					return true;
				}
			}
			else
			{
				// A negative distance gives the full, unscaled vector from the actor back to the
				// origin.
				if (this.m_skillReferenced.repelType == eSkillRepelType.eForward)
				{
					repelVec = position - sceneActor.position;
					return true;
				}
				if (this.m_skillReferenced.repelType == eSkillRepelType.eRadiate)
				{
					repelVec = position - sceneActor.position;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Fills only the first matching record whose HP and MP are both still zero. A record
		/// already holding values is skipped, so a second report for the same ID lands in a later
		/// duplicate entry, or returns false if there is none. The position is overwritten only
		/// when bHasPos is set.
		/// </summary>
		public bool CacheDamage(int targetID, int hp, int mp, byte bSpellType, Vector3 pos, bool bHasPos)
		{
			for (int i = 0; i < this.m_Targets.Count; i++)
			{
				if (this.m_Targets[i] == targetID)
				{
					HitDescription value = this.m_hitPoints[i];
					if (value.m_iHpPoint == 0 && value.m_iMpPoint == 0)
					{
						value.m_iHpPoint = hp;
						value.m_iMpPoint = mp;
						value.m_bSpellHitType = bSpellType;
						if (bHasPos)
						{
							value.m_position = pos;
						}
						this.m_hitPoints[i] = value;
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Outside online play a DamageEvent is always built; online, only when the record holds
		/// HP, MP or a hit type. The values are copied into the event and then zeroed in the
		/// caller's record through ref, so the same damage is not shown twice. bDoDamageAnim
		/// chooses between the target's DoAction and ActorEffectComponent.OnSkillEndDamage.
		/// </summary>
		public void ShowCastSkillEffect(SceneActor casterActor, SceneActor attackeeActor, ref HitDescription point, bool bDoDamageAnim = true)
		{
			if (GameKernel.m_GameMode != EGameMode.OnlinePlay || point.m_iHpPoint != 0 || point.m_iMpPoint != 0 || point.m_bSpellHitType != 0)
			{
				DamageEvent newActionEvent = attackeeActor.GetNewActionEvent<DamageEvent>(eActorActionType.eActionDamage);
				newActionEvent.m_iAttackerID = ((casterActor != null) ? casterActor.serialID : 0);
				newActionEvent.m_skillReferenced = this.m_skillReferenced;
				newActionEvent.m_iWoundSlot = ((this.m_skillReferenced == null) ? 1 : this.m_skillReferenced.woundSlot);
				newActionEvent.m_iCastAnmID = this.m_iCurrentActiveAnmID;
				newActionEvent.m_bIsMainTarget = this.IsMainTarget(attackeeActor.serialID);
				newActionEvent.m_damage.m_iHpPoint = point.m_iHpPoint;
				newActionEvent.m_damage.m_iMpPoint = point.m_iMpPoint;
				newActionEvent.m_damage.m_bSpellHitType = point.m_bSpellHitType;
				point.m_iHpPoint = 0;
				point.m_iMpPoint = 0;
				point.m_bSpellHitType = 0;
				if (bDoDamageAnim)
				{
					attackeeActor.DoAction(newActionEvent);
				}
				else
				{
					ActorEffectComponent actorComponent = attackeeActor.GetActorComponent<ActorEffectComponent>();
					if (actorComponent != null)
					{
						actorComponent.OnSkillEndDamage(attackeeActor, newActionEvent);
					}
				}
			}
			// Runs whether or not damage was shown: a target whose HP attribute is at or below
			// zero is marked dead and handed a DieEvent carrying the skill's die slot.
			if (attackeeActor.Attribute.GetLongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP) <= 0L)
			{
				attackeeActor.DeadStatus = true;
				DieEvent newActionEvent2 = attackeeActor.GetNewActionEvent<DieEvent>(eActorActionType.eActionDie);
				newActionEvent2.m_iDieSlot = ((this.m_skillReferenced == null) ? 1 : this.m_skillReferenced.dieSlot);
				newActionEvent2.m_skillReferenced = this.m_skillReferenced;
				newActionEvent2.m_iAttackerID = ((casterActor != null) ? casterActor.serialID : 0);
				attackeeActor.DoAction(newActionEvent2);
			}
		}
		/// <summary>
		/// Unlike ShowCastSkillEffect, this does not depend on game mode and does not clear the
		/// cached records. It copies each whole HitDescription, hit count and position included,
		/// into the DamageEvent. Targets that no longer resolve are skipped.
		/// </summary>
		public void CastSkillDamageCheck(SceneActor casterActor, bool bCastEndCheck = false)
		{
			if (this.DamangeCheckPassed)
			{
				return;
			}
			for (int i = 0; i < this.m_Targets.Count; i++)
			{
				SceneActor target = this.GetTarget(i);
				if (target != null)
				{
					HitDescription value = this.m_hitPoints[i];
					if (value.m_iHpPoint != 0 || value.m_iMpPoint != 0 || value.m_bSpellHitType != 0)
					{
						// The flag is set inside the loop, so the remaining targets in this same
						// call are still processed; only later calls return early.
						this.DamangeCheckPassed = true;
						DamageEvent newActionEvent = target.GetNewActionEvent<DamageEvent>(eActorActionType.eActionDamage);
						newActionEvent.m_iAttackerID = ((casterActor != null) ? casterActor.serialID : 0);
						newActionEvent.m_skillReferenced = this.m_skillReferenced;
						newActionEvent.m_damage = value;
						newActionEvent.m_iWoundSlot = ((this.m_skillReferenced == null) ? 1 : this.m_skillReferenced.woundSlot);
						newActionEvent.m_iCastAnmID = this.m_iCurrentActiveAnmID;
						newActionEvent.m_bIsMainTarget = this.IsMainTarget(target.serialID);
						// With bCastEndCheck the damage goes to
						// ActorEffectComponent.OnSkillEndDamage rather than through DoAction.
						if (!bCastEndCheck)
						{
							target.DoAction(newActionEvent);
						}
						else
						{
							ActorEffectComponent actorComponent = target.GetActorComponent<ActorEffectComponent>();
							if (actorComponent != null)
							{
								actorComponent.OnSkillEndDamage(target, newActionEvent);
							}
						}
					}
					if (target.Attribute.GetLongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP) <= 0L)
					{
						this.DamangeCheckPassed = true;
						target.DeadStatus = true;
						DieEvent newActionEvent2 = target.GetNewActionEvent<DieEvent>(eActorActionType.eActionDie);
						newActionEvent2.m_iDieSlot = ((this.m_skillReferenced == null) ? 1 : this.m_skillReferenced.dieSlot);
						newActionEvent2.m_skillReferenced = this.m_skillReferenced;
						newActionEvent2.m_iAttackerID = ((casterActor != null) ? casterActor.serialID : 0);
						target.DoAction(newActionEvent2);
					}
				}
			}
		}
	}
	public class GatherEvent : BaseActorActionEvent
	{
		public override eActorActionType ActionType()
		{
			return eActorActionType.eActionGather;
		}
		protected override void Reset()
		{
		}
	}
	public class DrinkEvent : BaseActorActionEvent
	{
		public override eActorActionType ActionType()
		{
			return eActorActionType.eActionDrink;
		}
		protected override void Reset()
		{
		}
	}
	public class DanceEvent : BaseActorActionEvent
	{
		public override eActorActionType ActionType()
		{
			return eActorActionType.eActionDance;
		}
		protected override void Reset()
		{
		}
	}
}
