/********************************************************************
	created:	2014/12/26
	created:	26:12:2014   16:41
	file base:	GatherNpcActorComponent
	file ext:	cs
	
	purpose:	采集npc可采集处理
*********************************************************************/
using UnityEngine;
using System.Collections.Generic;

using CyteTia.Framework;
using bralevan;
using net;

namespace CyteTia
{
    public class GatherNpcActorComponent : BaseActorComponent
    {

        /// <summary>
        /// Values of m_GatherInfo.CountryType, read by IsCountryMatched. MaxType is the exclusive
        /// upper bound, so a configured value outside 0..5 makes the NPC fail the country check.
        /// </summary>
        private enum eGatherCountryType
        {
            AllCountry = 0,  //所有国家
            SelfCountry = 1,  //本国
            AllyCountry = 2,  //盟军
            SelfAndAllyCountry = 3,  //自己和盟军
            NotSelfCountry = 4,  //不是自己国家
            EnemyCountry = 5,  //敌对国家
            MaxType = 6,
        }
        /// <summary>
        /// Effect instances that PlayEffect created on the owner NPC. A null or empty list means no
        /// effect is showing, and PlayEffect relies on that to avoid creating a second set.
        /// </summary>
        List<EffectObject> gatheredEffect;
        /// <summary>
        /// Effect ID used when the gather info's EffectId is zero or negative.
        /// </summary>
        public const int COMMON_GATHER_EFFECT = 1072;

        // Task
        private ITaskSystem     m_TaskSys;

        // Country
        private CountryRelation m_CountryRelation;

        // 采集系统
        private IGatherSys      m_GatherSys;

        /// <summary>
        /// Set by OnActorCreate once a gather NPC has passed the task and gather checks and its
        /// gather info asks for an effect. OnActorInSight plays the effect only while this is true.
        /// </summary>
        private bool            m_PlayEffect;


        public GatherNpcActorComponent()
        {
        }

        /// <summary>
        /// Subscribes to task accept, gather-finished and commit events so gatherability is
        /// re-evaluated as tasks change, and caches the gather, task and country-relation services.
        /// The service lookups run only when an owner actor is attached, but the component is
        /// marked initialized either way.
        /// </summary>
        public override void Initialize()
        {
            if( null != m_OwnerActor)
            {
                ITaskSystem taskSys = (ITaskSystem)CyteTia.Framework.GameKernel.Get(EServiceType.TaskSystem);
                if (taskSys != null)
                {
                    taskSys.eventOnTaskAccept.RegisterHandler(_OnTaskAccept);
                    taskSys.eventOnTaskGatherFinished.RegisterHandler(_OnTaskFinish);
                    taskSys.eventOnTaskCommit.RegisterHandler(_OnTaskCommit);
                }

                // 采集系统
                m_GatherSys = (IGatherSys)CyteTia.Framework.GameKernel.Get(EServiceType.GatherSys);
                if (null == m_GatherSys)
                {
                    Debug.Error("GatherSys is null.");
                }

                // 任务系统
                m_TaskSys = (ITaskSystem)CyteTia.Framework.GameKernel.Get(EServiceType.TaskSystem);
                if (null == m_TaskSys)
                {
                    Debug.Error("TaskSystem is null!");
                }

                // 国家关系
                m_CountryRelation = ((ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys)).GetCountryRelation();
                if (null == m_CountryRelation)
                {
                    Debug.Error("CountryRelation is null!");
                }
            }


            m_UpdateType = eUpdateType.NoUpdate;
            m_type = eActorComponentType.eGatherNpcActor;
            m_PlayEffect = false;

            m_bInitialized = true;
        }

