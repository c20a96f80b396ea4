// Part of the start program (stands for the prefabs under Resources): the rankings, lucky money, privileges, sworn
// brothers, engagement, companion, streamer gift and share screens, built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static partial class SocialViews
    {
        /// <summary>A toggle with its Label and LabelChecked texts, as the ranking screen clones its type toggles.</summary>
        static Toggle LabelledToggle(string name, GameObject parent)
        {
            Toggle toggle = Check(name, parent, false);
            Label("Label", toggle.gameObject);
            // LabelChecked starts hidden so that only the unchecked Label shows at first.
            Label("LabelChecked", toggle.gameObject).gameObject.SetActive(false);
            return toggle;
        }

        /// <summary>
        /// The rankings: the type toggles are clones of the hidden templates, grouped under their class toggles in
        /// RankingTypeGroup; the column titles are clones of PropertyTemplate (its Text), the rows clones of
        /// RecordTemplate (Ranking with RankingPrew, RoleInfo with its icon, marks and name, TextTemplate), which
        /// the screen lays out for each board.
        /// </summary>
        static GameObject BuildRankingList()
        {
            GameObject go = View("RankingList");
            RankingListUI ui = go.AddComponent<RankingListUI>();
            // These arrays hold the lengths given here, but every entry stays null because the art
            // is blank.
            ui.m_PlateMaterialArr = new Material[2];
            ui.m_VipSpritesArr = new Sprite[2];
            ui.m_PlayerIconSprites = new Sprite[4];
            ui.m_ToggleSpritesArr = new Sprite[2];
            ui.m_RankSpriteArr = new Sprite[3];
            ui.m_Title = Label("Title", go);
            ui.m_Tips = Label("Tips", go);
            ui.m_RankingTips = Label("RankingTips", go);
            ui.m_RefreshTips = Label("RefreshTips", go);
            // Both scope buttons call the same handler. The int, 1 for country and 2 for world, is
            // the only thing that tells them apart.
            ui.m_ScopeCountryButton = IntBtn("CountryButton", go, ui.OnClickScopeButton, 1);
            ui.m_ScopeWorldButton = IntBtn("WorldButton", go, ui.OnClickScopeButton, 2);
            Btn("FlowerRankingButton", go, ui.OnClickFlowerRanking);
            Btn("WXIconButton", go, ui.OnClickWXIcon);
            Btn("CloseButton", go, ui.OnClickCloseButton);
            ui.m_RankingTypeToggleGroup = Node("RankingTypeGroup", go).AddComponent<ToggleGroup>();
            ui.m_RankingTypeToggleTemplate = LabelledToggle("RankingTypeTemplate", go);
            Node("BackgroundChecked", ui.m_RankingTypeToggleTemplate.gameObject, false);
            // The template is hidden only after its Label, LabelChecked and BackgroundChecked
            // children exist, so every clone the screen makes carries them.
            ui.m_RankingTypeToggleTemplate.gameObject.SetActive(false);
            ui.m_RankingGroupTemplate = LabelledToggle("RankingGroupTemplate", go);
            // allowSwitchOff lets every type toggle under one class be off at once, so a class can
            // show with none of its types picked.
            ui.m_RankingGroupTemplate.gameObject.AddComponent<ToggleGroup>().allowSwitchOff = true;
            Node("BackgroundChecked", ui.m_RankingGroupTemplate.gameObject, false);
            Node("SelImg", ui.m_RankingGroupTemplate.gameObject);
            // As with the type template, this is hidden last so the group toggle, its ToggleGroup
            // and its SelImg all reach the clones.
            ui.m_RankingGroupTemplate.gameObject.SetActive(false);
            ui.m_RankingPropertyTitleGroup = Node("PropertyTitleGroup", go);
            // The column title template is hidden inside the title group that its clones go into.
            ui.m_RankingPropertyTemplate = Node("PropertyTemplate", ui.m_RankingPropertyTitleGroup, false);
            Label("Text", ui.m_RankingPropertyTemplate);
            ui.m_RankingRecordGroupScrollRect = Node("RecordScrollRect", go);
            ui.m_RankingRecordGroupScrollRect.AddComponent<ScrollRect>();
            ui.m_RankingRecordGroup = Node("RecordGroup", ui.m_RankingRecordGroupScrollRect);
            ui.m_RankingRecordTemplate = Node("RecordTemplate", go, false);
            // Each row is a Button, so rows can be clicked.
            ui.m_RankingRecordTemplate.AddComponent<Button>();
            Text ranking = Label("Ranking", ui.m_RankingRecordTemplate);
            Picture("RankingPrew", ranking.gameObject);
            GameObject role = Node("RoleInfo", ui.m_RankingRecordTemplate);
            Picture("RoleIconBackground", role);
            Picture("RoleIcon", role);
            Picture("PlatWX", role);
            Picture("PlatQQ", role);
            Picture("Vip", role);
            Label("RoleName", role);
            // TextTemplate is hidden and is cloned for each column of a row.
            Label("TextTemplate", ui.m_RankingRecordTemplate).gameObject.SetActive(false);
            ui.m_UnopenedTips = Label("UnopenedTips", go);
            return go;
        }

        /// <summary>The send screen: area, level and equipment combo boxes, count, money, wish and the send button.</summary>
        static GameObject BuildSetLuckyMoney()
        {
            GameObject go = View("SetLuckyMoneyUI");
            SetLuckyMoneyUI ui = go.AddComponent<SetLuckyMoneyUI>();
            ui.areaItem = ComboBox("AreaComboBox", go);
            ui.levelItem = ComboBox("LevelComboBox", go);
            ui.equipItem = ComboBox("EquipComboBox", go);
            // The InputField is read from Field's object, so this field is null if that object has
            // no InputField.
            ui.numText = Field("NumInput", go).GetComponent<InputField>();
            Btn("SubNumButton", go, ui.OnClickSubNum);
            Btn("AddNumButton", go, ui.OnClickAddNum);
            ui.moneyText = Field("MoneyInput", go).GetComponent<InputField>();
            Btn("SubMoneyButton", go, ui.OnClickSubMoney);
            Btn("AddMoneyButton", go, ui.OnClickAddMoney);
            ui.taxText = Label("Tax", go);
            ui.totalMoneyText = Label("TotalMoney", go);
            ui.wishText = Field("WishInput", go).GetComponent<InputField>();
            Btn("SendButton", go, ui.OnClickSendBtn);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>
        /// The envelope list by state (to open, opened, mine); each envelope is a clone of the hidden template with
        /// its state picture, tag, sender, state and open button, found by name.
        /// </summary>
        static GameObject BuildGetLuckyMoney()
        {
            GameObject go = View("GetLuckyMoneyUI");
            GetLuckyMoneyUI ui = go.AddComponent<GetLuckyMoneyUI>();
            ui.m_bonusStateArr = new Sprite[2];
            ui.m_toggleStateArr = new Sprite[2];
            // Btn's object gets an Image here, and that Image is the component the screen keeps
            // for the button rather than the Button itself.
            ui.m_btnWaitOpen = Btn("WaitOpenButton", go, ui.OnClickWaitOpen).gameObject.AddComponent<Image>();
            ui.m_btnOpen = Btn("OpenButton", go, ui.OnClickOpen).gameObject.AddComponent<Image>();
            ui.m_btnMySelf = Btn("MySelfButton", go, ui.OnClickMyself).gameObject.AddComponent<Image>();
            ui.m_scrollRect = Node("ScrollRect", go).AddComponent<ScrollRect>();
            ui.m_layout = Node("Layout", ui.m_scrollRect.gameObject).transform;
            ui.m_scrollbar = Node("Scrollbar", go).AddComponent<Scrollbar>();
            ui.m_bonusTemplate = Node("BonusTemplate", go, false);
            Picture("ImageState", ui.m_bonusTemplate);
            Label("TextTag", ui.m_bonusTemplate);
            Label("TextName", ui.m_bonusTemplate);
            Label("TextTips", ui.m_bonusTemplate);
            // No listener is wired on OpenBtn here, so the template's button does nothing until a
            // listener is added to it.
            Label("Text", Node("OpenBtn", ui.m_bonusTemplate).AddComponent<Button>().gameObject);
            // The tips node starts hidden, and its Text carries the no-envelope message.
            ui.m_Tips = Node("Tips", go, false);
            ui.m_NoBonusText = Label("Text", ui.m_Tips);
            Btn("SetLuckyMoneyButton", go, ui.OnClickSetLuckyMoney);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>One envelope: sender, wish, state, the amounts and who got how much (clones of the record template).</summary>
        static GameObject BuildShowLuckyMoney()
        {
            GameObject go = View("ShowLuckyMoneyUI");
            ShowLuckyMoneyUI ui = go.AddComponent<ShowLuckyMoneyUI>();
            ui.m_root = Node("Root", go).transform;
            // The Root object is cached here because every label below hangs under it rather than
            // under go.
            GameObject root = ui.m_root.gameObject;
            ui.m_nameText = Label("Name", root);
            ui.m_wishText = Label("Wish", root);
            ui.m_stateText = Label("State", root);
            ui.m_getMoneyTransform = Node("GetMoney", root).transform;
            ui.m_resultText = Label("Result", ui.m_getMoneyTransform.gameObject);
            ui.m_LeftMoneyTransfrom = Node("LeftMoney", root).transform;
            ui.m_leftNumText = Label("LeftNum", ui.m_LeftMoneyTransfrom.gameObject);
            ui.m_leftMoneyText = Label("LeftMoneyText", ui.m_LeftMoneyTransfrom.gameObject);
            ui.m_sendBtn = Node("SendButton", root).AddComponent<Button>();
            ui.m_sendBtnText = Label("Text", ui.m_sendBtn.gameObject);
            ui.m_sendBtnTips = Label("Tips", root);
            ui.m_layout = Node("Layout", root).transform;
            // The record template is hidden and is cloned into Layout, one clone per receiver.
            ui.m_recordTemplate = Node("RecordTemplate", root, false);
            Label("TextName", ui.m_recordTemplate);
            Picture("ImageLucky", ui.m_recordTemplate);
            Label("TextMoney", ui.m_recordTemplate);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>
        /// The member privileges: the normal and super member tabs (each showing its gift boxes and tips), the
        /// platform tab, and the claim and recharge buttons.
        /// </summary>
        static GameObject BuildPrivilege()
        {
            GameObject go = View("Privilege");
            PrivilegeUI ui = go.AddComponent<PrivilegeUI>();
            ui.m_txTitle = Label("Title", go);
            ui.objQQ = Node("QQ", go);
            // The Weixin panel starts hidden and QQ starts shown. GoWeixinButton is built inside
            // the hidden panel.
            ui.objWeixin = Node("Weixin", go, false);
            Btn("GoWeixinButton", ui.objWeixin, ui.OnClickGoWeixin);
            ToggleGroup tabs = Node("Tabs", ui.objQQ).AddComponent<ToggleGroup>();
            ui.tgVIP = Tab("VipToggle", tabs.gameObject, ui.OnVipToggled, tabs).gameObject;
            ui.tgSVIP = Tab("SVipToggle", tabs.gameObject, ui.OnSVipToggled, tabs).gameObject;
            // The platform tab is not stored on the screen, only its callback is.
            Tab("PlatToggle", tabs.gameObject, ui.OnPlatToggled, tabs);
            // The normal, super and platform panels all start hidden, and only the tabs decide
            // which one shows.
            ui.objQQVIP = Node("QQVip", ui.objQQ, false);
            // Each member panel gets two rows of four boxes, from Gift1 to Gift4 and from Show1 to
            // Show4.
            ui.VipItemList0 = IconBoxes("Gift", ui.objQQVIP, 4);
            ui.VipItemList1 = IconBoxes("Show", ui.objQQVIP, 4);
            ui.TipListVip = Node("Tips", ui.objQQVIP).transform;
            ui.btnVipGet = Btn("GetButton", ui.objQQVIP, ui.OnClickGetAwardVip);
            ui.txVipGet = Label("Text", ui.btnVipGet.gameObject);
            ui.txVipRecharge = Label("Text", Btn("RechargeButton", ui.objQQVIP, ui.OnClickRechargeVip).gameObject);
            ui.objQQSVIP = Node("QQSVip", ui.objQQ, false);
            ui.SVipItemList0 = IconBoxes("Gift", ui.objQQSVIP, 4);
            ui.SVipItemList1 = IconBoxes("Show", ui.objQQSVIP, 4);
            ui.TipListSVip = Node("Tips", ui.objQQSVIP).transform;
            ui.btnSVipGet = Btn("GetButton", ui.objQQSVIP, ui.OnClickGetAwardSVip);
            ui.txSVipGet = Label("Text", ui.btnSVipGet.gameObject);
            ui.txSVipRecharge = Label("Text", Btn("RechargeButton", ui.objQQSVIP, ui.OnClickRechargeSVip).gameObject);
            ui.objQQPlat = Node("QQPlat", ui.objQQ, false);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        static IconBox[] IconBoxes(string name, GameObject parent, int count)
        {
            IconBox[] boxes = new IconBox[count];
            for (int i = 0; i < count; i++)
            {
                // The names are numbered from 1, so "Gift" with count 4 gives Gift1 to Gift4. The
                // parentheses matter: without them, name + i + 1 would give "Gift01", "Gift11" and
                // so on.
                boxes[i] = Node(name + (i + 1), parent).AddComponent<IconBox>();
            }
            return boxes;
        }

        static GameObject BuildGuideSnsGroup()
        {
            GameObject go = View("GuideSnsGroupMessageBox");
            GuideSnsGroupMessageBox ui = go.AddComponent<GuideSnsGroupMessageBox>();
            ui.m_Desc = Label("Desc", go);
            Btn("OKButton", go, ui.OnOK);
            Btn("CancelButton", go, ui.OnCancel);
            return go;
        }

        /// <summary>The sworn-brother forming screen: the group's title and each of the five members' name and title.</summary>
        static GameObject BuildJieYiCreate()
        {
            GameObject go = View("JieYiCreateUI");
            JieYiCreate ui = go.AddComponent<JieYiCreate>();
            ui.m_JieYiTitle = Field("TitleInput", go).GetComponent<InputField>();
            // These three arrays are parallel and must keep the same length, because the loop runs
            // to m_memObj.Length and indexes all of them.
            ui.m_memObj = new GameObject[5];
            ui.m_memName = new Text[5];
            ui.m_memNewTitle = new InputField[5];
            for (int i = 0; i < ui.m_memObj.Length; i++)
            {
                // Member1 to Member5 start hidden, so members that are not filled in stay off
                // screen.
                ui.m_memObj[i] = Node("Member" + (i + 1), go, false);
                ui.m_memName[i] = Label("Name", ui.m_memObj[i]);
                ui.m_memNewTitle[i] = Field("NickInput", ui.m_memObj[i]).GetComponent<InputField>();
            }
            ui.m_MoneyArea = Node("MoneyArea", go);
            ui.m_imgMoneyType = Picture("MoneyType", ui.m_MoneyArea);
            ui.m_textMoneyNum = Label("MoneyNum", ui.m_MoneyArea);
            ui.m_TopTipsText = Label("TopTips", go);
            Btn("OKButton", go, ui.OnClickOK);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>The sworn-brother success screen: the five members (RoleInfo with icon, name, nick and country).</summary>
        static GameObject BuildJieYiConfirm()
        {
            GameObject go = View("JieYiConfirm");
            JieYiConfirmUi ui = go.AddComponent<JieYiConfirmUi>();
            // These four country slots are left null because the art is blank.
            ui.m_CountryIcon = new Sprite[4];
            ui.m_Players = new GameObject[5];
            for (int i = 0; i < ui.m_Players.Length; i++)
            {
                ui.m_Players[i] = Node("Player" + (i + 1), go, false);
                GameObject info = Node("RoleInfo", ui.m_Players[i]);
                Picture("RoleIcon", info);
                Label("RoleName", info);
                Label("NickName", info);
                Picture("CountryIcon", info);
            }
            ui.m_AutoCloseText = Label("AutoClose", go);
            // The animation and success effect start hidden.
            ui.m_GoAnmi = Node("Anim", go, false);
            ui.m_SuccEff = Node("SuccEffect", go, false);
            return go;
        }

        static GameObject BuildJieYiModifyNick()
        {
            GameObject go = View("JieyiModifyNickName");
            JieyiModifyNickName ui = go.AddComponent<JieyiModifyNickName>();
            ui.m_NickName = Field("NickInput", go).GetComponent<InputField>();
            Btn("ClearButton", go, ui.OnClickClearRename);
            Btn("OKButton", go, ui.OnClickOk);
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }

        static GameObject BuildJieYiModifyNotice()
        {
            GameObject go = View("JieyiModifyNotice");
            JieyiModifyNotice ui = go.AddComponent<JieyiModifyNotice>();
            ui.m_Notice = Field("NoticeInput", go).GetComponent<InputField>();
            ui.m_Contact = Field("ContactInput", go).GetComponent<InputField>();
            Btn("OKButton", go, ui.OnClickOk);
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }

        /// <summary>
        /// The engagement: both sides' names, portraits and rings, the three rings to pick or buy (item ids
        /// 110894-110896, the ids the screen's own ring constants give), and the ready, over and cancel buttons.
        /// </summary>
        static GameObject BuildEngage()
        {
            GameObject go = View("EngageUI");
            EngageUI ui = go.AddComponent<EngageUI>();
            // These three ids are the rings in slot order. Ring1 to Ring3 below stand for
            // ringid[0] to ringid[2].
            ui.ringid = new int[] { 110894, 110895, 110896 };
            ui.headIconSprite = new Sprite[4];
            ui.ringNumTextArr = new Text[3];
            ui.Panel1 = Node("Panel1", go);
            ui.Panel2 = Node("Panel2", go, false);
            ui.PanelCommon = Node("PanelCommon", go);
            ui.ringIcon1 = Node("Ring1", ui.Panel1).AddComponent<IconBox>();
            ui.ringIcon2 = Node("Ring2", ui.Panel1).AddComponent<IconBox>();
            ui.ringIcon3 = Node("Ring3", ui.Panel1).AddComponent<IconBox>();
            IconBox[] rings = { ui.ringIcon1, ui.ringIcon2, ui.ringIcon3 };
            for (int i = 0; i < rings.Length; i++)
            {
                // AddIntPersistentListener comes from UnityEditor.Events, so this builder runs
                // only in the editor. The listener is stored with the object rather than added at
                // run time, so clones keep it. It passes i + 1, which gives the ring buttons the
                // values 1 to 3, while ringNumTextArr below is indexed from 0.
                UnityEventTools.AddIntPersistentListener(rings[i].gameObject.AddComponent<Button>().onClick, ui.OnClickSelectRingIndex, i + 1);
                ui.ringNumTextArr[i] = Label("Num", rings[i].gameObject);
                IntBtn("BuyButton", rings[i].gameObject, ui.BuyRing, i + 1);
            }
            // The check marks start hidden until a ring is selected.
            ui.Ring1Gou = Node("Gou", ui.ringIcon1.gameObject, false);
            ui.Ring2Gou = Node("Gou", ui.ringIcon2.gameObject, false);
            ui.Ring3Gou = Node("Gou", ui.ringIcon3.gameObject, false);
            ui.ringIconLeft = Btn("LeftRing", ui.PanelCommon, ui.OnClickLeftRingPos).gameObject.AddComponent<IconBox>();
            ui.ringIconRight = Btn("RightRing", ui.PanelCommon, ui.OnClickRightRingPos).gameObject.AddComponent<IconBox>();
            ui.ConfirmPutRingLeft = Btn("ConfirmPutRingLeft", ui.PanelCommon, ui.OnClickConfirmPutRing).gameObject;
            // The left and right cancel buttons share one handler and pass 1 and 2, while both
            // confirm buttons share a handler with no argument.
            ui.CancelConfirmPutRingLeft = IntBtn("CancelPutRingLeft", ui.PanelCommon, ui.OnClickCancelConfirmPutRing, 1).gameObject;
            ui.ConfirmPutRingRight = Btn("ConfirmPutRingRight", ui.PanelCommon, ui.OnClickConfirmPutRing).gameObject;
            ui.CancelConfirmPutRingRight = IntBtn("CancelPutRingRight", ui.PanelCommon, ui.OnClickCancelConfirmPutRing, 2).gameObject;
            ui.OverEngage = Btn("OverEngageButton", ui.PanelCommon, ui.OnClickOverEngage).gameObject;
            ui.ReadyEngage = Btn("ReadyEngageButton", ui.PanelCommon, ui.OnClickReadyEngage).gameObject;
            ui.CancelReadyEngage = Btn("CancelReadyEngageButton", ui.PanelCommon, ui.OnClickCancelReadyEngage).gameObject;
            ui.ConfirmButton = Btn("ConfirmCancelPutRingButton", ui.PanelCommon, ui.OnClickConfirmCancelPutRing).gameObject;
            ui.CancelButton = Btn("CancelEngageButton", ui.PanelCommon, ui.OnClickCancelEngage).gameObject;
            ui.ReadyMask = Btn("ReadyMask", ui.PanelCommon, ui.OnClickReadyMask).gameObject;
            Btn("HelpButton", go, ui.OnClickHelpButton);
            Btn("CloseButton", go, ui.CloseUI);
            FillFields(ui);
            return go;
        }

        /// <summary>A list of the companion's messages (or answers): BeautyMsgScrollItem rows in a dynamic list.</summary>
        static DynamicScrollContent BeautyList(GameObject parent)
        {
            DynamicScrollContent list = DynamicList("MsgList", parent, "MsgItem").AddComponent<DynamicScrollContent>();
            // The scroll rect and the viewport rect are both taken from the list object itself, so
            // the list's own rect is the viewport.
            list.m_ScrollRect = list.GetComponent<ScrollRect>();
            list.m_ViewPortRectTrans = list.GetComponent<RectTransform>();
            // Both Find calls expect DynamicList to have made a child named Content holding an
            // item named "MsgItem". If either name differs, Find returns null and the GetComponent
            // or gameObject call after it throws.
            list.m_ContentRoot = list.transform.Find("Content").GetComponent<RectTransform>();
            list.m_ItemTemplate = list.m_ContentRoot.Find("MsgItem").gameObject;
            BeautyMsgScrollItem item = list.m_ItemTemplate.AddComponent<BeautyMsgScrollItem>();
            // The LayoutElement is only fetched, never added, so this field is null unless
            // DynamicList put one on the item.
            item.m_ItemLayoutElement = list.m_ItemTemplate.GetComponent<LayoutElement>();
            item.m_RoleNameText = Label("RoleName", list.m_ItemTemplate);
            item.m_RoleNameRect = item.m_RoleNameText.rectTransform;
            item.m_ContentRootRect = Node("ContentRoot", list.m_ItemTemplate).GetComponent<RectTransform>();
            item.m_ContentText = Label("Content", item.m_ContentRootRect.gameObject);
            item.m_ContentTextRect = item.m_ContentText.rectTransform;
            // A ContentSizeFitter added this way keeps its default Unconstrained fit modes, so it
            // resizes nothing until those are set.
            item.m_ContentSizeFilter = item.m_ContentText.gameObject.AddComponent<ContentSizeFitter>();
            item.m_MsgResText = Label("MsgRes", list.m_ItemTemplate);
            item.m_MsgResRect = item.m_MsgResText.rectTransform;
            return list;
        }

        static GameObject BuildBeautyMsg()
        {
            GameObject go = View("UIBeautyMsg");
            UIBeautyMsg ui = go.AddComponent<UIBeautyMsg>();
            ui.m_DynamicScrollContent = BeautyList(go);
            ui.m_InputField = Field("InputField", go).GetComponent<InputField>();
            Btn("SendButton", go, ui.OnSendBtnClicked);
            Btn("CloseButton", go, ui.OnCloseBtnClicked);
            return go;
        }

        /// <summary>The companion's console: her messages or her quiz answers, and the microphone slider.</summary>
        static GameObject BuildBeautyOperation()
        {
            GameObject go = View("UIBeautyOperation");
            UIBeautyOperation ui = go.AddComponent<UIBeautyOperation>();
            ui.m_DynamicScrollContent = BeautyList(go);
            ToggleGroup tabs = Node("Tabs", go).AddComponent<ToggleGroup>();
            Tab("MsgToggle", tabs.gameObject, ui.OnMsgToggleValueChanged, tabs);
            Tab("AnswerToggle", tabs.gameObject, ui.OnAnswerToggleValueChanged, tabs);
            // Despite its name, m_MicToggle holds a Slider. Its float onValueChanged is wired as a
            // persistent listener below.
            ui.m_MicToggle = Node("MicSlider", go).AddComponent<Slider>();
            UnityEventTools.AddPersistentListener(ui.m_MicToggle.onValueChanged, ui.OnMicToggleValueChanged);
            Btn("CloseButton", go, ui.OnCloseBtnClicked);
            return go;
        }

        /// <summary>The streamer gift window: the gift, its count, steps and description, the message and the send buttons.</summary>
        static GameObject BuildZhuBoGift()
        {
            GameObject go = View("ZhuBoZengSong");
            ZBSendGiftWindow ui = go.AddComponent<ZBSendGiftWindow>();
            ui.m_TypeImage = Btn("TypeButton", go, ui.OnClickChangeType).gameObject.AddComponent<Image>();
            ui.m_TypeName = Label("TypeName", go);
            ui.m_TxtNum = Label("Num", go);
            Btn("SubButton", go, ui.OnClickSub);
            Btn("AddButton", go, ui.OnClickAdd);
            ui.m_txtNumStep = Label("NumStep", go);
            ui.m_FunDesc = Label("FunDesc", go);
            ui.m_TalkText = Field("TalkInput", go).GetComponent<InputField>();
            Btn("SendButton", go, ui.OnClickSend);
            ui.m_goMutiTimeSend = Btn("MutiSendButton", go, ui.OnClickSendMuitTime).gameObject;
            ui.m_txtMutiSendTimes = Label("Text", ui.m_goMutiTimeSend);
            Btn("ZBBButton", go, ui.OnClickZBB);
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }

        /// <summary>
        /// The streamer bar over the chat panel's beauty channel (its ZhuBo panel): the streamer, her love, listen,
        /// gift and ranking buttons, and the banner of the last gift.
        /// </summary>
        static void AddZhuBoPanel(GameObject panel)
        {
            ZBTopFixPanel top = panel.AddComponent<ZBTopFixPanel>();
            top.m_ZBName = Label("ZBName", panel);
            top.m_ZHOnLineHead = Picture("OnLineHead", panel);
            // The offline head and the share button start hidden, while the online head starts
            // shown.
            top.m_ZBOffLineHead = Picture("OffLineHead", panel, false);
            top.m_ZBShareBtn = Node("ShareButton", panel, false);
            Btn("LoveButton", panel, top.OnClickLove);
            Btn("ListenButton", panel, top.OnClickListen);
            Btn("SendGiftButton", panel, top.OnClickSendGift);
            Btn("ZBBButton", panel, top.OnClickOpenZBB);
            ZBGiftListPanel list = Node("GiftList", panel).AddComponent<ZBGiftListPanel>();
            // The single gift banner item starts hidden.
            list.m_ShowingItem = Node("GiftItem", list.gameObject, false).AddComponent<ZbGiftItem>();
            list.m_ItemRect = list.m_ShowingItem.GetComponent<RectTransform>();
            list.m_ShowingItem.m_MsgInfo = Label("MsgInfo", list.m_ShowingItem.gameObject);
            // There is one background style, so m_BkSytle and m_BkStyleRect each hold one entry,
            // and index 0 refers to the same node in both.
            list.m_ShowingItem.m_BkSytle = new GameObject[] { Node("Style1", list.m_ShowingItem.gameObject) };
            list.m_ShowingItem.m_BkStyleRect = new RectTransform[] { list.m_ShowingItem.m_BkSytle[0].GetComponent<RectTransform>() };
        }

        /// <summary>A war result to share: the numbers, the heroes, the two share buttons and their tip.</summary>
        static GameObject BuildWarShare()
        {
            GameObject go = View("WarShare");
            WarShareCtrl ui = go.AddComponent<WarShareCtrl>();
            ui.m_ShareToFriendsBtn = Btn("ShareToFriendsButton", go, ui.OnShareToFriends).gameObject;
            ui.m_ShareToFriendsTxt = Label("Text", ui.m_ShareToFriendsBtn);
            ui.m_ShareToTimelineBtn = Btn("ShareToTimelineButton", go, ui.OnShareToTimeline).gameObject;
            ui.m_ShareToTimelineTxt = Label("Text", ui.m_ShareToTimelineBtn);
            ui.m_CloseBtn = Btn("CloseButton", go, ui.OnCloseBtn).gameObject;
            // The share tip is built hidden under the screen, and the screen clones it from there.
            ui.m_ShareTipPrefab = ShareTip(go);
            FillFields(ui);
            // m_ShowHeroPrefab is not assigned anywhere in this method before FillFields, so
            // hiding it has to stay after that call.
            ui.m_ShowHeroPrefab.SetActive(false);
            return go;
        }

        static GameObject BuildAnchorShare()
        {
            GameObject go = View("AnchorShare");
            AnchorShareCtrl ui = go.AddComponent<AnchorShareCtrl>();
            ui.m_ShareToFriendsBtn = Btn("ShareToFriendsButton", go, ui.OnShareToFriends).gameObject;
            ui.m_ShareToFriendsTxt = Label("Text", ui.m_ShareToFriendsBtn);
            ui.m_ShareToTimelineBtn = Btn("ShareToTimelineButton", go, ui.OnShareToTimeline).gameObject;
            ui.m_ShareToTimelineTxt = Label("Text", ui.m_ShareToTimelineBtn);
            ui.m_CloseBtn = Btn("CloseButton", go, ui.OnCloseBtn).gameObject;
            ui.m_ShareTipPrefab = ShareTip(go);
            FillFields(ui);
            return go;
        }

        /// <summary>The hidden share tip (the hero's head, name and level) that the share screens clone under their tip parent.</summary>
        static GameObject ShareTip(GameObject parent)
        {
            GameObject tip = Node("ShareTip", parent, false);
            ShareTipCtrl ctrl = tip.AddComponent<ShareTipCtrl>();
            // These four head slots are left null because the art is blank.
            ctrl.m_HeadSprites = new Sprite[4];
            ctrl.m_Head = Picture("Head", tip).gameObject;
            FillFields(ctrl);
            return tip;
        }

        static GameObject BuildShareMessage()
        {
            GameObject go = View("ShareMessageBox");
            ShareMessageCtrl ui = go.AddComponent<ShareMessageCtrl>();
            ui.m_TextLb = Label("Text", go);
            ui.m_ShareBtn = Btn("ShareButton", go, ui.OnClickShare).gameObject;
            ui.m_OKBtn = Btn("OKButton", go, ui.OnClickOK).gameObject;
            return go;
        }
    }
}
