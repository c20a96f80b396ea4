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
    }
}
