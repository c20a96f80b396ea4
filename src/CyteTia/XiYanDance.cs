/*
 * Runs the dance activity, following the same pattern as the drink activities. While it runs, an
 * actor on an eDance layer dances on awake and again from Update after 10 idle seconds, and
 * leaving the layer aborts the dance. The area handler is registered at initialize, so when the
 * activity is not running, entering the dance layer or suspending calls CheckGuideDance, which
 * hands the hero off to a Lua guide function. The hero's quick-use button is hidden on awake and
 * when leaving the layer.
 */
using net;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    //洗砚斋活动（见雅舞雅活动）
    public class XiYanDance : BaseActorActivity
    {
        //洗砚斋地图ID
        public const int XIYAN_MAP_ID1 = 1209;
        public const int XIYAN_MAP_ID2 = 1210;

        //活动区域搜索组件
        private ActorActionComponent m_kActionComp;
        private MoveAreaActorComponent m_kMoveAreaComp;
        private DanceAction m_kDanceAct;

        private DanceEvent m_kDanceEvent;

        /// <summary>
        /// Last real time an action was seen running; Update waits more than 10 idle seconds after
        /// it before dancing again.
        /// </summary>
        private float m_fLastActionEndTime;

        //初始化
        protected override void AfterInitialize()
        {
            if (OwnerActor != null)
            {
                m_kDanceEvent = OwnerActor.GetNewActionEvent<DanceEvent>(eActorActionType.eActionDance);
                m_kActionComp = OwnerActor.GetActorComponent<ActorActionComponent>();
                m_kMoveAreaComp = OwnerActor.GetActorComponent<MoveAreaActorComponent>();
                // Registering at initialize keeps area changes arriving while the activity is
                // suspended, which is when the guide runs.
                m_kDanceAct = OwnerActor.GetAction<DanceAction>(eActorActionType.eActionDance);

                if (m_kMoveAreaComp != null)
                {
                    m_kMoveAreaComp.OnMoveAreaChange.RegisterHandler(OnMoveAreaChange);
                }
            }
        }

        //销毁
        protected override void AfterUnInitialize()
        {
            m_kDanceEvent = null;
            m_kActionComp = null;
            m_kDanceAct = null;

            if (m_kMoveAreaComp != null)
            {
                m_kMoveAreaComp.OnMoveAreaChange.UnregisterHandler(OnMoveAreaChange);
                m_kMoveAreaComp = null;
            }
        }

        //唤醒
        protected override void AfterAwakeActivity()
        {
            if (m_kMoveAreaComp != null)
            {
                // Starts dancing at once when awakened already on a dance layer, because no
                // area-change callback will arrive for it.
                if (Scene.IsIncludeLayer(m_kMoveAreaComp.GetActorCurArea(), NavMeshLayerDef.eDance))
                {
                    OnEnterDanceZone(true);
                }
            }

            if (IsHeroOwner)
            {
                FunclistUI_Stable.HideQuickUseItemBtn();
            }
        }

        /// <summary>
        /// Aborts the dance, then runs the guide for the hero. IsRunning is already false, so the
        /// guide's running check passes.
        /// </summary>
        protected override void AfterSuspendActivity()
        {
            OnLeaveDanceZone();

            if (IsHeroOwner)
            {
                CheckGuideDance();
            }
        }

        //Update
        public override void Update(float deltaTime)
        {	
            if (OwnerActor == null)
            {
                return;
            }

            if (m_kActionComp != null && m_kMoveAreaComp != null
                && Scene.IsIncludeLayer(m_kMoveAreaComp.GetActorCurArea(), NavMeshLayerDef.eDance))
            {
                // An action seen at 50.0 s means a new dance no earlier than the first idle frame
                // past 60.0 s. Each busy frame pushes that point forward.
                if (m_kActionComp.mCurAction == null)
                {
                    if (Time.realtimeSinceStartup > m_fLastActionEndTime + 10f)
                    {
                        OwnerActor.DoAction(m_kDanceEvent);
                    }
                }
                else
                {
                    m_fLastActionEndTime = Time.realtimeSinceStartup;
                }
            }
        }

        //进入见雅舞雅活动的地图区域
        private void OnEnterDanceZone(bool bDanceImmediately = false)
        {
            // The area handler passes no argument, so the flag is false and Update starts the
            // dance after the idle wait. Only awake passes true.
            if (OwnerActor != null)
            {
                if (bDanceImmediately)
                {
                     OwnerActor.DoAction(m_kDanceEvent);
                }
            }
        }

        //离开见雅舞雅活动的地图区域
        private void OnLeaveDanceZone()
        {
            if (m_kDanceAct != null)
            {
                m_kDanceAct.Abort(null);
            }
        }

        //引导跳舞
        public void CheckGuideDance()
        {
            // Runs only for the hero while not running. The layer check uses the scene manager's
            // position lookup and is skipped when there is no scene manager. The Lua guide is then
            // invoked by name with the argument true.
            if (!IsHeroOwner || OwnerActor == null || IsRunning)
            {
                return;
            }

            ISceneMgr scene = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (scene != null)
            {
                int move_area = scene.GetPosLayer(this.OwnerActor.position);
                if (!Scene.IsIncludeLayer(move_area, NavMeshLayerDef.eDance))
                {
                    return;
                }
            }
            LuaScriptMgr.Instance.InvokeFuncEx("YlmMarriageSystem.CheckGuideXiyanDance", true);
        }

        //活动区域变化回调
        private void OnMoveAreaChange(SceneActor actor, int preLayer, int curLayer)
        {
            // Unlike the drink handlers, there is no scene filter, and moves between two non-dance
            // layers leave the button alone.
            bool bEnterDanceArea = Scene.IsIncludeLayer(curLayer, NavMeshLayerDef.eDance);
            bool bLeaveDanceArea = Scene.IsIncludeLayer(preLayer, NavMeshLayerDef.eDance);
            if (bEnterDanceArea)
            {
                if (!bLeaveDanceArea)
                {
                    if (IsRunning)
                    {
                        OnEnterDanceZone();
                    }
                    else
                    {
                        CheckGuideDance(); //自动使用活动期间才引导炫舞
                    }
                }
            }
            else if (bLeaveDanceArea)
            {
                OnLeaveDanceZone();
                if (IsHeroOwner)
                {
                    FunclistUI_Stable.HideQuickUseItemBtn();
                }
            }
        }
    }
}