        /// <summary>
        /// Unregisters the same three task handlers that Initialize registered, so task events stop
        /// reaching this component.
        /// </summary>
        public override void UnInitialize()
        {
            ITaskSystem taskSys = (ITaskSystem)CyteTia.Framework.GameKernel.Get(EServiceType.TaskSystem);
            if (taskSys != null)
            {
                taskSys.eventOnTaskAccept.UnregisterHandler(_OnTaskAccept);
                taskSys.eventOnTaskGatherFinished.UnregisterHandler(_OnTaskFinish);
                taskSys.eventOnTaskCommit.UnregisterHandler(_OnTaskCommit);
            }

            m_PlayEffect = false;
            m_bInitialized = false;
        }

        public override void OnActorCreate(SceneActor actor)
        {
            if (actor == null || actor is NPCActor == false)
            {
                return;
            }

            NPCActor npcActor = actor as NPCActor;

            // Only gather-type NPCs are handled, and only once the task system is available.
            if (npcActor.npcType == ENpcType.NpcType_GatherObj && m_TaskSys != null)
            {
                // 采集npc。如果不是，就直接忽视处理
                if (npcActor.m_GatherInfo != null)
                {
                    // 处理采集
                    bool bGatherTaskContained = _DontNeedBindGatherTask(npcActor.m_GatherInfo) || _ContainGatherTask(npcActor.m_GatherInfo);
                    bool bCanBeGathered = CanBeGathered();

                    // An NPC with no positive gather task ID passes the task check at once;
                    // otherwise one of its tasks must be gatherable for the hero. The || means
                    // _ContainGatherTask only runs on a non-empty task list. Both this check and
                    // the country and other conditions must hold before the NPC is reported in
                    // sight.
                    if (bGatherTaskContained == true)
                    {
                        if (bCanBeGathered == true)
                        {
                            if (m_GatherSys != null)
                            {
                                m_GatherSys.OnGatherNpcInsight(npcActor);
                                // This only records that an effect is wanted. The effect itself is
                                // created later by OnActorInSight or _OnTaskAccept.
                                if (npcActor.m_GatherInfo.PlayEffect > 0)
                                    m_PlayEffect = true;
                            }
                        }
                    }
                }
            }
        }

        public override void OnActorDestroy(SceneActor actor)
        {
            if (actor == null || actor is NPCActor == false)
            {
                return;
            }

            NPCActor npcActor = actor as NPCActor;

            // Removal is reported for every gather-type NPC, without re-running the gather checks.
            if (npcActor.npcType == ENpcType.NpcType_GatherObj && m_GatherSys != null)
            {
                m_GatherSys.OnGatherNpcOutSight(npcActor);
            }
        }

        public override void OnActorInSight(SceneActor actor)
        {
            if (actor == null || actor is NPCActor == false)
            {
                return;
            }

            // There is no NPC type check here. The flag set in OnActorCreate decides, and
            // PlayEffect re-checks the owner's type before creating anything.
            if (m_PlayEffect)
                PlayEffect();
        }

        public override void OnActorOutSight(SceneActor actor)
        {
            if (actor == null || actor is NPCActor == false)
            {
                return;
            }

            NPCActor npcActor = actor as NPCActor;

            if (npcActor.npcType == ENpcType.NpcType_GatherObj && m_GatherSys != null)
            {
                // Removes the effect when the NPC goes out of sight. It is recreated when the NPC
                // comes back into sight while m_PlayEffect is still set.
                DestroyEffect();
            }
        }

        /// <summary>
        /// Same test OnActorCreate applies, returned as a value. The task check reads the passed
        /// npcActor, while the country and other conditions are read from the owner actor through
        /// CanBeGathered().
        /// </summary>
        public bool CanBeGathered(NPCActor npcActor)
        {
            bool result = false;

            bool bGatherTaskContained = _DontNeedBindGatherTask(npcActor.m_GatherInfo) || _ContainGatherTask(npcActor.m_GatherInfo);
            bool bCanBeGathered = CanBeGathered();

            if (bGatherTaskContained == true)
            {
                if (bCanBeGathered == true)
                {
                    result = true;
                }
            }

            return result;
        }

