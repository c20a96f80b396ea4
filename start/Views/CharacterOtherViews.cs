// Part of the start program (stands for the prefabs under Resources): revive, rename, another player's view and head
// menu, the grow-stronger guide, fight popups, the class preview and the title pop-ups, built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;
using static GameStart.CharacterViews;

namespace GameStart
{
    public static class CharacterOtherViews
    {
        /// <summary>
        /// Each path is the one the game loads from Resources. The builder registered with it makes
        /// that prefab instead, so the string must match the game's load path exactly.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Hero/HeroReviveUI", BuildHeroRevive);
            Engine.RegisterPrefab("UI/Prefabs/SystemSetting/ReNameUI", BuildReName);
            Engine.RegisterPrefab("UI/Prefabs/Others/OtherPlayer", BuildOtherPlayer);
            Engine.RegisterPrefab("UI/Prefabs/Others/OtherAssistant", BuildOtherAssistant);
            Engine.RegisterPrefab("UI/Prefabs/Strong/StrongUI", BuildStrong);
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/ComboKillUI", BuildComboKill);
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/HelpKillUI", BuildHelpKill);
            Engine.RegisterPrefab("UI/Prefabs/Equip/EquipJobDisplay", BuildEquipJobDisplay);
            Engine.RegisterPrefab("UI/Prefabs/Title/ActivateTitleUI", BuildActivateTitle);
            Engine.RegisterPrefab("UI/Prefabs/Title/TitlePropertyUI", BuildTitleProperty);
            Engine.RegisterPrefab("UI/Prefabs/HeadUI/HeadUI", BuildHeadMenu);
        }

        /// <summary>
        /// Another player's head menu: the name, level and portrait the server tells, the row its buttons are cloned
        /// into, and each button (hidden, cloned into the row as the player's relation allows) with its handler.
        /// </summary>
        static GameObject BuildHeadMenu()
        {
            GameObject go = View("HeadUI");
            HeadUIMenu ui = go.AddComponent<HeadUIMenu>();
            ui.Name = Label("Name", go);
            ui.Level = Label("Level", go);
            ui.Gender = Node("Gender", go).AddComponent<Image>();
            ui.RectBkgImg = Node("BkgImg", go).GetComponent<RectTransform>();
            // BtnMenu is a plain node with no Button, so the hiding loop below leaves it showing.
            ui.BtnMenu = Node("BtnMenu", go);
            ui.BtnWatch = Btn("WatchButton", go, ui.OnClickSeePlayer).gameObject;
            ui.BtnTeam = Btn("TeamButton", go, ui.OnClickTeam).gameObject;
            ui.BtnAddFriend = Btn("AddFriendButton", go, ui.OnClickAddFriend).gameObject;
            ui.BtnDelFriend = Btn("DelFriendButton", go, ui.OnClickDelFriend).gameObject;
            ui.BtnBlackList = Btn("BlackListButton", go, ui.OnClickBlackList).gameObject;
            ui.BtnChat = Btn("ChatButton", go, ui.OnClickChat).gameObject;
            ui.BtnInviteFamily = Btn("InviteFamilyButton", go, ui.OnClickInviteFamily).gameObject;
            ui.BtnJoinFamily = Btn("JoinFamilyButton", go, ui.OnClickJoinFamily).gameObject;
            ui.BtnFlower = Btn("FlowerButton", go, ui.OnClickFlower).gameObject;
            ui.BtnJubao = Btn("JubaoButton", go, ui.OnClickJubao).gameObject;
            ui.BtnBreed = Btn("BreedButton", go, ui.OnclickBreed).gameObject;
            ui.BtnTeamTransLeader = Btn("TeamTransLeaderButton", go, ui.OnClickTeamTransLeader).gameObject;
            ui.BtnTeamKick = Btn("TeamKickButton", go, ui.OnClickTeamKick).gameObject;
            ui.BtnFamilyAppoint = Btn("FamilyAppointButton", go, ui.OnClickFamilyAppointButton).gameObject;
            ui.BtnFamilyTransferMaster = Btn("FamilyTransferMasterButton", go, ui.OnClickFamilyTransMasterBtn).gameObject;
            ui.BtnFamilyKick = Btn("FamilyKickButton", go, ui.OnClickFamilyKickButton).gameObject;
            ui.BtnBanSpeak = Btn("BanSpeakButton", go, ui.OnClickBanSpeak).gameObject;
            ui.BtnCopyName = Btn("CopyNameButton", go, ui.OnClickCopyName).gameObject;
            ui.BtnEngage = Btn("EngageButton", go, ui.OnClickEngage).gameObject;
            ui.BtnCancelEngage = Btn("CancelEngageButton", go, ui.OnClickDisEngage).gameObject;
            ui.BtnJieYiChangeNick = Btn("JieYiChangeNickButton", go, ui.OnClickJieYiChangeNick).gameObject;
            ui.BtnJieYiSetLaoEr = Btn("JieYiSetLaoErButton", go, ui.OnClickJieYiSetLaoEr).gameObject;
            ui.BtnJieYiRemoveLaoEr = Btn("JieYiRemoveLaoErButton", go, ui.OnClickJieYiRemoveLaoEr).gameObject;
            ui.BtnJieYiSetBoss = Btn("JieYiSetBossButton", go, ui.OnClickJieYiSetBoss).gameObject;
            ui.BtnJieYiRemove = Btn("JieYiRemoveButton", go, ui.OnClickJieYiRemove).gameObject;
            // The true argument also reaches buttons under inactive parents, so every button made
            // above starts hidden until the menu picks which ones to show.
            foreach (Button button in go.GetComponentsInChildren<Button>(true))
            {
                button.gameObject.SetActive(false);
            }
            // This is made after the loop so it is the one button left showing. Moving it above
            // the loop would hide the close button as well.
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }

