/*
 * Turns a skill weapon's trigger contacts into damage and death actions for the current cast.
 * OnTriggerEnter first filters out several cases: the owner, a missing, multi-hit or finished
 * cast, and AI players sharing a tag. It then resolves both GameObjects to SceneActors through the
 * actor manager and asks CheckTarget whether the touched actor is listed by castEvent and newly
 * marked hit. For an accepted hit it notifies trigger listeners, may shake the main camera, moves
 * that target's pending HitDescription into a DamageEvent, and issues a DieEvent once current HP
 * is at or below zero. Collision contacts are only forwarded to collision listeners.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class WeaponDetector : MonoBehaviour
    {
        public GameObject weaponOwner;              //放技能的单位

        public List<GameObject> targets = null;     //被击打的单位

        /// <summary>
        /// Supplies the target list, hit marks, per-target hit points and skill data;
        /// OnTriggerEnter ignores every contact while it is null.
        /// </summary>
        public CastSkillEvent castEvent;            //此次技能的Event
        private CollisionEventHandler m_collisionObserver;    //观察触碰到的对象
        private TriggerEventHandler m_triggerObserver;

        /// <summary>
        /// These accessors expose the private delegates for subscribing and unsubscribing, while
        /// only this component invokes them.
        /// </summary>
        public event CollisionEventHandler collisionObserver
        {
            add { m_collisionObserver += value; }
            remove { m_collisionObserver -= value; }
        }
        public event TriggerEventHandler triggerObserver
        {
            add { m_triggerObserver += value; }
            remove { m_triggerObserver -= value; }
        }

        /// <summary>
        /// Releases the owner, cast, target list and all subscribers when the weapon object is
        /// destroyed.
        /// </summary>
        void OnDestroy()
        {
            weaponOwner = null;
            m_collisionObserver = null;
            m_triggerObserver = null;
            targets = null;
            castEvent = null;
        }


        // 两种Target判断逻辑，一种为多段伤害(damageContinuous > 0)
        // 每次伤害都需要checkTargetEx, 计算 Target.targetGuid
        // 后一种单段伤害，只需要检查第一次Target, 使用checkTarget 计算 Target.targetGuid
        private bool CheckTargetEx(SceneActor attackActor, SceneActor attackeeActor, ref int targetIdx)
        {
            SceneActor hero = null;
            IActorManager na = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != na)
            {
                hero = na.GetHero();
            }

            bool bResult = false;
            bool bRealDamageHit = false;
            int serialID             = (null != attackeeActor) ? attackeeActor.serialID : 0;

            if (hero == attackActor)
            {
                if (castEvent.m_skillReferenced.damageContinuous == 0)
                {
                    targetIdx = castEvent.GetTargetIndex(attackeeActor);//Attack方 计算Target
                    bResult = targetIdx > -1;
                    if (bResult)//检查是否已经hit过
                    {
                        bRealDamageHit = castEvent.MarkHit(serialID) > 0;
                    }
                }
                else if (castEvent.m_skillReferenced.damageContinuous > 0)
                {
                    bResult = true;
                    bRealDamageHit = castEvent.MarkHit(serialID, true) > 0;
                    targetIdx = castEvent.GetTargetIndex(attackeeActor);
                }
            }
            else
            {
                targetIdx = castEvent.GetTargetIndex(attackeeActor);
                bResult = targetIdx > -1;
                if (bResult)
                {
                    bRealDamageHit = castEvent.MarkHit(serialID) > 0;
                }
            }
            return bResult && bRealDamageHit;
        }
        /// <summary>
        ///  当进入武器检测时，检查对象是否为此次技能的目标且尚未被击中
        /// </summary>
        private bool CheckTarget(SceneActor attackActor, SceneActor attackeeActor, ref int targetIdx)
        {
            bool bResult = false;
            bool bRealDamageHit = false;
            int serialID = (null != attackeeActor) ? attackeeActor.serialID : 0;
            targetIdx = castEvent.GetTargetIndex(attackeeActor);
            bResult = targetIdx > -1;
            if (bResult)
            {
                bRealDamageHit = castEvent.MarkHit(serialID) > 0;
            }           
            return bResult && bRealDamageHit;
        }

        /// <summary>
        /// Passes the raw collision to subscribers with no target filtering or damage.
        /// </summary>
        void OnCollisionEnter(Collision collision)
        {
            if (this.m_collisionObserver != null) m_collisionObserver(this.gameObject, collision);
        }

        void OnTriggerEnter(Collider collider)
        {
            // Ignores contacts when no owner is set or the collider belongs to the owner itself.
            if (weaponOwner == null || collider.gameObject == weaponOwner)
            {
                return;
            }
            // Multi-hit skills (damageContinuous > 0) and finished casts produce no damage through
            // this path.
            if (castEvent == null || castEvent.m_skillReferenced == null
                || castEvent.m_skillReferenced.damageContinuous > 0
                || castEvent.IsFinished())
            {
                return;
            }
            // An AI player's weapon skips colliders with the same tag, so AI units with the same
            // tag do not damage each other.
            if (weaponOwner.CompareTag("AIPlayer") && weaponOwner.CompareTag(collider.gameObject.tag))
            {
                return;
            }

            SceneActor attackActor = null;
            SceneActor attackeeActor = null;
            // Stays -1 until CheckTarget fills it. Every path that continues past the checks below
            // needs CheckTarget to return true, so the index is at least 0 when m_hitPoints is
            // read.
            int hitSlotIdx = -1;
            IActorManager na = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != na)
            {
                attackActor     = na.GetActorByGameObject(weaponOwner, eActorType.eNA);
                attackeeActor   = na.GetActorByGameObject(collider.gameObject, eActorType.eNA);
            }

            // Mass battle also asks the attackee whether it can be targeted by this attacker
            // before the target check.
            if (GameKernel.m_GameMode == EGameMode.eGMT_MassBattle)
            {
                if (null == attackeeActor || !attackeeActor.CanBeSkillCastingTarget(attackActor) || !CheckTarget(attackActor, attackeeActor, ref hitSlotIdx))
                {
                    return;
                }
            }
            else
            {
                if (null == attackeeActor || !CheckTarget(attackActor, attackeeActor, ref hitSlotIdx))
                {
                    return;
                }
            }

            // Listeners hear only accepted hits, and before any damage or death action is issued.
            if (this.m_triggerObserver != null) 
            {
                m_triggerObserver(this.gameObject, collider);
            }
            
            //镜头抖动
            if (null != attackActor && attackActor.m_bIsHero && !castEvent.m_skillReferenced.bSkillShake && castEvent.m_skillReferenced.shakeTime > 0)
            {
                Camera mainCamera = Camera.main;
                if(mainCamera)
                {
                    ThirdPersonFreeCamera cameraController = mainCamera.GetComponent<ThirdPersonFreeCamera>();
                    if(cameraController)
                    {
                        cameraController.StartShake(castEvent.m_skillReferenced.shakeTime, castEvent.m_skillReferenced.swing);
                    }
                }
            }
            
            if(GameKernel.m_GameMode == EGameMode.eGMT_MassBattle)
            {
                HitDescription rHitDesc = castEvent.m_hitPoints[hitSlotIdx];
                // The slot is skipped when HP, MP and hit type are all zero and the attacker is
                // null or either side is the hero. An empty slot between two AI actors still sends
                // a zero-damage event.
                if (rHitDesc.m_iHpPoint == 0 && rHitDesc.m_iMpPoint == 0 
                    && castEvent.m_hitPoints[hitSlotIdx].m_bSpellHitType == 0 && (null == attackActor || attackActor.m_bIsHero || attackeeActor.m_bIsHero))
                {
                    ;//每段打击相同的对象会出现为0的情况，需要排除。会导致玩家的伤血飘字丢失。
                }
                else
                {
                    DamageEvent newEvent = attackeeActor.GetNewActionEvent<DamageEvent>(eActorActionType.eActionDamage);
                    newEvent.m_iAttackerID = (null != attackActor)? attackActor.serialID : 0;
                    newEvent.m_skillReferenced = castEvent.m_skillReferenced;
                    newEvent.m_iWoundSlot = (null != castEvent.m_skillReferenced) ? castEvent.m_skillReferenced.woundSlot : 1;
                    newEvent.m_iCastAnmID = castEvent.m_iCurrentActiveAnmID;
                    newEvent.m_bIsMainTarget = castEvent.IsMainTarget(attackeeActor.serialID);
                    HitDescription hitDesc = castEvent.m_hitPoints[hitSlotIdx];
                    newEvent.m_damage.m_iHpPoint = hitDesc.m_iHpPoint;
                    newEvent.m_damage.m_iMpPoint = hitDesc.m_iMpPoint;
                    newEvent.m_damage.m_bSpellHitType = hitDesc.m_bSpellHitType;
                    // The slot is cleared and stored back, so a later contact that reads the same
                    // slot carries nothing. For example, a slot holding HP 120 yields an event
                    // with 120 and then holds 0.
                    hitDesc.m_iHpPoint = 0;
                    hitDesc.m_iMpPoint = 0;
                    hitDesc.m_bSpellHitType = 0;
                    castEvent.m_hitPoints[hitSlotIdx] = hitDesc;
                    attackeeActor.DoAction(newEvent);
                }
            }
            else
            {
                // Outside mass battle the damage event is always built, even when the slot is
                // already empty.
                DamageEvent newEvent = attackeeActor.GetNewActionEvent<DamageEvent>(eActorActionType.eActionDamage);
                newEvent.m_iAttackerID = (null != attackActor) ? attackActor.serialID : 0;
                newEvent.m_skillReferenced = castEvent.m_skillReferenced;
                newEvent.m_iWoundSlot = (null != castEvent.m_skillReferenced) ? castEvent.m_skillReferenced.woundSlot : 1;
                newEvent.m_iCastAnmID = castEvent.m_iCurrentActiveAnmID;
                newEvent.m_bIsMainTarget = castEvent.IsMainTarget(attackeeActor.serialID);
                HitDescription hitDesc = castEvent.m_hitPoints[hitSlotIdx];
                newEvent.m_damage.m_iHpPoint = hitDesc.m_iHpPoint;
                newEvent.m_damage.m_iMpPoint = hitDesc.m_iMpPoint;
                newEvent.m_damage.m_bSpellHitType = hitDesc.m_bSpellHitType;
                hitDesc.m_iHpPoint = 0;
                hitDesc.m_iMpPoint = 0;
                hitDesc.m_bSpellHitType = 0;
                castEvent.m_hitPoints[hitSlotIdx] = hitDesc;
                attackeeActor.DoAction(newEvent);
            }

            // Checked after the damage branch on every accepted hit, including mass-battle hits
            // where no damage event was sent. DeadStatus is set before the die action runs.
            if (attackeeActor.Attribute.GetLongAttribute(eAttributeType.CURHP) <= 0)
            {
                attackeeActor.DeadStatus = true;
                DieEvent dieEvent = attackeeActor.GetNewActionEvent<DieEvent>(eActorActionType.eActionDie);
                // The die slot and attacker serial come from the same cast and attacker used for
                // the damage event.
                dieEvent.m_iDieSlot = castEvent.m_skillReferenced.dieSlot;
                dieEvent.m_skillReferenced = castEvent.m_skillReferenced;
                dieEvent.m_iAttackerID = (null != attackActor) ? attackActor.serialID : 0;
                attackeeActor.DoAction(dieEvent);
            }
        }
    }
}