        private void PlayEffect()
        {
            // Creates the effect only when none is active, so repeated in-sight or task-accept
            // calls do not stack effects. For example, EffectId 0 selects COMMON_GATHER_EFFECT,
            // while EffectId 25 is used as it is.
            if(gatheredEffect == null || gatheredEffect.Count <= 0)
            {
                NPCActor npcActor = m_OwnerActor as NPCActor;
                if(npcActor!=null &&  npcActor.npcType == ENpcType.NpcType_GatherObj && m_GatherSys != null)
                {
                    if(npcActor.m_GatherInfo != null)
                    {
                        int effectId = npcActor.m_GatherInfo.EffectId<=0?COMMON_GATHER_EFFECT:npcActor.m_GatherInfo.EffectId;
                        gatheredEffect = (CyteTia.Framework.GameKernel.Get(EServiceType.EffectManager) as IEffectManager).CreateEffect(effectId, 0,true, m_OwnerActor.gameObject);
                    }
                    
                }
            }
        }

        private void DestroyEffect()
        {
            // With no active effect there is nothing to do. Otherwise each instance is handed back
            // to the effect manager and the list is cleared so PlayEffect can create a fresh one.
            if (gatheredEffect == null || gatheredEffect.Count <= 0)
                return;

            IEffectManager effectMgr = CyteTia.Framework.GameKernel.Get(EServiceType.EffectManager) as IEffectManager;
            if (effectMgr == null)
                return;

            for (int i = 0; i < gatheredEffect.Count; i++)
            {
                effectMgr.DestroyEffect(gatheredEffect[i]);
            }

            gatheredEffect.Clear();
        }

        /// <summary>
        /// Both conditions are evaluated for the owner NPC against the hero, and either one failing
        /// makes the NPC ungatherable.
        /// </summary>
        private bool CanBeGathered()
        {
            // 处理国家关系
            bool bCountryMatched = IsCountryMatched();

            // 处理其他采集限制
            bool bOtherConditionMatched = IsOtherConditionTrue();

            return bCountryMatched && bOtherConditionMatched;
        }

        /// <summary>
        /// 限制采集条件
        /// </summary>
        /// <returns></returns>
        private bool IsOtherConditionTrue()
        {
            // Defaults to gatherable. The book system, when present, decides first. For NPCs that
            // the savage-assault system reports as its own, that system's answer replaces the book
            // system's result.
            bool     bOtherConditionMatched = true;

            NPCActor npcActor = m_OwnerActor as NPCActor;
            if (npcActor != null)
            {
                IBookSys bookSys = (IBookSys)CyteTia.Framework.GameKernel.Get(EServiceType.BookSys);
                if (bookSys != null)
                {
                    bOtherConditionMatched = bookSys.CanAddedToGatherList(npcActor);
                }
                else
                {
                    bOtherConditionMatched = true;
                }

                ISavageAssaultSys savageSys = (ISavageAssaultSys)CyteTia.Framework.GameKernel.Get(EServiceType.SavageAssault);
                if (savageSys != null)
                {
                    if (savageSys.IsSavageGatherNpc(npcActor))
                    {
                        bOtherConditionMatched = savageSys.CanAddedToGatherList(npcActor);
                    }
                }
               
            }

            return bOtherConditionMatched;
        }

