// Part of the start program (stands for the prefabs under Resources): the activity list and the screens its
// activities open (bounty orders, weekly travel tasks, the imperial board, the quiz), built in code with blank art.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;
using static GameStart.TaskViews;

namespace GameStart
{
    public static class ActivityViews
    {
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Activity/ActivityUI", BuildActivity);
            Engine.RegisterPrefab("UI/Prefabs/Activity/ActivityTip", BuildActivityTip);
            Engine.RegisterPrefab("UI/Prefabs/Activity/KillActivityBox", BuildKillActivityBox);
            Engine.RegisterPrefab("UI/Prefabs/Task/TaoFaLingUI", BuildTaoFaLing);
            Engine.RegisterPrefab("UI/Prefabs/Task/SelectTaoFaUI", BuildSelectTaoFa);
            Engine.RegisterPrefab("UI/Prefabs/Task/TravelTaskUI", BuildTravelTask);
            Engine.RegisterPrefab("UI/Prefabs/Task/EmperorTaskUI", BuildEmperorTask);
            Engine.RegisterPrefab("UI/Prefabs/AnswerQuestions/AnswerQuestionsUI", BuildAnswerQuestions);
            Engine.RegisterPrefab("UI/Prefabs/Others/HelpUI", BuildHelp);
            Engine.RegisterPrefab("UI/Prefabs/Reward/LoginRewardUI", BuildLoginReward);
            Engine.RegisterPrefab("UI/Prefabs/QiTianLe/QiTianLePanel", BuildQiTianLe);
            Engine.RegisterPrefab("UI/Prefabs/BackFlow/BackFlowNewUI", BuildBackFlow);
            Engine.RegisterPrefab("UI/Prefabs/Others/ActControlPanelUI", BuildActControl);
            Engine.RegisterPrefab("UI/Prefabs/Others/gameTargetPanel", BuildGameTarget);
            Engine.RegisterPrefab("UI/Prefabs/HeFu/HeFuPanel", BuildHeFu);
        }

        /// <summary>
        /// The welfare panel's activities page: the hidden activity node it clones into its layout for each
        /// activity the server lists (background, icon, title, detail, countdown, highlight; a tap opens the
        /// activity's screen), and one blank background and icon for the table's first art of each.
        /// </summary>
        static GameObject BuildActControl()
        {
            GameObject go = View("ActControlPanelUI");
            ActControlPanelUI ui = go.AddComponent<ActControlPanelUI>();
            ui.m_BgImageSprite = new Sprite[1];
            ui.m_IconImageSprite = new Sprite[1];
            ui.m_NodeTemplate = Node("Node", go, false);
            ui.m_NodeTemplate.AddComponent<Button>();
            Part<Image>("BgImage", ui.m_NodeTemplate);
            Part<Image>("IconImage", ui.m_NodeTemplate);
            Label("TitleText", ui.m_NodeTemplate);
            Label("DetailText", ui.m_NodeTemplate);
            Label("TimerText", ui.m_NodeTemplate);
            Node("Effect", ui.m_NodeTemplate, false);
            FillFields(ui);
            return go;
        }

        /// <summary>The welfare panel's game-target page: its content is Lua's, so the page is a plain holder.</summary>
        static GameObject BuildGameTarget()
        {
            return View("gameTargetPanel");
        }

