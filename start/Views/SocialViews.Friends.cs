// Part of the start program (stands for the prefabs under Resources): the friend screen with its contacts, recent
// messages, mail, sworn-brother and platform-friend tabs, and the mail detail, built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static partial class SocialViews
    {
        /// <summary>A row toggle whose change hands the row's own toggle to the handler, as the inspector wires it.</summary>
        static Toggle RowToggle(GameObject row, UnityEngine.Events.UnityAction<Toggle> onValueChanged)
        {
            Toggle toggle = row.AddComponent<Toggle>();
            // The row passes its own toggle as the listener's argument. The reference lies inside
            // the row, so each clone's listener is given that clone's toggle. The handler's target
            // lies outside the row, so every clone calls the same panel.
            UnityEventTools.AddObjectPersistentListener(toggle.onValueChanged, onValueChanged, toggle);
            return toggle;
        }

        /// <summary>A tab that shows its panel while it is on.</summary>
        static Toggle PanelTab(string name, GameObject parent, ToggleGroup group, GameObject panel)
        {
            Toggle toggle = Check(name, parent, false);
            toggle.group = group;
            // A dynamic bool listener, so the panel's active state follows isOn. When the group
            // turns one tab off, that tab's panel hides.
            UnityEventTools.AddPersistentListener(toggle.onValueChanged, panel.SetActive);
            return toggle;
        }

        /// <summary>
        /// The friend screen: its tabs (contacts, recent messages, mail, sworn brothers, platform friends) each show
        /// their panel; the private chat and the tips are shared by the contacts and the recent-message panels, which
        /// find them by their fields.
        /// </summary>
        static GameObject BuildFriend()
        {
            GameObject go = View("FriendUI");
            FriendUI ui = go.AddComponent<FriendUI>();
            ui.m_MainPanel = Node("MainPanel", go).GetComponent<RectTransform>();
            GameObject main = ui.m_MainPanel.gameObject;
            ToggleGroup tabs = Node("Tabs", main).AddComponent<ToggleGroup>();

            // The tips, npc image and text are built once and shared by the contacts and the
            // recent-message panels. They must exist before either panel is wired.
            GameObject tips = Node("Tips", main, false);
            Image npc = Picture("Npc", tips);
            Text tipText = Label("Text", tips);
            PrivateChatPanel chat = BuildPrivateChat(main);

            GameObject contacts = Node("ContactsPanel", main, false);
            ContactsPanel contactsPanel = contacts.AddComponent<ContactsPanel>();
            contactsPanel.m_GoChatPanel = chat.gameObject;
            contactsPanel.m_GoTips = tips;
            contactsPanel.m_ImgNpc = npc;
            contactsPanel.m_TexTips = tipText;
            contactsPanel.m_TogFriend = Check("FriendGroupToggle", contacts, false);
            // A void listener, so the handler gets no isOn value and must read the toggle itself.
            UnityEventTools.AddVoidPersistentListener(contactsPanel.m_TogFriend.onValueChanged, contactsPanel.OnFriendToggleValueChanged);
            contactsPanel.m_GoArrowDown = Node("ArrowDown", contactsPanel.m_TogFriend.gameObject);
            contactsPanel.m_GoArrowUp = Node("ArrowUp", contactsPanel.m_TogFriend.gameObject, false);
            contactsPanel.m_GoFriendNum = Label("FriendNum", contactsPanel.m_TogFriend.gameObject);
            contactsPanel.m_GoFriendListRect = Node("FriendListRect", contacts, false);
            contactsPanel.m_GoFriendList = Node("FriendList", contactsPanel.m_GoFriendListRect);
            // allowSwitchOff lets every row in the list be off at once, so no friend has to stay
            // selected.
            contactsPanel.m_GoFriendList.AddComponent<ToggleGroup>().allowSwitchOff = true;
            contactsPanel.m_GoFriendInstance = Node("FriendItem", contacts, false);
            ContactsFriendItem friendItem = contactsPanel.m_GoFriendInstance.AddComponent<ContactsFriendItem>();
            // The listener is stored on the hidden template, so every clone of FriendItem carries
            // it.
            RowToggle(contactsPanel.m_GoFriendInstance, contactsPanel.OnFriendItemToggleValueChanged);
            friendItem.m_CountrySprites = new Sprite[4];
            friendItem.m_imgHead = Btn("Head", friendItem.gameObject, friendItem.OnClickHeadIcon).gameObject.AddComponent<Image>();
            FillFields(friendItem);
            Node("offline", friendItem.gameObject, false);
            contactsPanel.m_GoBlackLabDown = Btn("BlackListButton", contacts, contactsPanel.OnClickOpenBlackList).gameObject;
            // Both blacklist buttons open the same blacklist.
            contactsPanel.m_GoBlackLabUp = Btn("BlackListButtonUp", contacts, contactsPanel.OnClickOpenBlackList).gameObject;
            // The blacklist panel hangs from MainPanel, not ContactsPanel, so hiding the contacts
            // tab does not hide it.
            contactsPanel.m_GoBlackListPanel = Node("BlackListPanel", main, false);
            contactsPanel.m_GoBlackList = Node("BlackList", contactsPanel.m_GoBlackListPanel);
            contactsPanel.m_GoBlackInstance = Node("BlackItem", contactsPanel.m_GoBlackListPanel, false);
            BlackListItem blackItem = contactsPanel.m_GoBlackInstance.AddComponent<BlackListItem>();
            blackItem.m_CountrySprites = new Sprite[4];
            blackItem.m_imgHead = Btn("Head", blackItem.gameObject, blackItem.OnClickHeadIcon).gameObject.AddComponent<Image>();
            FillFields(blackItem);
            Btn("RemoveButton", blackItem.gameObject, blackItem.OnClickDelBlack);

            GameObject lately = Node("LatelyMessagePanel", main, false);
            LatelyMessagePanel latelyPanel = lately.AddComponent<LatelyMessagePanel>();
            latelyPanel.m_GoChatPanel = chat.gameObject;
            latelyPanel.m_GoSearchPanel = BuildSearchRecommend(lately);
            latelyPanel.m_GoSysMessagePanel = BuildSysMessage(lately);
            latelyPanel.m_GoTips = tips;
            latelyPanel.m_ImgNpc = npc;
            latelyPanel.m_TexTips = tipText;
            latelyPanel.m_TogSysMessage = Check("SysMessageToggle", lately, false);
            UnityEventTools.AddVoidPersistentListener(latelyPanel.m_TogSysMessage.onValueChanged, latelyPanel.OnSysToggleValueChanged);
            latelyPanel.m_GoMessageList = Node("MessageList", lately);
            latelyPanel.m_GoMessageList.AddComponent<ToggleGroup>().allowSwitchOff = true;
            latelyPanel.m_GoMessageInstance = Node("MessageItem", lately, false);
            RowToggle(latelyPanel.m_GoMessageInstance, latelyPanel.OnRealMessageToggleValueChanged);
            Filled<LatelyMessageItem>(latelyPanel.m_GoMessageInstance);
            Btn("SearchButton", lately, latelyPanel.OnClickOpenSearchPanel);
            latelyPanel.m_btnClear = Btn("ClearButton", lately, latelyPanel.OnClickClearAllStrangersMessages);

            // All five panels are built before their tabs, since PanelTab wires each tab to an
            // existing panel.
            GameObject mail = BuildMailPanel(main);
            GameObject jieYi = BuildJieYiMain(main);
            GameObject sns = BuildSns(main);
            ui.m_TogFriend = PanelTab("FriendToggle", tabs.gameObject, tabs, contacts);
            ui.m_TogLately = PanelTab("LatelyToggle", tabs.gameObject, tabs, lately);
            ui.m_TogEmail = PanelTab("EmailToggle", tabs.gameObject, tabs, mail);
            ui.m_TogJieYi = PanelTab("JieYiToggle", tabs.gameObject, tabs, jieYi);
            // The platform-friend tab is kept in no FriendUI field. Only its own listener shows
            // and hides its panel.
            PanelTab("SnsToggle", tabs.gameObject, tabs, sns);
            return go;
        }

        /// <summary>
        /// The private chat: its messages are clones of the hidden rows under ChatBody, put under ChatContentList.
        /// </summary>
        static PrivateChatPanel BuildPrivateChat(GameObject parent)
        {
            GameObject go = Node("PrivateChatPanel", parent, false);
            PrivateChatPanel ui = go.AddComponent<PrivateChatPanel>();
            ui.m_selfPanel = ui;
            ui.m_TexChatName = Label("ChatName", go);
            ui.m_TexRelation = Label("Relation", go);
            ui.m_GoOfflineText = Node("OfflineText", go, false);
            ui.m_GoClosenessTitle = Node("ClosenessTitle", go);
            ui.m_TexCloseness = Label("Closeness", ui.m_GoClosenessTitle);
            ui.m_GoChatBody = Node("ChatBody", go);
            // The hidden message templates are siblings of ChatContentList, not children, so the
            // list holds only clones.
            ui.m_GoChatContentList = Node("ChatContentList", ui.m_GoChatBody);
            RectTransform list = ui.m_GoChatContentList.GetComponent<RectTransform>();
            RectTransform body = ui.m_GoChatBody.GetComponent<RectTransform>();
            ui.m_InstanceChatContent = ChatRow("ChatContent", ui.m_GoChatBody, list, body, null, null, true);
            ui.m_InstanceHeroChatContent = ChatRow("HeroChatContent", ui.m_GoChatBody, list, body, null, null, true);
            ui.m_InstanceVoipContent = Node("VoipContent", ui.m_GoChatBody, false);
            Filled<ChatVoipContent>(ui.m_InstanceVoipContent);
            ui.m_InstanceHeroVoipContent = Node("HeroVoipContent", ui.m_GoChatBody, false);
            Filled<ChatVoipContent>(ui.m_InstanceHeroVoipContent);
            ui.m_InstanceFriendOfflineMsg = Node("OfflineMsg", ui.m_GoChatBody, false);
            Filled<FriendOfflineMsg>(ui.m_InstanceFriendOfflineMsg);
            ui.m_InputFieldChat = Field("InputField", go).GetComponent<InputField>();
            ui.m_GoSendBtn = Btn("SendButton", go, ui.OnClickSendMesage).gameObject;
            ui.m_GoLinkBtn = Btn("LinkButton", go, ui.OnClickLinkBtn).gameObject;
            ui.m_GoVoice = Btn("VoiceButton", go, ui.OnClickVoiceBtn).gameObject;
            ui.m_GoVoice.AddComponent<Image>();
            ui.m_GoSpeakBtn = Node("SpeakButton", go, false);
            // Unity sends PointerUp to the object that got PointerDown even when released
            // elsewhere. When the pointer leaves first, Exit arrives before Up.
            Trigger(ui.m_GoSpeakBtn, EventTriggerType.PointerDown, ui.OnSpeakButtonPointerDown);
            Trigger(ui.m_GoSpeakBtn, EventTriggerType.PointerUp, ui.OnSpeakButtonPointerUp);
            Trigger(ui.m_GoSpeakBtn, EventTriggerType.PointerExit, ui.OnSpeakButtonPointerExit);
            ui.m_MicrophoneTips = Node("MicrophoneTips", go, false);
            ui.m_MicrophoneCancelTips = Node("MicrophoneCancelTips", go, false);
            return ui;
        }

        /// <summary>The search field and the found and recommended players, clones of their hidden rows.</summary>
        static GameObject BuildSearchRecommend(GameObject parent)
        {
            GameObject go = Node("SearchRecommendPanel", parent, false);
            SearchRecommendPanel ui = go.AddComponent<SearchRecommendPanel>();
            ui.m_InputFieldSearch = Field("SearchInput", go).GetComponent<InputField>();
            Btn("QueryButton", go, ui.OnClickSearch);
            ui.m_GoSearchList = Node("SearchList", go);
            ui.m_GoInstanceSearch = Node("SearchItem", go, false);
            FriendSearchItem searchItem = ui.m_GoInstanceSearch.AddComponent<FriendSearchItem>();
            searchItem.m_CountrySprites = new Sprite[4];
            searchItem.m_imgHead = Btn("Head", searchItem.gameObject, searchItem.OnClickHeadIcon).gameObject.AddComponent<Image>();
            searchItem.m_btnAdd = Btn("AddButton", searchItem.gameObject, searchItem.OnClickAddFriend);
            searchItem.m_texBtn = Label("Text", searchItem.m_btnAdd.gameObject);
            FillFields(searchItem);
            ui.m_GoRecommendPanel = Node("RecommendPanel", go, false);
            Btn("RefreshButton", ui.m_GoRecommendPanel, ui.OnClickRecommend);
            ui.m_GoRecommendList = Node("RecommendList", ui.m_GoRecommendPanel);
            ui.m_GoRecommendInstance = Node("RecommendItem", go, false);
            FriendRecommendItem recommendItem = ui.m_GoRecommendInstance.AddComponent<FriendRecommendItem>();
            recommendItem.m_CountrySprites = new Sprite[4];
            recommendItem.m_imgHead = Btn("Head", recommendItem.gameObject, recommendItem.OnClickHeadIcon).gameObject.AddComponent<Image>();
            recommendItem.m_btnAdd = Btn("AddButton", recommendItem.gameObject, recommendItem.OnClickAddFriend);
            FillFields(recommendItem);
            return go;
        }

        /// <summary>The friend requests, clones of the hidden row with its accept and ignore buttons.</summary>
        static GameObject BuildSysMessage(GameObject parent)
        {
            GameObject go = Node("SysMessagePanel", parent, false);
            SysMessagePanel ui = go.AddComponent<SysMessagePanel>();
            ui.m_GoSysMessageList = Node("SysMessageList", go);
            ui.m_BtnIgnoreAll = Btn("IgnoreAllButton", go, ui.OnClickIgnoreAll);
            ui.m_GoInstanceSysMessage = Node("SysMessageItem", go, false);
            SysMessageItem item = ui.m_GoInstanceSysMessage.AddComponent<SysMessageItem>();
            // The panel lies outside the template, so every cloned row keeps pointing at this same
            // panel.
            item.m_sysMessagePanel = ui;
            item.m_btnAdd = Btn("AcceptButton", item.gameObject, item.OnClickAcceptInvite);
            item.m_texBtn = Label("Text", item.m_btnAdd.gameObject);
            Btn("IgnoreButton", item.gameObject, item.OnClickIgnore);
            FillFields(item);
            return go;
        }

        /// <summary>The mail list, clones of the hidden MailSnapShot row (a click opens the mail), and its get-all button.</summary>
        static GameObject BuildMailPanel(GameObject parent)
        {
            GameObject go = Node("MailPanel", parent, false);
            MailPanel ui = go.AddComponent<MailPanel>();
            ui.m_MailRoot = Node("MailRoot", go);
            ui.m_MailSnapShot = Node("MailSnapShot", go, false);
            MailSnapShot shot = ui.m_MailSnapShot.AddComponent<MailSnapShot>();
            // The button sits on the row itself, so the whole row is the click area. Its target
            // lies inside the row, so each clone opens its own mail.
            UnityEventTools.AddPersistentListener(ui.m_MailSnapShot.AddComponent<Button>().onClick, shot.OnClickSnapShot);
            FillFields(shot);
            ui.m_MailGetBtn = Btn("MailGetButton", go, ui.OnMailBtnClick);
            ui.m_goMailGetBtn = ui.m_MailGetBtn.gameObject;
            ui.m_MailBtnText = Label("Text", ui.m_goMailGetBtn);
            ui.m_DescText = Label("Desc", go);
            return go;
        }

        /// <summary>One mail: sender, title, text, its attachments (four item boxes) and the get or delete button.</summary>
        static GameObject BuildMailDetail()
        {
            GameObject go = View("MailDetailUI");
            MailDetail ui = go.AddComponent<MailDetail>();
            // The array index is zero-based and the names are one-based, so m_Icon[0] is Icon1 and
            // m_Icon[3] is Icon4.
            ui.m_Icon = new IconBox[4];
            for (int i = 0; i < ui.m_Icon.Length; i++)
            {
                ui.m_Icon[i] = Node("Icon" + (i + 1), go).AddComponent<IconBox>();
            }
            GameObject get = Btn("GetButton", go, ui.OnGetBtnClick).gameObject;
            ui.m_BtnText = Label("Text", get);
            Btn("CloseButton", go, ui.OnCloseBtnClick);
            FillFields(ui);
            // The award fields are read only after FillFields. Moving these lines above it would
            // dereference unset fields. With false, each text keeps its local position under its
            // new parent.
            ui.m_MoneyAwardText.transform.SetParent(ui.m_GoMoneyAward.transform, false);
            ui.m_ExpAwardText.transform.SetParent(ui.m_GoExpAward.transform, false);
            return go;
        }

        /// <summary>
        /// The sworn-brother tab: the group's panel (name, head, members in a list of JieyiMemItem rows, notice) or,
        /// without a group, the panel that tells how to form one.
        /// </summary>
        static GameObject BuildJieYiMain(GameObject parent)
        {
            GameObject go = Node("JieYiPanel", parent, false);
            JieYiMainUi ui = go.AddComponent<JieYiMainUi>();
            ui.m_MainPanel = Node("MainPanel", go, false);
            ui.m_JieYiName = Label("JieYiName", ui.m_MainPanel);
            ui.m_BossName = Label("BossName", ui.m_MainPanel);
            ui.m_JieYiMemCount = Label("MemCount", ui.m_MainPanel);
            ui.m_Notice = Label("Notice", ui.m_MainPanel);
            ui.m_EditNoticeButton = Btn("EditNoticeButton", ui.m_MainPanel, ui.OnClickEditNotice).gameObject;
            ui.m_AddFriendBtn = Btn("AddBrotherButton", ui.m_MainPanel, ui.OnAddBrother).gameObject;
            ui.m_JieYiSkillBtn = Btn("SkillButton", ui.m_MainPanel, ui.OnClickOpenSkillPanel).gameObject;
            Btn("QuitButton", ui.m_MainPanel, ui.OnClickQuitJieYi);
            Btn("ActiveButton", ui.m_MainPanel, ui.OnClickActive);
            Btn("AboutButton", ui.m_MainPanel, ui.OnClickAbout);
            // The ScrollRect and RectTransform come from the object that DynamicList built, so the
            // component and the list share one object.
            ui.m_ScrollMemList = DynamicList("MemberList", ui.m_MainPanel, "MemberItem").AddComponent<DynamicScrollContent>();
            ui.m_ScrollMemList.m_ScrollRect = ui.m_ScrollMemList.GetComponent<ScrollRect>();
            ui.m_ScrollMemList.m_ViewPortRectTrans = ui.m_ScrollMemList.GetComponent<RectTransform>();
            // Find depends on the names "Content" and "MemberItem" used in DynamicList. If a name
            // differs, Find returns null and GetComponent throws.
            ui.m_ScrollMemList.m_ContentRoot = ui.m_ScrollMemList.transform.Find("Content").GetComponent<RectTransform>();
            // The template stays inactive under Content, as DynamicList made it.
            ui.m_ScrollMemList.m_ItemTemplate = ui.m_ScrollMemList.m_ContentRoot.Find("MemberItem").gameObject;
            JieyiMemItem member = ui.m_ScrollMemList.m_ItemTemplate.AddComponent<JieyiMemItem>();
            FillFields(member);
            ui.m_SkillPanel = Node("SkillPanel", go, false);
            Btn("ReturnButton", ui.m_SkillPanel, ui.OnClickReturn);
            ui.m_NoJieyiPanel = Node("NoJieYiPanel", go, false);
            ui.m_NoJieYiTips = Label("Tips", ui.m_NoJieyiPanel);
            ui.m_NoJieYiFunDesc = Label("FunDesc", ui.m_NoJieyiPanel);
            ui.m_NoJieYiHow = Label("How", ui.m_NoJieyiPanel);
            Btn("TaskButton", ui.m_NoJieyiPanel, ui.OnClickJieYiTask);
            return go;
        }

        /// <summary>
        /// A scroll view (400 x 400) with its Content (a vertical layout) holding the hidden row template (40 high):
        /// ten rows show at a time.
        /// </summary>
        static GameObject DynamicList(string name, GameObject parent, string itemName)
        {
            GameObject go = Node(name, parent);
            // With 40-high rows, 400 / 40 gives ten rows in view.
            go.GetComponent<RectTransform>().sizeDelta = new Vector2(400f, 400f);
            go.AddComponent<ScrollRect>();
            GameObject content = Node("Content", go);
            content.AddComponent<VerticalLayoutGroup>();
            // Without content set, the ScrollRect has nothing to move.
            go.GetComponent<ScrollRect>().content = content.GetComponent<RectTransform>();
            LayoutElement item = Node(itemName, content, false).AddComponent<LayoutElement>();
            item.preferredWidth = 400f;
            item.preferredHeight = 40f;
            return go;
        }

        /// <summary>The platform friends' ranking, clones of the hidden SnsFriendItem row, with send-all and get-all.</summary>
        static GameObject BuildSns(GameObject parent)
        {
            GameObject go = Node("SnsPanel", parent, false);
            SnsPanel ui = go.AddComponent<SnsPanel>();
            ui.m_GoSnsList = Node("SnsList", go);
            // allowSwitchOff lets all platform-friend rows be off at once.
            ui.m_GoSnsList.AddComponent<ToggleGroup>().allowSwitchOff = true;
            ui.m_objSendAll = Btn("SendAllButton", go, ui.OnClickSendAll).gameObject;
            ui.m_objGetAll = Btn("GetAllButton", go, ui.OnClickGetAll).gameObject;
            ui.m_objInviteBtn = Btn("InviteButton", go, ui.OnClickInvite).gameObject;
            ui.m_texGetGiftTips = Label("GetGiftTips", go);
            ui.m_GoSnsInstance = Node("SnsItem", go, false);
            SnsFriendItem item = ui.m_GoSnsInstance.AddComponent<SnsFriendItem>();
            // This toggle sits on the row template, unlike the RowToggle rows. Its void listener
            // goes to the item, not the panel, and its target lies inside the row, so each clone
            // calls its own item.
            item.m_togSnsItem = ui.m_GoSnsInstance.AddComponent<Toggle>();
            UnityEventTools.AddVoidPersistentListener(item.m_togSnsItem.onValueChanged, item.OnItemToggleValueChanged);
            item.m_ImgHead = Node("Head", item.gameObject).AddComponent<YLImageUrl>();
            item.m_objSendGift = Btn("SendGiftButton", item.gameObject, item.OnClickSendGift).gameObject;
            item.m_objGetGift = Btn("GetGiftButton", item.gameObject, item.OnClickGetGift).gameObject;
            item.m_NumberSprites = new Sprite[10];
            FillFields(item);
            return go;
        }
    }
}
