using System.Linq;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game.Tests.Player;

namespace Game.Tests
{
    /// <summary>
    /// The task and activity jobs from the main screen: the start map's NPCs and their talk options, the activity
    /// list and the screens it opens, and the requests their actions send.
    /// </summary>
    [Collection(InGame.Collection)]
    public class TaskTests
    {
        private const uint Elder = 50138;
        private const uint Innkeeper = 50139;
        private const uint Herb = 60001;

        private static UISys UI
        {
            get { return Singleton<UISys>.Instance; }
        }

        /// <summary>
        /// The bounty orders from the activity list ask for the hero's orders; the orders the server sends fill a
        /// row each, and a row's button accepts its order by its number.
        /// </summary>
        [Fact]
        public void BountyOrdersShowTheServersOrdersAndAcceptOne()
        {
            InGame.Enter();
            int asked = InGame.Sent(EnmCmdID.CS_CMD_REQ_TAOFA_INFO).Count;
            Join("Bounty orders");
            InGame.Next(EnmCmdID.CS_CMD_REQ_TAOFA_INFO, asked);
            Opened<TaoFaLingMainUI>(UIID.UIID_TaoFaLingUI);
            InGame.Deliver(EnmCmdID.CS_CMD_NOTIFY_TAOFA_INFO, body =>
            {
                body.stCSNotifyTaoFaInfo.bTaoFaNum = 2;
                for (int i = 0; i < 2; i++)
                {
                    CSTaoFaInfo order = body.stCSNotifyTaoFaInfo.astTaoFaInfo[i];
                    order.dwSeq = (uint)(7 + i);
                    order.bLevelSeq = 1;
                    order.bColor = (byte)(ENMTaskColor.ENM_TASK_COLOR_WHITE + i);
                    order.bStatus = (byte)enmTaoFaStatus.TAOFA_STATUS_CAN_ACCEPT;
                }
            });
            InGame.RunUntil(() => GameObject.Find("Item1") != null);
            int accepted = InGame.Sent(EnmCmdID.CS_CMD_REQ_ACCEPT_TAOFA).Count;
            Click("Item1/FuncButton#1");
            Assert.Equal(8u, InGame.Next(EnmCmdID.CS_CMD_REQ_ACCEPT_TAOFA, accepted).stBody.stCSReqAcceptTaoFa.dwSeq);
            UI.DestroyUI(UIID.UIID_TaoFaLingUI, false);
            UI.DestroyUI(UIID.UIID_ACTIVITYUI, false);
        }

        /// <summary>
        /// The activity list's vitality ruler shows once the server tells the day's points (50, the gift of 20
        /// taken); a gift of the table's first seven claims the gift of its points.
        /// </summary>
        [Fact]
        public void VitalityRulerClaimsTheGiftOfItsPoints()
        {
            InGame.Enter();
            Click("Button_Activity");
            Opened<ActivityUI>(UIID.UIID_ACTIVITYUI);
            InGame.Deliver(EnmCmdID.CS_RES_GET_ACTIVITY_POINT_INFO, body =>
            {
                body.stCSResGetActivityPointInfo.dwActPt = 50;
                body.stCSResGetActivityPointInfo.dwGetGiftActPt = 20;
            });
            Engine.Step();
            int claimed = InGame.Sent(EnmCmdID.CS_REQ_GET_ACTIVITY_POINT_GIFT).Count;
            Click("Degree2/Gift#1");
            Assert.Equal(40u, InGame.Next(EnmCmdID.CS_REQ_GET_ACTIVITY_POINT_GIFT, claimed).stBody.stCSReqGetActivityPointGift.dwActPt);
            UI.DestroyUI(UIID.UIID_ACTIVITYUI, false);
        }