        /// <summary>
        /// 处理国家关系
        /// </summary>
        /// <returns></returns>
        private bool IsCountryMatched()
        {
            // 找到主角，
            SceneActor heroActor = ((IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHero();

            // Without a hero or an owner actor there is nothing to compare, so the NPC does not
            // match.
            if (m_OwnerActor == null || heroActor == null)
            {
                return false;
            }
            NPCActor npcActor = m_OwnerActor as NPCActor;
            if (npcActor.m_GatherInfo == null)
            {
                return false;
            }

            // Rejects out-of-range values before the cast to the enum. For example, 6 or -1
            // returns false.
            if (npcActor.m_GatherInfo.CountryType < 0 || npcActor.m_GatherInfo.CountryType >= (int)eGatherCountryType.MaxType)
            {
                return false;
            }

            bool bCountryMatched = false;

            // 获取NPC和角色的国家关系
            ENMCountryID heroCntryID = (ENMCountryID)heroActor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            // Both countries come from the same byte attribute, read on each actor.
            ENMCountryID npcCtnryID = (ENMCountryID)npcActor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);

            eGatherCountryType gatherCountryType = (eGatherCountryType)npcActor.m_GatherInfo.CountryType;

            // Example: with CountryType 5 (EnemyCountry), a hero from a different country that
            // IsAlliance reports as not allied matches, while a same-country or allied hero does
            // not. SelfAndAllyCountry accepts the union of the SelfCountry and AllyCountry cases.
            switch (gatherCountryType)
            {
                case eGatherCountryType.AllCountry:
                    bCountryMatched = true;
                    break;
                case eGatherCountryType.SelfCountry:
                    bCountryMatched = (heroCntryID == npcCtnryID) ? true : false;
                    break;
                case eGatherCountryType.AllyCountry:
                    bCountryMatched = (m_CountryRelation.IsAlliance(heroCntryID, npcCtnryID, false) == true) ? true : false;
                    break;
                case eGatherCountryType.SelfAndAllyCountry:
                    bCountryMatched = ((heroCntryID == npcCtnryID) || m_CountryRelation.IsAlliance(heroCntryID, npcCtnryID, false) == true) ? true : false;
                    break;
                case eGatherCountryType.NotSelfCountry:
                    bCountryMatched = (heroCntryID != npcCtnryID) ? true : false;
                    break;
                case eGatherCountryType.EnemyCountry:
                    bCountryMatched = ((heroCntryID != npcCtnryID) && m_CountryRelation.IsAlliance(heroCntryID, npcCtnryID, false) == false) ? true : false;
                    break;
                default:
                    bCountryMatched = false;
                    break;
            }

            return bCountryMatched;
        }


        #region 处理任务相关

        /// <summary>
        /// When a task is accepted, the NPC is reported to the gather system if the task is one of
        /// its gather tasks, or if the general task and condition checks pass. An effect is played
        /// when the gather info asks for one.
        /// </summary>
        protected void _OnTaskAccept(TaskData taskData)
        {
            if (m_OwnerActor == null || m_OwnerActor is NPCActor == false)
            {
                return;
            }

            int iTaskId = taskData.TaskBase.iTaskID;
            NPCActor npcActor = m_OwnerActor as NPCActor;

            if (npcActor.npcType == ENpcType.NpcType_GatherObj && npcActor.m_GatherInfo != null)
            {
                // npc有采集功能
                bool bInTaskArr = false;
                // A direct match on the accepted task ID skips the country and other conditions
                // checked in the fallback below.
                int[] taskIds = npcActor.m_GatherInfo.GatherTaskId;
                for (int i = 0; taskIds != null && i < taskIds.Length; i++)
                {
                    if (iTaskId == taskIds[i])
                    {
                        bInTaskArr = true;
                        break; ;
                    }
                }

                if (!bInTaskArr)
                {
                    bool bGatherTaskContained = _DontNeedBindGatherTask(npcActor.m_GatherInfo) || _ContainGatherTask(npcActor.m_GatherInfo);
                    bool bCanBeGathered       = CanBeGathered();

                    if (bGatherTaskContained == true)
                    {
                        if (bCanBeGathered == true)
                        {
                            bInTaskArr = true;
                        }
                    }
                }


                if (bInTaskArr)
                {
                    // 处理采集
                    if (npcActor.m_GatherInfo.PlayEffect > 0)
                        PlayEffect();

                    m_GatherSys.OnGatherNpcInsight(npcActor);
                }
            }
        }

        /// <summary>
        /// When a gather task finishes and its ID is one of this NPC's gather tasks, the effect is
        /// removed and the NPC is reported out of sight.
        /// </summary>
        protected void _OnTaskFinish(TaskData taskData)
        {
            if (m_OwnerActor == null || m_OwnerActor is NPCActor == false || taskData == null)
            {
                return;
            }

            int iTaskId = taskData.TaskBase.iTaskID;
            NPCActor npcActor = m_OwnerActor as NPCActor;

            if (npcActor.npcType == ENpcType.NpcType_GatherObj && npcActor.m_GatherInfo != null)
            {
                // Tasks with exactly this type and function ID leave the NPC's state unchanged.
                if (taskData.TaskBase.bTaskType == 99 && taskData.TaskBase.iTaskFuncID == 3001)
                {
                    return;
                }

                // npc有采集功能
                bool bInTaskArr = false;
                int[] taskIds = npcActor.m_GatherInfo.GatherTaskId;
                for (int i = 0; taskIds != null && i < taskIds.Length; i++)
                {
                    if (iTaskId == taskIds[i])
                    {
                        bInTaskArr = true;
                        break; ;
                    }
                }

                if (bInTaskArr)
                {
                    if (m_GatherSys != null)
                    {
                        // 处理采集
                        DestroyEffect();
                        m_GatherSys.OnGatherNpcOutSight(npcActor);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a committed task in the same way as a finished one, removing the effect and
        /// reporting the NPC out of sight when the task ID is one of its gather tasks.
        /// </summary>
        protected void _OnTaskCommit(TaskData taskData)
        {
            if (m_OwnerActor == null || m_OwnerActor is NPCActor == false)
            {
                return;
            }

            int iTaskId = taskData.TaskBase.iTaskID;
            NPCActor npcActor = m_OwnerActor as NPCActor;

            if (npcActor.npcType == ENpcType.NpcType_GatherObj && npcActor.m_GatherInfo != null)
            {
                // npc有采集功能
                bool bInTaskArr = false;
                int[] taskIds = npcActor.m_GatherInfo.GatherTaskId;
                for (int i = 0; taskIds != null && i < taskIds.Length; i++)
                {
                    if (iTaskId == taskIds[i])
                    {
                        bInTaskArr = true;
                        break; ;
                    }
                }

                if (bInTaskArr)
                {
                    if (m_GatherSys != null)
                    {
                        // 处理采集
                        DestroyEffect();
                        m_GatherSys.OnGatherNpcOutSight(npcActor);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as one positive task ID is one the task system allows the hero to
        /// gather from this NPC; IDs of zero or less are skipped. Every caller reaches this only
        /// after _DontNeedBindGatherTask returned false, so GatherTaskId is non-null here.
        /// </summary>
        protected bool _ContainGatherTask(ClientNpcGatherInfo gatherInfo)
        {
            if (gatherInfo == null)
            {
                return false;
            }

            bool bResult = false;

            foreach (int iTaskId in gatherInfo.GatherTaskId)
            {
                if (iTaskId > 0 && m_TaskSys.CheckIfCanGather(gatherInfo.NpcNO, iTaskId) == true)
                {
                    bResult = true;
                    break;
                }
            }
           
            return bResult;
        }

        /// <summary>
        /// True when the NPC is bound to no task: a null or empty list, or a list with no positive
        /// entry. For example, {0, 0} gives true and {0, 12} gives false.
        /// </summary>
        protected bool _DontNeedBindGatherTask(ClientNpcGatherInfo gatherInfo)
        {
            if (gatherInfo == null)
            {
                return false;
            }

            int[] gatherTasks = gatherInfo.GatherTaskId;
            if (gatherTasks == null || gatherTasks.Length == 0)
            {
                return true;
            }

            bool  bResult = true;
            for (int i = 0; i < gatherTasks.Length; i++ )
            {
                if (gatherTasks[i] > 0)
                {
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }

        #endregion
    }
}
