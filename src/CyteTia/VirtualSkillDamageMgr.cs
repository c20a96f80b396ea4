/*
 * Resolves skill damage involving virtual actors on the client. Both entry points, a hero's skill
 * request that hits virtual IDs and a virtual actor's cast event, call DamageHandler once per
 * resolved target. DamageHandler computes an HP change, builds a skill-effect notification and
 * feeds it through VirtualMsgMgr as if the server had sent it. When the target is not virtual, it
 * also reports the target's new HP to the game server together with the current dungeon ID.
 */
using System;
using UnityEngine;
using CyteTia.Framework;
using bralevan;

namespace CyteTia
{
    public class VirtualSkillDamageMgr : VritualSysBase<VirtualSkillDamageMgr>
    {
        /// <summary>
        /// Returns a negative HP change. The base is the defenders' physical plus magic defense
        /// minus the attacker's physical plus magic attack, plus the skill's SoonHP when impact
        /// data exists. Any result of zero or more becomes -1. For example, attacks 30+20, defenses
        /// 10+5 and SoonHP -15 give 15 - 50 - 15 = -50.
        /// </summary>
        private long CalAttackValue(SceneActor attacker, SceneActor _atackee, uint uiSpellID)
        {
            long lValue = 0;
            int iMeleeAttack = attacker.Attribute.GetIntAttribute((int)BasicAttribute.enAtkPhysical);
            int iMagicAttack = attacker.Attribute.GetIntAttribute((int)BasicAttribute.enAtkMagic);
            int iMeleeDefense = _atackee.Attribute.GetIntAttribute((int)BasicAttribute.enDefPhysical);
            int iMagicDefense = _atackee.Attribute.GetIntAttribute((int)BasicAttribute.enDefMagic);

            lValue = iMeleeDefense + iMagicDefense - (iMeleeAttack + iMagicAttack);

            ISkillSys kSkillSys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
            if (kSkillSys != null)
            {
                SkillImapctConfData kSkillImpactData = kSkillSys.GetSkillImpactData(uiSpellID);
                if (kSkillImpactData != null && kSkillImpactData.SpellSoonImpact != null)
                {
                    lValue += kSkillImpactData.SpellSoonImpact.SoonHP;
                }
            }
            return lValue < 0 ? lValue : -1;
        }

        /// <summary>
        /// Builds a one-target effect notification with the caster, spell and target IDs, the
        /// target's new HP as its only property, a status flag and one HP impact value.
        /// </summary>
        private void DamageHandler(SceneActor attacker, SceneActor _atackee, uint uiSpellID)
        {
            net.CSPKG msg = VirtualMsgMgr.Instance.GetMsg((uint)net.EnmCmdID.CS_CMD_NOTIFY_SKILL_EFFECT);
            net.NotifySkillEffect notifySkillEffect = msg.stBody.stNotifySkillEffect;
            notifySkillEffect.unCasterID = (uint)attacker.serialID;
            notifySkillEffect.unSpellID = uiSpellID;
            notifySkillEffect.bTargetNum = 1;

            net.EffectToOneTarget tmpEffectToOneTarget = notifySkillEffect.stEffect[0];
            tmpEffectToOneTarget.unTargetID = (uint)_atackee.serialID;
            tmpEffectToOneTarget.stTargetProp.bTotal = 0;
            long lValue = CalAttackValue(attacker, _atackee, uiSpellID);
            long lHp = _atackee.Attribute.GetLongAttribute((int)BasicAttribute.enHP);
            // For example, HP 40 with a change of -50 gives -10. That takes the else branch: HP is
            // set to 0, the dead flag is set, and the reported change becomes -40, so it never
            // exceeds the HP that was left.
            long lSetHp = lHp + lValue;
            if (lSetHp > 0)
            {
                CuttingRoleBaseInfoHelper.SetLongAttr(ref tmpEffectToOneTarget.stTargetProp, (int)BasicAttribute.enHP, lSetHp);
                tmpEffectToOneTarget.stImpact.bStatusFlag = 0; // ALSET_NONE
            }
            else
            {
                CuttingRoleBaseInfoHelper.SetLongAttr(ref tmpEffectToOneTarget.stTargetProp, (int)BasicAttribute.enHP, 0);
                tmpEffectToOneTarget.stImpact.bStatusFlag = 1; // ALSET_DEAD
                lValue = -lHp;
            }

            tmpEffectToOneTarget.stImpact.bSpellResultType = 1;  // SET_NONE
            tmpEffectToOneTarget.stImpact.cImpactNum = 1;
            tmpEffectToOneTarget.stImpact.stImpactValuePairs[0].cType = 1;  //AT_HP
            tmpEffectToOneTarget.stImpact.stImpactValuePairs[0].iValue = (int)lValue;

            VirtualMsgMgr.Instance.HandlerMsg(ref msg);

            // Only a non-virtual target has its HP reported to the server. The dungeon ID is 0
            // when no dungeon manager is registered, and the value sent is lSetHp.
            if (!_atackee.IsVirutalActor())
            {
                IDungeonManager kDM = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
                msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REPORT_HERO_SPECIAL_SCENE_HP_REQ, 0);
                msg.stBody.stCSReportHeroSpecialSceneHpReq.dwPWorldID = kDM == null ? 0 : kDM.GetDungeonID();
                msg.stBody.stCSReportHeroSpecialSceneHpReq.llCurHp = lSetHp;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msg,
                        eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
            }
        }

        /// <summary>
        /// Scans every impact target in a hero's skill request and applies local damage only to IDs
        /// at or above ms_iVirtualActorStartID that resolve to an actor. Returns early on a null
        /// message, attacker, request body or actor manager.
        /// </summary>
        public void HeroRequestCastSkill(SceneActor actorAttacker, ref net.CSPKG msg)
        {
            if (msg == null || actorAttacker == null)
            {
                return;
            }

            net.RequestDoSkill tmpRequestDoSkill = msg.stBody.stRequestDoSkill;
            if (tmpRequestDoSkill == null)
            {
                return;
            }

            IActorManager kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (kActorMgr == null)
            {
                return;
            }

            for (int i = 0; i < tmpRequestDoSkill.unImpactNum; i++)
            {
                net.SpellTarget stImpactTarget = tmpRequestDoSkill.unImpactTarget[i];
                if (stImpactTarget.unImpactID >= VirtualActorMgr.ms_iVirtualActorStartID)
                {
                    SceneActor kVirutalActor = kActorMgr.GetActorByID((int)stImpactTarget.unImpactID);
                    if (kVirutalActor != null)
                    {
                        DamageHandler(actorAttacker, kVirutalActor, tmpRequestDoSkill.unSpellID);
                    }
                }
            }
        }

        /// <summary>
        /// The attacker must be a virtual actor. Each target ID in the cast event is resolved and
        /// damaged, whether or not that target is virtual; unknown IDs are skipped.
        /// </summary>
        public void VirutalActorRequestCastSkill(SceneActor attacker, CastSkillEvent ce, uint uiSpellID)
        {
            if (attacker == null || !attacker.IsVirutalActor()
                || ce == null || ce.m_Targets == null)
            {
                return;
            }

            IActorManager kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (kActorMgr == null)
            {
                return;
            }

            for (int i = 0; i < ce.m_Targets.Count; ++i)
            {
                int iTarget = ce.m_Targets[i];
                SceneActor kTarget = kActorMgr.GetActorByID(iTarget);
                if (kTarget != null)
                {
                    DamageHandler(attacker, kTarget, uiSpellID);
                }
            }
        }

    }
}