        /// <summary>
        /// The server's notice that the quiz has begun asks the player to go; OK asks to join and opens the quiz.
        /// </summary>
        [Fact]
        public void QuizBeginningAsksToGoAndOkJoinsIt()
        {
            InGame.Enter();
            int joined = InGame.Sent(EnmCmdID.CS_REQ_JOIN_ANSWER).Count;
            InGame.Deliver(EnmCmdID.CS_NOTIFY_ANSWER_BEGIN,
                body => body.stCSNotifyAnswerBegin.iBeginTime = (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            Opened<MessageBoxResponse>(UIID.UIID_MessageBox);
            Assert.Equal(joined, InGame.Sent(EnmCmdID.CS_REQ_JOIN_ANSWER).Count);
            Click("UIRoot_YL/MessageBoxLayer/MessageBox(Clone)/OKButton");
            InGame.Next(EnmCmdID.CS_REQ_JOIN_ANSWER, joined);
            Opened<AnswerQuestionsUI>(UIID.UIID_AnswerQuestionsUI);
            UI.DestroyUI(UIID.UIID_AnswerQuestionsUI, false);
        }

        /// <summary>
        /// The imperial board from the activity list asks for the day's board task and shows the one the server
        /// gives; accepting it sends its id.
        /// </summary>
        [Fact]
        public void ImperialBoardShowsTheServersTaskAndAcceptsIt()
        {
            InGame.Enter();
            int asked = InGame.Sent(EnmCmdID.CS_CMD_REQ_GET_HUANGBANG_TASK).Count;
            Join("Imperial board");
            InGame.Next(EnmCmdID.CS_CMD_REQ_GET_HUANGBANG_TASK, asked);
            EmperorTaskUI board = Opened<EmperorTaskUI>(UIID.UIID_EmperorTaskUI);
            InGame.RunUntil(() => board.TaskNameText.text == "Board task");
            int accepted = InGame.Sent(EnmCmdID.CS_CMD_REQ_ACCEPT_TASK).Count;
            Click("AcceptPanel/AcceptButton#1");
            Assert.Equal(201, InGame.Next(EnmCmdID.CS_CMD_REQ_ACCEPT_TASK, accepted).stBody.stCSRequestAcceptTask.iTaskID);
            UI.DestroyUI(UIID.UIID_EmperorTaskUI, false);
            UI.DestroyUI(UIID.UIID_ACTIVITYUI, false);
        }

        /// <summary>
        /// The menu bar's help opens at its first section: the topics of the help table, the first topic's
        /// sections, and that section's text.
        /// </summary>
        [Fact]
        public void HelpOpensAtItsFirstSectionWithTheTablesTopics()
        {
            InGame.Enter();
            ClickMenu("Button_Help");
            HelpUI help = Opened<HelpUI>(UIID.UIID_HelpUI);
            InGame.RunUntil(() => help.m_HelpText.text == "Tap the ground to walk.");
            string[] menu = help.m_MainParentGo.GetComponentsInChildren<Text>().Select(label => label.text).ToArray();
            Assert.Equal(new[] { "Basics", "Moving", "Tasks", "Battle" }, menu);
            Click("HelpUI(Clone)/CloseButton#1");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_HelpUI) == null, 5);
        }

        /// <summary>
        /// The elder offers his main task among his talk options; its panel accepts it with the task's id. The
        /// server tells it done, so talking to him again opens its panel at once (a task to hand in is shown
        /// without the list when it is his only one), which hands it in; the server's answer makes the next main
        /// task the current one, and its exp raises the hero to level 2, at which the menu's task list entry opens
        /// after the "new function" popup (whose click flies its icon to it) and the guide of the system functions
        /// starts: its mask lifts the help entry over itself with the step's hint. The entry's click opens help,
        /// puts the entry back in its menu and brings the next step, a hint beside the entry, whose click ends the
        /// guide: the server is told its group is done. (Both start once a game: this is the one hand-in.)
        /// </summary>
        [Fact]
        public void ElderTaskIsAcceptedThenHandedInOnceTheServerTellsItDone()
        {
            InGame.Enter();
            FunclistUI_Stable menu = UI.GetUI<FunclistUI_Stable>(UIID.UIID_FuncListUI);
            GameObject entry = menu.m_pages[1].transform.Find("GridLayout/Button_TaskMain").gameObject;
            GameObject help = GameObject.Find("GridLayout/Button_Help");
            Transform helpMenu = help.transform.parent;
            int place = help.transform.GetSiblingIndex();
            InGame.RunUntil(() => !entry.activeSelf, 5);
            // The popup waits for the main screen: the buy-exp offer of the way in is closed first.
            bool offered = InGame.Click("BuyExpUI(Clone)/CloseButton");
            NPCDialog dialog = TalkTo(Elder);
            Assert.Equal("Welcome, traveller.", dialog.m_ConversationText.text);
            int accepted = InGame.Sent(EnmCmdID.CS_CMD_REQ_ACCEPT_TASK).Count;
            ClickAction(dialog, "Task 1");
            InGame.RunUntil(() => dialog.m_TaskPanel.activeInHierarchy);
            Click("AcceptButton");
            Assert.Equal(1, InGame.Next(EnmCmdID.CS_CMD_REQ_ACCEPT_TASK, accepted).stBody.stCSRequestAcceptTask.iTaskID);
            // The server's answer closes the dialog, showing its talk panel again for the next talk.
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_NPCDialog) == null);
            TaskSystem tasks = (TaskSystem)GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            InGame.RunUntil(() => tasks.curMainTaskData.TaskState == (int)enmTaskStatus.TASK_STATUS_WAIT_COMMIT);

