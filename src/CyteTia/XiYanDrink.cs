/*
 * Runs the inscription activity in the XiYan maps, reusing the drink action and the eDrink layer.
 * While it runs, the actor drinks on awake and again after 10 idle seconds in Update; leaving the
 * layer aborts the action and the hero's XiyanDrink timer. When it is not running, entering the
 * layer or suspending calls CheckGuideDrinkXiyanWine, which hands off to a Lua guide only inside a
 * XiYan scene. QunYingHui uses IsInXiYanScene to keep its own drink logic out of these maps.
 * CheckToUseWine decides whether wine use needs confirming, based on whether this activity is
 * running.
 */
using net;
using System;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    //题字活动（原洗砚斋活动XiYanDance时间替换活动）
    public class XiYanDrink : BaseActorActivity
    {
        //洗砚斋地图ID
        public const int XIYAN_MAP_ID1 = 1209;
        public const int XIYAN_MAP_ID2 = 1211;
        public const int ACTIVITY_OPEN_LEVEL = 35;

        //活动区域搜索组件
        private ActorActionComponent m_kActionComp;
        private MoveAreaActorComponent m_kMoveAreaComp;
        private DrinkAction m_kDrinkAct;

        private DrinkEvent m_kDrinkEvent;

        /// <summary>
        /// Last real time an action was seen running; idle drinking resumes more than 10 seconds
        /// after it.
        /// </summary>
        private float m_fLastActionEndTime;

        //初始化
        protected override void AfterInitialize()
        {
            if (OwnerActor != null)
            {
                m_kDrinkEvent = OwnerActor.GetNewActionEvent<DrinkEvent>(eActorActionType.eActionDrink);
                m_kActionComp = OwnerActor.GetActorComponent<ActorActionComponent>();
                m_kMoveAreaComp = OwnerActor.GetActorComponent<MoveAreaActorComponent>();
                // The handler is registered at initialize so the guide can still run from area
                // changes while the activity is suspended.
                m_kDrinkAct = OwnerActor.GetAction<DrinkAction>(eActorActionType.eActionDrink);
                
                if (m_kMoveAreaComp != null)
                {
                    m_kMoveAreaComp.OnMoveAreaChange.RegisterHandler(OnMoveAreaChange);
                }
            }
        }

        //销毁
        protected override void AfterUnInitialize()
        {
            m_kDrinkEvent = null;
            m_kActionComp = null;
            m_kDrinkAct = null;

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
                if (Scene.IsIncludeLayer(m_kMoveAreaComp.GetActorCurArea(), NavMeshLayerDef.eDrink))
                {
                    // Drinks at once if awakened on an eDrink layer, because no area callback
                    // arrives for a position the actor already holds.
                    OnEnterDrinkZone(true);
                }
            }

            if (IsHeroOwner)
            {
                FunclistUI_Stable.HideQuickUseItemBtn();
            }                     
        }

        protected override void AfterSuspendActivity()
        {
            // Aborts the action and timer first, then runs the guide for the hero, with IsRunning
            // already false.
            OnLeaveDrinkZone();

            if (IsHeroOwner)
            {
                CheckGuideDrinkXiyanWine();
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
                && Scene.IsIncludeLayer(m_kMoveAreaComp.GetActorCurArea(), NavMeshLayerDef.eDrink))
            {
                // While an action runs the timestamp advances; an idle actor drinks again once
                // more than 10 seconds have passed since it.
                if (m_kActionComp.mCurAction == null)
                {
                    if (Time.realtimeSinceStartup > m_fLastActionEndTime + 10f)
                    {
                        OwnerActor.DoAction(m_kDrinkEvent);
                    }
                }
                else
                {
                    m_fLastActionEndTime = Time.realtimeSinceStartup;
                }
            }
        }

        //进入看书活动的地图区域
        private void OnEnterDrinkZone(bool bDanceImmediately = false)
        {
            // The area handler passes no argument, so nothing happens here and Update drinks after
            // the idle wait. Only the awake path passes true.
            if (OwnerActor != null)
            {
                if (bDanceImmediately)
                {
                    OwnerActor.DoAction(m_kDrinkEvent);
                }
            }
        }

        //离开看书活动的地图区域
        private void OnLeaveDrinkZone()
        {
            // Abort is called whether or not drinking is in progress. For the hero, the XiyanDrink
            // timer is also unregistered.
            if (m_kDrinkAct != null)
            {
                m_kDrinkAct.Abort(null);
            }

            if (IsHeroOwner)
            {
                ITimerManager tm = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
                if (tm != null)
                {
                    tm.UnRegisterTimer(EnmTimerID.XiyanDrink, null);
                }
            }
        }

        //引导使用酒道具
        public void CheckGuideDrinkXiyanWine()
        {
            // The scene check comes first, so outside the two XiYan maps nothing else is
            // evaluated. Next come the hero, owner and not-running checks, then the position-layer
            // check, which is skipped when there is no scene manager.
            if (!IsInXiYanScene())
            {
                return;
            }
            
            if (!IsHeroOwner || OwnerActor == null || IsRunning)
            {
                return;
            }

            ISceneMgr scene = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (scene != null)
            {
                int move_area = scene.GetPosLayer(this.OwnerActor.position);
                if (!Scene.IsIncludeLayer(move_area, NavMeshLayerDef.eDrink))
                {
                    return;
                }
            }
            LuaScriptMgr.Instance.InvokeFuncEx("YlmMarriageSystem.CheckGuideXiyanDrink", true);
        }

        //活动区域变化回调
        private void OnMoveAreaChange(SceneActor actor, int preLayer, int curLayer)
        {
            // Entering from outside drinks or runs the guide, depending on IsRunning. Leaving
            // aborts and hides the button for the hero. Moves between two drink layers do nothing.
            bool bEnterDrinkArea = Scene.IsIncludeLayer(curLayer, NavMeshLayerDef.eDrink);
            bool bLeaveDrinkArea = Scene.IsIncludeLayer(preLayer, NavMeshLayerDef.eDrink);
            if (bEnterDrinkArea)
            {
                if (!bLeaveDrinkArea)
                {
                    if (IsRunning)
                    {
                        OnEnterDrinkZone();
                    }
                    else
                    {
                        CheckGuideDrinkXiyanWine(); //自动使用活动期间才引导题字（这里就排除了非洗砚斋）
                    }
                }
            }
            else if (bLeaveDrinkArea)
            {
                OnLeaveDrinkZone();
                if (IsHeroOwner)
                {
                    FunclistUI_Stable.HideQuickUseItemBtn();
                }
            }
        }

        /// <summary>
        /// Reads the current scene ID from the SceneMgr singleton and matches it against this
        /// class's two map IDs, 1209 and 1211.
        /// </summary>
        public static bool IsInXiYanScene()
        {
              if (Singleton<SceneMgr>.Instance.GetCurrentSceneID() == XIYAN_MAP_ID1
                  || Singleton<SceneMgr>.Instance.GetCurrentSceneID() == XIYAN_MAP_ID2)
            {
                return true;
            }
            return false;
        }

        //检查是否可以使用酒道具 洗砚斋
        public static void CheckToUseWine(MessageboxCallBack _callback, System.Object para = null)
        {
            // If the activity is running, a confirm box carries the callback. If not, a non-null
            // callback is called directly, with no family check, unlike the QunYingHui version.
            XiYanDrink qunYingHui = ActorActivityComponent.GetHeroActivity<XiYanDrink>(eActorActivityType.eActivityXiyanDrink);
            if (qunYingHui != null && qunYingHui.IsRunning == true)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_ALREADY_DRINK_USE_WINE_PROPS, true, _callback, para);
                }
            }
            else if (_callback != null)
            {
                _callback(para);
            }
        }
    }
}
