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
        }

        static GameObject View(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            return go;
        }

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
            scroll.m_ViewPortRectTrans.sizeDelta = new Vector2(600f, 600f);
            scroll.m_ContentRoot = Node("Content", scroll.m_ViewPortRectTrans.gameObject).GetComponent<RectTransform>();
            scroll.m_ContentRoot.gameObject.AddComponent<VerticalLayoutGroup>();
            scroll.m_ScrollRect.content = scroll.m_ContentRoot;
            scroll.m_ItemTemplate = Node("Item", scroll.m_ContentRoot.gameObject);
            scroll.m_ItemTemplate.AddComponent<LayoutElement>().preferredHeight = 100f;
            scroll.m_ItemTemplate.AddComponent<TItem>();
            return scroll;
        }

        /// <summary>A combo box: its shown text, and the down list that clones OrigButton per item.</summary>
        static MelbeRex Combo(string name, GameObject parent)
        {
            Button button = Node(name, parent).AddComponent<Button>();
            MelbeRex combo = button.gameObject.AddComponent<MelbeRex>();
            UnityEventTools.AddPersistentListener(button.onClick, combo.ShowHideDownList);
            combo.ItemStringArray = new string[0];
            combo.ShowedText = Label("Text", button.gameObject);
            combo.MaskPanel = Node("Mask", button.gameObject);
            GameObject list = Node("DownList", combo.MaskPanel);
            list.AddComponent<GridLayoutGroup>();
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
            JoinFamilyItemUI row = ui.m_DynScrollContent.m_ItemTemplate.GetComponent<JoinFamilyItemUI>();
            row.FamilyNameText = Label("FamilyName", row.gameObject);
            row.FamilyLevelText = Label("FamilyLevel", row.gameObject);
            row.FamilyMemberNumText = Label("MemberNum", row.gameObject);
            row.MasterNameText = Label("MasterName", row.gameObject);
            row.RecruiteStatText = Label("RecruitStat", row.gameObject);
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
            ui.FamilyInfoToggle = Tog("InfoTab", tabs.gameObject, false, ui.OnInfoToggleValChanged, tabs);
            ui.FamilyActToggle = Tog("ActTab", tabs.gameObject, false, ui.OnActivityToggleChanged, tabs);
            ui.FamilyWelfareToggle = Tog("WelfareTab", tabs.gameObject, false, ui.OnWelfareToggleChanged, tabs);
            ui.FamilySkillToggle = Tog("SkillTab", tabs.gameObject, false, ui.OnSkillToggleChanged, tabs);
            ui.FamilyManageToggle = Tog("ManageTab", tabs.gameObject, false, ui.OnManageToggleChanged, tabs);
            ui.FamilyBattleToggle = Tog("BattleTab", tabs.gameObject, false, ui.OnBattleToggleChanged, tabs);
            ui.FamilyTaichangToggle = Tog("TaichangTab", tabs.gameObject, false, ui.OnTaiChangeToggleValChanged, tabs);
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
            Inspector(ui, "OrigMemberItem", members.m_ItemTemplate);
            MemberItemOnInfoPanel row = members.m_ItemTemplate.GetComponent<MemberItemOnInfoPanel>();
            UnityEventTools.AddPersistentListener(row.gameObject.AddComponent<Button>().onClick, row.OnClickItem);
            row.m_NameText = Label("Name", row.gameObject);
            row.m_OfficialPosText = Label("OfficialPos", row.gameObject);
            row.m_LevelText = Label("Level", row.gameObject);
            row.m_ContributeText = Label("Contribute", row.gameObject);
            row.m_OnlineText = Label("Online", row.gameObject);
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
            UnityEventTools.AddPersistentListener(button.onClick, icon.OnClickTitleIcon);
            Inspector(icon, "SelfTitleImg", button.gameObject.AddComponent<Image>());
            Text level = Label("Level", button.gameObject);
            Inspector(icon, "SelfTitleLevelText", level);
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
            GameObject memberPage = Node("MemberPage", go);
            GameObject applyPage = Node("ApplyPage", go, false);
            GameObject searchPage = Node("SearchPage", go, false);
            GameObject tabPanel = Node("TabPanel", go);
            ToggleGroup tabs = tabPanel.AddComponent<ToggleGroup>();
            Inspector(ui, "ToggleGroupPanelGO", tabPanel);
            ui.MemberListToggle = Tog("MemberListTab", tabPanel, true, ui.OnMemberListToggleValChanged, tabs);
            ui.ApplyListToggle = Tog("ApplyListTab", tabPanel, false, ui.OnApplyListToggleValChanged, tabs);
            ui.SearchPlayerToggle = Tog("SearchPlayerTab", tabPanel, false, ui.OnSearchPlayerToggleValChanged, tabs);
            GameObject[] pages = { memberPage, applyPage, searchPage };
            Toggle[] toggles = { ui.MemberListToggle, ui.ApplyListToggle, ui.SearchPlayerToggle };
            for (int i = 0; i < pages.Length; i++)
            {
                Label("Label", toggles[i].gameObject);
                toggles[i].gameObject.AddComponent<LayoutElement>();
                UnityEventTools.AddPersistentListener<bool>(toggles[i].onValueChanged, pages[i].SetActive);
            }

            DynamicScrollContent members = Scroll<MemberItemOnManagePanel>("MemberList", memberPage);
            Inspector(ui, "MemberScrollContent", members);
            Inspector(ui, "OrigMemberListItem", members.m_ItemTemplate);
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
            player.m_TextOnButton = Label("Text", player.m_InviteBtn.gameObject);
            ToggleGroup whom = Part<ToggleGroup>("Whom", searchPage);
            Inspector(ui, "AroundToggle", Tog("AroundToggle", whom.gameObject, false, ui.OnAroundToggleValChanged, whom));
            Tog("CanRecruitToggle", whom.gameObject, false, ui.OnCanRecruitToggleValChanged, whom);
            Inspector(ui, "NoteText", Label("Note", searchPage));

            MelbeRex recruitStat = Combo("RecruitStatCombo", go);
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
            ui.m_Toggles = new Toggle[]
            {
                Tog("BuyFundTab", tabs.gameObject, true, ui.OnBuyFundToggleValChanged, tabs),
                Tog("DonateItemTab", tabs.gameObject, false, ui.OnDonateItemToggleValChanged, tabs),
                Tog("AllocFundTab", tabs.gameObject, false, ui.OnAllocFundToggleValChanged, tabs),
            };
            Inspector(ui, "AllocFundToggle", ui.m_Toggles[(int)EnumFamilyManageFundUITab.eAllocToggle]);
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
            count.text = "1";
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
            UnityEventTools.AddVoidPersistentListener(ui.inputField.onEndEdit, ui.OnEditEnd);
            Btn("OKButton", go, ui.OnOK);
            Btn("CancelButton", go, ui.OnCancel);
            return go;
        }
    }
}
