/*
 * Applies a transformation form to the owner actor, using the id held in the FA_TRANSFIGURE
 * attribute to look up a bralevan.ClientTransData row. OnTransStart stores that row, sets the
 * ENM_STATE_ID_CHANGEBODY flag and any related sub-state on ActorStateComponent, then calls
 * Execute. Execute swaps in the form's skills for the hero, sets the name label height, may spawn
 * an effect and raises m_OnAfterTransStart. OnTransEnd calls UnExecute, which raises
 * m_OnBeforeTransEnd and restores label height and skills, then removes the state flags. Sight
 * changes re-run Execute or UnExecute and leave the state flags alone.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class TransActorComponent : BaseActorComponent
    {
        /// <summary>
        /// Id of the active form; Initialize, OnActorInSight and OnActorOutSight refresh it from
        /// the attribute and act only when it is non-zero.
        /// </summary>
        private int m_CurTransId;

        /// <summary>
        /// Extra state flag set together with the form and kept so that OnTransEnd removes exactly
        /// the flag it added; 0 when the form has none.
        /// </summary>
        private pelnelix.EnmActorStateFlag m_CurSubState;

        private ActorStateComponent m_ActorStateComponent;

        /// <summary>
        /// Listeners receive the form id and sub-state after Execute applies a form;
        /// m_OnBeforeTransEnd is raised before UnExecute resets the label and skills.
        /// </summary>
        public FastEvent<TransActorHandler> m_OnAfterTransStart = new FastEvent<TransActorHandler>();
        public FastEvent<TransActorHandler> m_OnBeforeTransEnd = new FastEvent<TransActorHandler>();


        /// <summary>
        /// Row for the current form; set by OnTransStart and cleared by OnTransEnd, so Execute and
        /// UnExecute do nothing while it is null.
        /// </summary>
        private bralevan.ClientTransData m_TransData;

        private ISkillSys m_SkillSys;

     

        public TransActorComponent()
            : base()
        {

        }

        public bool IsPriorityDisplay()
        {
            bool bRes = false;
            // With no loaded form the result is false; a loaded form needs a showLevel above 0.
            if(m_TransData != null && m_TransData.showLevel > 0)
            {
                bRes = true;
            }
            return bRes;
        }

        public override void Initialize()
        {
            m_SkillSys = (ISkillSys)GameKernel.Get(EServiceType.SkillSys);

            // May be null, in which case OnTransStart and OnTransEnd skip all state changes.
            m_ActorStateComponent = m_OwnerActor.GetActorComponent<ActorStateComponent>() as ActorStateComponent;
            m_CurTransId = m_OwnerActor.Attribute.GetIntAttribute((int)EFighterAttr.FA_TRANSFIGURE);

            if (m_CurTransId != 0)
            {
                /*  这其实是为了模拟转身组件在初始化时的一次转身进入 ，就是自定义调用了转身进场的处理里*/
                OnTransStart(m_OwnerActor, m_CurTransId);
            }

            // No per-frame work is needed because every change is driven by actor events.
            m_UpdateType = eUpdateType.NoUpdate;

            m_type = eActorComponentType.eTransActor;

            base.Initialize();
        }

        public override void UnInitialize()
        {
            base.UnInitialize();
        }

        public override void OnActorInSight(SceneActor actor)
        {
            if (m_OwnerActor != null)
            {
                m_CurTransId = m_OwnerActor.Attribute.GetIntAttribute((int)EFighterAttr.FA_TRANSFIGURE);

                if (m_CurTransId != 0)
                {
                    // Only the visual and skill part is re-applied here; state flags set by
                    // OnTransStart stay as they are.
                    Execute();
                }
            }

            return;
        }

        public override void OnActorOutSight(SceneActor actor)
        {
            if (m_OwnerActor != null)
            {
                m_CurTransId = m_OwnerActor.Attribute.GetIntAttribute((int)EFighterAttr.FA_TRANSFIGURE);

                if (m_CurTransId != 0)
                {
                    // Undoes Execute while the actor is out of sight, but keeps m_TransData and
                    // the state flags so a later OnActorInSight can restore the form.
                    UnExecute();
                }
            }
            return;
        }

        public override void OnTransStart(SceneActor actor, int transId)
        {
            m_CurTransId = transId;
            m_TransData = GetTransData(m_CurTransId);
            if (null == m_TransData)
            {
                Debug.Error("No bralevan.ClientTransData find when PerformTrans!");
                return;
            }
            if (m_ActorStateComponent != null)
            {
                // States are set before Execute so m_OnAfterTransStart listeners see the current
                // m_CurSubState.
                m_ActorStateComponent.SetState(pelnelix.EnmActorStateFlag.ENM_STATE_ID_CHANGEBODY);
                if (m_TransData.stateRelated != 0)
                {
                    // A stateRelated of 0 means the form has no extra state, and m_CurSubState
                    // stays 0 as cleared when the previous form ended.
                    m_CurSubState = (pelnelix.EnmActorStateFlag)m_TransData.stateRelated;
                    m_ActorStateComponent.SetState(m_CurSubState);
                }
            }

            Execute();
            return;
        }

        public override void OnTransEnd(SceneActor actor, int transId)
        {
            if (null == m_TransData)
            {
                Debug.Error("No bralevan.ClientTransData find when PerformTrans!");
                return;
            }

            // UnExecute runs first so m_OnBeforeTransEnd listeners still get the current id and
            // sub-state before both are cleared below.
            UnExecute();
            if (m_ActorStateComponent != null)
            {
                
                m_ActorStateComponent.RemoveState(pelnelix.EnmActorStateFlag.ENM_STATE_ID_CHANGEBODY);
                // m_CurSubState is cleared after removal, so a later form without a related state
                // neither removes an earlier form's flag nor reports it to listeners.
                if (m_CurSubState != 0)
                {
                    m_ActorStateComponent.RemoveState(m_CurSubState);
                }
            }
            m_CurSubState = 0;
            m_TransData = null;
            return;
        }

        private void Execute()
        {
            //挂在actor上的gmaeObject或者自身的gmaeObject不存在,return
            if(null == m_OwnerActor.gameObject || !m_OwnerActor.gameObject.activeSelf)
            {
                return;
            }
            
            // Reached only when the gameObject exists and is active; a missing row is logged and
            // nothing is applied.
            if (null == m_TransData)
            {
                Debug.Error("No bralevan.ClientTransData find when PerformTrans!");
                return;
            }

            SceneActor RoleActor = ((IActorManager)(GameKernel.Get(EServiceType.ActorManager))).GetHero();
            if (m_OwnerActor == RoleActor)
            {
                // Only the hero's skill bar is swapped: all skills are removed, the attack skill
                // goes in slot 0 and the three form skills in slots 1 to 3.
                m_SkillSys.UninstallSkill();
                m_SkillSys.InstallSkill((uint)m_TransData.attackSkillId,0);
                m_SkillSys.InstallSkill((uint)m_TransData.skillId01, 1);
                m_SkillSys.InstallSkill((uint)m_TransData.skillId02, 2);
                m_SkillSys.InstallSkill((uint)m_TransData.skillId03, 3);
            }

            NameLabel nameLabel = UINameLabelManager.GetInstance().GetNameLable(m_OwnerActor.serialID);
            if (nameLabel != null)
            {
                // A modelHeight within float.Epsilon of 0 falls back to the default hero height; a
                // value such as 2.5 sets the label to 2.5.
                if(Mathf.Abs(m_TransData.modelHeight) < float.Epsilon)
                {
                    nameLabel.m_Height = ValueUtl.m_heroHeight;
                }
                else
                {
                    nameLabel.m_Height = (float)m_TransData.modelHeight;
                }
            }

            ActorEffectComponent effectCom = (ActorEffectComponent)m_OwnerActor.GetActorComponent<ActorEffectComponent>();
            // The effect is created only for an actor flagged m_bIsHero whose form has a positive
            // effectId, using the LOD EffectManager picks for that actor.
            if (null != effectCom && m_OwnerActor.m_bIsHero && m_TransData.effectId > 0)
            {
                int lod = EffectManager.GetActorEffectLOD(m_OwnerActor);
                effectCom.CreateEffect(m_TransData.effectId,lod); 
            }

            if (m_OnAfterTransStart != null)
            {
                m_OnAfterTransStart.Invoke(m_CurTransId, m_CurSubState);
            }

        }

        private void UnExecute()
        {
            if (null == m_TransData)
            {
                // Without a loaded form there is nothing to undo, so no event is raised and the
                // label and skills are left untouched.
                return;
            }
            if (m_OnBeforeTransEnd != null)
            {
                m_OnBeforeTransEnd.Invoke(m_CurTransId, m_CurSubState);
            }
            NameLabel nameLabel = UINameLabelManager.GetInstance().GetNameLable(m_OwnerActor.serialID);
            if (nameLabel != null)
            {
                // The label height returns to the riding height when FA_ACTION_RIDE is above 0,
                // otherwise to the normal hero height, whatever the form had set.
                if(m_OwnerActor.Attribute.GetIntAttribute((int)EFighterAttr.FA_ACTION_RIDE) > 0)
                {
                    nameLabel.m_Height = ValueUtl.m_heroRideHeight;
                }
                else
                {
                    nameLabel.m_Height = ValueUtl.m_heroHeight;
                }
            }

            SceneActor RoleActor = ((IActorManager)(GameKernel.Get(EServiceType.ActorManager))).GetHero();
            if (m_OwnerActor == RoleActor)
            {
                // Skills are rebuilt from career and weapon rather than from the list that was in
                // place before the form.
                m_SkillSys.AutoInstallSkillByCareerAndWeapon(false);
            }
        }

        private bralevan.ClientTransData GetTransData(int iTransId)
        {
            bralevan.ClientTransData transData = null;
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                // Returns null when the DataCenter service is missing or no row matches; the id is
                // cast to uint for the lookup, with key 0 as the second argument.
                transData = dataCenter.GetTableData<bralevan.ClientTransData>((uint)iTransId, 0) as bralevan.ClientTransData;
            }

            return transData;
        }

    }
}