            dialog = TalkTo(Elder);
            InGame.RunUntil(() => dialog.m_TaskPanel.activeInHierarchy);
            int committed = InGame.Sent(EnmCmdID.CS_CMD_REQ_COMMIT_TASK).Count;
            Click("CommitButton");
            Assert.Equal(1, InGame.Next(EnmCmdID.CS_CMD_REQ_COMMIT_TASK, committed).stBody.stCSRequestCommitTask.iTaskID);
            InGame.RunUntil(() => tasks.curMainTaskData.TaskBase.iTaskID == 2);
            if (UI.GetUI(UIID.UIID_NPCDialog) != null)
            {
                Click("ConversationPanel");
            }
            FunctionUnlockUI popup = null;
            InGame.RunUntil(() => (popup = UI.GetUI<FunctionUnlockUI>(UIID.UIID_FunctionUnlock)) != null && popup.FuncName.text == "Task list");
            Assert.Equal("Task list is open.", popup.FuncDes.text);
            Assert.True(InGame.Click("ClickMask"));
            InGame.RunUntil(() => entry.activeSelf && UI.GetUI(UIID.UIID_FunctionUnlock) == null, 5);

            GameObject mask = null;
            InGame.RunUntil(() => (mask = UI.GetUI(UIID.UIID_NewGuideMask)) != null && help.transform.parent == mask.transform, 10);
            NewGuideUI hint = null;
            InGame.RunUntil(() => (hint = mask.GetComponentInChildren<NewGuideUI>()) != null && hint.Des.text == "Help is here: click it.", 10);
            int recorded = InGame.Sent(EnmCmdID.CS_REQ_ADD_GUIDE_RECORD).Count;
            // The mask shows a frame before the player can click it: the guide's start runs on into the next frame.
            Engine.Step();
            Click("Button_Help");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_NewGuideMask) == null && UI.GetUI(UIID.UIID_HelpUI) != null, 10);
            Assert.Equal(new[] { helpMenu, helpMenu.GetChild(place) }, new[] { help.transform.parent, help.transform });
            InGame.RunUntil(() => (hint = help.GetComponentInChildren<NewGuideUI>()) != null && hint.Des.text == "Come back here whenever you need help.", 10);
            // The free step is recorded as it shows; its click ends the group, recorded again.
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_ADD_GUIDE_RECORD).Count > recorded, 10);
            int shown = InGame.Sent(EnmCmdID.CS_REQ_ADD_GUIDE_RECORD).Count;
            Click("Button_Help/GuideSmallRight(Clone)/TextArea");
            Assert.Equal(1, InGame.Next(EnmCmdID.CS_REQ_ADD_GUIDE_RECORD, shown).stBody.stCSReqAddGuideRecord.iGuideID);
            InGame.RunUntil(() => help.GetComponentInChildren<NewGuideUI>() == null, 5);
            Click("HelpUI(Clone)/CloseButton#1");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_HelpUI) == null, 5);

            // The hero's level and tasks as at login again, and the buy-exp offer back, the server's answer to its asking in.
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR, body =>
            {
                body.stCSNotifyActorProp.dwPlayerID = (uint)hero.serialID;
                ActorBaseAttrPair attr = body.stCSNotifyActorProp.stActorProp.astAttr[body.stCSNotifyActorProp.stActorProp.bTotal++];
                attr.nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
                attr.stValue.iValue = 1;
            });
            InGame.Deliver(EnmCmdID.CS_CMD_NOTIFY_TASK_INFO, body => { });
            if (offered)
            {
                int asked = InGame.Sent(EnmCmdID.CS_REQ_BUY_EXP_GET_DATA).Count;
                UI.ReqLoadUI(UIID.UIID_BuyExpUI);
                InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_BUY_EXP_GET_DATA).Count > asked);
                System.Diagnostics.Stopwatch answered = System.Diagnostics.Stopwatch.StartNew();
                InGame.RunUntil(() => answered.ElapsedMilliseconds > 500);
            }
        }

        /// <summary>
        /// The herb the server brings into sight at entering (a gather object takes gathering under a server id
        /// alone): a tap opens its talk tree, whose gather option asks the server to gather it by its id; the
        /// server's gathering and its end take the herb away.
        /// </summary>
        [Fact]
        public void HerbInSightOpensItsTalkTreeWhoseOptionGathersIt()
        {
            InGame.Enter();
            INPCManager npcs = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            InGame.RunUntil(() => npcs.GetNPCsByNumber(Herb).Count > 0);
            int id = npcs.GetNPCsByNumber(Herb).First();
            int gathered = InGame.Sent(EnmCmdID.CS_CMD_REQ_GATHER_OBJ).Count;
            ClickAction(TalkTo(Herb), "Gather");
            Assert.Equal((uint)id, InGame.Next(EnmCmdID.CS_CMD_REQ_GATHER_OBJ, gathered).stBody.stCSReqGatherObj.m_unGatherObjID);
            InGame.RunUntil(() => GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID(id) == null);
            if (UI.GetUI(UIID.UIID_NPCDialog) != null)
            {
                Click("ConversationPanel");
            }
        }

        /// <summary>
        /// The beginner login rewards from the menu bar's events show today's reward of the server's notice and the
        /// big one's days to go; claiming sends the day of today's reward.
        /// </summary>
        [Fact]
        public void LoginRewardsShowTheServersRewardsAndClaimTodays()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_BEGINNER_SIGNIN_INFO, body =>
            {
                CSNotifyBeginnerSigninInfo info = body.stCSNotifyBeginnerSigninInfo;
                info.iCurrDay = 2;
                info.iTodayAwardCnt = 1;
                info.astTodayAward[0].iItemNo = 10001;
                info.astTodayAward[0].iItemNum = 1;
                info.astTodayAward[0].iDay = 2;
                info.bHaveBigAward = 1;
                info.stBigAward.iItemNo = 10002;
                info.stBigAward.iItemNum = 1;
                info.stBigAward.iDay = 7;
            });
            ClickMenu("Button_HuoDong");
            InGame.RunUntil(() => GameObject.Find("Button4") != null, 5);
            Click("Button4");
            LoginRewardUI ui = Opened<LoginRewardUI>(UIID.UIID_LoginRewardUI);
            Assert.Equal(GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys).BuildGameProps(10001).PropsName, ui.getNowItemName.text);
            Assert.Contains("5", ui.getLaterTips.text);
            int claimed = InGame.Sent(EnmCmdID.CS_REQ_BEGINNER_SIGNIN_AWARD).Count;
            Click("GetNowButton");
            Assert.Equal(2, InGame.Next(EnmCmdID.CS_REQ_BEGINNER_SIGNIN_AWARD, claimed).stBody.stCSReqBeginnerSigninAward.iDay);
            Click("LoginRewardUI(Clone)/CloseButton");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_LoginRewardUI) == null, 5);
            Click("Button_HuoDong");
        }

        /// <summary>
        /// The seven-day event from the menu bar's events asks for the event; the server's answer shows its score
        /// against the total.
        /// </summary>
        [Fact]
        public void SevenDayEventAsksForTheEventAndShowsTheServersScore()
        {
            InGame.Enter();
            int asked = InGame.Sent(EnmCmdID.CS_REQ_GET_QI_TIAN_LE_ACT_INFO).Count;
            ClickMenu("Button_HuoDong");
            InGame.RunUntil(() => GameObject.Find("Button6") != null, 5);
            Click("Button6");
            QiTianLeCtrl ui = Opened<QiTianLeCtrl>(UIID.UIID_QiTianLePanel);
            InGame.Next(EnmCmdID.CS_REQ_GET_QI_TIAN_LE_ACT_INFO, asked);
            int now = (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            InGame.Deliver(EnmCmdID.CS_RSP_GET_QI_TIAN_LE_ACT_INFO, body =>
            {
                body.stCSRspGetQiTianLeActInfo.iActStartTime = now;
                body.stCSRspGetQiTianLeActInfo.iActEndTime = now + 7 * SharedConstVal.SECOUNT_ONE_DAY;
                body.stCSRspGetQiTianLeActInfo.iFinalAwardTime = now + 7 * SharedConstVal.SECOUNT_ONE_DAY;
                body.stCSRspGetQiTianLeActInfo.wCurScore = 30;
                body.stCSRspGetQiTianLeActInfo.wTotalScore = 120;
            });
            Assert.Equal("30/120", ui.totalProgress2.text);
            Click("QiTianLePanel(Clone)/CloseButton");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_QiTianLePanel) == null, 5);
            Click("Button_HuoDong");
        }

        /// <summary>
        /// The elder's grinding-map option asks first; OK asks the server to enter the map. The innkeeper's hot
        /// spring asks the server for the spa.
        /// </summary>
        [Fact]
        public void TalkOptionsAskBeforeTheGrindingMapAndSendTheSpaRequest()
        {
            InGame.Enter();
            int entered = InGame.Sent(EnmCmdID.CS_REQ_ENTER_GUAJI_MAP).Count;
            ClickAction(TalkTo(Elder), "Grinding map");
            Opened<MessageBoxResponse>(UIID.UIID_MessageBox);
            Assert.Equal(entered, InGame.Sent(EnmCmdID.CS_REQ_ENTER_GUAJI_MAP).Count);
            Click("UIRoot_YL/MessageBoxLayer/MessageBox(Clone)/OKButton");
            InGame.Next(EnmCmdID.CS_REQ_ENTER_GUAJI_MAP, entered);

            int spa = InGame.Sent(EnmCmdID.CS_REQ_GET_SPA_INFO).Count;
            ClickAction(TalkTo(Innkeeper), "Hot spring");
            InGame.Next(EnmCmdID.CS_REQ_GET_SPA_INFO, spa);
            if (UI.GetUI(UIID.UIID_NPCDialog) != null)
            {
                Click("ConversationPanel");
            }
        }

        /// <summary>
        /// The grinding map that the activity system lets go takes none of its replies; started again, it takes them.
        /// </summary>
        [Fact]
        public void GrindingMapLetGoTakesNoReplies()
        {
            InGame.Enter();
            GuajiMap map = GameKernel.Get<IActivitySystem>(EServiceType.ActivitySystem).GetGuajiMap();
            IYlmConnector server = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr);
            map.UnInit();
            Assert.Null(server.GetMsgHandler((uint)EnmCmdID.CS_RES_LEAVE_GUAJI_MAP));
            map.Init();
            Assert.NotNull(server.GetMsgHandler((uint)EnmCmdID.CS_RES_LEAVE_GUAJI_MAP));
        }

        /// <summary>
        /// Joining the weekly travel task on the activity list asks for the week's task; its screen shows the task
        /// the server named and accepts it.
        /// </summary>
        [Fact]
        public void ActivityListOpensTheWeeklyTravelTaskWhichAcceptsTheServersTask()
        {
            InGame.Enter();
            int asked = InGame.Sent(EnmCmdID.CS_CMD_REQ_GET_ZHOUYOU_TASK).Count;
            Join("Weekly travel");
            InGame.Next(EnmCmdID.CS_CMD_REQ_GET_ZHOUYOU_TASK, asked);

            TravelTaskUI ui = Opened<TravelTaskUI>(UIID.UIID_TravelTaskUI);
            Assert.Equal("Travel task", ui.taskName.text);
            int accepted = InGame.Sent(EnmCmdID.CS_CMD_REQ_ACCEPT_TASK).Count;
            Click("AcceptButton");
            Assert.Equal(101, InGame.Next(EnmCmdID.CS_CMD_REQ_ACCEPT_TASK, accepted).stBody.stCSRequestAcceptTask.iTaskID);
            Assert.Null(UI.GetUI(UIID.UIID_TravelTaskUI));
        }

        /// <summary>
        /// The welfare panel's level-seal tab, when the server lists it, shows the seal's award and the gift of the
        /// benefit table under the poster of its grade; its button claims the award.
        /// </summary>
        [Fact]
        public void WelfareLevelSealTabShowsTheServersAwardAndClaimsIt()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_LIST, body =>
            {
                body.stCSNotifyBenefitTabList.iTabCnt = 2;
                body.stCSNotifyBenefitTabList.abTabTypeList[0] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT;
                body.stCSNotifyBenefitTabList.abTabTypeList[1] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_LEVEL_SEAL;
            });
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_DATA, body =>
            {
                CSResGetBenefitData data = body.stCSResGetBenefitData;
                data.bFullFlag = 1;
                CSOneBenefitAward seal = data.astAwardEntry[data.iAwardEntryCnt++];
                seal.bAwardType = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_LEVEL_SEAL;
                seal.bStatus = (byte)EnmBenefitAwardStatus.ENM_BENEFIT_AWARD_STATUS_REACH;
                seal.bSendType = (byte)CommonBool.COMMON_BOOL_YES;
                seal.iAwardItemNo = 10001;
                seal.nAwardItemCnt = 1;
                seal.iGiftShowID = 2;
                seal.stKey.iLevelSealGrade = 40;
            });
            ClickMenu("Button_Fuli");
            InGame.RunUntil(() => InGame.Click("FuliPanel(Clone)/Tabs/6"));
            FuliPanel ui = UI.GetUI<FuliPanel>(UIID.UIID_FuliPanel);
            Assert.Contains("40", ui.m_TexPoster.text);
            Assert.Equal(3, ui.m_goLevelSealAwardList.transform.childCount);
            Assert.Equal(2, ui.m_goLevelSealAwardList.transform.GetChild(2).GetComponentInChildren<IconBox>().Props.Count);

            int claimed = InGame.Sent(EnmCmdID.CS_BENEFIT_REQ_GET_AWARD).Count;
            Click("FuliPanel(Clone)/Content/LevelSealPanel/GetButton");
            CSReqGetBenefitAward request = InGame.Next(EnmCmdID.CS_BENEFIT_REQ_GET_AWARD, claimed).stBody.stCSReqGetBenefitAward;
            Assert.Equal((byte)pelnelix.BenefitTabType.BENEFIT_TYPE_LEVEL_SEAL, request.bAwardType);
            Assert.Equal(40, request.stKey.iLevelSealGrade);
            Click("FuliPanel(Clone)/CloseButton");
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_DATA, body => body.stCSResGetBenefitData.bFullFlag = 1);
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_LIST, body =>
            {
                body.stCSNotifyBenefitTabList.iTabCnt = 1;
                body.stCSNotifyBenefitTabList.abTabTypeList[0] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT;
            });
        }

        /// <summary>
        /// The welfare panel opens at the first tab the server lists, the daily sign-in, with the server's days;
        /// today's icon claims its day and the server's answer marks it taken. The level tab lists the award that
        /// is due before the one not reached, and a row claims its level's award.
        /// </summary>
        [Fact]
        public void WelfareSignInClaimsTodayAndTheLevelTabListsTheAwardDueFirst()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_LIST, body =>
            {
                body.stCSNotifyBenefitTabList.iTabCnt = 2;
                body.stCSNotifyBenefitTabList.abTabTypeList[0] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_DAILY_SIGNIN;
                body.stCSNotifyBenefitTabList.abTabTypeList[1] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_REACH_LEVEL;
            });
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_DATA, body =>
            {
                CSResGetBenefitData data = body.stCSResGetBenefitData;
                data.bFullFlag = 1;
                foreach (short day in new short[] { 1, 2, 99 })
                {
                    CSOneBenefitAward sign = data.astAwardEntry[data.iAwardEntryCnt++];
                    sign.bAwardType = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_DAILY_SIGNIN;
                    sign.stKey.construct(sign.bAwardType);
                    sign.stKey.stSignIn.iDay = day;
                    sign.bStatus = (byte)(day == 1 ? ENM_DAYSIGN_STATUS.DAYSIGN_ISOK : ENM_DAYSIGN_STATUS.DAYSIGN_NOT);
                    sign.iAwardItemNo = 10001;
                    sign.nAwardItemCnt = 1;
                }
                foreach (int level in new[] { 10, 1 })
                {
                    CSOneBenefitAward reach = data.astAwardEntry[data.iAwardEntryCnt++];
                    reach.bAwardType = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_REACH_LEVEL;
                    reach.stKey.iRoleLevelGrade = level;
                    reach.bStatus = (byte)(level == 1 ? EnmBenefitAwardStatus.ENM_BENEFIT_AWARD_STATUS_REACH : EnmBenefitAwardStatus.ENM_BENEFIT_AWARD_STATUS_NONE);
                    reach.iGiftShowID = 2;
                }
            });
            ClickMenu("Button_Fuli");
            Opened<FuliPanel>(UIID.UIID_FuliPanel);
            InGame.RunUntil(() => GameObject.Find("SignInPanel/Day1/icon") != null);
            Assert.True(GameObject.Find("SignInPanel/Day1/icon").GetComponent<Button>().interactable);
            Assert.False(GameObject.Find("SignInPanel/Day2/icon").GetComponent<Button>().interactable);
            int claimed = InGame.Sent(EnmCmdID.CS_BENEFIT_REQ_GET_AWARD).Count;
            Click("SignInPanel/Day1/icon");
            Assert.Equal(1, InGame.Next(EnmCmdID.CS_BENEFIT_REQ_GET_AWARD, claimed).stBody.stCSReqGetBenefitAward.stKey.stSignIn.iDay);
            InGame.RunUntil(() => GameObject.Find("SignInPanel/Day1/selectBg") != null);

            Click("FuliPanel(Clone)/Tabs/3");
            InGame.RunUntil(() => GameObject.Find("LevelPanel/List") != null && GameObject.Find("LevelPanel/List").transform.childCount == 2);
            Click("LevelPanel/List/Row(Clone)/GetButton#1");
            Assert.Equal(1, InGame.Next(EnmCmdID.CS_BENEFIT_REQ_GET_AWARD, claimed + 1).stBody.stCSReqGetBenefitAward.stKey.iRoleLevelGrade);
            Click("FuliPanel(Clone)/CloseButton");
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_DATA, body => body.stCSResGetBenefitData.bFullFlag = 1);
        }

        /// <summary>
        /// The welfare panel's newest activities tab lists the server's activities from the activity-control table;
        /// the server-merge row opens its rewards, which show the server's count claimed, and the claim asks for
        /// the merge's award of the type the server gave.
        /// </summary>
        [Fact]
        public void ActivitiesPageOpensTheServerMergeRewardsWhichClaimTheAward()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_LIST, body =>
            {
                body.stCSNotifyBenefitTabList.iTabCnt = 1;
                body.stCSNotifyBenefitTabList.abTabTypeList[0] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_NEWEST;
            });
            ClickMenu("Button_Fuli");
            InGame.RunUntil(() => InGame.Click("FuliPanel(Clone)/Tabs/12"));
            InGame.RunUntil(() => GameObject.Find("ActControlPanelUI(Clone)") != null);
            Engine.Step();
            InGame.Deliver(EnmCmdID.CS_RES_OPERATION_ACT_BRIEF_INFO, body =>
            {
                body.stCSResOperationActBriefInfo.bPageType = MACROS_COMM_MACRO.ENM_OPERATION_ACT_PAGE_TYPE_NEW_ACT;
                body.stCSResOperationActBriefInfo.nActTypeCount = 1;
                body.stCSResOperationActBriefInfo.astOperationActBriefInfo[0].iActType = 2;
            });
            Assert.Equal("Server merge rewards", GameObject.Find("nodeClone2/TitleText").GetComponent<Text>().text);
            int opened = InGame.Sent(EnmCmdID.CS_REQ_OPEN_HEFU_PANEL).Count;
            Click("nodeClone2");
            HeFu ui = Opened<HeFu>(UIID.UIID_HeFuPanel);
            InGame.Next(EnmCmdID.CS_REQ_OPEN_HEFU_PANEL, opened);
            InGame.Deliver(EnmCmdID.CS_RES_OPEN_HEFU_PANEL, body =>
            {
                body.stCSResOpenHefuPanel.bActType = MACROS_COMM_MACRO.ENM_HEFU_ACT_TYPE_AFTER_HEFU;
                body.stCSResOpenHefuPanel.iMaxGetItemCnt = 1;
            });
            Assert.Equal("0/1", ui.mCntLeft.text);
            Assert.True(ui.mAfterHeFuRootObj.activeSelf);
            int claimed = InGame.Sent(EnmCmdID.CS_REQ_GET_HEFU_AWARD).Count;
            Click("HeFuPanel(Clone)/GetAwardButton");
            Assert.Equal(2, InGame.Next(EnmCmdID.CS_REQ_GET_HEFU_AWARD, claimed).stBody.stCSReqGetHefuAward.bActType);
            InGame.Deliver(EnmCmdID.CS_RES_GET_HEFU_AWARD, body =>
            {
                body.stCSResGetHefuAward.iHaveGetItemCnt = 1;
                body.stCSResGetHefuAward.iMaxGetItemCnt = 1;
            });
            Assert.Equal("1/1", ui.mCntLeft.text);
            Click("HeFuPanel(Clone)/CloseButton");
            Click("FuliPanel(Clone)/CloseButton");
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_LIST, body =>
            {
                body.stCSNotifyBenefitTabList.iTabCnt = 1;
                body.stCSNotifyBenefitTabList.abTabTypeList[0] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT;
            });
        }

        /// <summary>
        /// The welfare panel's fund tab shows the PC account rewards of a bound account: the bind award's gold and
        /// the awards of the server's list by their table rows; the bind award's button claims it.
        /// </summary>
        [Fact]
        public void WelfareFundTabShowsThePCAccountRewardsAndClaimsTheBindAward()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_LIST, body =>
            {
                body.stCSNotifyBenefitTabList.iTabCnt = 1;
                body.stCSNotifyBenefitTabList.abTabTypeList[0] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_FUND;
            });
            // The bind state asks for the awards again: its answer comes before the awards below.
            CSResGetXGameBenefitStat asked = PCUserFuliSystem.Instance.m_AllStateInfo;
            InGame.Deliver(EnmCmdID.CS_RES_GET_XGAME_BIND_STAT, body => body.stCSResGetXGameBindStat.bBindStat = MACROS_COMM_MACRO.ENM_XGAME_ACCOUNT_BIND_CURR);
            InGame.RunUntil(() => PCUserFuliSystem.Instance.m_AllStateInfo != asked);
            InGame.Deliver(EnmCmdID.CS_RES_GET_XGAME_BENEFIT_STAT, body =>
            {
                CSResGetXGameBenefitStat awards = body.stCSResGetXGameBenefitStat;
                awards.llReturnBindGold = 500;
                for (byte act = 1; act <= 2; act++)
                {
                    awards.astBenefitStat[awards.bActNum++].bActNo = act;
                }
            });
            ClickMenu("Button_Fuli");
            InGame.RunUntil(() => InGame.Click("FuliPanel(Clone)/Tabs/69"));
            PCUserFuliUI page = UI.GetUI(UIID.UIID_FuliPanel).GetComponentInChildren<PCUserFuliUI>();
            InGame.RunUntil(() => page.m_BindAwardMoney.text == "500", 5);
            Assert.False(page.m_NoBind.activeSelf);
            Assert.Equal(new[] { "Award 2" }, page.GetComponentsInChildren<PcUserFuliItem>().Select(row => row.m_texName.text));
            int claimed = InGame.Sent(EnmCmdID.CS_REQ_GET_XGAME_BENEFIT_AWARD).Count;
            Click("PCUserFuliPanel/HasBind/GetButton");
            Assert.Equal(1, InGame.Next(EnmCmdID.CS_REQ_GET_XGAME_BENEFIT_AWARD, claimed).stBody.stCSReqGetXGameBenefitAward.bActNo);
            Click("FuliPanel(Clone)/CloseButton");
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_LIST, body =>
            {
                body.stCSNotifyBenefitTabList.iTabCnt = 1;
                body.stCSNotifyBenefitTabList.abTabTypeList[0] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT;
            });
        }

        /// <summary>
        /// The server's notice of a returning player's events opens them from the menu bar's events at the first
        /// the server opened, the daily gifts: the finished gift's button claims it by its number, and a gift not
        /// yet finished has none until the server tells it finished.
        /// </summary>
        [Fact]
        public void ReturningPlayerDailyGiftsClaimTheFinishedGift()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_BACKFLOW_ACT_INFO, body =>
            {
                CSNotifyBackflowActInfo info = body.stCSNotifyBackflowActInfo;
                info.iActLeftTime = SharedConstVal.SECOUNT_ONE_DAY;
                info.bActCnt = 1;
                info.astActList[0].bActNo = (byte)EnmBackflowActNo.ENM_BACKFLOW_ACT_DAILY_AWARD;
                // Open: any status but inactive (0).
                info.astActList[0].bActStatus = MACROS_COMM_MACRO.ENM_BACKFLOW_ACT_STATUS_OPEN;
                info.stDailyAwardAct.bItemCnt = 2;
                for (int i = 0; i < 2; i++)
                {
                    info.stDailyAwardAct.astDailyAwardItemList[i].iSeq = i + 1;
                    info.stDailyAwardAct.astDailyAwardItemList[i].bIsFinished = (byte)(i == 0 ? 1 : 0);
                }
            });
            ClickMenu("Button_HuoDong");
            InGame.RunUntil(() => GameObject.Find("Button_BackFlow") != null, 5);
            Click("Button_BackFlow");
            Opened<BackFlowMainNewUI>(UIID.UIID_BackFlowMainUI);
            InGame.RunUntil(() => GameObject.Find("Gift1/GetButton") != null, 5);
            Assert.Null(GameObject.Find("Gift2/GetButton"));
            int claimed = InGame.Sent(EnmCmdID.CS_REQ_GET_BACKFLOW_ACT_AWARD).Count;
            Click("Gift1/GetButton");
            CSReqGetBackflowActAward request = InGame.Next(EnmCmdID.CS_REQ_GET_BACKFLOW_ACT_AWARD, claimed).stBody.stCSReqGetBackflowActAward;
            Assert.Equal((byte)EnmBackflowActNo.ENM_BACKFLOW_ACT_DAILY_AWARD, request.bActNo);
            Assert.Equal(1, request.iActParam);
            // The second day, reached later, can then be claimed.
            InGame.Deliver(EnmCmdID.CS_NOTIFY_BACKFLOW_ACT_INFO_UPDATE, body =>
            {
                CSNotifyBackflowActInfoUpdate update = body.stCSNotifyBackflowActInfoUpdate;
                update.bActNo = update.stActAttr.bActNo = (byte)EnmBackflowActNo.ENM_BACKFLOW_ACT_DAILY_AWARD;
                update.stActAttr.bActStatus = MACROS_COMM_MACRO.ENM_BACKFLOW_ACT_STATUS_OPEN;
                update.stActInfo.stDailyAwardAct.bItemCnt = 2;
                for (int i = 0; i < 2; i++)
                {
                    update.stActInfo.stDailyAwardAct.astDailyAwardItemList[i].iSeq = i + 1;
                    update.stActInfo.stDailyAwardAct.astDailyAwardItemList[i].bIsFinished = 1;
                }
            });
            InGame.RunUntil(() => GameObject.Find("Gift2/GetButton") != null, 5);
            Click("BackFlowNewUI(Clone)/CloseButton");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_BackFlowMainUI) == null, 5);
            Click("Button_HuoDong");
        }
    }
}
