/*
 * Shows a pig model in the actor's left hand while the actor's pig type is non-zero. The pig type
 * follows the pig-type byte attribute, the steal-pig transform start and end, and gather start,
 * end and abort. Each PerformChangePig clears any current pig and asynchronously loads the prefab
 * named in the ClientStealPigData row for the type. A serial bumped by every ClearPig lets the
 * load callback discard results of requests that were superseded. Move begin, end and abort copy
 * the actor animator's beRunning float to the pig one frame later.
 */
using System;
using UnityEngine;
using CyteTia.Framework;
using System.Collections;

namespace CyteTia
{
    public class StealPigActorComonent : BaseActorComponent
    {
        InstanceObject m_PigInstance;
        /// <summary>
        /// Passed as the load param. Example: a load started at serial 3 is destroyed on arrival if
        /// a ClearPig has since raised the serial to 4.
        /// </summary>
        int m_PigLoadSerial = 0;
        Animator m_ActorAnimator;
        Animator m_PigAnimator;

        public int curPigType
        {
            get
            {
                return m_CurPigType;
            }
        }

        /// <summary>
        /// 0 means no pig; any other value is a row id in ClientStealPigData.
        /// </summary>
        int m_CurPigType = 0;

        public override void Initialize()
        {
            MoveAction move = m_OwnerActor.GetAction<MoveAction>(eActorActionType.eActionMove);
            if (move != null)
            {
                move.OnMoveBegin.RegisterHandler(_OnMoveBegin);
                move.OnMoveEnd.RegisterHandler(_OnMoveEnd);
                move.OnMoveAbort.RegisterHandler(_OnMoveAbort);
            }

            GatherAction gather = m_OwnerActor.GetAction<GatherAction>(eActorActionType.eActionGather);
            if (gather != null)
            {
                gather.m_OnGatherStart.RegisterHandler(_OnGatherStart);
                gather.m_OnGatherEnd.RegisterHandler(_OnGatherEnd);
                gather.m_OnGatherAbort.RegisterHandler(_OnGatherAbort);
            }

            TransActorComponent transactorcomp = m_OwnerActor.GetActorComponent<TransActorComponent>();
            if (transactorcomp != null)
            {
                transactorcomp.m_OnAfterTransStart.RegisterHandler(_OnAfterTransStart);
                transactorcomp.m_OnBeforeTransEnd.RegisterHandler(_OnBeforeTransEnd);
            }

            // Read from the attribute, so an actor that already carries a pig at initialization
            // shows it.
            m_CurPigType = m_OwnerActor.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_PIGTYPE);
            PerformChangePig();

            m_UpdateType = eUpdateType.NoUpdate;
            m_type = eActorComponentType.eStealPigActor;
            base.Initialize();
        }

        public override void UnInitialize()
        {
            base.UnInitialize();

            MoveAction move = m_OwnerActor.GetAction<MoveAction>(eActorActionType.eActionMove);
            if (move != null)
            {
                move.OnMoveBegin.UnregisterHandler(_OnMoveBegin);
                move.OnMoveEnd.UnregisterHandler(_OnMoveEnd);
                move.OnMoveAbort.UnregisterHandler(_OnMoveAbort);
            }

            GatherAction gather = m_OwnerActor.GetAction<GatherAction>(eActorActionType.eActionGather);
            if (gather != null)
            {
                gather.m_OnGatherStart.UnregisterHandler(_OnGatherStart);
                gather.m_OnGatherEnd.UnregisterHandler(_OnGatherEnd);
                gather.m_OnGatherAbort.UnregisterHandler(_OnGatherAbort);
            }

            TransActorComponent transactorcomp = m_OwnerActor.GetActorComponent<TransActorComponent>();
            if (transactorcomp != null)
            {
                transactorcomp.m_OnAfterTransStart.UnregisterHandler(_OnAfterTransStart);
                transactorcomp.m_OnBeforeTransEnd.UnregisterHandler(_OnBeforeTransEnd);
            }
        }