        /// <summary>
        /// The server-merge rewards: the servers to merge and the time left before it, or the text after it, the
        /// award list (each award's icon and name), the count claimed, the claim, rules and close buttons.
        /// </summary>
        static GameObject BuildHeFu()
        {
            GameObject go = View("HeFuPanel");
            HeFu ui = go.AddComponent<HeFu>();
            GameObject awards = Node("AwardList", go);
            ui.mAwardlst = awards.AddComponent<YLHContentSelfAdapt>();
            ui.mAwardlst.m_contents = Node("Content", awards).GetComponent<RectTransform>();
            ui.mAwardTemplate = Node("AwardItem", go, false);
            Icon("props", ui.mAwardTemplate);
            Label("name", ui.mAwardTemplate);
            ui.mBeforeHeFuRootObj = Node("BeforeHeFu", go);
            ui.mBeforeHeFu_TimeLeft = Label("TimeLeft", ui.mBeforeHeFuRootObj);
            ui.mBeforeHeFu_Svr1 = Label("Server1", ui.mBeforeHeFuRootObj);
            ui.mBeforeHeFu_Svr2 = Label("Server2", ui.mBeforeHeFuRootObj);
            ui.mAfterHeFuRootObj = Node("AfterHeFu", go, false);
            ui.mBtnGetAwardOjb = Btn("GetAwardButton", go, ui.OnClickGetAward).gameObject;
            Btn("RulesButton", go, ui.OnClickShowHeFuRules);
            Btn("CloseButton", go, ui.OnClickCloseDlg);
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// The seven-day event: its dates, the final rewards with the score's progress and the time left, the seven
        /// day tabs named by their opening day (1 to 7) as the panel reads them, the hidden activity-type tab and
        /// activity row it clones into their groups, the day's activity list, help, claim and close.
        /// </summary>
        static GameObject BuildQiTianLe()
        {
            GameObject go = View("QiTianLePanel");
            QiTianLeCtrl ui = go.AddComponent<QiTianLeCtrl>();
            ui.activityStartTime = Label("StartTime", go);
            ui.activityEndTime = Label("EndTime", go);
            GameObject total = Node("TotalAward", go);
            ui.totalAwardIcons = new System.Collections.Generic.List<IconBox>(Parts<IconBox>("IconBox", total, 3));
            ui.totalAwardName = Label("AwardName", total);
            ui.totalAwardName2 = Label("AwardName2", total);
            ui.totalAvailable = Label("Available", total);
            ui.totalProgress2 = Label("Progress", total);
            ui.progressSld = Part<Slider>("ProgressSlider", total);
            ui.leftTime = Label("LeftTime", total);
            ui.questionBtn = Btn("QuestionButton", go, ui.OnQuestionBtn).gameObject;
            ui.getTotalAwardBtn = Btn("GetTotalAwardButton", total, ui.OnGetTotalAwardBtn).gameObject;
            ui.dayTabGroup = Node("DayTabs", go);
            ToggleGroup days = ui.dayTabGroup.AddComponent<ToggleGroup>();
            for (int day = 1; day <= 7; day++)
            {
                Check(day.ToString(), ui.dayTabGroup, false).group = days;
            }
            ui.activityTabGroup = Part<GridLayoutGroup>("ActivityTabs", go);
            ui.activityTabItem = Node("ActivityTab", go, false);
            ui.activityTabItem.AddComponent<Toggle>();
            Label("Text", ui.activityTabItem);
            ui.activityGroup = Node("Activities", go);
            ui.activityItem = Node("Activity", go, false);
            ui.activityScroll = Scroll<QiTianLeActivityItem>("ActivityScroll", go);
            Btn("CloseButton", go, ui.OnCloseBtn);
            return go;
        }

        /// <summary>
        /// The returning player's events: the time left, a tab an event by its number (1 to 6, each with its selected
        /// and plain name, shown for the events the server opened) and the daily gifts' page (event 3): a week's gift
        /// icons with their claim buttons (wired by the page itself) and its tip; close.
        /// </summary>
        static GameObject BuildBackFlow()
        {
            GameObject go = View("BackFlowNewUI");
            BackFlowMainNewUI ui = go.AddComponent<BackFlowMainNewUI>();
            ui.m_texLeftTime = Label("LeftTime", go);
            GameObject tabs = Node("Tabs", go);
            ToggleGroup group = tabs.AddComponent<ToggleGroup>();
            ui.m_objActTypeTabs = new GameObject[(int)net.EnmBackflowActNo.ENM_BACKFLOW_ACT_INVALID];
            ui.m_ActTypeCtrls = new BackFlowActCtrl[ui.m_objActTypeTabs.Length];
            for (int act = 1; act < ui.m_objActTypeTabs.Length; act++)
            {
                Toggle tab = Check("Tab" + act, tabs, false);
                tab.group = group;
                Label("Text_Sel", tab.gameObject);
                Label("Text_Nor", tab.gameObject);
                ui.m_objActTypeTabs[act] = tab.gameObject;
            }
            GameObject page = Node("DailyAwardPanel", go, false);
            DailyAwardCtrl daily = page.AddComponent<DailyAwardCtrl>();
            daily.actType = net.EnmBackflowActNo.ENM_BACKFLOW_ACT_DAILY_AWARD;
            daily.awardIcons = new IconBox[7];
            daily.getBtns = new Button[daily.awardIcons.Length];
            for (int i = 0; i < daily.awardIcons.Length; i++)
            {
                GameObject gift = Node("Gift" + (i + 1), page);
                daily.awardIcons[i] = Icon("Icon", gift);
                daily.getBtns[i] = Part<Button>("GetButton", gift);
                Label("Text", daily.getBtns[i].gameObject);
            }
            daily.tipText = Label("Tip", page);
            ui.m_ActTypeCtrls[(int)daily.actType] = daily;
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>
        /// The welfare panel's pages of the types before the level seal, in the slot of their type less one: the
        /// sign-in's seven days and the every-day award (each day's icon claims its day), and the online-time,
        /// level, family and country-war pages. The online, level and family pages list their awards as rows cloned
        /// from their hidden row (the panel's OnlineLevelFamilyFuli), each with its condition, item or gift icons
        /// and claim button. The survey (type 7) has no page. Then the fund page (type 69).
        /// </summary>
        public static void AddWelfarePages(FuliPanel ui, GameObject go)
        {
            GameObject sign = ui.m_goFuliPanels[0] = Node("SignInPanel", ui.m_fuliContent, false);
            SignFuli signIn = sign.AddComponent<SignFuli>();
            signIn.m_goDays = new GameObject[8];
            signIn.m_YLIcons = new IconBox[8];
            for (int i = 0; i < signIn.m_goDays.Length; i++)
            {
                int day = i < 7 ? i + 1 : 99;
                signIn.m_goDays[i] = Node("Day" + day, sign);
                signIn.m_YLIcons[i] = IntBtn("icon", signIn.m_goDays[i], signIn.OnSignButtonClick, day).gameObject.AddComponent<IconBox>();
                Node("selectBg", signIn.m_goDays[i], false);
                Label("dayNum", signIn.m_goDays[i]);
            }
            signIn.m_goEffect = Node("Effect", sign, false);
            FillFields(signIn);
            foreach (GameObject platform in new GameObject[] { signIn.m_objWXCenter, signIn.m_objQQCenter, signIn.m_objQQvipQQCenter,
                signIn.m_objQQvip, signIn.m_objQQSvipQQCenter, signIn.m_objQQSvip })
            {
                platform.SetActive(false);
            }
            ui.m_YlSpecialIcon = Part<IconBox>("SpecialIcon", go);
            OnlineLevelFamilyFuli lists = go.AddComponent<OnlineLevelFamilyFuli>();
            lists.m_goThreeTypeList = new GameObject[3];
            lists.m_goThreeTypeInstance = new GameObject[3];
            string[] names = { "Online", "Level", "Family" };
            for (int i = 0; i < names.Length; i++)
            {
                GameObject page = ui.m_goFuliPanels[i + 1] = Node(names[i] + "Panel", ui.m_fuliContent, false);
                lists.m_goThreeTypeList[i] = Node("List", page);
                lists.m_goThreeTypeInstance[i] = WelfareRow(page);
            }
            Label("leftTime", lists.m_goThreeTypeInstance[0]);
            ui.m_texOnlineOpenTip = Label("OpenTip", ui.m_goFuliPanels[1]);
            ui.m_texOnlineLevelTip = Label("LevelTip", ui.m_goFuliPanels[1]);
            ui.m_texFamilyFuliTip = Label("Tip", ui.m_goFuliPanels[3]);
            GameObject war = ui.m_goFuliPanels[4] = Node("CountryWarPanel", ui.m_fuliContent, false);
            ui.m_goRealCountryWarItem = Node("RealAward", war, false);
            Icon("icon", ui.m_goRealCountryWarItem);
            ui.m_goCountryWarAwardList = Node("AwardList", war);
            ui.m_goCountryWarItem = Node("AwardItem", war, false);
            Icon("icon", ui.m_goCountryWarItem);
            ui.m_btnWarFuli = Btn("GetButton", war, ui.OnClickGetCountryWarFuli);
            ui.m_texWarFuli = Label("Text", ui.m_btnWarFuli.gameObject);
            Btn("JoinButton", war, ui.OnClickJoinCountyWar);
            System.Array.Resize(ref ui.m_goFuliPanels, (int)pelnelix.BenefitTabType.BENEFIT_TYPE_FUND);
            ui.m_goFuliPanels[ui.m_goFuliPanels.Length - 1] = PCUserFuliPage(ui.m_fuliContent);
        }

        /// <summary>
        /// The welfare panel's fund page (type 69, the slot of its type less one; its tab's dot is PCUserFuliSystem's):
        /// the PC account rewards. Not bound: the text and the bind button; bound: the bind award's gold, the bound
        /// account, its claim button, and the awards the server lists, a row each (name, condition, item, claim).
        /// </summary>
        static GameObject PCUserFuliPage(GameObject parent)
        {
            GameObject page = Node("PCUserFuliPanel", parent, false);
            PCUserFuliUI ui = page.AddComponent<PCUserFuliUI>();
            ui.m_NoBind = Node("NoBind", page);
            ui.m_NoBindDescText = Label("Desc", ui.m_NoBind);
            Btn("BindButton", ui.m_NoBind, ui.OnClickBindPcAccount);
            ui.m_HasBind = Node("HasBind", page);
            ui.m_BindAwardMoney = Label("AwardMoney", ui.m_HasBind);
            ui.m_BindQQ = Label("BindQQ", ui.m_HasBind);
            ui.m_GetBtn = Btn("GetButton", ui.m_HasBind, ui.OnGetBindMoney);
            ui.m_GetBtnText = Label("Text", ui.m_GetBtn.gameObject);
            GameObject list = Node("AwardList", ui.m_HasBind);
            ui.m_ScrollAward = list.AddComponent<DynamicScrollContent>();
            ui.m_ScrollAward.m_ScrollRect = list.AddComponent<ScrollRect>();
            ui.m_ScrollAward.m_ViewPortRectTrans = Node("ViewPort", list).GetComponent<RectTransform>();
            ui.m_ScrollAward.m_ViewPortRectTrans.sizeDelta = new Vector2(600f, 600f);
            ui.m_ScrollAward.m_ContentRoot = Node("Content", ui.m_ScrollAward.m_ViewPortRectTrans.gameObject).GetComponent<RectTransform>();
            ui.m_ScrollAward.m_ContentRoot.gameObject.AddComponent<VerticalLayoutGroup>();
            ui.m_ScrollAward.m_ScrollRect.content = ui.m_ScrollAward.m_ContentRoot;
            GameObject row = ui.m_ScrollAward.m_ItemTemplate = Node("Award", ui.m_ScrollAward.m_ContentRoot.gameObject);
            row.AddComponent<LayoutElement>().preferredHeight = 100f;
            PcUserFuliItem award = row.AddComponent<PcUserFuliItem>();
            award.m_texName = Label("Name", row);
            award.m_Condition = Label("Condition", row);
            award.m_AwardItems = new IconBox[] { Icon("Icon", row) };
            award.m_BtnGet = Btn("GetButton", row, award.OnClickGet);
            award.m_BtnText = Label("Text", award.m_BtnGet.gameObject);
            return page;
        }

        /// <summary>One award of a welfare list: its condition, item icon or gift icons, and claim button.</summary>
        static GameObject WelfareRow(GameObject page)
        {
            GameObject go = Node("Row", page, false);
            OneFuliItem row = go.AddComponent<OneFuliItem>();
            row.m_YLIcon = Icon("Icon", go);
            row.m_goAwardList = Node("AwardList", go);
            row.m_goAwardItem = Node("AwardItem", go, false);
            Icon("icon", row.m_goAwardItem);
            row.m_texCondition = Label("Condition", go);
            row.m_btnGetAward = Btn("GetButton", go, row.OnClickGetAward);
            row.m_texBtn = Label("Text", row.m_btnGetAward.gameObject);
            return go;
        }

        static IconBox Icon(string name, GameObject parent)
        {
            return Part<IconBox>(name, parent);
        }

        /// <summary>
        /// The beginner login rewards: today's reward (or tomorrow's) with its claim button, the big reward of a
        /// later day with its greyed button, and close.
        /// </summary>
        static GameObject BuildLoginReward()
        {
            GameObject go = View("LoginRewardUI");
            LoginRewardUI ui = go.AddComponent<LoginRewardUI>();
            ui.getNowObj = Node("GetNow", go);
            ui.getNowIcon = Part<IconBox>("IconBox", ui.getNowObj);
            ui.getNowItemName = Label("ItemName", ui.getNowObj);
            ui.getNowTips = Label("Tips", ui.getNowObj);
            ui.getNowBtn = Btn("GetNowButton", ui.getNowObj, ui.OnClickGetRewardNow).gameObject;
            ui.getNowButtonText = Label("Text", ui.getNowBtn);
            ui.getLaterObj = Node("GetLater", go);
            ui.getLaterIcon = Part<IconBox>("IconBox", ui.getLaterObj);
            ui.getLaterItemName = Label("ItemName", ui.getLaterObj);
            ui.getLaterTips = Label("Tips", ui.getLaterObj);
            ui.getLaterBtn = Node("GetLaterButton", ui.getLaterObj);
            ui.getLaterBtn.AddComponent<Button>();
            ui.getLaterButtonText = Label("Text", ui.getLaterBtn);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>
        /// The help: the menu holds its topics (cloned from the hidden topic toggle) and under an open topic its
        /// sections (cloned from the hidden section); the picked section's text; close.
        /// </summary>
        static GameObject BuildHelp()
        {
            GameObject go = View("HelpUI");
            HelpUI ui = go.AddComponent<HelpUI>();
            ui.m_MainParentGo = Node("Menu", go);
            ui.m_MainTabModel = HelpTab("Topic", go);
            ui.m_MainTabModel.AddComponent<Toggle>();
            ui.m_SubTabModel = HelpTab("Section", go);
            ui.m_LeftMenuScrollbar = Part<Scrollbar>("MenuScrollbar", go);
            ui.m_HelpText = Label("HelpText", Node("TextView", go));
            Btn("CloseButton", go, ui.CloseHelpUI);
            return go;
        }

        /// <summary>A hidden menu entry to clone: its name and the mark of the picked one.</summary>
        static GameObject HelpTab(string name, GameObject parent)
        {
            GameObject tab = Node(name, parent, false);
            tab.AddComponent<CommonTab>();
            Label("Text", tab);
            Node("Image_Sel", tab, false);
            return tab;
        }

        static Star5 Stars(string name, GameObject parent, int count)
        {
            Star5 stars = Part<Star5>(name, parent);
            stars.m_Star = Parts<Image>("Star", stars.gameObject, count);
            return stars;
        }

        /// <summary>
        /// The tabs by activity type as ActivitySystem numbers them (0 activities, 1 country, 2 dungeons, 3 family),
        /// then the found-exp tab (4) and the all tab, last, which is on when the screen opens; the all view's
        /// reward filters; the list, one row per activity of the table (its join, tip and extra-reward buttons); the
        /// vitality ruler with its seven gift nodes; and the no-time-limit view with its return.
        /// </summary>
        static GameObject BuildActivity()
        {
            GameObject go = View("ActivityUI");
            ActivityUI ui = go.AddComponent<ActivityUI>();
            ui.m_Header = Node("Header", go);
            ui.toogleGroup = Part<ToggleGroup>("Tabs", ui.m_Header);
            ui.toggles = new Toggle[]
            {
                Tab("ActivityTab", ui.toogleGroup.gameObject, false, ui.OnActivityToggleValueChanged, ui.toogleGroup),
                Tab("CountryTab", ui.toogleGroup.gameObject, false, ui.OnCountryToggleValueChanged, ui.toogleGroup),
                Tab("DungeonTab", ui.toogleGroup.gameObject, false, ui.OnDugeonToggleValueChanged, ui.toogleGroup),
                Tab("FamilyTab", ui.toogleGroup.gameObject, false, ui.OnFamilyToggleValueChanged, ui.toogleGroup),
                Tab("FindExpTab", ui.toogleGroup.gameObject, false, ui.OnFindExpToggleValueChanged, ui.toogleGroup),
                Tab("AllTab", ui.toogleGroup.gameObject, false, ui.OnAllToggleValueChanged, ui.toogleGroup),
            };
            ui.m_NoTimeToggle = new Toggle[] { Tab("KillTab", ui.toogleGroup.gameObject, false, ui.OnKillActivityChanged, ui.toogleGroup) };
            ui.m_NoTimeToggle[0].gameObject.SetActive(false);
            ui.m_TitleRoot = Node("Title", ui.m_Header, false);
            ui.m_SelectRoot = Node("Filters", ui.m_Header);
            ToggleGroup filters = ui.m_SelectRoot.AddComponent<ToggleGroup>();
            ui.m_Filters = new Toggle[]
            {
                Tab("FilterAll", ui.m_SelectRoot, false, ui.OnFilter_All, filters),
                Tab("FilterExp", ui.m_SelectRoot, false, ui.OnFilter_Exp, filters),
                Tab("FilterMoney", ui.m_SelectRoot, false, ui.OnFilter_Money, filters),
                Tab("FilterItem", ui.m_SelectRoot, false, ui.OnFilter_Item, filters),
            };
            ui.m_ActivityContainer = Node("ActivityContainer", go);
            ui.m_Scroll = Scroll<ActivityBase>("ActivityList", ui.m_ActivityContainer);
            // Tall enough for every row of the day's list, which the start cannot scroll.
            ui.m_Scroll.m_ViewPortRectTrans.sizeDelta = new Vector2(600f, 900f);
            BuildActivityRow(ui.m_Scroll.m_ItemTemplate.GetComponent<ActivityBase>());
            ui.m_FindExpUIObj = Node("FindExp", go, false);
            ui.m_VitalityObj = Node("Vitality", go);
            ui.m_Ruler = BuildVitalityRuler(ui.m_VitalityObj);
            ui.m_BottomNotime = Node("BottomNoTime", go, false);
            ui.m_NoTimeButton = Btn("NoTimeButton", go, ui.OnClickNoTime);
            ui.m_ReturnButton = Btn("ReturnButton", go, ui.OnClickNoTime);
            ui.m_ReturnButton.gameObject.SetActive(false);
            ui.m_NoTimeTips = Label("NoTimeTips", ui.m_BottomNotime);
            ui.m_XiaoShuangTongXue = Node("NoKillTips", go, false);
            ui.m_TextXiaoShuangTongXue = Label("Text", ui.m_XiaoShuangTongXue);
            Btn("CloseButton", go, ui.OnClickClose);
            FillFields(ui);
            return go;
        }

        /// <summary>One activity: icon, name, times, stars, rewards, the join button and, in the no-time view, finish now.</summary>
        static void BuildActivityRow(ActivityBase row)
        {
            GameObject go = row.gameObject;
            row.m_root = go;
            Trigger(go, EventTriggerType.PointerClick, row.OnSeeTip);
            row.m_Start = Stars("Stars", go, 5);
            row.m_RewardBox = Parts<IconBox>("RewardBox", Node("Rewards", go), 4);
            GameObject icons = Node("IconPool", go, false);
            row.m_IconPool = new Image[0];
            row.m_ExtraBoxSprite = new Sprite[3];
            row.m_InvoleBtn = Btn("InvoleButton", go, row.OnClickInvole).gameObject;
            row.m_InvoleBtnText = Label("Text", row.m_InvoleBtn);
            row.m_ExtraRewardBtn = Btn("ExtraRewardButton", go, row.OnClickExtraReward).gameObject;
            row.m_ExtraRewardBox = Part<Image>("Box", row.m_ExtraRewardBtn);
            Btn("GetExtraRewardButton", row.m_ExtraRewardBtn, row.OnReqExtraReward);
            row.m_NoTimeButton = Btn("NoTimeButton", go, row.OnClickNoTimeButton);
            row.m_NoTimeButton.gameObject.SetActive(false);
            row.m_FinishFlag = Node("FinishFlag", go, false);
            row.m_ChooseEffect = Node("ChooseEffect", go, false);
            FillFields(row);
        }

        /// <summary>The day's vitality bar and its seven gift nodes, each claiming its gift.</summary>
        static VitalityRuler BuildVitalityRuler(GameObject parent)
        {
            VitalityRuler ruler = Part<VitalityRuler>("VitalityRuler", parent);
            ruler.m_RulerRoot = Node("Root", ruler.gameObject);
            ruler.m_Vitality = Part<Slider>("Bar", Node("BarHolder", ruler.m_RulerRoot));
            ruler.m_DegreeRoot = Nodes("Degree", ruler.m_RulerRoot, 7);
            ruler.m_Gift = new IconBox[7];
            ruler.m_Effect = new GameObject[7];
            ruler.m_DegreeValue = new Text[7];
            for (int i = 0; i < 7; i++)
            {
                ruler.m_Gift[i] = IntBtn("Gift", ruler.m_DegreeRoot[i], ruler.OnClickGetGift, i).gameObject.AddComponent<IconBox>();
                ruler.m_Effect[i] = Node("Effect", ruler.m_DegreeRoot[i], false);
                ruler.m_DegreeValue[i] = Label("Value", ruler.m_DegreeRoot[i]);
            }
            FillFields(ruler);
            return ruler;
        }

        static GameObject BuildActivityTip()
        {
            GameObject go = View("ActivityTip");
            ActivityTip ui = go.AddComponent<ActivityTip>();
            ui.m_Reward = Parts<IconBox>("Reward", Node("Rewards", go), 4);
            Btn("CloseButton", go, ui.OnClickClose);
            FillFields(ui);
            return go;
        }

        /// <summary>Finish an activity with tokens: the token (with its owned/needed count) and the countdown on cancel.</summary>
        static GameObject BuildKillActivityBox()
        {
            GameObject go = View("KillActivityBox");
            KillActivityBox ui = go.AddComponent<KillActivityBox>();
            ui.m_Icon = Part<IconBox>("Icon", go);
            Label("TextNum", ui.m_Icon.gameObject);
            ui.m_Cancel = Label("Text", Btn("CancelButton", go, ui.Cancel).gameObject);
            Btn("OKButton", go, ui.OnOK);
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// The bounty orders: their rows (Item0, Item1 ... cloned from the hidden template under the content), the
        /// recommended places to go with their buttons, and the note once all are done.
        /// </summary>
        static GameObject BuildTaoFaLing()
        {
            GameObject go = View("TaoFaLingUI");
            TaoFaLingMainUI ui = go.AddComponent<TaoFaLingMainUI>();
            GameObject list = Node("TaoFaList", go);
            Inspector(ui, "TaoFaListGO", list);
            GameObject content = Node("Content", list);
            Inspector(ui, "ContentTrans", content.transform);
            GameObject template = Node("TaoFaItem", go, false);
            Inspector(ui, "TemplateTaoFaItem", template);
            TaoFaLingItemUI row = template.AddComponent<TaoFaLingItemUI>();
            Inspector(row, "IconBox", Part<IconBox>("IconBox", template));
            Inspector(row, "FuncButton", Btn("FuncButton", template, row.OnClickFuncButton));
            Inspector(row, "DirectlyToPurpleButton", Btn("ToPurpleButton", template, row.OnClickDirectlyToPurpleButton));
            Inspector(row, "DirectlyFinishButton", Btn("FinishButton", template, row.OnClickDirectlyFinishButton));
            Serialized(row);
            GameObject recommend = Node("RecommendPanel", go);
            Inspector(ui, "RecommendPanelGO", recommend);
            Button[] buttons = new Button[3];
            Text[] texts = new Text[3];
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i] = IntBtn("PosButton" + (i + 1), recommend, ui.OnClickPosBtn, i);
                texts[i] = Label("Text", buttons[i].gameObject);
            }
            Inspector(ui, "arrRecommendButton", buttons);
            Inspector(ui, "arrRecommendText", texts);
            Inspector(ui, "GoToTaoFaButton", Btn("GoToButton", go, ui.OnClickGotoTaoFaButton));
            Btn("CloseButton", go, ui.OnClickClosePanel);
            Btn("HelpButton", go, ui.OnClickHelpBtn);
            Serialized(ui);
            return go;
        }

        /// <summary>The five colours of bounty token, purple to white, each with its count and use button.</summary>
        static GameObject BuildSelectTaoFa()
        {
            GameObject go = View("SelectTaoFaUI");
            SelectTaoFaUI ui = go.AddComponent<SelectTaoFaUI>();
            ui.arrTaoFaInfo = new SelectTaoFaItemUI[5];
            for (int i = 0; i < ui.arrTaoFaInfo.Length; i++)
            {
                SelectTaoFaItemUI item = Part<SelectTaoFaItemUI>("TaoFa" + (i + 1), go);
                Inspector(item, "Item", Part<IconBox>("Item", item.gameObject));
                Button use = Btn("UseButton", item.gameObject, item.OnClickUseButton);
                use.image = use.gameObject.AddComponent<Image>();
                Inspector(item, "UseButton", use);
                Serialized(item);
                ui.arrTaoFaInfo[i] = item;
            }
            Btn("CloseButton", go, ui.OnClickClosePanel);
            return go;
        }

        /// <summary>
        /// The week's travel task: name, goal, stars, rewards (item boxes cloned from the template), what is left,
        /// and accept, go, quick finish and claim.
        /// </summary>
        static GameObject BuildTravelTask()
        {
            GameObject go = View("TravelTaskUI");
            TravelTaskUI ui = go.AddComponent<TravelTaskUI>();
            ui.starGroup = Parts<Image>("Star", Node("Stars", go), 5);
            ui.taskRewardItemList = new IconBox[0];
            ui.taskExtraRewardItemList = new IconBox[0];
            ui.rewardItemPrefab = Node("RewardItem", go, false);
            ui.rewardItemPrefab.AddComponent<IconBox>();
            ui.currencyUnit = CurrencyUnit("QuickFinishCost", go);
            ui.currencyUnitGray = CurrencyUnit("QuickFinishCostGray", go);
            ui.currencyRewardList = new CurrencyUnit[] { CurrencyUnit("RewardMoney1", go), CurrencyUnit("RewardMoney2", go) };
            ui.m_PlayerMoneyInfo = Part<YLMoneyItemOnTitle>("PlayerMoney", go);
            ui.NewTaskEffect = Node("NewTaskEffect", go, false);
            ui.acceptTaskBtn = Btn("AcceptButton", go, ui.OnClickAcceptTravelTaskBtn);
            ui.gotoBtn = Btn("GotoButton", go, ui.OnClickGotoBtn);
            ui.quickFinshBtn = Btn("QuickFinishButton", go, ui.OnClickQuickFinishTaskBtn);
            ui.getRewardBtn = Btn("GetRewardButton", go, ui.OnClickGetRewardBtn);
            Btn("CloseButton", go, ui.OnClickCloseBtn);
            FillFields(ui);
            return go;
        }

        static CurrencyUnit CurrencyUnit(string name, GameObject parent)
        {
            CurrencyUnit unit = Part<CurrencyUnit>(name, parent);
            FillFields(unit);
            return unit;
        }

        /// <summary>
        /// The imperial board's task: name, colour, stars, goal, rewards; accept or upgrade it to purple, give up or
        /// go while it is on, hand in or finish it at once when it is done.
        /// </summary>
        static GameObject BuildEmperorTask()
        {
            GameObject go = View("EmperorTaskUI");
            EmperorTaskUI ui = go.AddComponent<EmperorTaskUI>();
            ui.StarsGroupGO = Node("Stars", go);
            Parts<Image>("Star", ui.StarsGroupGO, 5);
            GameObject awards = Node("Awards", go);
            ui.AwardIconArray = Parts<Image>("AwardIcon", awards, 2);
            ui.AwardValueArray = Parts<Text>("AwardValue", awards, 2);
            ui.AcceptButtonPanelGO = Node("AcceptPanel", go);
            Btn("AcceptButton", ui.AcceptButtonPanelGO, ui.OnClickAcceptButton);
            Btn("ToPurpleButton", ui.AcceptButtonPanelGO, ui.OnClickDirectlyToPurpleButton);
            ui.DoingButtonPanelGO = Node("DoingPanel", go, false);
            Btn("GiveUpButton", ui.DoingButtonPanelGO, ui.OnClickGiveUpButton);
            Btn("GotoButton", ui.DoingButtonPanelGO, ui.OnClickGotoButton);
            Btn("FinishButton", ui.DoingButtonPanelGO, ui.OnClickDirectlyFinishButton);
            ui.CommitButtonPanelGO = Node("CommitPanel", go, false);
            Btn("CommitButton", ui.CommitButtonPanelGO, ui.OnClickCommitButton);
            Btn("CloseButton", go, ui.ClosePanel);
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// The quiz: the start panel and countdown, then the question with its four choices (each marking right or
        /// wrong), the help-by-chance button, score, rewards and the end panel.
        /// </summary>
        static GameObject BuildAnswerQuestions()
        {
            GameObject go = View("AnswerQuestionsUI");
            AnswerQuestionsUI ui = go.AddComponent<AnswerQuestionsUI>();
            ui.m_goStartPanel = Node("StartPanel", go);
            ui.m_goCountDown = Node("CountDown", go, false);
            ui.m_goAnswerPanel = Node("AnswerPanel", go, false);
            ui.m_goContent = Node("Content", ui.m_goAnswerPanel);
            ui.m_goEndPanel = Node("EndPanel", go, false);
            ui.m_btnChoices = new Button[4];
            ui.m_imgRight = new Image[4];
            ui.m_imgWrong = new Image[4];
            for (int i = 0; i < ui.m_btnChoices.Length; i++)
            {
                ui.m_btnChoices[i] = IntBtn("Choice" + (i + 1), ui.m_goContent, ui.OnClickAnswer, i);
                ui.m_btnChoices[i].gameObject.AddComponent<Image>();
                Label("Text", ui.m_btnChoices[i].gameObject);
                ui.m_imgRight[i] = Part<Image>("Right", ui.m_btnChoices[i].gameObject, false);
                ui.m_imgWrong[i] = Part<Image>("Wrong", ui.m_btnChoices[i].gameObject, false);
            }
            ui.m_BtnHelp = Btn("HelpButton", ui.m_goAnswerPanel, ui.OnClickHelpAnswer);
            Btn("SuiBoZhuLiuButton", ui.m_goAnswerPanel, ui.OnClickSuiBoZhuLiu);
            GameObject extra = Node("ExtraGet", ui.m_goEndPanel);
            ui.m_goExtraGet = Nodes("Extra", extra, 2);
            ui.m_IconExtraGet = new IconBox[] { Part<IconBox>("Icon", ui.m_goExtraGet[0]), Part<IconBox>("Icon", ui.m_goExtraGet[1]) };
            Btn("CloseButton", go, ui.OnClickClose);
            FillFields(ui);
            return go;
        }
    }
}
