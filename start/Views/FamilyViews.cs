// Part of the start program (stands for the prefabs under Resources): the family screens, their tab panels and the
// sub-windows the code loads by path, built in code with blank art.
using System.Reflection;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    /// <summary>
    /// Builds the family screens, their tab panels and sub-windows. Fields a component keeps
    /// non-public are set by name through Inspector.
    /// </summary>
    public static class FamilyViews
    {
        /// <summary>
        /// Each under the path UISys registers its UIID by, or the path the code loads it by.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Family/JoinFamilyUI", BuildJoinFamily);
            Engine.RegisterPrefab("UI/Prefabs/Family/CreateFamilyUI", BuildCreateFamily);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyMainUI", BuildFamilyMain);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyInfoPanelUI", BuildFamilyInfoPanel);
            Engine.RegisterPrefab("UI/Prefabs/Family/SetFamilyAnnouncementUI", BuildSetFamilyAnnouncement);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyManagePanelUI", BuildFamilyManagePanel);
            Engine.RegisterPrefab("UI/Prefabs/Family/AppointMemberUI", BuildAppointMember);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyManageFundUI", BuildFamilyManageFund);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyTreasuryDetailUI", BuildFamilyTreasuryDetail);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyTreasuryAssignUI", BuildFamilyTreasuryAssign);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyTreasuryInvestUI", BuildFamilyTreasuryInvest);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyWelfarePanelUI", BuildFamilyWelfarePanel);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyActTipsUI", BuildFamilyActTips);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyActPanelUI", BuildFamilyActPanel);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyActManagerUI", BuildFamilyActManager);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyBuildingUI", BuildFamilyBuilding);
            Engine.RegisterPrefab("UI/Prefabs/FamilySkill/FamilySkillUI", BuildFamilySkill);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyMainStarUI", BuildFamilyStarMain);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyHelpMemUI", BuildFamilyHelpMem);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyMyEquip", BuildFamilyMyEquip);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyBattlePanelUI", BuildFamilyBattlePanel);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyBattle", BuildFamilyBattleMain);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyBattle/EnrollUI", BuildFamilyBattleEnroll);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyBattle/FamilyPkAwardUI", BuildFamilyPkAward);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyBattle/FamilyPkHistoryUI", BuildFamilyPkHistory);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyBattle/FamilyPKBeginNotify", BuildFamilyPKBeginNotify);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyBattle/FamilyPKScorePanel", BuildFamilyPKScorePanel);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyBattle/FamilyPKGetSwordNotify", BuildFamilyPKGetSwordNotify);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/TaiChangListUI", BuildTaiChangList);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/QueryTaiChangUI", BuildQueryTaiChang);
            Engine.RegisterPrefab("UI/Prefabs/Family/CutFlagBattlePanel", BuildCutFlagBattlePanel);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyTaiChangPanel", BuildFamilyTaiChangPanel);
            Engine.RegisterPrefab("UI/Prefabs/Family/FamilyMainUI/FamilyTaiChangeAppoint", BuildFamilyTaiChangeAppoint);
        }

        /// <summary>
        /// Adding a RectTransform makes the new root a UI element.
        /// </summary>
        static GameObject View(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            return go;
        }

        /// <summary>
        /// Adds a child and puts one component on it. The child starts shown unless active is
        /// false.
        /// </summary>
        static T Part<T>(string name, GameObject parent, bool active = true) where T : Component
        {
            return Node(name, parent, active).AddComponent<T>();
        }

        /// <summary>Sets a field the inspector shows (public or [SerializeField]), as the prefab holds it.</summary>
        static void Inspector(object component, string field, object value)
        {
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        }

        static InputField Input(string name, GameObject parent)
        {
            return Field(name, parent).GetComponent<InputField>();
        }

        /// <summary>A button whose call takes a fixed argument, wired as the inspector wires it.</summary>
        static Button IntBtn(string name, GameObject parent, UnityAction<int> onClick, int argument)
        {
            Button button = Node(name, parent).AddComponent<Button>();
            UnityEventTools.AddIntPersistentListener(button.onClick, onClick, argument);
            return button;
        }

        /// <summary>A toggle whose change calls the handler, wired as the inspector wires it.</summary>
        static Toggle Tog(string name, GameObject parent, bool isOn, UnityAction<bool> onValueChanged, ToggleGroup group = null)
        {
            Toggle toggle = Check(name, parent, isOn);
            toggle.group = group;
            // The handler gets the new state, so it runs on both switching on and switching off.
            UnityEventTools.AddPersistentListener(toggle.onValueChanged, onValueChanged);
            return toggle;
        }

        /// <summary>
        /// A scroll list of rows cloned from its template (a row of the item class, height 100 in a view 600 high, so
        /// six rows show at once); the template is returned through the list's m_ItemTemplate.
        /// </summary>
        static DynamicScrollContent Scroll<TItem>(string name, GameObject parent) where TItem : DynamicScrollItem
        {
            GameObject go = Node(name, parent);
            DynamicScrollContent scroll = go.AddComponent<DynamicScrollContent>();
            scroll.m_ScrollRect = go.AddComponent<ScrollRect>();
            scroll.m_ViewPortRectTrans = Node("ViewPort", go).GetComponent<RectTransform>();
            // Each row is 100 high in a view 600 high, so six rows show at once. Changing either
            // number changes how many rows are visible.
            scroll.m_ViewPortRectTrans.sizeDelta = new Vector2(600f, 600f);
            scroll.m_ContentRoot = Node("Content", scroll.m_ViewPortRectTrans.gameObject).GetComponent<RectTransform>();
            scroll.m_ContentRoot.gameObject.AddComponent<VerticalLayoutGroup>();
            // Content set here is what ScrollRect moves.
            scroll.m_ScrollRect.content = scroll.m_ContentRoot;
            // The template sits under the content root itself, so the layout group lays it out
            // with the cloned rows.
            scroll.m_ItemTemplate = Node("Item", scroll.m_ContentRoot.gameObject);
            scroll.m_ItemTemplate.AddComponent<LayoutElement>().preferredHeight = 100f;
            scroll.m_ItemTemplate.AddComponent<TItem>();
            return scroll;
        }

        /// <summary>A combo box: its shown text, and the down list that clones OrigButton per item.</summary>
        static ComboBox Combo(string name, GameObject parent)
        {
            Button button = Node(name, parent).AddComponent<Button>();
            ComboBox combo = button.gameObject.AddComponent<ComboBox>();
            UnityEventTools.AddPersistentListener(button.onClick, combo.ShowHideDownList);
            // The box starts with no items. Callers that want fixed choices assign them after
            // this.
            combo.ItemStringArray = new string[0];
            combo.ShowedText = Label("Text", button.gameObject);
            combo.MaskPanel = Node("Mask", button.gameObject);
            GameObject list = Node("DownList", combo.MaskPanel);
            list.AddComponent<GridLayoutGroup>();
            // DownListPanel and OrigButton are set by name through Inspector.
            Inspector(combo, "DownListPanel", list);
            Button item = Part<Button>("OrigButton", list);
            Label("Text", item.gameObject);
            Inspector(combo, "OrigButton", item);
            return combo;
        }

        /// <summary>
        /// The family list (rows ticked to pick the family to apply to or whose master to contact), the name search,
        /// and the create, apply and quick-apply buttons.
        /// </summary>
        static GameObject BuildJoinFamily()
        {
            GameObject go = View("JoinFamilyUI");
            JoinFamilyUI ui = go.AddComponent<JoinFamilyUI>();
            ui.SearchNameInputField = Input("SearchNameInput", go);
            Btn("SearchButton", go, ui.OnClickSearchBtn);
            Btn("ShowAllButton", go, ui.OnClickShowAllBtn);
            ui.m_DynScrollContent = Scroll<JoinFamilyItemUI>("FamilyList", go);
            // The row fields are filled on the template, so every cloned row carries them.
            JoinFamilyItemUI row = ui.m_DynScrollContent.m_ItemTemplate.GetComponent<JoinFamilyItemUI>();
            row.FamilyNameText = Label("FamilyName", row.gameObject);
            row.FamilyLevelText = Label("FamilyLevel", row.gameObject);
            row.FamilyMemberNumText = Label("MemberNum", row.gameObject);
            row.MasterNameText = Label("MasterName", row.gameObject);
            row.RecruiteStatText = Label("RecruitStat", row.gameObject);
            // Each row has its own toggle and no group.
            row.SelfTog = Tog("SelectToggle", row.gameObject, false, row.OnToggleValChanged);
            ui.ContactMasterButton = Btn("ContactMasterButton", go, ui.OnClickContactMasterBtn);
            ui.ApplyButton = Btn("ApplyButton", go, ui.OnClickApplyBtn);
            Btn("QuickApplyButton", go, ui.OnClickYijianApplyBtn);
            Btn("CreateFamilyButton", go, ui.OnClickCreateFamilyBtn);
            Btn("CloseButton", go, ui.OnClosePanel);
            return go;
        }

        /// <summary>The name field and the three tiers, each with its member cap, gift fund, extras, cost and create button.</summary>
        static GameObject BuildCreateFamily()
        {
            GameObject go = View("CreateFamilyUI");
            CreateFamilyUI ui = go.AddComponent<CreateFamilyUI>();
            Inspector(ui, "FamilyNameInputField", Input("FamilyNameInput", go));
            // The three tiers are parallel arrays, filled in the loop and assigned after it.
            Text[] upperLimit = new Text[3];
            Text[] presentFund = new Text[3];
            Text[] extra = new Text[3];
            Text[] cost = new Text[3];
            for (int i = 0; i < 3; i++)
            {
                GameObject tier = Node("Tier" + (i + 1), go);
                upperLimit[i] = Label("UpperLimit", tier);
                presentFund[i] = Label("PresentFund", tier);
                extra[i] = Label("Extra", tier);
                cost[i] = Label("Cost", tier);
                // A tier's button passes its 1-based number. For example, CreateButton2 passes 2,
                // and its texts sit at index 1.
                IntBtn("CreateButton" + (i + 1), tier, ui.OnClickCreateFamilyBtn, i + 1);
            }
            Inspector(ui, "UpperLimitText", upperLimit);
            Inspector(ui, "PresentFundText", presentFund);
            Inspector(ui, "ExtraText", extra);
            Inspector(ui, "CostText", cost);
            Btn("CloseButton", go, ui.OnClickCloseCreateFamilyUI);
            return go;
        }

        /// <summary>
        /// The family window: seven tabs of one group, each loading its panel under SubPanelRoot while it is on (the
        /// held-city tab shows only while the family holds a city), the treasury button and close.
        /// </summary>
        static GameObject BuildFamilyMain()
        {
            GameObject go = View("FamilyMainUI");
            FamilyMainUI ui = go.AddComponent<FamilyMainUI>();
            ToggleGroup tabs = Part<ToggleGroup>("Tabs", go);
            // All seven tabs start off and share one group, so only one can be on at a time.
            ui.FamilyInfoToggle = Tog("FamilyInfoToggle", tabs.gameObject, false, ui.OnInfoToggleValChanged, tabs);
            ui.FamilyActToggle = Tog("FamilyActToggle", tabs.gameObject, false, ui.OnActivityToggleChanged, tabs);
            ui.FamilyWelfareToggle = Tog("FamilyWelfareToggle", tabs.gameObject, false, ui.OnWelfareToggleChanged, tabs);
            ui.FamilySkillToggle = Tog("FamilySkillToggle", tabs.gameObject, false, ui.OnSkillToggleChanged, tabs);
            ui.FamilyManageToggle = Tog("FamilyManageToggle", tabs.gameObject, false, ui.OnManageToggleChanged, tabs);
            ui.FamilyBattleToggle = Tog("FamilyBattleToggle", tabs.gameObject, false, ui.OnBattleToggleChanged, tabs);
            ui.FamilyTaichangToggle = Tog("FamilyTaichangToggle", tabs.gameObject, false, ui.OnTaiChangeToggleValChanged, tabs);
            ui.SubPanelRoot = Node("SubPanelRoot", go);
            Btn("TreasuryButton", go, ui.OnManageFamilyTreasury);
            Btn("CloseButton", go, ui.OnClosePanel);
            return go;
        }

        /// <summary>
        /// The family's name, master, level, members, prosperity, upkeep and notice, the hero's title and its salary
        /// bonus, the member list (a row opens the member's head menu), and the notice, manor, fund, contact and
        /// leave buttons.
        /// </summary>
        static GameObject BuildFamilyInfoPanel()
        {
            GameObject go = View("FamilyInfoPanelUI");
            FamilyInfoPanelUI ui = go.AddComponent<FamilyInfoPanelUI>();
            Inspector(ui, "FamilyNameText", Label("FamilyName", go));
            Inspector(ui, "MasterNameText", Label("MasterName", go));
            Inspector(ui, "TitleIcon", TitleIcon("TitleIcon", go));
            Inspector(ui, "BenefitSalaryText", Label("BenefitSalary", go));
            Inspector(ui, "FamilyLevelText", Label("FamilyLevel", go));
            Inspector(ui, "FamilyMemberNumText", Label("MemberNum", go));
            Inspector(ui, "ProsperityDegreeText", Label("ProsperityDegree", go));
            Inspector(ui, "MaintenanceFundText", Label("MaintenanceFund", go));
            Inspector(ui, "FamilyAnnouncementText", Label("Announcement", go));
            // The highlight is the announcement button's own Image, and it starts hidden.
            Image highlight = Btn("AnnouncementHighlight", go, ui.OnClickHighlightAnnouncement).gameObject.AddComponent<Image>();
            highlight.gameObject.SetActive(false);
            Inspector(ui, "m_HighlightImage", highlight);
            Inspector(ui, "SetFamilyAnnouncementButton", Btn("SetAnnouncementButton", go, ui.OnClickEditFamilyAnnouncementButton));
            Inspector(ui, "EnterManorButton", Btn("EnterManorButton", go, ui.OnClickEnterManorBtn));
            Inspector(ui, "LeaveManorButton", Btn("LeaveManorButton", go, ui.OnClickLeaveManorBtn));
            Btn("ManorButton", go, ui.OnClickFamilyManorBtn);
            Btn("BuyFundButton", go, ui.OnClickBuyFamilyFundButton);
            Btn("ContactMasterButton", go, ui.OnClickContactMasterButton);
            Btn("LeaveFamilyButton", go, ui.OnClickLeaveFamilyButton);
            ui.SnsGroupGO = Node("SnsGroup", go);
            DynamicScrollContent members = Scroll<MemberItemOnInfoPanel>("MemberList", go);
            Inspector(ui, "MemberScrollContent", members);
            // The member rows are clones of the scroll's template, which the panel also holds as
            // OrigMemberItem.
            Inspector(ui, "OrigMemberItem", members.m_ItemTemplate);
            MemberItemOnInfoPanel row = members.m_ItemTemplate.GetComponent<MemberItemOnInfoPanel>();
            // The template gets the button, so every cloned row opens the head menu.
            UnityEventTools.AddPersistentListener(row.gameObject.AddComponent<Button>().onClick, row.OnClickItem);
            row.m_NameText = Label("Name", row.gameObject);
            row.m_OfficialPosText = Label("OfficialPos", row.gameObject);
            row.m_LevelText = Label("Level", row.gameObject);
            row.m_ContributeText = Label("Contribute", row.gameObject);
            row.m_OnlineText = Label("Online", row.gameObject);
            // Jieyi and BackFlowTag start hidden on each row.
            row.m_goJieyi = Node("Jieyi", row.gameObject, false);
            row.m_TitleIcon = TitleIcon("TitleIcon", row.gameObject);
            row.m_BackFlowTag = Node("BackFlowTag", row.gameObject, false);
            return go;
        }

        /// <summary>A member's title: its picture and level; a click opens the titles' help page.</summary>
        static FamilyTitleIcon TitleIcon(string name, GameObject parent)
        {
            Button button = Part<Button>(name, parent);
            FamilyTitleIcon icon = button.gameObject.AddComponent<FamilyTitleIcon>();
            // The click is wired to the icon, so every member's title opens the help page.
            UnityEventTools.AddPersistentListener(button.onClick, icon.OnClickTitleIcon);
            Inspector(icon, "SelfTitleImg", button.gameObject.AddComponent<Image>());
            Text level = Label("Level", button.gameObject);
            Inspector(icon, "SelfTitleLevelText", level);
            // The level's Outline is held as well as its Text.
            Inspector(icon, "SelfTitleLevelOutline", level.gameObject.AddComponent<Outline>());
            return icon;
        }

        static GameObject BuildSetFamilyAnnouncement()
        {
            GameObject go = View("SetFamilyAnnouncementUI");
            SetFamilyAnnouncementUI ui = go.AddComponent<SetFamilyAnnouncementUI>();
            ui.FamilyAnnouncementInputField = Input("AnnouncementInput", go);
            Btn("EnsureButton", go, ui.OnClickEnsureFamilyAnnouncementBtn);
            Btn("CloseButton", go, ui.OnClickCloseSetFamilyAnnouncementUI);
            return go;
        }

        /// <summary>
        /// Three tabs of one group (each label named Label, as the panel restyles it), each showing its page: the
        /// members (a row opens the member's head menu), the applicants (agree or refuse a row; refresh, clear) and
        /// the players to invite (nearby or online); the recruit mode and join level combo boxes.
        /// </summary>
        static GameObject BuildFamilyManagePanel()
        {
            GameObject go = View("FamilyManagePanelUI");
            FamilyManagePanelUI ui = go.AddComponent<FamilyManagePanelUI>();
            // The member page starts shown and the other two hidden, matching the tabs' starting
            // states below.
            GameObject memberPage = Node("MemberPage", go);
            GameObject applyPage = Node("ApplyPage", go, false);
            GameObject searchPage = Node("SearchPage", go, false);
            GameObject tabPanel = Node("TabPanel", go);
            ToggleGroup tabs = tabPanel.AddComponent<ToggleGroup>();
            Inspector(ui, "ToggleGroupPanelGO", tabPanel);
            // The member tab starts on. It has to be the only tab on, or two pages would show.
            ui.MemberListToggle = Tog("MemberListTab", tabPanel, true, ui.OnMemberListToggleValChanged, tabs);
            ui.ApplyListToggle = Tog("ApplyListTab", tabPanel, false, ui.OnApplyListToggleValChanged, tabs);
            ui.SearchPlayerToggle = Tog("SearchPlayerTab", tabPanel, false, ui.OnSearchPlayerToggleValChanged, tabs);
            // Pages and toggles pair up by index, so both arrays must stay in the same order.
            GameObject[] pages = { memberPage, applyPage, searchPage };
            Toggle[] toggles = { ui.MemberListToggle, ui.ApplyListToggle, ui.SearchPlayerToggle };
            for (int i = 0; i < pages.Length; i++)
            {
                Label("Label", toggles[i].gameObject);
                toggles[i].gameObject.AddComponent<LayoutElement>();
                // The toggle's state drives SetActive directly, so a tab being turned off hides
                // its page.
                UnityEventTools.AddPersistentListener<bool>(toggles[i].onValueChanged, pages[i].SetActive);
            }

            DynamicScrollContent members = Scroll<MemberItemOnManagePanel>("MemberList", memberPage);
            Inspector(ui, "MemberScrollContent", members);
            Inspector(ui, "OrigMemberListItem", members.m_ItemTemplate);
            // The member template gets a button of its own, so a click on any clone opens the head
            // menu.
            MemberItemOnManagePanel member = members.m_ItemTemplate.GetComponent<MemberItemOnManagePanel>();
            UnityEventTools.AddPersistentListener(member.gameObject.AddComponent<Button>().onClick, member.OnClickButton);
            member.m_NameText = Label("Name", member.gameObject);
            member.m_SexText = Label("Sex", member.gameObject);
            member.m_OfficialPosText = Label("OfficialPos", member.gameObject);
            member.m_LevelText = Label("Level", member.gameObject);
            member.m_ContributeText = Label("Contribute", member.gameObject);
            member.m_PowerText = Label("Power", member.gameObject);
            member.m_OnlineText = Label("Online", member.gameObject);
            member.m_TitleIcon = TitleIcon("TitleIcon", member.gameObject);
            member.m_BackFlowTag = Node("BackFlowTag", member.gameObject, false);
            ui.ApplyScrollContent = Scroll<ApplyListItem>("ApplyList", applyPage);
            Inspector(ui, "OrigApplyListItem", ui.ApplyScrollContent.m_ItemTemplate);
            ApplyListItem applier = ui.ApplyScrollContent.m_ItemTemplate.GetComponent<ApplyListItem>();
            applier.m_NameText = Label("Name", applier.gameObject);
            applier.m_LevelText = Label("Level", applier.gameObject);
            applier.m_SexText = Label("Sex", applier.gameObject);
            applier.m_JobText = Label("Job", applier.gameObject);
            applier.m_OnlineText = Label("Online", applier.gameObject);
            // The agree and refuse buttons sit on the template, so each applicant row carries its
            // own.
            Btn("AgreeButton", applier.gameObject, applier.OnClickAgreeButton);
            Btn("DisagreeButton", applier.gameObject, applier.OnCLickDisagreeButton);
            Btn("RefreshListButton", applyPage, ui.OnClickRefreshListButton);
            Btn("ClearListButton", applyPage, ui.OnClickClearListButton);
            DynamicScrollContent players = Scroll<SearchListItem>("PlayerList", searchPage);
            Inspector(ui, "SearchPlayerScrollContent", players);
            Inspector(ui, "OrigSearchPlayerItem", players.m_ItemTemplate);
            SearchListItem player = players.m_ItemTemplate.GetComponent<SearchListItem>();
            player.m_NameText = Label("Name", player.gameObject);
            player.m_LevelText = Label("Level", player.gameObject);
            player.m_SexText = Label("Sex", player.gameObject);
            player.m_JobText = Label("Job", player.gameObject);
            player.m_SalaryText = Label("Salary", player.gameObject);
            player.m_InviteBtn = Btn("InviteButton", player.gameObject, player.OnClickInviteButton);
            // The invite caption is held so each row can change its text.
            player.m_TextOnButton = Label("Text", player.m_InviteBtn.gameObject);
            // Around and CanRecruit are one group and both start off. Only the Around toggle is
            // held by the panel.
            ToggleGroup whom = Part<ToggleGroup>("Whom", searchPage);
            Inspector(ui, "AroundToggle", Tog("AroundToggle", whom.gameObject, false, ui.OnAroundToggleValChanged, whom));
            Tog("CanRecruitToggle", whom.gameObject, false, ui.OnCanRecruitToggleValChanged, whom);
            Inspector(ui, "NoteText", Label("Note", searchPage));

            ComboBox recruitStat = Combo("RecruitStatCombo", go);
            // The recruit modes are the only fixed items. The join level box starts empty.
            recruitStat.ItemStringArray = new string[] { "Approve", "Free", "Closed" };
            Inspector(ui, "RecruitStatComboBox", recruitStat);
            Inspector(ui, "ApplyLevelComboBox", Combo("ApplyLevelCombo", go));
            return go;
        }

        /// <summary>The member's name and post, the three posts to pick (one at a time), and confirm.</summary>
        static GameObject BuildAppointMember()
        {
            GameObject go = View("AppointMemberUI");
            AppointMemberUI ui = go.AddComponent<AppointMemberUI>();
            ui.MemberNameText = Label("MemberName", go);
            ToggleGroup posts = Part<ToggleGroup>("Posts", go);
            // Member starts ticked. The three posts share one group, so only one is picked.
            ui.ViceMasterToggle = Tog("ViceMasterToggle", posts.gameObject, false, ui.OnViceMasterValChanged, posts);
            ui.ElderToggle = Tog("ElderToggle", posts.gameObject, false, ui.OnElderValChanged, posts);
            ui.MemberToggle = Tog("MemberToggle", posts.gameObject, true, ui.OnMemberValChanged, posts);
            ui.NoteText = Label("Note", go);
            Btn("EnsureButton", go, ui.OnClickEnsureButton);
            Btn("CloseButton", go, ui.OnClickCloseAppointMemberUI);
            return go;
        }

        /// <summary>
        /// The fund window: its title and three tabs of one group in EnumFamilyManageFundUITab order, each showing
        /// its page: buying fund (or salary), donating goods, and the treasury (details, dividing, investing).
        /// </summary>
        static GameObject BuildFamilyManageFund()
        {
            GameObject go = View("FamilyManageFundUI");
            FamilyManageFundUI ui = go.AddComponent<FamilyManageFundUI>();
            Inspector(ui, "TitleText", Label("Title", go));
            ToggleGroup tabs = Part<ToggleGroup>("Tabs", go);
            // The tab order must follow EnumFamilyManageFundUITab, because the next line indexes
            // this array with eAllocToggle.
            ui.m_Toggles = new Toggle[]
            {
                Tog("BuyFundTab", tabs.gameObject, true, ui.OnBuyFundToggleValChanged, tabs),
                Tog("DonateItemTab", tabs.gameObject, false, ui.OnDonateItemToggleValChanged, tabs),
                Tog("AllocFundTab", tabs.gameObject, false, ui.OnAllocFundToggleValChanged, tabs),
            };
            Inspector(ui, "AllocFundToggle", ui.m_Toggles[(int)EnumFamilyManageFundUITab.eAllocToggle]);
            // The pages pair with m_Toggles by index. Buy starts on and its page shown; the other
            // two pages start hidden.
            GameObject[] pages = { BuyFamilyFund(go), DonateFamilyItem(go), ManageFamilyTreasury(go) };
            for (int i = 0; i < pages.Length; i++)
            {
                UnityEventTools.AddPersistentListener<bool>(ui.m_Toggles[i].onValueChanged, pages[i].SetActive);
            }
            Btn("CloseButton", go, ui.ClosePanel);
            return go;
        }

        /// <summary>The count to buy (from 1), what it costs and gives, and the buy, detail and record buttons.</summary>
        static GameObject BuyFamilyFund(GameObject parent)
        {
            GameObject go = Node("BuyFundPage", parent);
            BuyFamilyFundUI ui = go.AddComponent<BuyFamilyFundUI>();
            Inspector(ui, "FamilyFundText", Label("FamilyFund", go));
            GameObject salary = Node("PersonalSalary", go);
            Inspector(ui, "PersonalSalaryGO", salary);
            Inspector(ui, "PersonalSalaryText", Label("Text", salary));
            Inspector(ui, "LimitStringText", Label("Limit", go));
            InputField count = Input("BuyNumInput", go);
            // The buy count starts at 1.
            count.text = "1";
            // This void listener is called with no argument when editing ends. InputEndCheck reads
            // the field itself.
            UnityEventTools.AddVoidPersistentListener(count.onEndEdit, ui.InputEndCheck);
            Inspector(ui, "BuyNumInputField", count);
            Inspector(ui, "CostMoneyIcon", Part<Image>("CostMoneyIcon", go));
            Inspector(ui, "CostText", Label("Cost", go));
            Btn("AddButton", go, ui.OnClickAddBtn);
            Btn("MinusButton", go, ui.OnClickMinusBtn);
            Btn("MaxButton", go, ui.OnClickMaxBtn);
            Btn("BuyButton", go, ui.OnClickBuyBtn);
            Btn("DetailButton", go, ui.OnClickShowDetail);
            Btn("BuyRecordButton", go, ui.OnClickShowBuyRecord);
            return go;
        }

        /// <summary>The goods of the two levels (one at a time), the count to give (today's count of the daily most), and what it adds.</summary>
        static GameObject DonateFamilyItem(GameObject parent)
        {
            GameObject go = Node("DonateItemPage", parent, false);
            DonateFamilyItemUI ui = go.AddComponent<DonateFamilyItemUI>();
            ToggleGroup levels = Part<ToggleGroup>("Levels", go);
            Inspector(ui, "LowLevelToggle", Tog("LowLevelToggle", levels.gameObject, false, ui.OnLowLevelItemToggleValChange, levels));
            Inspector(ui, "HighLevelToggle", Tog("HighLevelToggle", levels.gameObject, false, ui.OnHighLevelItemToggleValChange, levels));
            Inspector(ui, "CountText", Label("Count", go));
            InputField count = Input("DonateNumInput", go);
            // The donate count starts at 0.
            count.text = "0";
            UnityEventTools.AddVoidPersistentListener(count.onEndEdit, ui.DonateNumCheck);
            Inspector(ui, "DonateNumInputField", count);
            Inspector(ui, "SalaryText", Label("Salary", go));
            Inspector(ui, "TreasureText", Label("Treasure", go));
            Btn("IncreaseButton", go, ui.OnClickIncreaseBtn);
            Btn("DecreaseButton", go, ui.OnClickDecreaseBtn);
            Btn("MaxButton", go, ui.OnClickMaxBtn);
            Btn("DonateButton", go, ui.OnClickDonateButton);
            return go;
        }

        static GameObject ManageFamilyTreasury(GameObject parent)
        {
            GameObject go = Node("TreasuryPage", parent, false);
            ManageFamilyTreasuryUI ui = go.AddComponent<ManageFamilyTreasuryUI>();
            ui.familyTreasury = Label("Treasury", go);
            Btn("ShowDetailsButton", go, ui.OnShowDetails);
            Btn("DistributeButton", go, ui.OnDistributeTreasury);
            Btn("ChargeButton", go, ui.OnChargeTreasury);
            return go;
        }

        /// <summary>The lines are clones of the hidden DetailInfo text, put under the scroll root.</summary>
        static GameObject BuildFamilyTreasuryDetail()
        {
            GameObject go = View("FamilyTreasuryDetailUI");
            FamilyTreasuryDetailUI ui = go.AddComponent<FamilyTreasuryDetailUI>();
            ui.m_ScrollRoot = Node("ScrollRoot", go);
            // The line template is hidden. Its clones go under m_ScrollRoot.
            ui.m_DetailInfo = Label("DetailInfo", go).gameObject;
            ui.m_DetailInfo.SetActive(false);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>The members' shares, seven rows a page cloned from the hidden DetailInfo row; pages, OK and close.</summary>
        static GameObject BuildFamilyTreasuryAssign()
        {
            GameObject go = View("FamilyTreasuryAssignUI");
            FamilyTreasuryAssignUI ui = go.AddComponent<FamilyTreasuryAssignUI>();
            ui.m_ScrollRoot = Node("ScrollRoot", go);
            // The row template starts hidden. Its row fields are filled here, so every clone
            // carries them.
            ui.m_DetailInfo = Node("DetailInfo", go, false);
            FamilyTreasuryAssignDetailUI row = ui.m_DetailInfo.AddComponent<FamilyTreasuryAssignDetailUI>();
            row.m_name = Label("Name", ui.m_DetailInfo);
            row.contribute = Label("Contribute", ui.m_DetailInfo);
            row.money = Label("Money", ui.m_DetailInfo);
            ui.pageInfo = Label("PageInfo", go);
            Btn("PageUpButton", go, ui.OnClickPageUp);
            Btn("PageDownButton", go, ui.OnClickPageDown);
            Btn("OKButton", go, ui.OnClickOK);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>The amount to put into the treasury, in ten thousands (digits only).</summary>
        static GameObject BuildFamilyTreasuryInvest()
        {
            GameObject go = View("FamilyTreasuryInvestUI");
            FamilyTreasuryInvestUI ui = go.AddComponent<FamilyTreasuryInvestUI>();
            ui.inputField = Input("InvestInput", go);
            // The amount is checked when editing ends, not on every keystroke.
            UnityEventTools.AddVoidPersistentListener(ui.inputField.onEndEdit, ui.OnEditEnd);
            Btn("OKButton", go, ui.OnOK);
            Btn("CancelButton", go, ui.OnCancel);
            return go;
        }

        /// <summary>The benefits, one row per table row the hero's level opens, cloned from the hidden OrigWelfareItem.</summary>
        static GameObject BuildFamilyWelfarePanel()
        {
            GameObject go = View("FamilyWelfarePanelUI");
            FamilyWelfarePanelUI ui = go.AddComponent<FamilyWelfarePanelUI>();
            GameObject list = Node("WelfareList", go);
            GameObject row = Node("OrigWelfareItem", list);
            FamilyWelfareItemUI item = row.AddComponent<FamilyWelfareItemUI>();
            Button icon = Part<Button>("Icon", row);
            UnityEventTools.AddPersistentListener(icon.onClick, item.OnClickIcon);
            Inspector(item, "WelfareIcon", icon.gameObject.AddComponent<Image>());
            Inspector(item, "WelfareName", Label("Name", row));
            Inspector(item, "BriefText", Label("Brief", row));
            Inspector(item, "StateText", Label("State", row));
            Button button = Btn("WelfareButton", row, item.OnClickButton);
            // Assigning image gives the button a graphic to tint for its states.
            button.image = button.gameObject.AddComponent<Image>();
            Inspector(item, "WelfareButton", button);
            Inspector(item, "ButtonText", Label("Text", button.gameObject));
            // The welfare rows are clones of this row.
            Inspector(ui, "OrigWelfareItem", row);
            return go;
        }

        static GameObject BuildFamilyActTips()
        {
            GameObject go = View("FamilyActTipsUI");
            FamilyActTipsUI ui = go.AddComponent<FamilyActTipsUI>();
            Inspector(ui, "ActDescText", Label("ActDesc", go));
            Btn("CloseButton", go, ui.ClosePanel);
            return go;
        }

        /// <summary>
        /// The activities, one row per table row cloned from the hidden OrigActItem (its button does what the
        /// activity's state allows, or a note says why not), and the manager button for those who may open them.
        /// </summary>
        static GameObject BuildFamilyActPanel()
        {
            GameObject go = View("FamilyActPanelUI");
            FamilyActPanelUI ui = go.AddComponent<FamilyActPanelUI>();
            GameObject list = Node("ActList", go);
            GameObject row = Node("OrigActItem", list);
            FamilyActItemUI item = row.AddComponent<FamilyActItemUI>();
            Inspector(item, "FrameImage", row.AddComponent<Image>());
            Button icon = Part<Button>("Icon", row);
            UnityEventTools.AddPersistentListener(icon.onClick, item.OnClickIcon);
            Inspector(item, "IconImage", icon.gameObject.AddComponent<Image>());
            Inspector(item, "NameText", Label("Name", row));
            Inspector(item, "TimeText", Label("Time", row));
            Inspector(item, "BriefText", Label("Brief", row));
            Inspector(item, "AwardText", Label("Award", row));
            Inspector(item, "StateText", Label("State", row));
            Button button = Btn("ActButton", row, item.OnClickButton);
            Inspector(item, "ActButton", button);
            Inspector(item, "ButtonText", Label("Text", button.gameObject));
            Inspector(item, "NoteText", Label("Note", row));
            Inspector(item, "FinishImage", Part<Image>("Finish", row, false));
            Inspector(ui, "OrigActItem", row);
            Inspector(ui, "ActMgrButton", Btn("ActMgrButton", go, ui.OnClickActMgrBtn));
            return go;
        }

        /// <summary>
        /// One panel per activity the master sets: its quality and tomorrow's start time (combo boxes wired to the
        /// change handlers), today's time, the cost, and open now or cancel the automatic start. The TaoNi panel also
        /// shows its refresh cost and refresh button.
        /// </summary>
        static GameObject BuildFamilyActManager()
        {
            GameObject go = View("FamilyActManagerUI");
            FamilyActManagerUI ui = go.AddComponent<FamilyActManagerUI>();
            GameObject grid = Node("Grid", go);
            Inspector(ui, "GridTrans", grid.transform);
            // TaoNi is built like the others, then gets its refresh cost and button on the same
            // object.
            FamilyTaoNiUI taoNi = ActPanel<FamilyTaoNiUI>("TaoNi", grid, enmFamilyActID.TaoNi);
            Inspector(taoNi, "RefreshCostText", Label("RefreshCost", taoNi.gameObject));
            Btn("RefreshButton", taoNi.gameObject, taoNi.OnClickRefreshButton);
            // TengShe has no panel class of its own and uses the base class.
            ActPanel<FamilyActUIBase>("TengShe", grid, enmFamilyActID.TengShe);
            ActPanel<FamilyYangMaUI>("YangMa", grid, enmFamilyActID.YangMa);
            Btn("CloseButton", go, ui.ClosePanel);
            return go;
        }

        /// <summary>
        /// Builds one activity panel of the given class. m_ActID ties the panel to its activity.
        /// Inspector cannot find private fields that T inherits from FamilyActUIBase.
        /// </summary>
        static T ActPanel<T>(string name, GameObject parent, enmFamilyActID id) where T : FamilyActUIBase
        {
            GameObject go = Node(name, parent);
            T ui = go.AddComponent<T>();
            ui.m_ActID = id;
            Inspector(ui, "FrameImage", go.AddComponent<Image>());
            Button icon = Part<Button>("Icon", go);
            UnityEventTools.AddPersistentListener(icon.onClick, ui.OnClickIcon);
            Inspector(ui, "ActImage", icon.gameObject.AddComponent<Image>());
            Inspector(ui, "ActNameText", Label("Name", go));
            Inspector(ui, "OpenLevelText", Label("OpenLevel", go));
            Inspector(ui, "CanOpenTimeText", Label("CanOpenTime", go));
            ComboBox quality = Combo("QualityCombo", go);
            // The quality choices are fixed here. The time box starts empty.
            quality.ItemStringArray = new string[] { "White", "Blue", "Yellow", "Green", "Purple" };
            // The handler is added to the box's own item click event, so clicking an item calls
            // it.
            UnityEventTools.AddPersistentListener(OnItemClick(quality), ui.OnChangeQuality);
            Inspector(ui, "SetQualityComboBox", quality);
            ComboBox time = Combo("TimeCombo", go);
            UnityEventTools.AddPersistentListener(OnItemClick(time), ui.OnChangeTime);
            Inspector(ui, "SetTimeComboBox", time);
            Inspector(ui, "OpenTimeText", Label("OpenTime", go));
            Inspector(ui, "OpenCostText", Label("OpenCost", go));
            Inspector(ui, "CancelAutoOpenBtn", Btn("CancelAutoOpenButton", go, ui.OnClickCancelAutoOpenBtn));
            Inspector(ui, "OpenNowBtn", Btn("OpenNowButton", go, ui.OnClickOpenNowBtn));
            return ui;
        }

        /// <summary>The event a combo box raises when an item of its down list is clicked, as the inspector shows it.</summary>
        static ComboBox.ComboBoxEvent OnItemClick(ComboBox combo)
        {
            return (ComboBox.ComboBoxEvent)typeof(ComboBox).GetField("OnItemClick", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(combo);
        }

        /// <summary>
        /// The four buildings (type 1 to 4, a button each; its level, or its top level), and the chosen one's name,
        /// level, upkeep, this and the next level, the upgrade cost and the master's upgrade and downgrade buttons;
        /// the manor button.
        /// </summary>
        static GameObject BuildFamilyBuilding()
        {
            GameObject go = View("FamilyBuildingUI");
            FamilyBuildingUI ui = go.AddComponent<FamilyBuildingUI>();
            // There are four buildings. Building i + 1 passes its type, 1 to 4, to
            // OnBtnClickBuilding.
            ui.m_Buildings = new BuildingData[4];
            for (int i = 0; i < ui.m_Buildings.Length; i++)
            {
                Button building = IntBtn("Building" + (i + 1), go, ui.OnBtnClickBuilding, i + 1);
                BuildingData data = new BuildingData();
                data.normalRoot = Node("Normal", building.gameObject);
                data.normalLevel = Label("Level", data.normalRoot);
                // The top-level root starts hidden and shows in place of Normal once the building
                // is at its top level.
                data.maxlevelRoot = Node("Max", building.gameObject, false);
                data.maxLevel = Label("Level", data.maxlevelRoot);
                ui.m_Buildings[i] = data;
            }
            ui.m_kBuildingName = Label("BuildingName", go);
            ui.m_kBuildingLevel = Label("BuildingLevel", go);
            ui.m_kBuildingDailyCost = Label("DailyCost", go);
            ui.m_kBuildingCurLevelDesc = Label("CurLevelDesc", go);
            ui.m_kBuildingNextLevelDesc = Label("NextLevelDesc", go);
            ui.m_kBuildingLevelUpCost = Label("LevelUpCost", go);
            ui.m_kBtnLevelUp = Btn("LevelUpButton", go, ui.OnBtnBuildingLevelUp);
            Label("Text", ui.m_kBtnLevelUp.gameObject);
            ui.m_kBtnLevelDown = Btn("LevelDownButton", go, ui.OnBtnBuildingLevelDown);
            Label("Text", ui.m_kBtnLevelDown.gameObject);
            ui.m_kFamilyManorBtnText = Label("Text", Btn("ManorButton", go, ui.OnClickFamilyManorBtn).gameObject);
            // Both level-up effects start hidden.
            ui.m_LevelUpEffect1 = Node("LevelUpEffect1", go, false);
            ui.m_LevelUpEffect2 = Node("LevelUpEffect2", go, false);
            Btn("CloseButton", go, ui.OnBtnCloseDlg);
            return go;
        }

        /// <summary>
        /// The skill grid (its cells cloned from the IconBox prefab it holds, one toggle group) and the chosen skill's name,
        /// effect and level, learning it, and the research panel with its cost and confirm.
        /// </summary>
        static GameObject BuildFamilySkill()
        {
            GameObject go = View("FamilySkillUI");
            FamilySkillMainUI ui = go.AddComponent<FamilySkillMainUI>();
            ui.m_IconGrid = Part<FamilySkillIconGrid>("IconGrid", go);
            ui.m_IconGrid.toggleGroup = ui.m_IconGrid.gameObject.AddComponent<ToggleGroup>();
            // The cell template is a root object of its own, not a child of the view. The grid
            // clones it into itself.
            ui.m_IconGrid.iconBoxPrefab = View("IconBox");
            FamilySkillIconBox box = ui.m_IconGrid.iconBoxPrefab.AddComponent<FamilySkillIconBox>();
            box.toggle = ui.m_IconGrid.iconBoxPrefab.AddComponent<Toggle>();
            // Each cell's toggle reports its changes to its own box. The cells share the grid's
            // group.
            UnityEventTools.AddPersistentListener(box.toggle.onValueChanged, box.OnToggleValueChange);
            box.skillNameTxt = Label("Name", box.gameObject);
            box.skillLevelTxt = Label("Level", box.gameObject);
            box.skillIconImg = Part<Image>("Icon", box.gameObject);
            box.lockerImg = Part<Image>("Locker", box.gameObject);
            box.uplevelImg = Part<Image>("UpLevel", box.gameObject);
            box.researchBtn = Btn("ResearchButton", box.gameObject, box.OnClickResearchBtn);
            ui.m_SkillName = Label("SkillName", go);
            ui.m_SkillEffect = Label("SkillEffect", go);
            ui.m_SkillLevel = Label("SkillLevel", go);
            Btn("LearnButton", go, ui.OnClickLearnBtn);
            ui.m_ResearchPanel = Node("ResearchPanel", go, false);
            ui.m_ResearchCost = Label("ResearchCost", ui.m_ResearchPanel);
            // This confirm calls the main window's research handler, while each cell's research
            // button calls its box's handler.
            Btn("ResearchConfirmButton", ui.m_ResearchPanel, ui.OnClickResearchBtn);
            return go;
        }

        /// <summary>The star window: the own equipment and help tabs (one group), whose windows it loads under SubWindows.</summary>
        static GameObject BuildFamilyStarMain()
        {
            GameObject go = View("FamilyMainStarUI");
            FamilyStarMainUI ui = go.AddComponent<FamilyStarMainUI>();
            ToggleGroup tabs = Part<ToggleGroup>("Tabs", go);
            // Both tabs start off in one group.
            ui.FamilyMyEquipment = Tog("MyEquipTab", tabs.gameObject, false, ui.OnMyEquipToggleChanged, tabs);
            ui.FamilyHelpMem = Tog("HelpMemTab", tabs.gameObject, false, ui.OnHelpMemToggleChanged, tabs);
            ui.m_SubWindowsRoot = Node("SubWindows", go);
            Btn("CloseButton", go, ui.OnClosePanel);
            return go;
        }

        /// <summary>
        /// The members whose equipment waits for help, in two columns of the same rows (name, share, help), the
        /// name search, the pages and the helps left.
        /// </summary>
        static GameObject BuildFamilyHelpMem()
        {
            GameObject go = View("FamilyHelpMemUI");
            FamilyHelpMemUI ui = go.AddComponent<FamilyHelpMemUI>();
            // The two columns are built the same way, with identical rows.
            ui.m_ScrollLeft = HelpList("LeftList", go);
            ui.m_ScrollRight = HelpList("RightList", go);
            InputField search = Input("SearchInput", go);
            // The search reacts to every change of the text and receives no argument.
            UnityEventTools.AddVoidPersistentListener(search.onValueChange, ui.OnChangeValue);
            // The window holds the field's text component, not the InputField itself.
            ui.m_InputText = search.textComponent;
            Btn("SearchButton", go, ui.OnClickSearch);
            Btn("PreButton", go, ui.OnClickPre);
            Btn("NextButton", go, ui.OnClickNext);
            ui.m_PageText = Label("Page", go);
            ui.m_HelpTimesLeft = Label("HelpTimesLeft", go);
            ui.m_HelpTimesRight = Label("HelpTimesRight", go);
            ui.m_textTips = Label("Tips", go);
            return go;
        }

        static DynamicScrollContent HelpList(string name, GameObject parent)
        {
            DynamicScrollContent list = Scroll<FamilyMemNeedHelpItem>(name, parent);
            FamilyMemNeedHelpItem row = list.m_ItemTemplate.GetComponent<FamilyMemNeedHelpItem>();
            row.m_Icon = Part<IconBox>("Icon", row.gameObject);
            row.m_MemName = Label("Name", row.gameObject);
            row.m_Percent = Label("Percent", row.gameObject);
            row.m_HelpBtn = Btn("HelpButton", row.gameObject, row.OnClickHelpMem).gameObject;
            row.m_HelpBtnDisable = Node("HelpDisabled", row.gameObject, false);
            return list;
        }

        /// <summary>A tab of the group whose change calls a handler without arguments.</summary>
        static Toggle PageTab(string name, ToggleGroup group, UnityAction onValueChanged)
        {
            Toggle toggle = Check(name, group.gameObject, false);
            toggle.group = group;
            UnityEventTools.AddVoidPersistentListener(toggle.onValueChanged, onValueChanged);
            return toggle;
        }

        /// <summary>
        /// The own equipment window: the worn, bag and mount pages behind their tabs (the equipment screens' insides
        /// are the items screens'), and the star panel.
        /// </summary>
        static GameObject BuildFamilyMyEquip()
        {
            GameObject go = View("FamilyMyEquip");
            FamilyEquipStar ui = go.AddComponent<FamilyEquipStar>();
            TabControl tabs = Part<TabControl>("Tabs", go);
            ToggleGroup group = tabs.gameObject.AddComponent<ToggleGroup>();
            tabs.m_toggleHero = PageTab("HeroTab", group, tabs.OnClickHeroTab);
            // All three pages start hidden. Each tab's handler on TabControl decides which one
            // shows.
            tabs.m_objHero = Node("HeroPage", go, false);
            tabs.m_toggleBag = PageTab("BagTab", group, tabs.OnClickBagTab);
            tabs.m_objBag = Node("BagPage", go, false);
            tabs.m_toggleRide = PageTab("RideTab", group, tabs.OnClickRideTab);
            tabs.m_objRide = Node("RidePage", go, false);
            ui.m_ScriptTabControl = tabs;
            return go;
        }

        /// <summary>The battles, one row per table row cloned from the hidden OrigBattleItem, each button opening its battle.</summary>
        static GameObject BuildFamilyBattlePanel()
        {
            GameObject go = View("FamilyBattlePanelUI");
            FamilyBattlePanelUI ui = go.AddComponent<FamilyBattlePanelUI>();
            GameObject list = Node("BattleList", go);
            GameObject row = Node("OrigBattleItem", list);
            FamilyBattleItemUI item = row.AddComponent<FamilyBattleItemUI>();
            Button icon = Part<Button>("Icon", row);
            UnityEventTools.AddPersistentListener(icon.onClick, item.OnClickIcon);
            Inspector(item, "BattleIcon", icon.gameObject.AddComponent<Image>());
            Inspector(item, "BattleName", Label("Name", row));
            Inspector(item, "BattleTime", Label("Time", row));
            Inspector(item, "BriefText", Label("Brief", row));
            Inspector(item, "StateText", Label("State", row));
            Button button = Btn("BattleButton", row, item.OnClickButton);
            Inspector(item, "BattleButton", button);
            Inspector(item, "ButtonText", Label("Text", button.gameObject));
            Inspector(item, "NoteText", Label("Note", row));
            Inspector(item, "m_HighlightImage", Part<Image>("Highlight", row, false));
            Inspector(ui, "OrigBattleItem", row);
            return go;
        }

        /// <summary>
        /// The family cup: the family's name, rank and prosperity, the cup's date, the apply fund and the apply
        /// button; the stage's panel is loaded into it by path.
        /// </summary>
        static GameObject BuildFamilyBattleMain()
        {
            GameObject go = View("FamilyBattle");
            FamilyBattleMain ui = go.AddComponent<FamilyBattleMain>();
            ui.m_Right = Node("Right", go);
            ui.Name = Label("Name", ui.m_Right);
            ui.RankText = Label("Rank", ui.m_Right);
            ui.fanrongdu = Label("Prosperity", ui.m_Right);
            ui.baomingGroup = Node("ApplyGroup", go);
            ui.hintText = Label("Hint", ui.baomingGroup);
            ui.DtaeText = Label("Date", ui.baomingGroup);
            ui.applyfund = Label("ApplyFund", ui.baomingGroup);
            ui.baomingBTn = Btn("ApplyButton", ui.baomingGroup, ui.OnClickAplly).gameObject;
            ui.btntext = Label("Text", ui.baomingBTn);
            Btn("HelpButton", go, ui.OnHelp);
            Btn("CloseButton", go, ui.CloseUI);
            return go;
        }

        /// <summary>
        /// The apply stage: the families applied (a page at a time), and the apply, reward and history tabs whose
        /// panels it loads under Root.
        /// </summary>
        static GameObject BuildFamilyBattleEnroll()
        {
            GameObject go = View("EnrollUI");
            FBEnrollUI ui = go.AddComponent<FBEnrollUI>();
            ui.Title = Label("Title", go);
            ui.Desc = Label("Desc", go);
            ui.m_SubPannelTab = Node("Tabs", go);
            ToggleGroup group = ui.m_SubPannelTab.AddComponent<ToggleGroup>();
            string[] tabs = { "EnrollTab", "RewardTab", "HistoryTab" };
            for (int i = 0; i < tabs.Length; i++)
            {
                // The Enroll tab starts on.
                Toggle tab = Check(tabs[i], ui.m_SubPannelTab, i == 0);
                tab.group = group;
                // A tab passes its index, 0 to 2, and drops its bool. A switch therefore calls
                // OnClickTab for the tab turning off as well as for the tab turning on.
                UnityEventTools.AddIntPersistentListener(tab.onValueChanged, ui.OnClickTab, i);
            }
            ui.enrollPanel = Node("EnrollPanel", go);
            ui.m_DynScrollContent = Scroll<EnrolledFamilyItem>("FamilyList", ui.enrollPanel);
            EnrolledFamilyItem row = ui.m_DynScrollContent.m_ItemTemplate.GetComponent<EnrolledFamilyItem>();
            row.m_FamilyNameText = Label("FamilyName", row.gameObject);
            row.m_LeaderText = Label("Leader", row.gameObject);
            row.m_CountryText = Label("Country", row.gameObject);
            // Root is not held in any field. The stage panels are loaded under an object with this
            // name, so the name has to stay.
            Node("Root", go);
            return go;
        }

        /// <summary>The cup's reward tab: the group stage's and the ranks' rewards of the master and of a member.</summary>
        static GameObject BuildFamilyPkAward()
        {
            GameObject go = View("FamilyPkAwardUI");
            familyPkAward ui = go.AddComponent<familyPkAward>();
            ui.m_groupWinMasAward = Label("GroupWinMaster", go);
            ui.m_groupWinMemAward = Label("GroupWinMember", go);
            ui.m_groupFaiMasAward = Label("GroupLoseMaster", go);
            ui.m_groupFaiMemAward = Label("GroupLoseMember", go);
            ui.m_rank1stMasAward = Label("Rank1Master", go);
            ui.m_rank1stMemAward = Label("Rank1Member", go);
            ui.m_rank2ndMasAward = Label("Rank2Master", go);
            ui.m_rank2ndMemAward = Label("Rank2Member", go);
            ui.m_rank3_4MasAward = Label("Rank3To4Master", go);
            ui.m_rank3_4MemAward = Label("Rank3To4Member", go);
            ui.m_rank5_8MasAward = Label("Rank5To8Master", go);
            ui.m_rank5_8MemAward = Label("Rank5To8Member", go);
            return go;
        }

        /// <summary>The cup's history tab: a row a past cup (cloned from the hidden template) in the grid, or the tip when none.</summary>
        static GameObject BuildFamilyPkHistory()
        {
            GameObject go = View("FamilyPkHistoryUI");
            familyPKHistoryUI ui = go.AddComponent<familyPKHistoryUI>();
            // The history row template starts hidden. Rows cloned from it go into Grid.
            HistoryInfoItem row = Part<HistoryInfoItem>("Template", go, false);
            ui.m_goTemplate = row.gameObject;
            row.m_texSession = Label("Session", row.gameObject);
            row.m_tex1stFamilyName = Label("FirstFamily", row.gameObject);
            row.m_tex1stMasterName = Label("FirstMaster", row.gameObject);
            row.m_tex2ndFamilyName = Label("SecondFamily", row.gameObject);
            row.m_tex2ndMasterName = Label("SecondMaster", row.gameObject);
            ui.m_goGrid = Node("Grid", go);
            // The tips text shows when there is no past cup.
            ui.m_texTips = Label("Tips", go);
            return go;
        }

        /// <summary>The cup's match is on: the two families, join or close.</summary>
        static GameObject BuildFamilyPKBeginNotify()
        {
            GameObject go = View("FamilyPKBeginNotify");
            UIFamilyPKBeginNotify ui = go.AddComponent<UIFamilyPKBeginNotify>();
            ui.m_LeftFamilyNameText = Label("LeftFamilyName", go);
            ui.m_RightFamilyNameText = Label("RightFamilyName", go);
            Btn("JoinButton", go, ui.OnJoinPKBtnClick);
            Btn("CloseButton", go, ui.OnCloseBtnClick);
            return go;
        }

        /// <summary>The match's scores and kills of both sides, the sword's holder and its gathering; the sword button finds it.</summary>
        static GameObject BuildFamilyPKScorePanel()
        {
            GameObject go = View("FamilyPKScorePanel");
            UIFamilyPKScorePanel ui = go.AddComponent<UIFamilyPKScorePanel>();
            ui.m_LeftRemainScoreText = Label("LeftRemainScore", go);
            ui.m_LeftKillNumberText = Label("LeftKillNumber", go);
            ui.m_RightRemainScoreText = Label("RightRemainScore", go);
            ui.m_RightKillNumberText = Label("RightKillNumber", go);
            Button sword = Btn("SwordButton", go, ui.OnSwordBtnClick);
            ui.m_PlayerNameText = Label("PlayerName", sword.gameObject);
            ui.m_SwordGatherProgressBar = Part<Image>("GatherProgress", sword.gameObject);
            ui.m_GatherEffectGo = Node("GatherEffect", sword.gameObject, false);
            return go;
        }

        static GameObject BuildFamilyPKGetSwordNotify()
        {
            GameObject go = View("FamilyPKGetSwordNotify");
            UIFamilyPKGetSwordNotify ui = go.AddComponent<UIFamilyPKGetSwordNotify>();
            ui.m_HeroNameText = Label("HeroName", go);
            ui.m_WinFamilyNametext = Label("WinFamilyName", go);
            ui.m_BtnText = Label("Text", Btn("OKButton", go, ui.OnOKBtnClick).gameObject);
            return go;
        }

        /// <summary>The hero's country's held cities (name, holder, family), each with the attack button or its state.</summary>
        static GameObject BuildTaiChangList()
        {
            GameObject go = View("TaiChangListUI");
            TaiChangListUI ui = go.AddComponent<TaiChangListUI>();
            DynamicScrollContent list = Scroll<TaiChangListItemUI>("CityList", go);
            TaiChangListItemUI row = list.m_ItemTemplate.GetComponent<TaiChangListItemUI>();
            Inspector(row, "MapNameText", Label("MapName", row.gameObject));
            Inspector(row, "RoleNameText", Label("RoleName", row.gameObject));
            Inspector(row, "FamilyNameText", Label("FamilyName", row.gameObject));
            Inspector(row, "StateText", Label("State", row.gameObject));
            Inspector(row, "AttackButton", Btn("AttackButton", row.gameObject, row.OnClickAttackBtn));
            Inspector(ui, "ScrollContent", list);
            Btn("CloseButton", go, ui.OnClickCloseBtn);
            return go;
        }

        /// <summary>The cities whose flag may be cut, by country (five tabs of one group), each with its holder and apply button.</summary>
        static GameObject BuildQueryTaiChang()
        {
            GameObject go = View("QueryTaiChangUI");
            QueryTaiChangUI ui = go.AddComponent<QueryTaiChangUI>();
            ToggleGroup countries = Part<ToggleGroup>("Countries", go);
            // The handlers run in country order, Country1 to Country5.
            UnityAction<bool>[] handlers = { ui.OnCountry1ToggleValChange, ui.OnCountry2ToggleValChange, ui.OnCountry3ToggleValChange,
                ui.OnCountry4ToggleValChange, ui.OnCountry5ToggleValChange };
            for (int i = 0; i < handlers.Length; i++)
            {
                // Country1 starts on.
                Tog("Country" + (i + 1) + "Toggle", countries.gameObject, i == 0, handlers[i], countries);
            }
            DynamicScrollContent list = Scroll<QueryTaiChangItemUI>("CityList", go);
            QueryTaiChangItemUI row = list.m_ItemTemplate.GetComponent<QueryTaiChangItemUI>();
            Inspector(row, "MapNameText", Label("MapName", row.gameObject));
            Inspector(row, "FamilyNameText", Label("FamilyName", row.gameObject));
            Inspector(row, "CountryNameText", Label("CountryName", row.gameObject));
            Inspector(row, "StateText", Label("State", row.gameObject));
            Inspector(row, "AttackButton", Btn("AttackButton", row.gameObject, row.OnClickButton));
            Inspector(ui, "m_ScrollView", list);
            Btn("CloseButton", go, ui.OnClickCloseBtn);
            return go;
        }

        /// <summary>The flags of the city being cut, each with its health and side; a click finds the flag to fight.</summary>
        static GameObject BuildCutFlagBattlePanel()
        {
            GameObject go = View("CutFlagBattlePanel");
            CutFlagBattlePanelUI ui = go.AddComponent<CutFlagBattlePanelUI>();
            // There are three flags. Flag i + 1 gets the flag type of value i + 1, so Flag1 is
            // type 1.
            ui.m_arrCutFlagBattleItem = new CutFlagBattleItem[3];
            for (int i = 0; i < ui.m_arrCutFlagBattleItem.Length; i++)
            {
                Button button = Part<Button>("Flag" + (i + 1), go);
                CutFlagBattleItem item = button.gameObject.AddComponent<CutFlagBattleItem>();
                UnityEventTools.AddPersistentListener(button.onClick, item.OnClickBtn);
                item.flagType = (net.EnmCutFlagType)(i + 1);
                item.FlagImage = button.gameObject.AddComponent<Image>();
                item.HpImage = Part<Image>("Hp", button.gameObject);
                item.StatText = Label("Stat", button.gameObject);
                ui.m_arrCutFlagBattleItem[i] = item;
            }
            return go;
        }

        /// <summary>
        /// The held city's posts, rows cloned from the hidden OrigMemberItem (holder, post, power, contribution, online;
        /// appoint or depose in appoint mode) into the member list; the master's appoint mode button.
        /// </summary>
        static GameObject BuildFamilyTaiChangPanel()
        {
            GameObject go = View("FamilyTaiChangPanel");
            FamilyTaiChangePanel ui = go.AddComponent<FamilyTaiChangePanel>();
            ui.m_btnOp = Btn("FengGuanButton", go, ui._onClickFengGuan);
            Label("Text", ui.m_btnOp.gameObject);
            ui.m_textZhuangtaiFlag = Label("State", go);
            GameObject members = Node("MemberList", go);
            // On this panel the member list is a plain object, not a scroll list.
            Inspector(ui, "MemberScrollContent", members);
            // The row template is a child of the view, not of the member list.
            GameObject row = Node("OrigMemberItem", go);
            row.AddComponent<Button>();
            Part<Button>("ButtonFeng", row);
            Part<Button>("ButtonChe", row);
            // The row texts are named Text0 to Text4.
            for (int i = 0; i < 5; i++)
            {
                Label("Text" + i, row);
            }
            Inspector(ui, "OrigMemberItem", row);
            return go;
        }

        /// <summary>The post being filled, the members without a post (a ticked row names the member), the name field, appoint and close.</summary>
        static GameObject BuildFamilyTaiChangeAppoint()
        {
            GameObject go = View("FamilyTaiChangeAppoint");
            FamilyTaiChangeAppointPanel ui = go.AddComponent<FamilyTaiChangeAppointPanel>();
            ui.m_OfficialText = Label("Official", go);
            ui.m_InputField = Input("NameInput", go);
            ui.m_ScrollContent = Scroll<FamilyTaiChangeAppointMemberItem>("MemberList", go);
            FamilyTaiChangeAppointMemberItem row = ui.m_ScrollContent.m_ItemTemplate.GetComponent<FamilyTaiChangeAppointMemberItem>();
            // The toggle is not held. Its change calls the row's handler.
            Tog("SelectToggle", row.gameObject, false, row.OnValueChanged);
            row.m_TextRoleName = Label("RoleName", row.gameObject);
            row.m_TextGender = Label("Gender", row.gameObject);
            row.m_TextLevel = Label("Level", row.gameObject);
            row.m_TextGongXian = Label("Contribute", row.gameObject);
            row.m_TextPowerValue = Label("Power", row.gameObject);
            row.m_TextOnLine = Label("Online", row.gameObject);
            // Every row holds the window's name field and the window itself, so a ticked row can
            // write the member's name into the field.
            row.m_InputFieldText = ui.m_InputField;
            row.m_Panel = go;
            Btn("AppointButton", go, ui.OnAppointBtnClick);
            Btn("CloseButton", go, ui.OnBtnCloseClick);
            return go;
        }
    }
}