        /// <summary>
        /// The revive choices by the server's revive type (0-3), each its button, text, map, cost
        /// and time; the hide-item check and the auto-revive text.
        /// </summary>
        static GameObject BuildHeroRevive()
        {
            GameObject go = View("HeroReviveUI");
            HeroReviveUI ui = go.AddComponent<HeroReviveUI>();
            // There is one entry per revive type, 0 to 3. The nodes are named Revive1 to Revive4,
            // one above the index.
            ui.m_UIReviveData = new UIReviveData[4];
            for (int i = 0; i < ui.m_UIReviveData.Length; i++)
            {
                UIReviveData data = new UIReviveData();
                data.m_bg = Node("Revive" + (i + 1), go);
                // OnBtnClickRevive receives the index i, not the node number, so entry i answers
                // revive type i.
                data.m_BtnRevive = IntBtn("ReviveBtn", data.m_bg, ui.OnBtnClickRevive, i);
                // The caption sits under the button itself, while the other texts sit under the
                // entry's background.
                data.m_Revive_ButtonText = Label("Text", data.m_BtnRevive.gameObject);
                data.m_Revive_MapText = Label("MapText", data.m_bg);
                data.m_Revive_CostText = Label("CostText", data.m_bg);
                data.m_Revive_TimeLeft = Label("TimeLeft", data.m_bg);
                ui.m_UIReviveData[i] = data;
            }
            ui.HideRevie = Btn("HideRevie", go, ui.OnClickHide).gameObject;
            ui.m_DaweiWanSelectBTN = Part<IconBox>("DaweiWanSelectBTN", go);
            FillFields(ui);
            return go;
        }

        /// <summary>The new name's field, rename, clear and close.</summary>
        static GameObject BuildReName()
        {
            GameObject go = View("ReNameUI");
            ReNameUI ui = go.AddComponent<ReNameUI>();
            ui.m_inputfildeRename = Field("InputRename", go).GetComponent<InputField>();
            Btn("ReqRenameBtn", go, ui.OnClickReqRename);
            Btn("ClearRenameBtn", go, ui.OnClickClearRename);
            Btn("CloseBtn", go, ui.OnClickCloseReName);
            return go;
        }