        /// <summary>
        /// Only transforms into the steal-pig state rebuild the pig; other transforms are ignored.
        /// </summary>
        protected void _OnAfterTransStart(int afterTransId, pelnelix.EnmActorStateFlag subTransState)
        {
            if (subTransState == pelnelix.EnmActorStateFlag.ENM_STATE_ID_STEAL_PIG)
            {
                m_CurPigType = m_OwnerActor.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_PIGTYPE);
                PerformChangePig();
            }
        }

        protected void _OnBeforeTransEnd(int afterTransId, pelnelix.EnmActorStateFlag subTransState)
        {
            if (subTransState == pelnelix.EnmActorStateFlag.ENM_STATE_ID_STEAL_PIG)
            {
                ClearPig();
            }
        }

        public override void OnModifyByteAttribute(int arrId, byte oldValue, byte newValue)
        {
            // Only attribute id 1006 is handled; it rebuilds the pig for the new value.
            if (arrId == 1006)
            {
                m_CurPigType = newValue;
                PerformChangePig();
            }
        }

        /// <summary>
        /// The serial is bumped even when no pig exists, so a load still in flight is also
        /// invalidated.
        /// </summary>
        private void ClearPig()
        {
            m_PigLoadSerial++;
            if (m_PigInstance != null)
            {
                if (m_PigInstance.m_GameObject != null)
                {
                    m_PigInstance.m_GameObject.transform.SetParent(null, false);
                }
                Singleton<GameObjectPool>.Instance.DestroyInstance(m_PigInstance);
                m_PigInstance = null;
                m_PigAnimator = null;
            }
        }

        /// <summary>
        /// Without a game object or player port it returns before clearing, leaving any existing
        /// pig in place. Type 0 only turns off the stolen-pig state.
        /// </summary>
        public void PerformChangePig()
        {
            if (m_OwnerActor.gameObject == null || m_OwnerActor.playerPort == null)
            {
                return;
            }

            ClearPig();

            if (m_CurPigType == 0)
            {
                m_OwnerActor.playerPort.SetStolenPigState(false);
            }
            else
            {
                m_OwnerActor.playerPort.SetStolenPigState(true);

                IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
                bralevan.ClientStealPigData stealPigData = dataCenter.GetTableData<bralevan.ClientStealPigData>((UInt32)m_CurPigType, 0) as bralevan.ClientStealPigData;
                string resourcePath = dataCenter.GetBinStringTable<bralevan.ClientStealPigData>().GetStringByID(stealPigData.prefabPath);

                Singleton<GameObjectPool>.Instance.CreateInstance(resourcePath, _OnPigResourceLoaded, _OnPigResourceLoaded, m_PigLoadSerial, true);
            }
        }

        protected void _OnPigResourceLoaded(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            // Stale serials, non-int params, or an already attached pig cause the loaded instance
            // to go straight back to the pool instead of being kept.
            if (!(param is int) || (int)param != m_PigLoadSerial || m_PigInstance != null)
            {
                if (instanceObject != null)
                {
                    Singleton<GameObjectPool>.Instance.DestroyInstance(instanceObject);
                }
                return;
            }
            if (instanceObject == null || instanceObject.m_GameObject == null || m_OwnerActor.playerPort == null)
            {
                return;
            }

            m_PigInstance = instanceObject;

            m_OwnerActor.playerPort.AttachToDummy(eDummyPoint.DM_L_Hand, m_PigInstance.m_GameObject);
            m_PigInstance.m_GameObject.transform.localScale = new UnityEngine.Vector3(0.01f, 0.01f, 0.01f);
            m_PigAnimator = m_PigInstance.m_GameObject.GetComponent<Animator>();

            SyncPigAnimation();
        }

        /// <summary>
        /// The actor animator is cached on first use. Syncing happens only when both animators
        /// exist.
        /// </summary>
        private void SyncPigAnimation()
        {
            if (m_OwnerActor.gameObject == null)
            {
                return;
            }

            if (m_ActorAnimator == null)
            {
                m_ActorAnimator = m_OwnerActor.gameObject.GetComponent<Animator>();
            }

            if (m_ActorAnimator != null && m_PigAnimator != null)
            {
                GameKernel.StartMonoCoroutine(SyncParamLater());
            }
        }

        /// <summary>
        /// Reads beRunning after waiting one frame and checks both animators again, because
        /// ClearPig may have nulled the pig animator in the meantime.
        /// </summary>
        private IEnumerator SyncParamLater()
        {
            yield return null;

            if (m_ActorAnimator != null && m_PigAnimator != null)
            {
                float beRunningValue = m_ActorAnimator.GetFloat("beRunning");
                m_PigAnimator.SetFloat("beRunning", beRunningValue);
            }
        }

        protected void _OnMoveBegin(SceneActor sender, MoveToEvent me)
        {
            SyncPigAnimation();
        }

        protected void _OnMoveEnd(SceneActor sender, MoveToEvent me)
        {
            SyncPigAnimation();
        }

        protected void _OnMoveAbort(SceneActor sender, MoveToEvent me)
        {
            SyncPigAnimation();
        }

        /// <summary>
        /// The pig is removed while gathering, and PerformChangePig rebuilds it from the current
        /// type when the gather ends or aborts.
        /// </summary>
        protected void _OnGatherStart()
        {
            ClearPig();
        }

        protected void _OnGatherEnd()
        {
            PerformChangePig();
        }

        protected void _OnGatherAbort()
        {
            PerformChangePig();
        }

        /// <summary>
        /// Clears the pig and invalidates pending loads when the actor's model is uninstantiated.
        /// </summary>
        public override void OnActorUnInst(SceneActor actor)
        {
            ClearPig();
        }
    }
}
