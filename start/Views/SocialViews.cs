// Part of the start program (stands for the prefabs under Resources): the social screens (chat, friends, mail, team,
// sworn brothers, engagement, lucky money, companion, streamer gifts, share, rankings), built in code with blank art.
using System.Reflection;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static partial class SocialViews
    {
        /// <summary>
        /// Each under the path UISys registers it by.
        /// </summary>
        public static void Register()
        {
            // Each string is the key the view is looked up by, so it must match the requested path
            // character for character, including the mixed "JieYi" and "Jieyi" capitalisation
            // below.
            Engine.RegisterPrefab("UI/Prefabs/Chat/ChatUI", BuildChatPanel);
            Engine.RegisterPrefab("UI/Prefabs/Chat/ChatLinkPanel", BuildChatLink);
            Engine.RegisterPrefab("UI/Prefabs/Chat/ChatSettingUI", BuildChatSetting);
            Engine.RegisterPrefab("UI/Prefabs/SystemSetting/SelectRegion", BuildSelectRegion);
            Engine.RegisterPrefab("UI/Prefabs/Friend/FriendUI", BuildFriend);
            Engine.RegisterPrefab("UI/Prefabs/Mail/MailDetailUI", BuildMailDetail);
            Engine.RegisterPrefab("UI/Prefabs/Team/TeamMainUI", BuildTeamMain);
            Engine.RegisterPrefab("UI/Prefabs/Team/TeamRecruitUI", BuildTeamRecruit);
            Engine.RegisterPrefab("UI/Prefabs/NPC/UIFindFollowedNpc", BuildFindFollowedNpc);
            Engine.RegisterPrefab("UI/Prefabs/Ranking/RankingList", BuildRankingList);
            Engine.RegisterPrefab("UI/Prefabs/LuckyMoney/SetLuckyMoneyUI", BuildSetLuckyMoney);
            Engine.RegisterPrefab("UI/Prefabs/LuckyMoney/GetLuckyMoneyUI", BuildGetLuckyMoney);
            Engine.RegisterPrefab("UI/Prefabs/LuckyMoney/ShowLuckyMoneyUI", BuildShowLuckyMoney);
            Engine.RegisterPrefab("UI/Prefabs/Privilege/Privilege", BuildPrivilege);
            Engine.RegisterPrefab("UI/Prefabs/Others/GuideSnsGroupMessageBox", BuildGuideSnsGroup);
            Engine.RegisterPrefab("UI/Prefabs/JieYi/JieYiCreateUI", BuildJieYiCreate);
            Engine.RegisterPrefab("UI/Prefabs/JieYi/JieYiConfirm", BuildJieYiConfirm);
            Engine.RegisterPrefab("UI/Prefabs/JieYi/JieyiModifyNickName", BuildJieYiModifyNick);
            Engine.RegisterPrefab("UI/Prefabs/JieYi/JieyiModifyNotice", BuildJieYiModifyNotice);
            Engine.RegisterPrefab("UI/Prefabs/Engage/EngageUI", BuildEngage);
            Engine.RegisterPrefab("UI/Prefabs/Voice/UIBeautyMsg", BuildBeautyMsg);
            Engine.RegisterPrefab("UI/Prefabs/Voice/UIBeautyOperation", BuildBeautyOperation);
            Engine.RegisterPrefab("UI/Prefabs/ZhuBo/ZhuBoZengSong", BuildZhuBoGift);
            Engine.RegisterPrefab("UI/Prefabs/Share/WarShare", BuildWarShare);
            Engine.RegisterPrefab("UI/Prefabs/Share/AnchorShare", BuildAnchorShare);
            Engine.RegisterPrefab("UI/Prefabs/Share/ShareMessageBox", BuildShareMessage);
        }

        /// <summary>
        /// Adding a RectTransform replaces the plain Transform a new GameObject starts with, so the
        /// root lays out as UI and its children can anchor against it.
        /// </summary>
        static GameObject View(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            return go;
        }

        /// <summary>The component with each of its unset engine-typed public fields a child named after it.</summary>
        static T Filled<T>(GameObject go) where T : Component
        {
            // The component must exist before FillFields runs, because the fields are filled on
            // this instance.
            T component = go.AddComponent<T>();
            FillFields(component);
            return component;
        }

        static Image Picture(string name, GameObject parent, bool active = true)
        {
            return Node(name, parent, active).AddComponent<Image>();
        }

        /// <summary>A toggle whose onValueChanged carries the handler, as the inspector wires it.</summary>
        static Toggle Tab(string name, GameObject parent, UnityAction<bool> onValueChanged, ToggleGroup group = null)
        {
            // The toggle is made with its persistent listener below, not with runtime AddListener,
            // because only persistent listeners are stored with the object the way inspector
            // wiring is.
            Toggle toggle = Check(name, parent, false);
            // A null group leaves the toggle independent. A shared group lets only one of its
            // toggles be on at a time.
            toggle.group = group;
            // UnityEditor.Events exists only in the editor, so this builder cannot run in a player
            // build.
            UnityEventTools.AddPersistentListener(toggle.onValueChanged, onValueChanged);
            return toggle;
        }

        /// <summary>A button whose click passes a fixed number, as the inspector wires it.</summary>
        static Button IntBtn(string name, GameObject parent, UnityAction<int> onClick, int argument)
        {
            Button button = Node(name, parent).AddComponent<Button>();
            // The argument is stored with the listener, so each button calls the same handler with
            // its own fixed number.
            UnityEventTools.AddIntPersistentListener(button.onClick, onClick, argument);
            return button;
        }

        /// <summary>A pointer event of the object wired to a call without arguments, as the inspector wires an EventTrigger.</summary>
        static void Trigger(GameObject go, EventTriggerType type, UnityAction call)
        {
            EventTrigger trigger = go.GetComponent<EventTrigger>() ?? go.AddComponent<EventTrigger>();
            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = type;
            UnityEventTools.AddVoidPersistentListener(entry.callback, call);
            // Each call appends a new entry, so wiring three event types on one object gives one
            // trigger with three entries.
            trigger.delegates.Add(entry);
        }

        /// <summary>Sets a private field the inspector shows ([SerializeField]), as the prefab holds it.</summary>
        static void Inspector(object component, string field, object value)
        {
            // Type.GetField with NonPublic does not return private fields declared on a base
            // class. The name must therefore match a field of the component's own type exactly, or
            // GetField gives null and SetValue throws.
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
        }

        /// <summary>
        /// The chat panel. The channel toggles are the children of ToggleGroup (their labels those of ToggleTextGroup),
        /// each carrying its channel's handler; messages are clones of the hidden rows under ChatPanel, put under
        /// ScrollRect/ContentList (the path the panel scrolls by) or the horn list.
        /// </summary>
        static GameObject BuildChatPanel()
        {
            GameObject go = View("ChatUI");
            ChatPanelUI ui = go.AddComponent<ChatPanelUI>();
            ui.PanelUI = Node("PanelUI", go);
            ui.m_MainPanel = Node("MainPanel", ui.PanelUI).GetComponent<RectTransform>();
            GameObject main = ui.m_MainPanel.gameObject;
            ui.ToggleGroup = Node("ToggleGroup", main);
            ui.RectToggleGroup = ui.ToggleGroup.GetComponent<RectTransform>();
            ui.ToggleGroupGrid = ui.ToggleGroup.AddComponent<GridLayoutGroup>();
            // The channel toggles share this group, so selecting one channel turns the others off.
            ToggleGroup channels = ui.ToggleGroup.AddComponent<ToggleGroup>();
            // The grid places these toggles in sibling order, which is the order of these calls;
            // reordering the calls reorders the tabs.
            ui.ZongheToggle = Tab("ZongheToggle", ui.ToggleGroup, ui.OnZongheToggleValueChanged, channels);
            ui.SystemToggle = Tab("SystemToggle", ui.ToggleGroup, ui.OnSystemToggleValueChanged, channels);
            ui.WorldToggle = Tab("WorldToggle", ui.ToggleGroup, ui.OnWorldToggleValueChanged, channels);
            ui.CountryToggle = Tab("CountryToggle", ui.ToggleGroup, ui.OnCountryToggleValueChanged, channels);
            ui.FamilyToggle = Tab("FamilyToggle", ui.ToggleGroup, ui.OnFamilyToggleValueChanged, channels);
            ui.TeamToggle = Tab("TeamToggle", ui.ToggleGroup, ui.OnTeamToggleValueChanged, channels);
            ui.NearToggle = Tab("NearToggle", ui.ToggleGroup, ui.OnNearToggleValueChanged, channels);
            ui.AllyToggle = Tab("AllyToggle", ui.ToggleGroup, ui.OnAllyToggleValueChanged, channels);
            ui.BeautyToggle = Tab("BeautyToggle", ui.ToggleGroup, ui.OnBeautyToggleValueChanged, channels);
            ui.GameLog = Tab("GameLogToggle", ui.ToggleGroup, ui.OnGameLogToggleValueChanged, channels);
            ui.RegionToggle = Tab("RegionToggle", ui.ToggleGroup, ui.OnRegionToggleValueChanged, channels);
            ui.BattleMeToggle = Tab("BattleMeToggle", ui.ToggleGroup, ui.OnBattleMeToggleValueChanged, channels);
            ui.BattleAllToggle = Tab("BattleAllToggle", ui.ToggleGroup, ui.OnBattleAllToggleValueChanged, channels);
            ui.BattleSysToggle = Tab("BattleSysToggle", ui.ToggleGroup, ui.OnBattleSysToggleValueChanged, channels);
            ui.NanmanToggle = Tab("NanmanToggle", ui.ToggleGroup, ui.OnNanmanToggleValueChanged, channels);
            ui.iToggleNum = 10;
            // The unread badges are hidden children of their toggles, so they move with the toggle
            // and show only when turned on.
            ui.GoFamilyNewContentNum = Node("FamilyNewNum", ui.FamilyToggle.gameObject, false);
            Label("Text", ui.GoFamilyNewContentNum);
            ui.GoTeamNewContentNum = Node("TeamNewNum", ui.TeamToggle.gameObject, false);
            Label("Text", ui.GoTeamNewContentNum);
            // The labels live in a separate grid beside the toggles, not inside them, and only
            // these eight channels get one.
            ui.ToggleTextGroup = Node("ToggleTextGroup", main);
            ui.RectToggleTextGroup = ui.ToggleTextGroup.GetComponent<RectTransform>();
            ui.ToggleTextGroupGrid = ui.ToggleTextGroup.AddComponent<GridLayoutGroup>();
            ui.TextSystemToggle = Label("TextSystem", ui.ToggleTextGroup);
            ui.TextWorldToggle = Label("TextWorld", ui.ToggleTextGroup);
            ui.TextNearToggle = Label("TextNear", ui.ToggleTextGroup);
            ui.TextRegionToggle = Label("TextRegion", ui.ToggleTextGroup);
            ui.TextBattleMe = Label("TextBattleMe", ui.ToggleTextGroup);
            ui.TextBattleAll = Label("TextBattleAll", ui.ToggleTextGroup);
            ui.TextBattleSys = Label("TextBattleSys", ui.ToggleTextGroup);
            ui.TextNanmanToggle = Label("TextNanman", ui.ToggleTextGroup);

            ui.m_MainChatPanel = Node("MainChatPanel", main);
            ui.rectMainChatPanel = ui.m_MainChatPanel.GetComponent<RectTransform>();
            ui.ChatPanel = Node("ChatPanel", ui.m_MainChatPanel);
            GameObject scroll = Node("ScrollRect", ui.ChatPanel);
            scroll.AddComponent<ScrollRect>();
            ui.m_ChatContentRoot = Node("ContentList", scroll);
            ui.m_ChatContentRootRect = ui.m_ChatContentRoot.GetComponent<RectTransform>();
            // The horn list starts hidden, so at first only the main chat list shows.
            ui.m_HornChatPanel = Node("HornChatPanel", main, false);
            ui.rectHornPanel = ui.m_HornChatPanel.GetComponent<RectTransform>();
            ui.m_HornChatContentRoot = Node("HornContentList", ui.m_HornChatPanel);
            ui.m_ZhuBOPanel = Node("ZhuBoPanel", main, false);
            ui.m_RectZhuBOPanel = ui.m_ZhuBOPanel.GetComponent<RectTransform>();
            AddZhuBoPanel(ui.m_ZhuBOPanel);
            // These rects are fetched before the rows are built, because every row keeps them for
            // its own layout.
            RectTransform hornList = ui.m_HornChatContentRoot.GetComponent<RectTransform>();
            RectTransform panel = ui.ChatPanel.GetComponent<RectTransform>();
            // The row templates sit hidden under ChatPanel, outside ContentList, so they are never
            // counted among the scrolled messages. False marks them as rows of the chat panel
            // rather than the friend screen.
            ui.m_InstanceChatContent = ChatRow("ChatContent", ui.ChatPanel, ui.m_ChatContentRootRect, panel, hornList, ui.rectHornPanel, false);
            ui.m_InstanceHeroChatContent = ChatRow("HeroChatContent", ui.ChatPanel, ui.m_ChatContentRootRect, panel, hornList, ui.rectHornPanel, false);
            ui.m_InstanceVoipContent = Node("VoipContent", ui.ChatPanel, false);
            // The voice, game-log and bonus templates have their engine-typed fields filled with
            // children named after them, since no code here wires those fields.
            Filled<ChatVoipContent>(ui.m_InstanceVoipContent);
            ui.m_InstanceHeroVoipContent = Node("HeroVoipContent", ui.ChatPanel, false);
            Filled<ChatVoipContent>(ui.m_InstanceHeroVoipContent);
            ui.m_InstanceGameLogContent = Node("GameLogContent", ui.ChatPanel, false);
            Filled<GameLogItem>(ui.m_InstanceGameLogContent);
            ui.m_InstanceBonusContent = Node("BonusContent", ui.ChatPanel, false);
            Filled<BonusItem>(ui.m_InstanceBonusContent);
            ui.m_InstanceHeroBonusContent = Node("HeroBonusContent", ui.ChatPanel, false);
            Filled<BonusItem>(ui.m_InstanceHeroBonusContent);

            ui.m_inputGroup = Node("InputGroup", main);
            ui.m_GoinputFieldBack = Node("InputBack", ui.m_inputGroup);
            ui.m_inputField = Field("InputField", ui.m_inputGroup).GetComponent<InputField>();
            // A void listener drops the changed text, so OnInputValueChanged is called with no
            // argument and must read the field itself.
            UnityEventTools.AddVoidPersistentListener(ui.m_inputField.onValueChange, ui.OnInputValueChanged);
            ui.m_inputFieldPlaceholder = Label("Placeholder", ui.m_inputField.gameObject).gameObject;
            ui.m_SendBtn = Btn("SendButton", ui.m_inputGroup, ui.OnClickSend).gameObject;
            ui.m_ImgSendBtn = ui.m_SendBtn.AddComponent<Image>();
            ui.m_SendBtnText = Label("Text", ui.m_SendBtn);
            ui.m_LinkBtn = Btn("LinkButton", ui.m_inputGroup, ui.OnClickLink).gameObject;
            ui.m_KeyVoice = Btn("KeyVoiceButton", ui.m_inputGroup, ui.OnClickVoice).gameObject;
            ui.m_KeyVoice.AddComponent<Image>();
            ui.m_SpeakBtn = Node("SpeakButton", ui.m_inputGroup, false);
            // PointerExit is wired as well as PointerUp, so dragging off the held button also
            // reaches the panel, not just releasing it.
            Trigger(ui.m_SpeakBtn, EventTriggerType.PointerDown, ui.OnSpeakButtonPointerDown);
            Trigger(ui.m_SpeakBtn, EventTriggerType.PointerUp, ui.OnSpeakButtonPointerUp);
            Trigger(ui.m_SpeakBtn, EventTriggerType.PointerExit, ui.OnSpeakButtonPointerExit);
            ui.m_NotifyText = Node("NotifyText", main, false);
            Label("Text", ui.m_NotifyText);
            ui.m_GoPlaceBtn = Btn("PlaceButton", main, ui.OnClickPlaceLink).gameObject;
            ui.m_GoBonusBtn = Btn("BonusButton", main, ui.OnClickBonusBtn).gameObject;
            ui.m_GoDianzanBtn = Btn("DianzanButton", main, ui.OnClickDianzan).gameObject;
            ui.m_GoSettingBtn = Btn("SettingButton", main, ui.OnBtnClickSetting).gameObject;
            ui.m_GoHornBtn = Btn("HornButton", main, ui.OnClickHorn).gameObject;
            Btn("CloseButton", main, ui.OnClose);
            // The microphone tips hang from the root rather than from MainPanel, so hiding
            // MainPanel does not hide them.
            ui.m_MicrophoneTips = Node("MicrophoneTips", go, false);
            ui.m_MicrophoneCancelTips = Node("MicrophoneCancelTips", go, false);
            ui.Panel = Node("Panel", go);
            ui.InputChatContent = Node("InputChatContent", go, false);
            return go;
        }

        /// <summary>
        /// A hidden text row: name, speaker portrait, region and the message with its link; it lays itself out against
        /// the list it is put in (and the horn list, where the chat panel has one).
        /// </summary>
        static GameObject ChatRow(string name, GameObject parent, RectTransform list, RectTransform panel, RectTransform hornList, RectTransform hornPanel, bool friendUI)
        {
            // The row is a hidden template. Whatever is set on it here, including the rects, is
            // copied into every clone.
            GameObject row = Node(name, parent, false);
            ChatTextContent content = row.AddComponent<ChatTextContent>();
            content.bFriendUI = friendUI;
            content.layoutElement = row.AddComponent<LayoutElement>();
            content.ChatContentRootRect = list;
            content.PanelrectRect = panel;
            content.HornChatContentRootRect = hornList;
            content.HornPanelrectRect = hornPanel;
            content.NameText = Label("Name", row);
            content.HeadImg = Picture("Head", row);
            content.RegionText = Label("Region", row);
            content.ImgChatContent = Picture("Bubble", row);
            // ChatContent is the bubble's rect, not the row's. The row's own size is driven
            // through layoutElement.
            content.ChatContent = content.ImgChatContent.rectTransform;
            // The size fitter and vertical layout sit on the same bubble, so the bubble grows with
            // the text inside it.
            content.ChatTextContentSizeFitter = content.ImgChatContent.gameObject.AddComponent<ContentSizeFitter>();
            content.ChatTextVerticalLayoutGroup = content.ImgChatContent.gameObject.AddComponent<VerticalLayoutGroup>();
            content.ChatText = Node("Text", content.ImgChatContent.gameObject).AddComponent<ImageText>();
            content.ChatTextRect = content.ChatText.rectTransform;
            content.ChatTextLink = content.ChatText.gameObject.AddComponent<ChatTextLink>();
            // The link button is a child of the text and forwards its click to the ChatTextLink on
            // that text.
            Btn("Link", content.ChatText.gameObject, content.ChatTextLink.OnClickLink);
            return row;
        }

        /// <summary>
        /// The emoji, item, history and common-phrase tabs over their panels; the history rows are numbered from 0
        /// as their handler takes them, the phrase rows are clones of the hidden InputText.
        /// </summary>
        static GameObject BuildChatLink()
        {
            GameObject go = View("ChatLinkPanel");
            ChatLinkPanel ui = go.AddComponent<ChatLinkPanel>();
            ui.rectLinkTogglePanel = Node("LinkToggles", go).GetComponent<RectTransform>();
            GameObject tabs = ui.rectLinkTogglePanel.gameObject;
            ui.kToggleGroup = tabs.AddComponent<ToggleGroup>();
            ui.kEmojiToggle = Tab("EmojiToggle", tabs, ui.OnClickEmoji, ui.kToggleGroup);
            ui.kItemToggle = Tab("ItemToggle", tabs, ui.OnClickProps, ui.kToggleGroup);
            ui.kInputHistoryToggle = Tab("InputHistoryToggle", tabs, ui.OnClickInputHistory, ui.kToggleGroup);
            ui.kCommonInputToggle = Tab("CommonInputToggle", tabs, ui.OnClickCommonInput, ui.kToggleGroup);
            ui.kPlaceBtn = Btn("PlaceButton", tabs, ui.OnClickPlace);
            ui.kBonusGo = Btn("BonusButton", tabs, ui.OnClickBonus).gameObject;
            ui.kHornGo = Btn("HornButton", tabs, ui.OnClickHorn).gameObject;
            // The list has a single entry, so code that walks kExpectBtnList sees only this
            // button.
            ui.kExpectBtnList = new GameObject[] { Btn("ExpectButton", tabs, ui.OnClickExpectBtn).gameObject };
            Btn("CloseButton", go, ui.OnClose);
            ui.EmojiPanel = Node("EmojiPanel", go, false);
            ui.GamePropsLinkPanel = Node("PropsLinkPanel", go, false);
            ui.InputHistoryPanel = Node("InputHistoryPanel", go, false);
            ui.m_kInputHistoryLink = ui.InputHistoryPanel.AddComponent<InputHistoryLinkPanel>();
            // The 9 inputs ChatContentMgr keeps.
            ui.m_kInputHistoryLink.m_InputHistoryText = new Text[9];
            for (int i = 0; i < ui.m_kInputHistoryLink.m_InputHistoryText.Length; i++)
            {
                // Passing i as the stored argument makes cell i report index i, and its text goes
                // into slot i. The array length alone sets how many cells there are.
                Button cell = IntBtn("History" + i, ui.InputHistoryPanel, ui.m_kInputHistoryLink.OnClickInputHistoryCell, i);
                // The Text is added to the button's own object, so the cell's label and its click
                // target are the same node.
                ui.m_kInputHistoryLink.m_InputHistoryText[i] = cell.gameObject.AddComponent<Text>();
            }
            ui.goCommonInputPanel = Node("CommonInputPanel", go, false);
            ui.m_kCommonInputPanel = ui.goCommonInputPanel.AddComponent<CommonInputPanel>();
            ui.m_kCommonInputPanel.m_TextPanel = Node("TextPanel", ui.goCommonInputPanel);
            // InputText stays hidden as a template. Phrases appear as clones of it, not as the
            // template itself.
            ui.m_kCommonInputPanel.m_InputText = Node("InputText", ui.goCommonInputPanel, false);
            ui.m_kCommonInputPanel.m_InputText.AddComponent<Button>();
            Label("Text", ui.m_kCommonInputPanel.m_InputText);
            ui.m_kCommonInputPanel.m_EditBtn = Node("EditButton", ui.goCommonInputPanel, false);
            ui.m_kCommonInputPanel.m_EditPanel = Node("EditPanel", ui.goCommonInputPanel, false);
            return go;
        }

        /// <summary>Each toggle carries the handler its channel and setting name.</summary>
        static GameObject BuildChatSetting()
        {
            GameObject go = View("ChatSettingUI");
            ChatSettingUI ui = go.AddComponent<ChatSettingUI>();
            // None of these toggles share a group, so each setting turns on or off independently
            // of the others.
            ui.ToggleAutoPlay_World = Tab("AutoPlayWorld", go, ui.OnAutoPlayWorldChanged);
            ui.ToggleAutoPlay_Country = Tab("AutoPlayCountry", go, ui.OnAutoPlayCountryChanged);
            ui.ToggleAutoPlay_Team = Tab("AutoPlayTeam", go, ui.OnAutoPlayTeamChanged);
            ui.ToggleAutoPlay_Family = Tab("AutoPlayFamily", go, ui.OnAutoPlayFamilyChanged);
            ui.ToggleAutoPlay_Near = Tab("AutoPlayNear", go, ui.OnAutoPlayNearChanged);
            ui.ToggleAutoPlayWifi = Tab("AutoPlayWifi", go, ui.OnAutoPlayWifiChanged);
            ui.ToggleAutoTranslateWifi = Tab("AutoTranslateWifi", go, ui.OnAutoTranslateWifiChanged);
            ui.ToggleMainShow_Zonghe = Tab("MainShowZonghe", go, ui.OnMainShowZongheChanged);
            ui.ToggleMainShow_System = Tab("MainShowSystem", go, ui.OnMainShowSystemChanged);
            ui.ToggleMainShow_World = Tab("MainShowWorld", go, ui.OnMainShowWorldChanged);
            ui.ToggleMainShow_Country = Tab("MainShowCountry", go, ui.OnMainShowCountryChanged);
            ui.ToggleMainShow_Family = Tab("MainShowFamily", go, ui.OnMainShowFamilyChanged);
            ui.ToggleMainShow_Team = Tab("MainShowTeam", go, ui.OnMainShowTeamChanged);
            ui.ToggleMainShow_Near = Tab("MainShowNear", go, ui.OnMainShowNearChanged);
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }

        /// <summary>The regions are clones of the hidden Region row (a toggle with its name) under Regions.</summary>
        static GameObject BuildSelectRegion()
        {
            GameObject go = View("SelectRegion");
            SelectRegionUI ui = go.AddComponent<SelectRegionUI>();
            ui.transRoot = Node("Regions", go).transform;
            // The group must be added before the next line looks it up, or GetComponent would give
            // null and the template would join no group.
            ui.transRoot.gameObject.AddComponent<ToggleGroup>();
            // The template sits under the root rather than under Regions, so it is never one of
            // the listed regions, yet it joins the Regions group that its clones share.
            ui.GoRegion = Tab("Region", go, ui.OnRegionSelected, ui.transRoot.GetComponent<ToggleGroup>()).gameObject;
            Label("Text", ui.GoRegion);
            // The template is hidden only after its label is added, so every clone carries the
            // label and the template itself never shows.
            ui.GoRegion.SetActive(false);
            Btn("SaveButton", go, ui.OnClickSave);
            Btn("ResetButton", go, ui.OnClickReset);
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }
    }
}