        /// <summary>
        /// Another player: name, level, job, family, rank, worn equipment and fight power, the
        /// equipment and assistant tabs (the assistant's loaded from OtherAssistant.prefab), and the
        /// chat, friend, black-list and team buttons.
        /// </summary>
        static GameObject BuildOtherPlayer()
        {
            GameObject go = View("OtherPlayer");
            GameObject root = Node("WatchOtherPlayer", go);
            WatchOtherPlayer ui = go.AddComponent<WatchOtherPlayer>();
            ui.avatarCamera = Part<Camera>("AvatarCamera", root);
            // These are twelve equipment slots, IconBox1 to IconBox12, with index 0 being
            // IconBox1.
            ui.m_IconBoxs = new IconBox[12];
            GameObject boxes = Node("IconBoxs", root);
            for (int i = 0; i < ui.m_IconBoxs.Length; i++)
            {
                ui.m_IconBoxs[i] = Part<IconBox>("IconBox" + (i + 1), boxes);
            }
            // There are no boxes here: an empty array, so code reading it sees zero length rather
            // than null.
            ui.qianengIcon = new IconBox[0];
            ui.m_ColorSuiteBtn = Part<ColorSuiteButton>("ColorSuiteBtn", root);
            // The suite buttons are filled on their own before FillFields runs on the view.
            FillFields(ui.m_ColorSuiteBtn);
            ui.m_StarSuiteBtn = Part<StarSuiteButton>("StarSuiteBtn", root);
            FillFields(ui.m_StarSuiteBtn);
            ui.m_drag = Part<AvatarDrag>("Avatar_Image", root);
            GameObject tabs = Node("Tabs", root);
            ToggleGroup group = tabs.AddComponent<ToggleGroup>();
            string[] names = { "EquipTab", "AssistantTab" };
            ui.m_TabList = new WatchOtherPlayer.OtherPlayerTab[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                // Only the first tab starts on and only its page starts shown, so the visible page
                // matches the chosen tab.
                Toggle tab = Check(names[i], tabs, i == 0);
                tab.group = group;
                // The toggle itself is passed, so OnSelectSubPannelTab can tell which tab changed.
                // This listener API lives in UnityEditor, so the code builds only in the editor.
                UnityEventTools.AddObjectPersistentListener<Toggle>(tab.onValueChanged, ui.OnSelectSubPannelTab, tab);
                ui.m_TabList[i] = new WatchOtherPlayer.OtherPlayerTab();
                ui.m_TabList[i].tabGameObject = tab.gameObject;
                // The page name is the tab's name with Tab swapped for Page: EquipTab gives
                // EquipPage and AssistantTab gives AssistantPage.
                ui.m_TabList[i].goRootPage = Node(names[i].Replace("Tab", "Page"), root, i == 0);
                // tabType is the index: 0 for equipment, 1 for the assistant.
                ui.m_TabList[i].tabType = i;
            }
            Btn("CloseBtn", root, ui.CloseOtherPlayer);
            Btn("PersonalChatBtn", root, ui.ReqPersonalChat);
            Btn("AddFriendBtn", root, ui.ReqAddFriend);
            Btn("AddBlackListBtn", root, ui.ReqAddBlackList);
            Btn("MakeTeamBtn", root, ui.ReqMakeTeam);
            FillFields(ui);
            return go;
        }

