/*
 * Drives the hot-spring activity for one actor. Based on the navmesh layer the actor stands on, it
 * switches the actor's swim state on or off, and for the hero it shows the leave button on the
 * small map. AfterAwakeActivity registers OnMoveAreaChange and starts swimming if the actor is
 * already inside the area. AfterSuspendActivity turns swimming off, unregisters the handler,
 * clears the hero's timer and button, and asks the server for a fresh countdown. The remaining
 * time comes from the shared timer manager, or else from the value the server pushes through
 * SetLeftTime.
 */
using net;
using System;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    //温泉活动
    public class HotSprings : BaseActorActivity
    {
        //温泉活动ID
        public const int QUNYINGHUI_ACTIVITY_ID = 7;

        //活动区域搜索组件
        private MoveAreaActorComponent m_kMoveAreaComp;

        //汤屋剩余时间
        private int m_hotSpringLeftTime = 0;

        //离开温泉按钮show/hide标志
        private bool m_bLeaveBtnShow = false;

        /// <summary>
        /// Raised by SetLeftTime on every call, even when the value has not changed. Handlers run
        /// synchronously inside that call.
        /// </summary>
        public event System.Action OnSpaLeftTimeChangeEvent;

        /// <summary>
        /// Prefers the live HotSprints timer, truncated to int (12.7 gives 12). If there is no
        /// timer manager, or it reports 0 or less, it falls back to the last value passed to
        /// SetLeftTime.
        /// </summary>
        public int SpringLeftTime
        {
            get
            {
                ITimerManager timerManager = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                if (timerManager != null)
                {
                    float leftTime = timerManager.GetCurrLeftTime(EnmTimerID.HotSprints);
                    if (leftTime > 0)
                        return (int)leftTime;
                }
                	
                return m_hotSpringLeftTime;
            }
        }

        /// <summary>
        /// Reads only the stored field, not the timer. It starts true because the field begins at
        /// 0, and it stays true until SetLeftTime supplies a positive value.
        /// </summary>
        public bool Finished
        {
            get { return m_hotSpringLeftTime <= 0; }
        }

        //初始化
        protected override void AfterInitialize()
        {
            if (OwnerActor != null)
            {
                m_kMoveAreaComp = OwnerActor.GetActorComponent<MoveAreaActorComponent>() as MoveAreaActorComponent;
            }
        }

        //销毁
        protected override void AfterUnInitialize()
        {
            m_kMoveAreaComp = null;
        }

        //update
        public override void Update(float deltaTime)
        {
            // Swim toggling needs both the move-area component and the player port, so the whole
            // frame is skipped when either is missing.
            if (m_kMoveAreaComp == null || ActivityComponent.m_PlayerPort == null)
            {
                return;
            }

            // ShowHideLeaveBtn's return value becomes the shown flag, so the hero retries showing
            // the button every frame until the call reports success.
            if (IsHeroOwner && !m_bLeaveBtnShow)
            {
                m_bLeaveBtnShow = SmallMapUI_Stable.ShowHideLeaveBtn(true);
            }

            // Inside the used-mesh area, the eSpringWalk layer is the walkable part where swimming
            // stops, and any other spot in the area turns swimming on. Outside the area swimming
            // is turned off. Each branch checks InSwimState first, so SetSwimState is only called
            // when the state actually changes.
            if (Scene.IsIncludeLayer(m_kMoveAreaComp.GetActorCurArea(), NavMeshLayerDef.eUsedMeshBegin))
            {
                if (Scene.IsIncludeLayer(m_kMoveAreaComp.GetActorCurArea(), NavMeshLayerDef.eSpringWalk))
                {
                    if (ActivityComponent.m_PlayerPort.InSwimState)
                    {
                        ActivityComponent.m_PlayerPort.SetSwimState(false);
                    }
                }
                else
                {
                    if (!ActivityComponent.m_PlayerPort.InSwimState)
                    {
                        ActivityComponent.m_PlayerPort.SetSwimState(true);
                    }
                }
            }
            else
            {
                if (ActivityComponent.m_PlayerPort.InSwimState)
                {
                    ActivityComponent.m_PlayerPort.SetSwimState(false);
                }
            }
        }

        //唤醒
        protected override void AfterAwakeActivity()
        {
            if (m_kMoveAreaComp != null)
            {
                // Paired with the unregister in AfterSuspendActivity, so area-change callbacks
                // reach this activity only between awake and suspend.
                m_kMoveAreaComp.OnMoveAreaChange.RegisterHandler(OnMoveAreaChange);

                // The scene manager is only checked for presence; the area test itself uses the
                // move-area component. An actor awakened inside the area starts swimming at once,
                // because no area-change callback will arrive for a position it already holds.
                ISceneMgr mgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
                if (mgr != null)
                {
                    if (Scene.IsIncludeLayer(m_kMoveAreaComp.GetActorCurArea(), NavMeshLayerDef.eUsedMeshBegin))
                    {
                        OnEnterSpaZone();
                    }
                }
            }

            if (IsHeroOwner)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    // For the hero, closes the activity UI and shows the leave button right away,
                    // instead of waiting for the retry in Update.
                    uiSys.DestroyUI(UIID.UIID_ACTIVITYUI, false);
                }
                m_bLeaveBtnShow = SmallMapUI_Stable.ShowHideLeaveBtn(true);
            }
        }

        protected override void AfterSuspendActivity()
        {
            // Swimming is switched off before the handler is removed, whatever area the actor
            // stands in.
            OnLeaveSpaZone();
            if (m_kMoveAreaComp != null)
            {
                m_kMoveAreaComp.OnMoveAreaChange.UnregisterHandler(OnMoveAreaChange);
            }

            if (IsHeroOwner)
            {
                ITimerManager timerMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
                if (timerMgr != null)
                {
                    // Clears the hero's HotSprints timer, which SpringLeftTime reads first; after
                    // this the getter returns the stored value.
                    timerMgr.UnRegisterTimer(EnmTimerID.HotSprints, null);
                }
                m_bLeaveBtnShow = false;
                SmallMapUI_Stable.ShowHideLeaveBtn(false);
            }

            // Runs for every owner, hero or not, after the teardown above.
            ReqCountdownTime();
        }

        //进入温泉区域
        private void OnEnterSpaZone()
        {
            if (ActivityComponent.m_PlayerPort != null)
            {
                ActivityComponent.m_PlayerPort.SetSwimState(true);
            }
        }

        //离开温泉区域
        private void OnLeaveSpaZone()
        {
            if (ActivityComponent.m_PlayerPort != null)
            {
                ActivityComponent.m_PlayerPort.SetSwimState(false);
            }
        }

        /// <summary>
        /// 请求进入温泉
        /// </summary>
        public void ReqEnterSpa()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32)net.EnmCmdID.CS_REQ_GET_SPA_INFO, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// 请求活动倒计时
        /// </summary>
        public void ReqCountdownTime()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32)net.EnmCmdID.CS_REQ_COUNT_DOWN_TIME);
            // The request carries one entry: index 0 of the type array is set to type 1, and iCnt
            // marks one entry as used.
            msg.stBody.stCSReqCountDownTime.aCountDowType[0] = 1;       // 单人活动类型从1开始，0废弃
            msg.stBody.stCSReqCountDownTime.iCnt = 1;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Only writer of the stored time; the event is raised afterwards so listeners see the new
        /// value.
        /// </summary>
        public void SetLeftTime(int iLeftTime)
        {
            m_hotSpringLeftTime = iLeftTime;
            if (OnSpaLeftTimeChangeEvent != null)
            {
                OnSpaLeftTimeChangeEvent();
            }  
        }

        /// <summary>
        /// 活动区域变化的回调processing
        /// </summary>
        /// <param name="actor"></param>
        /// <param name="preLayer"></param>
        /// <param name="curLayer"></param>
        private void OnMoveAreaChange(SceneActor actor, int preLayer, int curLayer)
        {
            // Landing on any layer of the used-mesh area turns swimming on, including moves
            // between two layers inside it. Going from inside to outside turns it off, and moves
            // between two outside layers do nothing. The eSpringWalk sub-layer is not checked
            // here; Update turns swimming off there on the next frame.
            if (Scene.IsIncludeLayer(curLayer, NavMeshLayerDef.eUsedMeshBegin))
            {
                OnEnterSpaZone();
            }
            else if (Scene.IsIncludeLayer(preLayer, NavMeshLayerDef.eUsedMeshBegin))
            {
                OnLeaveSpaZone();
            }
        }
    }
}
