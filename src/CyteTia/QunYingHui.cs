/*
 * Runs the banquet drinking activity for an actor and the hero-side prompts around it. While the
 * activity runs, an actor on an eDrink layer drinks on awake, and again from Update after 10 idle
 * seconds; leaving the layer aborts the drink and the hero's drink timer. When it is not running,
 * entering the layer or suspending calls CheckGuideDrinkWine. After level, country, scene, area
 * and charisma checks, that method either offers a wine item through the quick-use button or shows
 * a warning text. Static helpers choose which message box to show before entering the map or using
 * wine, based on the family and family-activity state.
 */
using net;
using System;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    //群英会活动
    public class QunYingHui : BaseActorActivity
    {
        // 子龙园地图ID
        public const int ZUILONGYUAN_MAP_ID = 20;

        //群英会活动ID
        public const int QUNYINGHUI_ACTIVITY_ID = 7;

        /// <summary>
        /// The hero's level must reach this value for the wine guide to continue. For example,
        /// level 34 returns early and level 35 goes on.
        /// </summary>
        public const int ACTIVITY_OPEN_LEVEL = 35;

        //活动区域搜索组件
        private ActorActionComponent m_kActionComp;
        private MoveAreaActorComponent m_kMoveAreaComp;
        private DrinkAction m_kDrinkAct;

        private DrinkEvent m_kDrinkEvent;

        /// <summary>
        /// Real time of the last frame in which Update saw an action running; the 10-second idle
        /// wait counts from here. It starts at 0, so once more than 10 seconds have passed since
        /// startup, the first idle frame in the zone drinks at once.
        /// </summary>
        private float m_fLastActionEndTime;

        //初始化
        protected override void AfterInitialize()
        {
            if (OwnerActor != null)
            {
                // All four references are fetched once here. The area handler is registered at
                // initialize, not at awake, so area changes still arrive while the activity is
                // suspended and can trigger the guide.
                m_kDrinkEvent = OwnerActor.GetNewActionEvent<DrinkEvent>(eActorActionType.eActionDrink);
                m_kActionComp = OwnerActor.GetActorComponent<ActorActionComponent>();
                m_kMoveAreaComp = OwnerActor.GetActorComponent<MoveAreaActorComponent>();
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
                // Unregisters the handler added in AfterInitialize before dropping the component
                // reference.
                m_kMoveAreaComp.OnMoveAreaChange.UnregisterHandler(OnMoveAreaChange);
                m_kMoveAreaComp = null;
            }
        }

        //唤醒
        protected override void AfterAwakeActivity()
        {
            if (m_kMoveAreaComp != null)
            {
                // Drinks at once if awakened already inside the zone, because no area-change
                // callback will arrive for the current position.
                if (Scene.IsIncludeLayer(m_kMoveAreaComp.GetActorCurArea(), NavMeshLayerDef.eDrink))
                {
                    OnEnterDrinkZone(true);
                }
            }

            if (IsHeroOwner)
            {
                // Hides the wine quick-use button while the activity runs. CheckGuideDrinkWine
                // returns early whenever IsRunning is true, so the button is not offered again
                // until suspend.
                FunclistUI_Stable.HideQuickUseItemBtn();
            }
        }

        protected override void AfterSuspendActivity()
        {
            // Aborts drinking first. Then, for the hero, it clears the QunYing timer and runs the
            // guide. IsRunning is already false here, so the guide's running check passes.
            OnLeaveDrinkZone();
            if (IsHeroOwner)
            {
                ITimerManager timerMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
                if (timerMgr != null)
                {
                    timerMgr.UnRegisterTimer(EnmTimerID.QunYing, null);
                }

                CheckGuideDrinkWine();
            }
        }

        //Update
        public override void Update(float deltaTime)
        {	
            if (OwnerActor == null)
            {
                return;
            }

            // Auto-drinking happens only while both components exist and the actor stands on an
            // eDrink layer.
            if (m_kActionComp != null && m_kMoveAreaComp != null
                && Scene.IsIncludeLayer(m_kMoveAreaComp.GetActorCurArea(), NavMeshLayerDef.eDrink))
            {
                // While any action runs, the timestamp keeps moving forward. Once the actor is
                // idle, a new drink starts only after more than 10 seconds. For example, an action
                // last seen at 100.0 s means the next drink comes on the first frame past 110.0 s.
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

        //进入吃火把活动的地图区域
        private void OnEnterDrinkZone(bool bDrinkImmediately = false)
        {
            if (OwnerActor != null)
            {
                if (bDrinkImmediately)
                {
                    OwnerActor.DoAction(m_kDrinkEvent);
                }
            }
        }

        //离开吃火把活动的地图区域
        private void OnLeaveDrinkZone()
        {
            // Abort is called whether or not a drink is in progress. For the hero, the DrinkWire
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
                    tm.UnRegisterTimer(EnmTimerID.DrinkWire, null);
                }
            }
        }

        //引导使用酒道具
        public void CheckGuideDrinkWine()
        {
            // The guide is only for the hero, and only while the activity is not running.
            if (!IsHeroOwner || OwnerActor == null || IsRunning)
            {
                return;
            }

            IActorManager am = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            // When there is no actor manager or no hero, the level check is skipped instead of
            // ending the guide.
            CyteTia.SceneActor hero = (am == null ? null : am.GetHero());
            if (hero != null)
            {
                int nLevel = hero.Attribute.GetIntAttribute(IntAttributeType.eLevel);
                if (nLevel < ACTIVITY_OPEN_LEVEL)
                {
                    return;
                }
            }

            ISceneMgr scene = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (scene != null)
            {
                // The owner's country attribute must equal the scene's country. With no scene
                // manager, both this check and the later area check are skipped.
                int nCountryID = this.OwnerActor.Attribute.GetByteAttribute(ByteAttributeType.eCountry);

                int curCountryID = scene.GetSceneCountryID();
                if (nCountryID != curCountryID)
                {
                    return; //不是本国的地图
                }
            }

            if (XiYanDrink.IsInXiYanScene()) //过滤掉洗砚斋地图
            {
                return;
            }

            if (scene != null)
            {
                // The layer comes from the scene manager's lookup of the owner's position, not
                // from the move-area component.
                int move_area = scene.GetPosLayer(this.OwnerActor.position);
                if (!Scene.IsIncludeLayer(move_area, NavMeshLayerDef.eDrink))
                {
                    return;
                }
            }

            // A charisma of zero or less ends the guide quietly, with no message.
            int charisma = OwnerActor.Attribute.GetIntAttribute(IntAttributeType.eCharisma);
            if (charisma <= 0)
            {
                return; //没有消耗魅力值
            }

            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                PackBag packBag = gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (packBag != null)
                {
                    GamePropsItem gamePropsItem = null;
                    int iGridID = -1;
                    // Looks up a wine-subtype item in the props bag. iGridID receives its slot and
                    // is passed to the quick-use button together with the item. If no wine is
                    // found, the drink-area warning text is shown instead.
                    gamePropsItem = packBag.GetPropsBySubType(EnmPropsItemSubType.eItemPropsWine, ref iGridID);
                    if (gamePropsItem != null)
                    {
                        FunclistUI_Stable.ShowQuickUseItemBtn(gamePropsItem, iGridID);
                    }
                    else
                    {
                        IGameTextManager gTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                        if (gTextMgr != null)
                        {
                            gTextMgr.ShowGameText(ENMGameTextID.TEXTID_DRINK_AREA_WARNING);
                        }
                    }
                }
            }
        }

        //活动区域变化回调
        private void OnMoveAreaChange(SceneActor actor, int preLayer, int curLayer)
        {
            // In a XiYan scene every area change is ignored, including the button hiding below.
            if (XiYanDrink.IsInXiYanScene())
            {
                return; //洗砚斋地图直接过滤掉
            }

            // Both flags are true when moving between two drink layers, and that case does
            // nothing.
            bool bEnterDrinkArea = Scene.IsIncludeLayer(curLayer, NavMeshLayerDef.eDrink);
            bool bLeaveDrinkArea = Scene.IsIncludeLayer(preLayer, NavMeshLayerDef.eDrink);
            // Entering from outside drinks if running, or runs the guide if not. Leaving aborts
            // the drink and hides the button for the hero. Any other change outside the zone also
            // hides the button for the hero.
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
                        CheckGuideDrinkWine(); //自动使用活动期间才引导吃火把（这里就排除了洗砚斋）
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
            else if (IsHeroOwner)
            {
                FunclistUI_Stable.HideQuickUseItemBtn();
            }
        }

        //进入群英会地图的点击入口处理
        public static void ClickReqEnterQunYingHuiMap()
        {
            // Gathers three facts before picking the prompt text: whether the hero has a family,
            // whether the family's QunYing activity is in progress, and whether the current
            // dungeon's map type equals 4, which sets bInManor.
            bool bHasFamily = false;
            bool bHadQunYingHuiAct = false;
            bool bInManor = false;

            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null)
            {
                bHasFamily = familySys.IfHasFamily();
                if (bHasFamily == true)
                {
                    FamilyActBase actBase = familySys.GetFamilyActByID(enmFamilyActID.QunYing);
                    if (actBase != null)
                    {
                        bHadQunYingHuiAct = (actBase.actStat == enmFamilyActStat.InAct);
                    }
                }
            }

            IDungeonManager dungeonMgr = GameKernel.Get(EServiceType.DungeonManager) as DungeonManager;
            pelnelix.PWorldInfo dungeonData = (dungeonMgr == null ? null : dungeonMgr.GetDungeonData());
            if (dungeonData != null)
            {
                if (dungeonData.PWorldMapType == 4)
                {
                    bInManor = true;
                }
            }

            // No family keeps the default text. A family without the activity in progress gets the
            // no-activity text. A family with it gets the in-manor or not-in-manor tip, depending
            // on bInManor.
            ENMGameTextID eTextID = ENMGameTextID.TEXTID_NO_FAMILY_CLICK_DRINK; //默认提示没有家族
            if (bHasFamily == true)
            {
                if (bHadQunYingHuiAct == true)
                {
                    if (bInManor == true)
                    {
                        eTextID = ENMGameTextID.TEXTID_CLICK_DRINK_IN_MANOR_TIPS;
                    }
                    else
                    {
                        eTextID = ENMGameTextID.TEXTID_CLICK_DRINK_NOT_IN_MANOR_TIPS;
                    }
                }
                else
                {
                    eTextID = ENMGameTextID.TEXTID_NO_QUNYINGHUI_CLICK_DRINK;
                }
            }

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                QunYingHui qunYingHui = ActorActivityComponent.GetHeroActivity<QunYingHui>(eActorActivityType.eActivityDink);
                // If the hero's activity is already running and bInManor is set, an informational
                // box is shown with no OK callback passed. Otherwise OK leads to
                // EnterQunYingHuiMapOKCallback, which receives bHasFamily as its argument.
                if (qunYingHui != null && qunYingHui.IsRunning == true && bInManor != false)
                {
                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_ALREAD_IN_MANOR_DRINK, true);
                }
                else
                {
                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, eTextID, true, EnterQunYingHuiMapOKCallback, bHasFamily);
                }
            }
        }

        //进入地图
        private static void EnterQunYingHuiMapOKCallback(System.Object para)
        {
            // para is the boxed bHasFamily, and null counts as false. The family flag alone picks
            // the in-manor or not-in-manor drink map type, whatever the state of the family
            // activity.
            bool bHasFamily = para != null && (Boolean)para;

            CSPKG _msg = ProtocolUtility.BuildCSMsg((UInt32)net.EnmCmdID.CS_REQ_ENTER_PUBLIC_MAP);
            _msg.stBody.stCSReqEnterPublicMap.bActType = (Byte)enmFamilyActID.QunYing;

            if (bHasFamily)
            {
                _msg.stBody.stCSReqEnterPublicMap.bDrinkMapType = (Byte)enmDrinkMapType.EnmDrinkMapType_InManor;
            }
            else
            {
                _msg.stBody.stCSReqEnterPublicMap.bDrinkMapType = (Byte)enmDrinkMapType.EnmDrinkMapType_NotInManor;
            }

            Singleton<NetworkSys>.Instance.SendCSMsg(ref _msg, eYlmConnectorType.GameSvr);
        }

        //检查是否可以使用酒道具
        public static void CheckToUseWine(MessageboxCallBack _callback, System.Object para = null)
        {
            // There are three outcomes. If the activity is running, a confirm box carries the
            // callback. If the hero has a family with QunYing in progress, the callback is called
            // directly with no box. Otherwise a warning box is shown whose OK still carries the
            // callback. Only the direct path checks the callback for null.
            QunYingHui qunYingHui = ActorActivityComponent.GetHeroActivity<QunYingHui>(eActorActivityType.eActivityDink);
            if (qunYingHui != null && qunYingHui.IsRunning == true)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_ALREADY_DRINK_USE_WINE_PROPS, true, _callback, para);
                }
            }
            else
            {
                bool bHasFamily = false;
                bool bHadQunYingHuiAct = false;

                IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                if (familySys != null)
                {
                    bHasFamily = familySys.IfHasFamily();
                    if (bHasFamily == true)
                    {
                        FamilyActBase actBase = familySys.GetFamilyActByID(enmFamilyActID.QunYing);
                        if (actBase != null)
                        {
                            bHadQunYingHuiAct = (actBase.actStat == enmFamilyActStat.InAct);
                        }
                    }
                }

                if (bHasFamily == true && bHadQunYingHuiAct != false)
                {
                    if (_callback != null)
                    {
                        _callback(para);
                    }
                }
                else
                {
                    // The text shifts from the no-family warning to the no-activity warning when
                    // the hero has a family.
                    ENMGameTextID eTextID = ENMGameTextID.TEXTID_NO_FAMILY_USE_WINE_PROPS;
                    if (bHasFamily == true)
                    {
                        eTextID = ENMGameTextID.TEXTID_NO_QUNYINGHUI_USE_WINE_PROPS;
                    }

                    IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiSys != null)
                    {
                        uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, eTextID, true, _callback, para);
                    }
                }
            }
        }
    }
}