        /// <summary>The other player's assistants (their cards) and the chosen one's attributes.</summary>
        static GameObject BuildOtherAssistant()
        {
            GameObject go = View("OtherAssistant");
            OtherAssistantUI ui = go.AddComponent<OtherAssistantUI>();
            ui.m_objAttrTemplate = Part<AssistantBaseAttr>("AttrTemplate", go);
            FillFields(ui.m_objAttrTemplate);
            Btn("FightValueDetailBtn", go, ui.OnClickFightValueDetail);
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// The grow-stronger window: a tab per kind of upgrade, the upgrade list (an item cloned per
        /// entry), the fight value and the tips panel.
        /// </summary>
        static GameObject BuildStrong()
        {
            GameObject go = View("StrongUI");
            StrongWindow ui = go.AddComponent<StrongWindow>();
            ui.m_StrongTab = Node("StrongTab", go);
            // The material page starts hidden, so only the strong page shows at first.
            ui.m_MaterialTab = Node("MaterialTab", go, false);
            ui.m_ScrollUpgrade = Scroll("ScrollUpgrade", ui.m_StrongTab, typeof(UpPowerItem));
            ui.m_ScrollMaterial = Scroll("ScrollMaterial", ui.m_MaterialTab, typeof(GetMaterialItem));
            // The upgrade button is wired on the template row, which the list clones per entry.
            UpPowerItem upgrade = ui.m_ScrollUpgrade.m_ItemTemplate.GetComponent<UpPowerItem>();
            Btn("UpgradeBtn", upgrade.gameObject, upgrade.OnClickUpgrade);
            GameObject tabs = Node("Tabs", go);
            ToggleGroup group = tabs.AddComponent<ToggleGroup>();
            // There are four tabs. bigType runs 1 to 4, one above the index.
            ui.m_TabList = new StrongTab[4];
            for (int i = 0; i < ui.m_TabList.Length; i++)
            {
                Toggle tab = Check("Tab" + (i + 1), tabs, i == 0);
                tab.group = group;
                UnityEventTools.AddObjectPersistentListener<Toggle>(tab.onValueChanged, ui.OnClickTab, tab);
                ui.m_TabList[i] = new StrongTab();
                ui.m_TabList[i].tabGameObject = tab.gameObject;
                ui.m_TabList[i].bigType = i + 1;
            }
            // Indices 1 and 2 are Tab2 and Tab3, kept as the ride and FJ tab buttons, so the array
            // must hold at least three tabs.
            ui.m_RideTabButton = ui.m_TabList[1].tabGameObject;
            ui.m_FJTabButton = ui.m_TabList[2].tabGameObject;
            // MatTab sits among the tabs but joins neither the group nor m_TabList, so turning it
            // on does not turn the others off through the group.
            ui.m_MatTabButton = Check("MatTab", tabs, false).gameObject;
            // This listener passes the toggle's own bool, so OnClickMaterialTab sees both on and
            // off.
            UnityEventTools.AddPersistentListener<bool>(ui.m_MatTabButton.GetComponent<Toggle>().onValueChanged, ui.OnClickMaterialTab);
            // The tips root starts hidden. The panel inside it is a button, so a click on it
            // reaches OnClickTipsPanel.
            ui.m_TipsRoot = Node("TipsRoot", go, false);
            ui.m_TipsPanel = Btn("TipsPanel", ui.m_TipsRoot, ui.OnClickTipsPanel).gameObject;
            Btn("CloseBtn", go, ui.OnClickClose);
            FillFields(ui);
            return go;
        }

        /// <summary>A scroll list whose template item carries the row class (height 100 in a view 600 high: six rows show).</summary>
        static DynamicScrollContent Scroll(string name, GameObject parent, System.Type itemClass)
        {
            GameObject go = Node(name, parent);
            DynamicScrollContent scroll = go.AddComponent<DynamicScrollContent>();
            scroll.m_ScrollRect = go.AddComponent<ScrollRect>();
            scroll.m_ViewPortRectTrans = Node("ViewPort", go).GetComponent<RectTransform>();
            // A 600 by 600 view over rows 100 high gives 600 / 100 = 6 rows visible at once.
            scroll.m_ViewPortRectTrans.sizeDelta = new Vector2(600f, 600f);
            scroll.m_ContentRoot = Node("Content", scroll.m_ViewPortRectTrans.gameObject).GetComponent<RectTransform>();
            // The layout group stacks the items and reads each one's preferred height.
            scroll.m_ContentRoot.gameObject.AddComponent<VerticalLayoutGroup>();
            scroll.m_ScrollRect.content = scroll.m_ContentRoot;
            scroll.m_ItemTemplate = Node("Item", scroll.m_ContentRoot.gameObject);
            scroll.m_ItemTemplate.AddComponent<LayoutElement>().preferredHeight = 100f;
            // itemClass must be a Component type. It is added to the template, so every row made
            // from it carries one.
            FillFields(scroll.m_ItemTemplate.AddComponent(itemClass));
            return scroll;
        }

        /// <summary>The combo count, drawn as one, two or three digits of the ten number sprites.</summary>
        static GameObject BuildComboKill()
        {
            ComboKillUI ui = View("ComboKillUI").AddComponent<ComboKillUI>();
            // There are ten entries, one per digit: index 0 for 0 through index 9 for 9.
            ui.m_Numbers = new Sprite[10];
            return Numbers(ui);
        }

        /// <summary>
        /// This has the same shape as the combo count: ten digit sprites, then the fields filled.
        /// </summary>
        static GameObject BuildHelpKill()
        {
            HelpKillUI ui = View("HelpKillUI").AddComponent<HelpKillUI>();
            ui.m_Numbers = new Sprite[10];
            return Numbers(ui);
        }

        /// <summary>The count of a combo or help kill, drawn as one, two or three digits.</summary>
        static GameObject Numbers(Component ui)
        {
            // This takes Component so both count views can share it. ui must already be on its
            // view, whose object is returned.
            FillFields(ui);
            return ui.gameObject;
        }

        /// <summary>The weapon jobs' toggles, the chosen one's name, description and feature, and select.</summary>
        static GameObject BuildEquipJobDisplay()
        {
            GameObject go = View("EquipJobDisplay");
            EquipJobDisplayUI ui = go.AddComponent<EquipJobDisplayUI>();
            ui.m_JobToggleGroup = Node("JobToggleGroup", go);
            ToggleGroup group = ui.m_JobToggleGroup.AddComponent<ToggleGroup>();
            // All five start off, and they share one group so at most one is on at a time.
            foreach (string name in new string[] { "LongswordToggle", "FanToggle", "ArrowToggle", "EpeeToggle", "SpearToggle" })
            {
                Check(name, ui.m_JobToggleGroup, false).group = group;
            }
            ui.m_SelectButton = Btn("SelectButton", go, ui.OnClickSelectButton).gameObject;
            ui.m_SelectButtonText = Label("Text", ui.m_SelectButton);
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// There are three buttons, one per handler: attribute, view, or both.
        /// </summary>
        static GameObject BuildActivateTitle()
        {
            GameObject go = View("ActivateTitleUI");
            ActiveTitleUI ui = go.AddComponent<ActiveTitleUI>();
            Btn("ActiveAttr", go, ui.OnClickActiveAttr);
            Btn("ActiveView", go, ui.OnClickActiveView);
            Btn("ActiveBoth", go, ui.OnClickActiveBoth);
            FillFields(ui);
            return go;
        }

        static GameObject BuildTitleProperty()
        {
            GameObject go = View("TitlePropertyUI");
            TitlePropertyUI ui = go.AddComponent<TitlePropertyUI>();
            Btn("CloseBtn", go, ui.OnClose);
            FillFields(ui);
            return go;
        }
    }
}
