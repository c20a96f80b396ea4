// Part of the start program (stands for the prefabs under Resources): the team screens, the task panel's team part
// and the follow screens, built in code with blank art.
using System;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static partial class SocialViews
    {
        /// <summary>
        /// A YLScrollList: its hidden OrigItem row (a toggle with paraCount labels) and the Item0, Item1 ... clones sit
        /// side by side under List.
        /// </summary>
        static YLScrollList ScrollList(string name, GameObject parent, int paraCount)
        {
            GameObject list = Node("List", Node(name, parent));
            YLScrollList ui = list.AddComponent<YLScrollList>();
            ui.origItem = Node("OrigItem", list, false);
            ui.origItem.AddComponent<Toggle>();
            YLScrollItem item = ui.origItem.AddComponent<YLScrollItem>();
            item.ParasText = new Text[paraCount];
            for (int i = 0; i < paraCount; i++)
            {
                item.ParasText[i] = Label("Para" + i, ui.origItem);
            }
            return ui;
        }

        /// <summary>
        /// The team hall: my team (five member rows), nearby teams, nearby players and recruiting teams, each tab
        /// showing its panel through its handler.
        /// </summary>
        static GameObject BuildTeamMain()
        {
            GameObject go = View("TeamMainUI");
            TeamMainUI ui = go.AddComponent<TeamMainUI>();
            ToggleGroup tabs = Node("Tabs", go).AddComponent<ToggleGroup>();
            ui.MyTeamToggle = Tab("MyTeamToggle", tabs.gameObject, ui.OnMyTeamToggleValueChanged, tabs);
            ui.AroundTeamToggle = Tab("AroundTeamToggle", tabs.gameObject, ui.OnAroundTeamToggleValueChanged, tabs);
            ui.AroundPlayerToggle = Tab("AroundPlayerToggle", tabs.gameObject, ui.OnAroundPlayerToggleValueChanged, tabs);
            ui.FindTeamToggle = Tab("FindTeamToggle", tabs.gameObject, ui.OnRecruitTeamToggleValueChanged, tabs);

            ui.MyTeamPanelGO = Node("MyTeamPanel", go, false);
            ui.TeamMemberItemUIList = new TeamMemberItemUI[5];
            for (int i = 0; i < ui.TeamMemberItemUIList.Length; i++)
            {
                GameObject row = Node("Member" + (i + 1), ui.MyTeamPanelGO, false);
                TeamMemberItemUI member = row.AddComponent<TeamMemberItemUI>();
                member.TeamIndex = i;
                UnityEventTools.AddPersistentListener(row.AddComponent<Button>().onClick, member.OnClickMemberPanel);
                member.KickButton = Btn("KickButton", row, member.OnClickKickButton);
                FillFields(member);
                ui.TeamMemberItemUIList[i] = member;
            }
            ui.ExitTeamButtonGO = Btn("ExitTeamButton", ui.MyTeamPanelGO, ui.OnClickExitTeamBtn).gameObject;
            Btn("RecruitButton", ui.MyTeamPanelGO, ui.OnLoadTeamRecruitUIBtnClicked);

            ui.AroundTeamPanelGO = Node("AroundTeamPanel", go, false);
            ui.AroundTeamScrollList = ScrollList("AroundTeamList", ui.AroundTeamPanelGO, 5);
            ui.AroundTeamApplyButton = Btn("ApplyButton", ui.AroundTeamPanelGO, ui.OnAroundTeamApplyBtnClicked);
            ui.AroundTeamQuickTeamButton = Btn("QuickTeamButton", ui.AroundTeamPanelGO, ui.OnAroundTeamQuickTeamingBtnClicked);

            ui.AroundPlayerPanelGO = Node("AroundPlayerPanel", go, false);
            ui.AroundPlayerScrollList = ScrollList("AroundPlayerList", ui.AroundPlayerPanelGO, 6);
            ui.AroundPlayerInviteTeamButton = Btn("InviteButton", ui.AroundPlayerPanelGO, ui.OnAroundPlayerTeamingBtnClicked);
            ui.TextOnAroundTeamApplyBtn = Label("Text", ui.AroundPlayerInviteTeamButton.gameObject);
            ui.AroundPlayerQuickTeamButton = Btn("QuickTeamButton", ui.AroundPlayerPanelGO, ui.OnAroundPlayerQuickTeamingBtnClicked);

            ui.RecruitingTeamPanelGO = Node("RecruitingTeamPanel", go, false);
            ui.RecruitingTeamScrollList = ScrollList("RecruitingTeamList", ui.RecruitingTeamPanelGO, 5);
            ui.RecruitingTeamApplyButton = Btn("ApplyButton", ui.RecruitingTeamPanelGO, ui.OnRecruitingTeamApplyBtnClicked);
            ui.RecruitingTeamQuickTeamButton = Btn("QuickTeamButton", ui.RecruitingTeamPanelGO, ui.OnRecruitingTeamQuickTeamingBtnClicked);

            ui.AutoTeamToggle = Tab("AutoTeamToggle", go, ui.OnAutoTeamToggleValueChanged);
            Btn("CloseButton", go, ui.OnClosePanel);
            return go;
        }

        /// <summary>
        /// The recruiting screen (its class is the game's internal TeamRecruitUI): the activity combo box, the
        /// declaration and the recruit button.
        /// </summary>
        static GameObject BuildTeamRecruit()
        {
            GameObject go = View("TeamRecruitUI");
            Type type = typeof(TeamMainUI).Assembly.GetType("CyteTia.TeamRecruitUI");
            Component ui = go.AddComponent(type);
            Inspector(ui, "DeclarationInputField", Field("DeclarationInput", go).GetComponent<InputField>());
            Inspector(ui, "m_MelbeRex", ComboBox("ActivityComboBox", go));
            Btn("RecruitButton", go, (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), ui, "OnRecruitBtnClicked"));
            return go;
        }

        /// <summary>
        /// A combo box with no items of its own (its screen fills them): its shown text, and the drop-down
        /// list whose buttons are clones of OrigButton.
        /// </summary>
        static ComboBox ComboBox(string name, GameObject parent)
        {
            Button combo = Node(name, parent).AddComponent<Button>();
            ComboBox box = combo.gameObject.AddComponent<ComboBox>();
            box.ItemStringArray = new string[0];
            UnityEventTools.AddPersistentListener(combo.onClick, box.ShowHideDownList);
            box.ShowedText = Label("Text", box.gameObject);
            box.MaskPanel = Node("Mask", box.gameObject);
            GameObject list = Node("DownList", box.MaskPanel);
            list.AddComponent<GridLayoutGroup>();
            Inspector(box, "DownListPanel", list);
            Button item = Node("OrigButton", list).AddComponent<Button>();
            Label("Text", item.gameObject);
            Inspector(box, "OrigButton", item);
            return box;
        }

        /// <summary>
        /// The team part of the task panel (found there as Panel/TeamMemberPanel, shown while the team tab is on): the
        /// other four members, their menu (transfer leader, kick), the create and open-team buttons, and the
        /// follow-the-leader button.
        /// </summary>
        public static void AddTeamMemberPanel(TaskUI_Stable task)
        {
            GameObject go = Node("TeamMemberPanel", task.PanelGO, false);
            task.TeamMemberPanelGO = go;
            UnityEventTools.AddPersistentListener(task.TeamToggle.onValueChanged, go.SetActive);
            TeamMemberPanelUI ui = go.AddComponent<TeamMemberPanelUI>();
            for (int i = 0; i < ui.arrItemUI.Length; i++)
            {
                Button row = IntBtn("Member" + (i + 1), go, ui.OnClickMember, i);
                TeamMemberPanelItemUI item = row.gameObject.AddComponent<TeamMemberPanelItemUI>();
                Inspector(item, "HeadImage", Picture("Head", row.gameObject));
                Inspector(item, "TeamLeaderFlagImage", Picture("LeaderFlag", row.gameObject));
                Inspector(item, "NameText", Label("Name", row.gameObject));
                Inspector(item, "HpSliderImg", Picture("Hp", row.gameObject));
                Inspector(item, "LevelText", Label("Text", Node("Level", row.gameObject)));
                Inspector(item, "OfflineImage", Picture("Offline", row.gameObject, false));
                ui.arrItemUI[i] = item;
            }
            ui.MenuGO = Node("Menu", go, false);
            ui.TransBtn = Btn("TransLeaderButton", ui.MenuGO, ui.OnClickTransTeamLeader);
            ui.KickBtn = Btn("KickButton", ui.MenuGO, ui.OnClickKickTeamMember);
            Btn("SendFlowerButton", ui.MenuGO, ui.OnClickSendFlower);
            Btn("BreedButton", ui.MenuGO, ui.OnClickBreed);
            ui.CloseMenuPanelGO = Btn("CloseMenuPanel", go, ui.OnClickCloseMenu).gameObject;
            ui.CloseMenuPanelGO.SetActive(false);
            ui.CreateTeamBtnGO = Btn("CreateTeamButton", go, ui.OnClickCreateTeamBtn).gameObject;
            ui.OpenTeamBtnGO = Btn("OpenTeamButton", go, ui.OnClickOpenTeamUI).gameObject;
            Label("Text", ui.OpenTeamBtnGO);

            UIFollowArmyController follow = Node("FollowArmy", go).AddComponent<UIFollowArmyController>();
            follow.btnGo = Btn("FollowArmyButton", follow.gameObject, follow.OnBtnClick).gameObject;
            follow.followBtnGo = Node("Follow", follow.btnGo);
            follow.cancelFollowBtnGo = Node("CancelFollow", follow.btnGo);
            follow.summonBtnGo = Node("Summon", follow.btnGo);
        }

        /// <summary>The hint shown while the hero is led to a followed NPC, with its find button.</summary>
        static GameObject BuildFindFollowedNpc()
        {
            GameObject go = View("UIFindFollowedNpc");
            UIFindFollowedNpc ui = go.AddComponent<UIFindFollowedNpc>();
            Btn("FindNpcButton", go, ui.OnFindNpcBtnClicked);
            return go;
        }
    }
}
