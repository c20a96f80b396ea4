// Part of the start program (stands for the prefabs under Resources): the main screen that opens when the hero enters
// the world, and the screens UISys caches then, built in code with blank art.
using System.Reflection;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static class MainScreenViews
    {
        /// <summary>
        /// Each under the path UISys registers it by. NewWaysOfPlayingIcon is a Lua screen and has none.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Common/GameTextUI", BuildGameText);
            Engine.RegisterPrefab("UI/Prefabs/Others/ExpUI_Stable", BuildExp);
            Engine.RegisterPrefab("UI/Prefabs/Chat/ChatUI_Stable", BuildChat);
            Engine.RegisterPrefab("UI/Prefabs/Chat/ChatHornContent", BuildChatHornContent);
            Engine.RegisterPrefab("UI/Prefabs/Others/PaddleUI_Stable", BuildPaddle);
            Engine.RegisterPrefab("UI/Prefabs/Strong/StrongIcon_Stable", BuildStrongIcon);
            Engine.RegisterPrefab("UI/Prefabs/HeadUI/HeadUI_Stable", BuildHead);
            Engine.RegisterPrefab("UI/Prefabs/FunclistNew/FunclistUI_Stable", BuildFunclist);
            Engine.RegisterPrefab("UI/Prefabs/Others/Gonglve", BuildGonglve);
            Engine.RegisterPrefab("UI/Prefabs/Map/SmallMapUI_Stable", BuildSmallMap);
            Engine.RegisterPrefab("UI/Prefabs/Voice/RealtimeVoice_Stable", BuildRealtimeVoice);
            Engine.RegisterPrefab("UI/Prefabs/Voice/OfflineVoice_Stable", BuildOfflineVoice);
            Engine.RegisterPrefab("UI/Prefabs/Tips/CurrencyTipsUI", BuildCurrencyTips);
            Engine.RegisterPrefab("UI/Prefabs/PopupMessage/PopupManageUI", BuildPopupManage);
            Engine.RegisterPrefab("UI/Prefabs/NPC/NPCHintUI_Stable", BuildNPCHint);
            Engine.RegisterPrefab("UI/Prefabs/Timer/SystemTime", BuildSystemTime);
            // The LevelUpgrade screen is built inline, and View here is this class's own.
            Engine.RegisterPrefab("UI/Prefabs/Effect/LevelUpgrade", () => View("LevelUpgrade").AddComponent<LevelUpgradeEffect>().gameObject);
            Engine.RegisterPrefab("UI/Prefabs/Gather/Gather_UI", BuildGather);
            Engine.RegisterPrefab("UI/Prefabs/Others/FightValueUp", BuildFightValueUp);
        }

        /// <summary>
        /// This View is declared in the class, so it wins over SceneBuilder.View brought in by
        /// using static. Every builder in this file gets a bare root with a RectTransform, which
        /// replaces the plain Transform so the root can sit under a Canvas.
        /// </summary>
        static GameObject View(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            return go;
        }

        static Image Picture(string name, GameObject parent, bool active = true)
        {
            return Node(name, parent, active).AddComponent<Image>();
        }

        static Slider Bar(string name, GameObject parent)
        {
            return Node(name, parent).AddComponent<Slider>();
        }

        /// <summary>Sets a private field the inspector shows ([SerializeField]), as the prefab holds it.</summary>
        static void Inspector(object component, string field, object value)
        {
            // GetField with Instance | NonPublic finds only a field declared on the component's
            // own runtime type. A private field of a base class or a misspelt name returns null,
            // and SetValue then throws NullReferenceException when the view is built. Renaming the
            // field still compiles and only fails here.
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
        }

        /// <summary>A pointer event of the object wired to a call without arguments, as the inspector wires an EventTrigger.</summary>
        static void Trigger(GameObject go, EventTriggerType type, UnityEngine.Events.UnityAction call)
        {
            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = type;
            // A persistent listener is stored in the serialized callback, the same way the
            // inspector stores its wiring. UnityEventTools lives in UnityEditor, so this runs only
            // in the editor.
            UnityEventTools.AddVoidPersistentListener(entry.callback, call);
            // Each call adds another EventTrigger to the object, so wiring two events on one
            // object this way gives two components with one entry each.
            go.AddComponent<EventTrigger>().delegates.Add(entry);
        }

        static GameObject BuildGameText()
        {
            GameObject go = View("GameTextUI");
            GameTextUI ui = go.AddComponent<GameTextUI>();
            ui.ScrollArea = Node("ScrollArea", go).GetComponent<RectTransform>();
            ui.ScrollText = Label("ScrollText", ui.ScrollArea.gameObject);
            ui.ScrollTrans = ui.ScrollText.transform;
            ui.PushUpArea = Node("PushUpArea", go).GetComponent<RectTransform>();
            // The length follows GameTextUI.MAX_SHOW_COUNT, and one label is made for every slot,
            // so no entry is left null.
            ui.PushUpTextArr = new Text[GameTextUI.MAX_SHOW_COUNT];
            for (int i = 0; i < ui.PushUpTextArr.Length; i++)
            {
                ui.PushUpTextArr[i] = Label("PushUpText" + (i + 1), ui.PushUpArea.gameObject);
            }
            ui.TextImportant = Label("TextImportant", go);
            return go;
        }

        static GameObject BuildExp()
        {
            GameObject go = View("ExpUI_Stable");
            ExpUI ui = go.AddComponent<ExpUI>();
            ui.m_progress = Bar("ExpBar", go);
            // The bar's Image goes on the Slider's own object.
            ui.expSpr = ui.m_progress.gameObject.AddComponent<Image>();
            ui.m_progress2 = Bar("ExpBar2", go);
            ui.expSpr2 = ui.m_progress2.gameObject.AddComponent<Image>();
            ui.m_textPercent = Label("ExpPercent", go);
            return go;
        }

        /// <summary>
        /// New lines are clones of the hidden ChatContent row, put under ChatContentRoot.
        /// </summary>
        static GameObject BuildChat()
        {
            GameObject go = View("ChatUI_Stable");
            ChatUI_Stable ui = go.AddComponent<ChatUI_Stable>();
            ui.Panel = Node("Panel", go);
            ui.rectChatContentPanel = Node("ChatContentPanel", ui.Panel).GetComponent<RectTransform>();
            ui.rectChatContentRoot = Node("ChatContentRoot", ui.rectChatContentPanel.gameObject).GetComponent<RectTransform>();
            // The row template is inactive and sits under Panel, not under ChatContentRoot, so it
            // never shows as a line of its own.
            ui.GoChatContent = Node("ChatContent", ui.Panel, false);
            ChatUIStableContent content = ui.GoChatContent.AddComponent<ChatUIStableContent>();
            // The row holds the same rects as the chat view, so every clone refers back to the
            // shared root and panel.
            content.rectChatContentRoot = ui.rectChatContentRoot;
            content.rectChatContentPanel = ui.rectChatContentPanel;
            content.rectChatContent = ui.GoChatContent.GetComponent<RectTransform>();
            content.layoutElement = ui.GoChatContent.AddComponent<LayoutElement>();
            content.imageText = Node("Text", ui.GoChatContent).AddComponent<ImageText>();
            content.rectText = content.imageText.rectTransform;
            content.chatTextContentSizeFitter = content.imageText.gameObject.AddComponent<ContentSizeFitter>();
            Btn("OpenChatPanelButton", ui.Panel, ui.OnClickOpenChatPanel);
            return go;
        }

        static GameObject BuildChatHornContent()
        {
            GameObject go = View("ChatHornContent");
            go.AddComponent<HornChatContent>();
            return go;
        }

        /// <summary>
        /// The player controller finds the stick by the path PaddleUI_Stable/Trigger/PaddleBackface; the skill
        /// buttons' page group finds Skills beside it.
        /// </summary>
        static GameObject BuildPaddle()
        {
            GameObject go = View("PaddleUI_Stable");
            GameObject trigger = Node("Trigger", go);
            // The stick's node must stay at Trigger/PaddleBackface under the root, because the
            // controller finds it by that path. TriggerTransform is the rect of the parent Trigger
            // node.
            GamePaddle paddle = Node("PaddleBackface", trigger).AddComponent<GamePaddle>();
            paddle.TriggerTransform = trigger.GetComponent<RectTransform>();
            paddle.PaddleBackTexture = paddle.gameObject.AddComponent<Image>();
            paddle.PaddleTexture = Picture("Paddle", paddle.gameObject);
            // Only PointerDown is wired. OnStartPress takes no arguments, as the void listener
            // requires.
            Trigger(paddle.gameObject, EventTriggerType.PointerDown, paddle.OnStartPress);
            // This node is empty, but it must sit directly under the root beside Trigger, where
            // the skill page group looks for it.
            Node("Skills", go);
            return go;
        }

        static GameObject BuildStrongIcon()
        {
            GameObject go = View("StrongIcon_Stable");
            StrongICON ui = go.AddComponent<StrongICON>();
            ui.m_ButtonIcon = Btn("StrongIconButton", go, ui.OnClickStrongIcon).gameObject;
            return go;
        }

        /// <summary>
        /// The hero's portrait, name, level, HP and PK mode; the target panels stay hidden until a target is picked.
        /// </summary>
        static GameObject BuildHead()
        {
            GameObject go = View("HeadUI_Stable");
            HeadUI ui = go.AddComponent<HeadUI>();
            // There is one sprite slot per country, MAX_COUNTRY_NUM long, all null with blank art.
            // The head sprite list starts empty.
            ui.m_Sprites = new Sprite[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            ui.m_HeadSprites = new Sprite[0];
            Button head = Btn("HeroHeadButton", go, ui.OnClickHeroHead);
            ui.m_imagePlayerHead = head.gameObject.AddComponent<Image>();
            ui.m_textPlayerName = Label("PlayerName", go);
            ui.m_textPlayerLevel = Label("PlayerLevel", go);
            ui.m_textPlayerHp = Label("PlayerHp", go);
            ui.m_sliderPlayerHp = Bar("PlayerHpBar", go);
            ui.m_imagePlayerCountry = Picture("PlayerCountry", go);
            ui.m_imageQQVIP = Picture("QQVIP", go);
            // The PK mode label is a Text child of the button, so the button is created first and
            // its object takes the label.
            ui.m_textPKMode = Label("Text", Btn("PKModeButton", go, ui.OnSelectPKMode).gameObject);

            // The enemy panel is itself a button. Its backgrounds, marks and texts are its
            // children, so they show and hide with it.
            ui.m_enemyHeadUI = Btn("EnemyHead", go, ui.OnClickPlayerHeadUI).gameObject;
            ui.m_enemyHeadUIBg = Node("Bg", ui.m_enemyHeadUI);
            ui.m_enemyHeadUINanmanBg = Node("NanmanBg", ui.m_enemyHeadUI);
            ui.m_enemyHeadUICountryBiaoshi = Node("CountryBiaoshi", ui.m_enemyHeadUI);
            ui.m_enemyHeadUINanmanBiaoshi = Node("NanmanBiaoshi", ui.m_enemyHeadUI);
            ui.m_imageEnemyHead = Picture("EnemyPortrait", ui.m_enemyHeadUI);
            ui.m_imageEnemyCountry = Picture("EnemyCountry", ui.m_enemyHeadUI);
            ui.m_textEnemyName = Label("EnemyName", ui.m_enemyHeadUI);
            ui.m_textEnemyLevel = Label("EnemyLevel", ui.m_enemyHeadUI);
            ui.m_textEnemyHp = Label("EnemyHp", ui.m_enemyHeadUI);
            ui.m_sliderEnemyHp = Bar("EnemyHpBar", ui.m_enemyHeadUI);
            ui.m_npcHeadUI = Node("NpcHead", go);
            ui.m_textNpcName = Label("NpcName", ui.m_npcHeadUI);
            ui.m_textNpcLevel = Label("NpcLevel", ui.m_npcHeadUI);
            ui.m_textNpcHp = Label("NpcHp", ui.m_npcHeadUI);
            ui.m_sliderNpcHp = Bar("NpcHpBar", ui.m_npcHeadUI);
            ui.m_MonsterHeadUI = Node("MonsterHead", go);
            ui.m_textMonsterName = Label("MonsterName", ui.m_MonsterHeadUI);
            ui.m_textMonsterLevel = Label("MonsterLevel", ui.m_MonsterHeadUI);
            ui.m_textMonsterHp = Label("MonsterHp", ui.m_MonsterHeadUI);
            ui.m_sliderMonsterHp = Bar("MonsterHpBar", ui.m_MonsterHeadUI);
            return go;
        }

        /// <summary>
        /// The menu bar. The bag and ride buttons and the Funclist row are named as the guide finds them; the other
        /// function buttons sit on pages 1 and 2, which the switch button turns (one page shows at a time); page 3
        /// takes the war panels. Each button carries the handler its name tells.
        /// </summary>
        static GameObject BuildFunclist()
        {
            GameObject go = View("FunclistUI_Stable");
            FunclistUI_Stable ui = go.AddComponent<FunclistUI_Stable>();
            ui.m_ButtonBag = Btn("Button_BaoGuo", go, ui.OnClickBag).gameObject;
            ui.m_imageRide = Btn("OnRide", go, ui.OnClickOnRide).gameObject.AddComponent<Image>();
            // Both controllers sit on the root next to FunclistUI_Stable, while their buttons go
            // under Guaji and the root.
            UIGuajiController guaji = go.AddComponent<UIGuajiController>();
            guaji.m_guajiImage = Btn("Button_Guaji", Node("Guaji", go), guaji.OnGuajiBtnClick).gameObject.AddComponent<Image>();
            UITransController trans = go.AddComponent<UITransController>();
            // The transport controller shares the ride button's object with m_imageRide instead of
            // owning a button of its own.
            trans.m_RideBtnGo = ui.m_imageRide.gameObject;
            trans.m_CancelTransBtnGo = Btn("Button_CancelTrans", go, trans.OnCancelTransBtnClick).gameObject;
            trans.m_CancelTransBtnGo.SetActive(false);
            ui.m_objHideBtn = Btn("Button_SwitchFuncList", go, ui.OnClickSwitchFuncList).gameObject;
            ui.m_PageSwithImg = ui.m_objHideBtn.AddComponent<Image>();
            GameObject addBlood = Btn("Button_AddBlood", go, ui.OnClickAddBlood).gameObject;
            ui.m_imagePillsNum = Label("PillsNum", addBlood);
            ui.m_imageAddBloodCDMask = Picture("CDMask", addBlood);
            ui.m_objGMTestBtn = Btn("Button_System", go, ui.OnClickSystem).gameObject;
            ui.m_btnWarToggle = Btn("Button_WarToggle", go, ui.OnClickWarBtnToggle).gameObject;
            ui.m_btnWarToggleEffect = Node("Effect", ui.m_btnWarToggle, false);
            Btn("Button_PickActor", go, ui.OnClickPickActorBtn);
            ui.m_kQuickUseItemObj = Btn("Button_QuickUseItem", go, ui.OnBtnQuickUseItem).gameObject;
            ui.m_kQuickUseItemImg = Picture("Icon", ui.m_kQuickUseItemObj);
            ui.m_kQuickUseItemName = Label("Name", ui.m_kQuickUseItemObj);
            ui.m_kQuickUseItemObj.SetActive(false);
            ui.m_AssitantObj = Node("Assistant", go, false);
            ui.m_AssitantIconImg = Picture("Icon", ui.m_AssitantObj);
            ui.m_AssitantBloodImg = Picture("Blood", ui.m_AssitantObj);
            ui.m_AssistantIconFrame = Picture("Frame", ui.m_AssitantObj);
            ui.m_GoCountryWarCmdBtn = Btn("Button_CountryWarCmd", go, ui.OnCountryWarFlagClick).gameObject;
            ui.m_GoCountryWarCmdBtn.AddComponent<Image>();
            ui.m_GoCountryWarCmdBtn.AddComponent<WarBattleCmdInfo>();
            ui.m_GoCountryWarCmdSettingBtn = Btn("Button_CountryWarCmdSetting", go, ui.OnCountryWarCmdSettingClick).gameObject;
            ui.m_GoCountryWarCmdSettingBtn.SetActive(false);

            ui.m_objFunclist = Node("Funclist", go);
            ui.m_SkillBtn = Btn("Button_JiNeng", ui.m_objFunclist, ui.OnClickSkill).gameObject;
            Btn("Button_SheHui", ui.m_objFunclist, ui.OnClickOpenSocietyPanel);
            ui.m_ActivityBtn = Btn("Button_Activity", ui.m_objFunclist, ui.OnClickOpenActivityMainUIPanel);
            ui.m_effectActivityButton = Node("Effect", ui.m_ActivityBtn.gameObject, false);
            Btn("Button_FuBen", ui.m_objFunclist, ui.OnClickFubenBtn);
            Btn("Button_LianDing", ui.m_objFunclist, ui.OnClickEquipUpgrade);

            // There are four pages, Page0 to Page3. Only page 1 starts visible, with alpha 1 and
            // clicks on. The others get alpha 0 with neither interactable nor blocksRaycasts, so a
            // hidden page cannot catch a touch meant for the visible one.
            ui.m_pages = new GameObject[4];
            ui.m_pageGroups = new CanvasGroup[ui.m_pages.Length];
            GameObject[] grids = new GameObject[ui.m_pages.Length];
            for (int i = 0; i < ui.m_pages.Length; i++)
            {
                ui.m_pages[i] = Node("Page" + i, ui.m_objFunclist);
                ui.m_pageGroups[i] = ui.m_pages[i].AddComponent<CanvasGroup>();
                ui.m_pageGroups[i].alpha = i == 1 ? 1f : 0f;
                // The chained assignment sets blocksRaycasts first and copies it to interactable,
                // so both flags always agree on each page.
                ui.m_pageGroups[i].interactable = ui.m_pageGroups[i].blocksRaycasts = i == 1;
                grids[i] = Node("GridLayout", ui.m_pages[i]);
            }
            // Only the grids of pages 1 and 2 get a GridLayoutGroup and go into m_pageGrids. The
            // grids of pages 0 and 3 stay plain nodes, and page 0's grid gets no buttons.
            ui.m_pageGrids = new GridLayoutGroup[] { grids[1].AddComponent<GridLayoutGroup>(), grids[2].AddComponent<GridLayoutGroup>() };

            ui.m_GoFriendBtn = Btn("Button_Friend", grids[1], ui.OnClickFriend).gameObject;
            ui.kNewMessageNotify = ui.m_GoFriendBtn.AddComponent<NewMessageNotify>();
            ui.m_FamilyBtn = Btn("Button_Family", grids[1], ui.OnClickFamilyMainUIPanel);
            ui.m_RideBtn = Btn("Button_Ride", grids[1], ui.OnClickRide);
            Btn("Button_Mall", grids[1], ui.OnClickMall);
            Btn("Button_ShopCenter", grids[1], ui.OnClickShopCenter);
            Btn("Button_RankingList", grids[1], ui.OnClickRankingList);
            ActivityStoryViews.Unlocks(Btn("Button_TaskMain", grids[1], ui.OnClickOpenTaskMainUIPanel).gameObject, 2);
            Btn("Button_Setting", grids[1], ui.OnClickSetting);
            ActivityStoryViews.Unlocks(Btn("Button_Help", grids[1], ui.OnClickHelpBtn).gameObject, 1);
            ui.m_btnWish = Btn("Button_Wish", grids[1], ui.OnClickWish).gameObject;
            ui.m_SubWishBtnParent = Node("SubWish", grids[1], false);
            ui.m_king = Btn("Button_King", ui.m_SubWishBtnParent, ui.OnClickKing).gameObject;
            ui.m_viceGeneral = Btn("Button_ViceGeneral", ui.m_SubWishBtnParent, ui.OnClickViceGeneral).gameObject;
            ui.m_goExpWishBtn = Node("Button_ExpWish", ui.m_SubWishBtnParent);

            ui.m_btnHuoDong = Btn("Button_HuoDong", grids[2], ui.OnClickHuoDong).gameObject;
            ui.m_SubHuoDongBtnParent = Node("SubHuoDong", grids[2], false);
            // Two fields hold the same object, so the activity buttons below are children of
            // SubHuoDong.
            ui.m_HuoDongPoint = ui.m_SubHuoDongBtnParent;
            Btn("Button4", ui.m_HuoDongPoint, ui.OnClickLoginReward);
            ui.m_qitianle = Btn("Button6", ui.m_HuoDongPoint, ui.OnClickQiTianLe).gameObject;
            Btn("Button9", ui.m_HuoDongPoint, ui.OnClickQunYingSai);
            Btn("Button_YuGao", ui.m_HuoDongPoint, ui.OnClickYuGao);
            ui.m_huiguili = Btn("Button_BackFlow", ui.m_HuoDongPoint, ui.OnClickBackFlowUI).gameObject;
            ui.m_btnCommunity = Btn("Button_Community", grids[2], ui.OnClickCommunity).gameObject;
            ui.m_SubCommunityBtnParent = Node("SubCommunity", grids[2], false);
            Btn("Button_Forum", ui.m_SubCommunityBtnParent, ui.OnClickForum);
            Btn("Button_CustomerHelp", ui.m_SubCommunityBtnParent, ui.OnClickCustomerHelp);
            ui.m_btnWeixinquan = Btn("Button_Weixinquan", ui.m_SubCommunityBtnParent, ui.OnClickWeixinquan).gameObject;
            ui.m_btnTribe = Btn("Button_QQTribe", ui.m_SubCommunityBtnParent, ui.OnClickQQTribe).gameObject;
            Btn("Button_GuanWang", ui.m_SubCommunityBtnParent, ui.OnClickGuanWang);
            ui.m_btnXinYue = Btn("Button_XinYue", ui.m_SubCommunityBtnParent, ui.OnClickXinYue).gameObject;
            Btn("Button_YLTips", ui.m_SubCommunityBtnParent, ui.OnClickYLTips);
            Btn("Button_YuHuaYuan", ui.m_SubCommunityBtnParent, ui.OnClickYuHuaYuan);
            ui.m_btnPrivilege = Btn("Button_Privilege", grids[2], ui.OnClickPrivilege).gameObject;
            ui.m_imgPrivilege = ui.m_btnPrivilege.AddComponent<Image>();
            ui.m_btnFuliAndAct = Btn("Button_Fuli", grids[2], ui.OnClickFuli).gameObject;
            ui.m_objRechargeFirst = Btn("Button_FirstRecharge", grids[2], ui.OnClickFirstRecharge).gameObject;
            ui.m_objBuyExp = Btn("Button_BuyExp", grids[2], ui.OnClickBuyExp).gameObject;
            ui.m_objLevelPush = Btn("Button_LevelPush", grids[2], ui.OnClicklevelPush).gameObject;
            ui.m_objLevelPushEffect = Node("Effect", ui.m_objLevelPush, false);
            ui.m_objLuckyMoneyBtn = Btn("Button_LuckyMoney", grids[2], ui.OnClickGetLuckyMoney).gameObject;
            ui.m_MoneyNumBg = Node("MoneyNumBg", ui.m_objLuckyMoneyBtn);
            ui.m_textMoneyNum = Label("MoneyNum", ui.m_objLuckyMoneyBtn);
            ui.m_LevelSealBtn = Btn("Button_LevelSeal", grids[2], ui.OnClickDestinyEntry);
            Btn("Button_FakeGuozhan", grids[2], ui.OnclickFakeGuozhan);
            Btn("Button_FakeSharen", grids[2], ui.OnclickFakeSharen);

            Btn("Button_CityWar", grids[3], ui.OnCityWarButtonClicked);
            Btn("Button_KingDlg", grids[3], ui.OnBtnOpenKingDlg);
            Btn("Button_OfficialDlg", grids[3], ui.OnBtnOpenOfficialDlg);
            Btn("Button_EmperorWar", grids[3], ui.OnBtnEmperorWarClick);
            return go;
        }

        static GameObject BuildGonglve()
        {
            GameObject go = View("Gonglve");
            Gonglve ui = go.AddComponent<Gonglve>();
            ui.RectBtn = Btn("StrategyButton", go, ui.OnClickStrategyBtn).GetComponent<RectTransform>();
            return go;
        }

        /// <summary>
        /// A click on the map (Image_BG, as the guide names it) opens the big map; the loaded small map goes under
        /// SmallMap.
        /// </summary>
        static GameObject BuildSmallMap()
        {
            GameObject go = View("SmallMapUI_Stable");
            SmallMapUI_Stable ui = go.AddComponent<SmallMapUI_Stable>();
            ui.m_objSmallMapBG = Btn("Image_BG", go, ui.OpenMap).gameObject;
            ui.m_objSmallMapBG.AddComponent<Image>();
            ui.m_objSmallMap = Node("SmallMap", go);
            ui.m_objSpecialMapRoot = Node("SpecialMap", go, false);
            ui.m_textCity = Label("City", go);
            ui.m_textPos = Label("Pos", go);
            ui.m_objShowMapBtn = Btn("ShowMapButton", go, ui.ShowMap).gameObject;
            ui.m_objShowMapBtn.SetActive(false);
            ui.m_objHideMapBtn = Btn("HideMapButton", go, ui.HideMap).gameObject;
            ui.m_objResetCamera = Node("ResetCamera", go);
            ui.m_objRestModBtn = Btn("RestModButton", go, ui.OnClickRestMod).gameObject;
            ui.m_objRestModBtn.SetActive(false);
            ui.m_objHideModeBtn = Btn("HideActorButton", go, ui.OnClickHideActor).gameObject;
            ui.m_objDungeonLeaveBtn = Btn("LeaveDungeonButton", go, ui.OnClickLeaveDungeon).gameObject;
            ui.m_objLeaveGuajiMapBtn = Btn("LeaveGuajiMapButton", go, ui.OnLeaveGuajiMapBtnClicked).gameObject;
            ui.m_objLeaveGuajiMapBtn.SetActive(false);
            return go;
        }

        /// <summary>
        /// The room list offers the rooms the combo box's index stands for (index 6 is the banquet room); the attach
        /// part holds the setting, microphone and anchor buttons.
        /// </summary>
        static GameObject BuildRealtimeVoice()
        {
            GameObject go = View("RealtimeVoice_Stable");
            UIRealtimeVoice_Stable ui = go.AddComponent<UIRealtimeVoice_Stable>();
            Button combo = Node("RoomComboBox", go).AddComponent<Button>();
            ui.m_ComboBox = combo.gameObject.AddComponent<ComboBox>();
            // A click on the box opens or closes its list, wired persistently as the inspector
            // would do it.
            UnityEventTools.AddPersistentListener(combo.onClick, ui.m_ComboBox.ShowHideDownList);
            // There are seven entries, so the combo box index runs 0 to 6. The index is the slot,
            // not the room type value.
            ui.m_ComboBox.ItemStringArray = new string[7];
            for (int i = 0; i < ui.m_ComboBox.ItemStringArray.Length; i++)
            {
                // Slots 0 to 5 take room types 1 to 6 by cast (slot 0 gives type 1, slot 5 gives
                // type 6), and slot 6 takes the banquet room. A type missing from ROOM_NAME_DICT
                // throws KeyNotFoundException while the view is built.
                ui.m_ComboBox.ItemStringArray[i] = VoiceSystem.ROOM_NAME_DICT[i == 6 ? ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_XIYAN : (ENMVoiceRoomType)(i + 1)];
            }
            ui.m_ComboBox.ShowedText = Label("Room", ui.m_ComboBox.gameObject);
            ui.m_ComboBox.MaskPanel = Node("Mask", ui.m_ComboBox.gameObject);
            GameObject list = Node("DownList", ui.m_ComboBox.MaskPanel);
            list.AddComponent<GridLayoutGroup>();
            // DownListPanel and OrigButton are private fields of ComboBox, so the strings here
            // must match those field names exactly.
            Inspector(ui.m_ComboBox, "DownListPanel", list);
            Button item = Node("OrigButton", list).AddComponent<Button>();
            Label("Text", item.gameObject);
            Inspector(ui.m_ComboBox, "OrigButton", item);
            ui.m_RealtimeVoiceSpeakingEffectImage = Picture("SpeakingEffect", go, false);

            ui.m_VoiceAttach = Node("Attach", go).AddComponent<UIRealtimeVoiceAttach>();
            ui.m_VoiceAttach.m_SettingBtnGo = Btn("SettingButton", ui.m_VoiceAttach.gameObject, ui.m_VoiceAttach.OnSettingClicked).gameObject;
            ui.m_VoiceAttach.m_MicrophoneEnableGo = Btn("MicrophoneOnButton", ui.m_VoiceAttach.gameObject, ui.m_VoiceAttach.OnMicrophoneToggleClicked).gameObject;
            // Both microphone buttons call the same toggle handler.
            ui.m_VoiceAttach.m_MicrophoneDisableGo = Btn("MicrophoneOffButton", ui.m_VoiceAttach.gameObject, ui.m_VoiceAttach.OnMicrophoneToggleClicked).gameObject;
            ui.m_VoiceAttach.m_BeautyMsgBtnGo = Btn("BeautyMsgButton", ui.m_VoiceAttach.gameObject, ui.m_VoiceAttach.OnBeautyMsgBtnClicked).gameObject;
            ui.m_VoiceAttach.m_BeautyOpBtnGo = Btn("BeautyOpButton", ui.m_VoiceAttach.gameObject, ui.m_VoiceAttach.OnBeautyOpBtnClicked).gameObject;
            ui.m_VoiceAttach.m_SpeakerNameLeftImg = Picture("SpeakerLeft", ui.m_VoiceAttach.gameObject);
            ui.m_VoiceAttach.m_SpeakerNameLeftText = Label("Text", ui.m_VoiceAttach.m_SpeakerNameLeftImg.gameObject);
            ui.m_VoiceAttach.m_SpeakerNameImg = Picture("Speaker", ui.m_VoiceAttach.gameObject);
            ui.m_VoiceAttach.m_SpeakerNameText = Label("Text", ui.m_VoiceAttach.m_SpeakerNameImg.gameObject);
            // SendFlowerButton gets no listener here.
            ui.m_VoiceAttach.m_SendFlowerButton = Node("SendFlowerButton", ui.m_VoiceAttach.gameObject).AddComponent<Button>();
            return go;
        }

        /// <summary>
        /// Four hold-to-talk buttons, one per offline microphone type, folded under the microphone toggle.
        /// </summary>
        static GameObject BuildOfflineVoice()
        {
            GameObject go = View("OfflineVoice_Stable");
            UIOfflineVoice_Stable ui = go.AddComponent<UIOfflineVoice_Stable>();
            ui.m_MicrophoneToggle = Check("MicrophoneToggle", go, false);
            // The listener takes the bool the toggle sends, so the handler gets the new value.
            UnityEventTools.AddPersistentListener(ui.m_MicrophoneToggle.onValueChanged, ui.OnMicroToggleValueChanged);
            ui.m_MicrophoneToggleUnfoldImage = Node("Unfold", ui.m_MicrophoneToggle.gameObject);
            ui.m_MicrophoneTogglePackupImage = Node("Packup", ui.m_MicrophoneToggle.gameObject, false);
            ui.m_MicrophoneToggleBtnAreaGo = Node("MicrophoneButtons", go, false);
            // There are four buttons, MicrophoneButton1 to MicrophoneButton4 at indices 0 to 3,
            // all under the hidden button area.
            ui.m_MicrophoneBtnArr = new VoiceButton[4];
            for (int i = 0; i < ui.m_MicrophoneBtnArr.Length; i++)
            {
                ui.m_MicrophoneBtnArr[i] = Node("MicrophoneButton" + (i + 1), ui.m_MicrophoneToggleBtnAreaGo).AddComponent<VoiceButton>();
            }
            ui.m_MicrophoneTips = Node("MicrophoneTips", go, false);
            ui.m_MicrophoneCancelTips = Node("MicrophoneCancelTips", go, false);
            return go;
        }

        static GameObject BuildCurrencyTips()
        {
            GameObject go = View("CurrencyTipsUI");
            CurrencyTipsUI ui = go.AddComponent<CurrencyTipsUI>();
            ui.m_TipsPanel = Node("TipsPanel", go);
            ui.m_MoneyText = Label("Money", ui.m_TipsPanel);
            ui.m_CurrencyIcon = Picture("CurrencyIcon", go, false);
            return go;
        }

        /// <summary>The pop-up lines are clones of the hidden PopupMessage.</summary>
        static GameObject BuildPopupManage()
        {
            GameObject go = View("PopupManageUI");
            PopupManageUI ui = go.AddComponent<PopupManageUI>();
            // It stays inactive because it is a template and is never shown itself.
            ui.m_PopPrefab = Node("PopupMessage", go, false);
            PopupMessageUI message = ui.m_PopPrefab.AddComponent<PopupMessageUI>();
            // The template points back to its manager. Instantiate keeps a reference to an object
            // outside the cloned hierarchy, so every clone reaches the same manager.
            message.kPopupManageUI = ui;
            message.m_CanvasGroup = ui.m_PopPrefab.AddComponent<CanvasGroup>();
            message.m_PanelText = Node("Panel", ui.m_PopPrefab).GetComponent<RectTransform>();
            // The panel list holds just the one Panel rect.
            message.m_PanelTransform = new RectTransform[] { message.m_PanelText };
            message.m_Text = Label("Text", message.m_PanelText.gameObject);
            return go;
        }

        static GameObject BuildNPCHint()
        {
            GameObject go = View("NPCHintUI_Stable");
            NPCHintUI ui = go.AddComponent<NPCHintUI>();
            ui.button = Btn("NPCHintButton", go, ui.OnClicked);
            ui.button.gameObject.AddComponent<Image>();
            ui.text = Label("Text", ui.button.gameObject);
            ui.CountText = Label("Count", ui.button.gameObject);
            ui.hotspringPeepButton = Btn("PeepButton", go, ui.OnClickPeep);
            ui.hotspringPeepButton.gameObject.SetActive(false);
            return go;
        }

        /// <summary>Network delay and the clock; it moves itself onto the menu bar.</summary>
        static GameObject BuildSystemTime()
        {
            GameObject go = View("SystemTime");
            SystemTimeUI ui = go.AddComponent<SystemTimeUI>();
            // Each array has three sprite slots, left null with blank art.
            ui.m_NetSpriteArr = new Sprite[3];
            ui.m_MobileNetSpriteArr = new Sprite[3];
            ui.m_NetStatus = Picture("NetStatus", go);
            ui.m_NetText = Label("NetDelay", go);
            ui.m_mllTextGo = Node("FreeFlow", go, false);
            ui.m_TimeTextHour = Label("Hour", go);
            ui.m_TimeTextMin = Label("Minute", go);
            return go;
        }

        static GameObject BuildGather()
        {
            GameObject go = View("Gather_UI");
            UIGather ui = go.AddComponent<UIGather>();
            ui.gatherBtnGo = Btn("GatherButton", go, ui.OnGatherBtnClick).gameObject;
            ui.gatherBtnImage = ui.gatherBtnGo.AddComponent<Image>();
            ui.iconText = Label("Text", ui.gatherBtnGo);
            ui.gatherProgressRootGo = Node("Progress", go, false);
            ui.gatherProgressSlider = Bar("Bar", ui.gatherProgressRootGo);
            ui.progressText = Label("Text", ui.gatherProgressRootGo);
            ui.gatherAlertTextGo = Node("Alert", go, false);
            return go;
        }

        /// <summary>The fight value drawn in digit pictures, one per digit 0-9.</summary>
        static GameObject BuildFightValueUp()
        {
            GameObject go = View("FightValueUp");
            FightValueUp ui = go.AddComponent<FightValueUp>();
            ui.m_fightObj = Node("Fight", go);
            ui.m_fightValue = Node("Value", ui.m_fightObj);
            // There are ten slots, one per digit 0 to 9, left null with blank art.
            ui.m_arrSprites = new Sprite[10];
            ui.m_textAddValue = Label("AddValue", ui.m_fightObj);
            return go;
        }
    }
}
