// Part of the start program (stands for the prefabs under Resources): the war screens (the society screen's war tab,
// declaring war, the war notices, field guide and results, the battle entry strip, betting, the city war bid and the emperor
// contest), built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using net;
using static GameStart.SceneBuilder;
using static GameStart.CountryViews;

namespace GameStart
{
    public static class CountryWarViews
    {
        /// <summary>Each under the path UISys registers its UIID by, or the path the code loads it by.</summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Society/WarPanel", BuildWarPanel);
            Engine.RegisterPrefab("UI/Prefabs/Country/Country", BuildCountry);
            Engine.RegisterPrefab("UI/Prefabs/Country/WarBeginNotify", BuildWarBeginNotify);
            Engine.RegisterPrefab("UI/Prefabs/Country/CountryWarRewardAccount", BuildWarResult);
            Engine.RegisterPrefab("UI/Prefabs/Country/MainBattleFiledSetUI", BuildMainBattleFieldSet);
            Engine.RegisterPrefab("UI/Prefabs/Country/WarBattleGuide", BuildWarBattleGuide);
            Engine.RegisterPrefab("UI/Prefabs/Country/LauchWarNotify", () => Notice(Screen<LauchWarNotifyUI>("LauchWarNotify")));
            Engine.RegisterPrefab("UI/Prefabs/Country/WarEndNotifyUI", () => Notice(Screen<WarEndNotifyUI>("WarEndNotifyUI")));
            Engine.RegisterPrefab("UI/Prefabs/Country/NPCKillNotify", () => Notice(Screen<NPCKillNotify>("NPCKillNotify")));
            Engine.RegisterPrefab("UI/Prefabs/WarBattle/WarBattleEnteryUI", BuildWarBattleEntry);
            Engine.RegisterPrefab("UI/Prefabs/WarGamble/WarGambleUI", BuildWarGamble);
            Engine.RegisterPrefab("UI/Prefabs/WarGamble/GamblePanelUI", BuildGamblePanel);
            Engine.RegisterPrefab("UI/Prefabs/SGZ/SGZZCbetUI", BuildSGZBet);
            Engine.RegisterPrefab("UI/Prefabs/CityWar/CityWarBidUI", BuildCityWarBid);
            Engine.RegisterPrefab("UI/Prefabs/Emperor/UIEmperorBoard", BuildEmperorBoard);
            Engine.RegisterPrefab("UI/Prefabs/Emperor/UIEmperorWarBid", BuildEmperorBid);
            Engine.RegisterPrefab("UI/Prefabs/Emperor/UIEmperorCrowned", BuildEmperorCrowned);
            Engine.RegisterPrefab("UI/Prefabs/Emperor/UIEmperorSetYuXi", BuildEmperorSetYuXi);
            Engine.RegisterPrefab("UI/Prefabs/Emperor/UIEmperorBattleStatus", BuildEmperorBattleStatus);
            Engine.RegisterPrefab("UI/Prefabs/SavageAssault/SignUpSavageAssaultWarUI", BuildSignUpSavageAssault);
            Engine.RegisterPrefab("UI/Prefabs/SavageAssault/SA_WaittingNextWarUI", BuildSavageAssaultWaiting);
            Engine.RegisterPrefab("UI/Prefabs/Society/SavageAssaultRecordPanel", BuildSavageAssaultRecord);
        }

        /// <summary>
        /// The country names of the war graph, and the forecast, history and ally lists in one scroll list, which
        /// the class finds at InfoPanel/ViewPort/Content.
        /// </summary>
        static GameObject BuildWarPanel()
        {
            WorldMainUI ui = Screen<WorldMainUI>("WarPanel");
            GameObject go = ui.gameObject;
            ToggleGroup tabs = Part<ToggleGroup>("Tabs", go);
            Tab("ForecastTab", tabs, true, ui.OnForecastToggleValueChanged);
            Tab("HistroyTab", tabs, false, ui.OnHistroyToggleValueChanged);
            Tab("AllyTab", tabs, false, ui.OnAllyToggleValueChanged);
            ui.m_WarGraph = Part<WarGraph>("WarGraph", go);
            ui.m_WarGraph.m_CountryItemArr = new UICountryItem[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            for (int i = 0; i < ui.m_WarGraph.m_CountryItemArr.Length; i++)
            {
                ui.m_WarGraph.m_CountryItemArr[i] = Part<UICountryItem>("Country" + (i + 1), ui.m_WarGraph.gameObject);
                Done(ui.m_WarGraph.m_CountryItemArr[i]);
            }
            ui.m_WarGraph.m_TripOdImg = new GameObject[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            ui.m_WarGraph.m_ArrowTemplate = Part<Image>("Arrow", ui.m_WarGraph.gameObject, false).gameObject;
            ui.m_WarGraph.m_TripOdCarriageTemplate = Node("TripOdCarriage", ui.m_WarGraph.gameObject, false);
            Done(ui.m_WarGraph);

            ScrollRect info = Part<ScrollRect>("InfoPanel", go);
            GameObject viewPort = Node("ViewPort", info.gameObject);
            DynamicScrollContent scroll = Part<DynamicScrollContent>("Content", viewPort);
            scroll.m_ScrollRect = info;
            scroll.m_ViewPortRectTrans = viewPort.GetComponent<RectTransform>();
            scroll.m_ContentRoot = scroll.GetComponent<RectTransform>();
            scroll.gameObject.AddComponent<VerticalLayoutGroup>();
            info.content = scroll.m_ContentRoot;
            scroll.m_ItemTemplate = Node("Item", scroll.gameObject);
            scroll.m_ItemTemplate.AddComponent<LayoutElement>();
            UIWarInfoScrollItem item = scroll.m_ItemTemplate.AddComponent<UIWarInfoScrollItem>();
            item.m_AtkCountryItem = Part<UICountryItem>("AtkCountry", item.gameObject);
            item.m_DefCountryItem = Part<UICountryItem>("DefCountry", item.gameObject);
            Done(item.m_AtkCountryItem);
            Done(item.m_DefCountryItem);
            Done(item);
            return Done(ui);
        }

        /// <summary>The other four countries, one row each with its war state and the declare and tripod buttons.</summary>
        static GameObject BuildCountry()
        {
            CountryUI ui = Screen<CountryUI>("Country");
            GameObject go = ui.gameObject;
            ui.countryLogoArr = new Sprite[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            ui.SubUIs = new CountrySubUI[MACROS_COMM_MACRO.MAX_COUNTRY_NUM - 1];
            for (int i = 0; i < ui.SubUIs.Length; i++)
            {
                CountrySubUI row = Part<CountrySubUI>("Country" + (i + 1), go);
                row.WarBtn = Btn("WarButton", row.gameObject, row.OnReqLauchWar);
                row.TripOdBtn = Btn("TripOdButton", row.gameObject, row.OnReqApplyTripod);
                Done(row);
                ui.SubUIs[i] = row;
            }
            Btn("CloseButton", go, ui.OnBtnCloseDlg);
            return Done(ui);
        }

        /// <summary>The two countries' emblems and the join button.</summary>
        static GameObject BuildWarBeginNotify()
        {
            WarBeginNotifyUI ui = Screen<WarBeginNotifyUI>("WarBeginNotify");
            ui.m_SptCountry = new Sprite[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            ui.m_ImgBtn = Btn("EnterButton", ui.gameObject, ui.OnReqEnterWarBattle).gameObject.AddComponent<Image>();
            Btn("CloseButton", ui.gameObject, ui.OnClose);
            return Done(ui);
        }

        /// <summary>
        /// The sides and the result, the treasury reward, the reward list and both kill ranks (rows cloned from the
        /// hidden items), and the claim button.
        /// </summary>
        static GameObject BuildWarResult()
        {
            CountryWarRewardAccount ui = Screen<CountryWarRewardAccount>("CountryWarRewardAccount");
            GameObject go = ui.gameObject;
            ui.kWarBattleGameCenterReward = Part<WarBattleGameCenterReward>("GameCenterReward", go);
            ui.kWarBattleGameCenterReward.m_RewardIcon = Part<IconBox>("RewardIcon", ui.kWarBattleGameCenterReward.gameObject);
            Done(ui.kWarBattleGameCenterReward);
            WarBattleRewardItem reward = Part<WarBattleRewardItem>("RewardItem", go, false);
            reward.m_AwardIcon = new IconBox[] { Part<IconBox>("AwardIcon", reward.gameObject) };
            ui.m_RewardItem = Done(reward);
            ui.m_MyKillItem = Done(Part<WarBattleAchieve_KillRank>("MyKillItem", go, false));
            ui.m_EnemyKillItem = Done(Part<WarBattleAchieve_KillRank>("EnemyKillItem", go, false));
            ui.m_KillEmptyItem = Node("KillEmptyItem", go, false);
            ui.m_GetBtn = Btn("GetButton", go, ui.OnClickGetReward).gameObject;
            ui.m_ShareBtn = Btn("ShareButton", go, ui.OnClickShare).gameObject;
            Btn("CloseButton", go, ui.OnBtnCloseUI);
            return Done(ui);
        }

        /// <summary>The three battlefields a commander may make the main one.</summary>
        static GameObject BuildMainBattleFieldSet()
        {
            MainBattleFiledSetUI ui = Screen<MainBattleFiledSetUI>("MainBattleFiledSetUI");
            for (int i = 1; i <= 3; i++)
            {
                IntBtn("Field" + i + "Button", ui.gameObject, ui.OnBtnSetMainBattleFiled, i);
            }
            Btn("CloseButton", ui.gameObject, ui.OnBtnCloseDlg);
            return ui.gameObject;
        }

        /// <summary>
        /// The country war's field on the menu bar: the four inner-city bosses, the centre beast and the three generals,
        /// each a button (its EnmMonsterType) walking to it, with its HP bar and, but the centre's, whose it is.
        /// </summary>
        static GameObject BuildWarBattleGuide()
        {
            WarBattleGuide ui = Screen<WarBattleGuide>("WarBattleGuide");
            ui.CountryWarPanel = Node("CountryWarPanel", ui.gameObject);
            ui.m_BtnCountryWarMonster = new GameObject[4];
            ui.m_ImgCountryWarMonsterHP = new GameObject[4];
            ui.m_TextCountryWarMonster = new Text[4];
            for (int i = 0; i < 4; i++)
            {
                ui.m_BtnCountryWarMonster[i] = WarMonster("Monster" + (i + 1), ui, (int)EnmMonsterType.Monster_QL + i, out ui.m_ImgCountryWarMonsterHP[i]);
                ui.m_TextCountryWarMonster[i] = Label("Text", ui.m_BtnCountryWarMonster[i]);
            }
            ui.m_BtnCountryWarCenterMonster = WarMonster("CenterMonster", ui, (int)EnmMonsterType.Monster_Center, out ui.m_ImgCountryWarCenterMonsterHP);
            ui.m_BtnCountryWarJiangjun = new GameObject[3];
            ui.m_ImgCountryWarJiangjunHP = new GameObject[3];
            ui.m_TextCountryWarJiangjun = new Text[3];
            for (int i = 0; i < 3; i++)
            {
                ui.m_BtnCountryWarJiangjun[i] = WarMonster("General" + (i + 1), ui, (int)EnmMonsterType.Monster_Jinjia + i, out ui.m_ImgCountryWarJiangjunHP[i]);
                ui.m_TextCountryWarJiangjun[i] = Label("Text", ui.m_BtnCountryWarJiangjun[i]);
            }
            ui.m_SpriteCountryWarMonsterBlue = ui.m_SpriteCountryWarMonsterRed = ui.m_SpriteCountryWarMonsterGrey = new Sprite[4];
            ui.m_SpriteCountryWarJiangjunBlue = ui.m_SpriteCountryWarJiangjunRed = ui.m_SpriteCountryWarJiangjunGrey = new Sprite[3];
            ui.m_GoTransferPoint = new GameObject[4];
            return Done(ui);
        }

        /// <summary>A boss of the field's guide: its button walking to it and its HP bar.</summary>
        static GameObject WarMonster(string name, WarBattleGuide ui, int type, out GameObject hp)
        {
            Button button = IntBtn(name, ui.CountryWarPanel, ui.FindNpcPathGuide, type);
            button.gameObject.AddComponent<Image>();
            hp = Part<Image>("HP", button.gameObject).gameObject;
            return button.gameObject;
        }

        /// <summary>A server dialog: its texts and the OK button.</summary>
        static GameObject Notice(NotifyClientDialogBase ui)
        {
            Btn("OKButton", ui.gameObject, ui.OnBtnClickOk);
            return Done(ui);
        }

        /// <summary>The strip of running battles: one button each, cloned from the hidden template.</summary>
        static GameObject BuildWarBattleEntry()
        {
            WarBattleEnteryUI ui = Screen<WarBattleEnteryUI>("WarBattleEnteryUI");
            GameObject go = ui.gameObject;
            ui.m_WarScrollRect = Part<ScrollRect>("WarScroll", go);
            ui.m_WarContentRootObj = Node("Content", ui.m_WarScrollRect.gameObject);
            ui.m_WarContentRect = ui.m_WarContentRootObj.GetComponent<RectTransform>();
            ui.m_iWarContentWidth = 200;
            ui.m_iMaxWarContentNum = 4;
            ui.m_iconStyleRootObj = Node("IconStyles", go, false);
            WarBattleBtnUI button = Part<WarBattleBtnUI>("WarButton", ui.m_WarContentRootObj, false);
            ui.m_warBtnTemplate = button.gameObject;
            button.m_btnObj = Btn("EnterButton", button.gameObject, button.OnClickBtn).gameObject;
            button.m_btnText = Label("Text", button.m_btnObj);
            button.m_helpBtn = Btn("HelpButton", button.gameObject, button.OnClickHelpBtn).gameObject;
            Done(button);
            Btn("CloseButton", go, ui.OnClickCloseDetailUI);
            return go;
        }

        /// <summary>
        /// The war's title and start, the two sides of a bet with their names and support, the back (TouKao) and like
        /// buttons of each.
        /// </summary>
        static GameObject BuildWarGamble()
        {
            WarGambleUI ui = Screen<WarGambleUI>("WarGambleUI");
            GameObject go = ui.gameObject;
            Inspector(ui, "TitleText", Label("Title", go));
            Inspector(ui, "TimeText", Label("Time", go));
            Button[] touKao = new Button[2];
            Text[] names = new Text[2];
            Text[] voteRates = new Text[2];
            for (int side = 0; side < 2; side++)
            {
                names[side] = Label("Name" + (side + 1), go);
                voteRates[side] = Label("VoteRate" + (side + 1), go);
                touKao[side] = IntBtn("TouKaoButton" + (side + 1), go, ui.OnClickTouKaoBtn, side);
                IntBtn("DianZanButton" + (side + 1), go, ui.OnClickDianZanBtn, side);
            }
            Inspector(ui, "NameText", names);
            Inspector(ui, "VoteRateText", voteRates);
            Inspector(ui, "TouKaoBtn", touKao);
            Inspector(ui, "StrategyBtn", Btn("StrategyButton", go, ui.OnClickStrategyBtn));
            Inspector(ui, "QuizBtn", Btn("QuizButton", go, ui.OnClickQuizBtn));
            Btn("HelpButton", go, ui.OnClickHelpBtn);
            Btn("CloseButton", go, ui.OnCloseUI);
            return Done(ui);
        }

        /// <summary>A like paid in either of the bet's two moneys, with its cost and the likes left.</summary>
        static GameObject BuildGamblePanel()
        {
            GamblePanelUI ui = Screen<GamblePanelUI>("GamblePanelUI");
            Text[] costs = new Text[2];
            Text[] counts = new Text[2];
            for (int i = 0; i < 2; i++)
            {
                Button like = IntBtn("DianZanButton" + (i + 1), ui.gameObject, ui.OnClickRealDianZanBtn, i);
                costs[i] = Label("Cost", like.gameObject);
                counts[i] = Label("Count", like.gameObject);
            }
            Inspector(ui, "DianZanCostText", costs);
            Inspector(ui, "DianZanCountText", counts);
            Btn("CloseButton", ui.gameObject, ui.OnClickClosePanel);
            return Done(ui);
        }

        /// <summary>The SGZ city battle's two sides, their rewards and the bet button.</summary>
        static GameObject BuildSGZBet()
        {
            SGZZCbetUI ui = Screen<SGZZCbetUI>("SGZZCbetUI");
            GameObject go = ui.gameObject;
            ui.m_Btn = Btn("BetButton", go, ui.OnClickReqBet).gameObject;
            ui.m_BtnText = Label("Text", ui.m_Btn);
            Btn("HelpButton", go, ui.OnClickHelpID);
            Btn("CloseButton", go, ui.OnClickClose);
            return Done(ui);
        }

        static GameObject BuildCityWarBid()
        {
            CityWarBidUI ui = Screen<CityWarBidUI>("CityWarBidUI");
            Btn("OKButton", ui.gameObject, ui.OnOKButtonClicked);
            Btn("CancelButton", ui.gameObject, ui.OnCancelButtonClicked);
            Btn("CloseButton", ui.gameObject, ui.OnClosePanel);
            return Done(ui);
        }

        /// <summary>The contest's notice board: its text (a click goes to the enroll NPC), OK and cancel.</summary>
        static GameObject BuildEmperorBoard()
        {
            UIEmperorBoard ui = Screen<UIEmperorBoard>("UIEmperorBoard");
            GameObject go = ui.gameObject;
            ui.m_OKBtn = Btn("OKButton", go, ui.OnOKBtnClick);
            ui.m_CancelBtn = Btn("CancelButton", go, ui.OnCancelBtnClick);
            ui.m_InfoTextBtn = Btn("InfoTextButton", go, ui.OnInfoTextBtnClick);
            ui.m_InfoText = Label("InfoText", ui.m_InfoTextBtn.gameObject);
            return go;
        }

        static GameObject BuildEmperorBid()
        {
            UIEmperorWarBid ui = Screen<UIEmperorWarBid>("UIEmperorWarBid");
            Btn("OKButton", ui.gameObject, ui.OnBtnOKClick);
            Btn("CancelButton", ui.gameObject, ui.OnBtnCancelClick);
            Btn("CloseButton", ui.gameObject, ui.OnBtnCloseClick);
            return Done(ui);
        }

        static GameObject BuildEmperorCrowned()
        {
            UIEmperorCrowned ui = Screen<UIEmperorCrowned>("UIEmperorCrowned");
            Btn("CloseButton", ui.gameObject, ui.OnBtnClickClose);
            Btn("ShareButton", ui.gameObject, ui.OnBtnClickShare);
            return Done(ui);
        }

        /// <summary>The three places the jade seal may be set.</summary>
        static GameObject BuildEmperorSetYuXi()
        {
            UIEmperorSetYuXi ui = Screen<UIEmperorSetYuXi>("UIEmperorSetYuXi");
            Btn("LeftButton", ui.gameObject, ui.OnLeftBtnClick);
            Btn("MiddleButton", ui.gameObject, ui.OnMiddleBtnClick);
            Btn("RightButton", ui.gameObject, ui.OnRightBtnClick);
            return Done(ui);
        }

        /// <summary>The battle's units (dragon balls, masters, carriages), three a stage.</summary>
        static GameObject BuildEmperorBattleStatus()
        {
            UIEmperorBattleStatus ui = Screen<UIEmperorBattleStatus>("UIEmperorBattleStatus");
            ui.statusUIArr = new UIBattleStatusUnit[3];
            for (int i = 0; i < ui.statusUIArr.Length; i++)
            {
                ui.statusUIArr[i] = Part<UIBattleStatusUnit>("Unit" + (i + 1), ui.gameObject);
                Done(ui.statusUIArr[i]);
            }
            return Done(ui);
        }
    

        /// <summary>
        /// The savage assault's stages, each a page for the king and one for the others: the kings' bid (the five
        /// countries' kings and bids, the king's price with its steps and bid button), the sign-up (the king's target
        /// and convene, the others' sign-up), the war's eve and the empty round.
        /// </summary>
        static GameObject BuildSignUpSavageAssault()
        {
            SignUpSavageAssaultWarUI ui = Screen<SignUpSavageAssaultWarUI>("SignUpSavageAssaultWarUI");
            GameObject go = ui.gameObject;
            ui.go_CountrySilver = Node("CountrySilver", go);
            ui.m_YlMoneyItemOnTitle = Money("CountrySilverMoney", ui.go_CountrySilver);
            ui.go_AuctionPage = Node("AuctionPage", go);
            ui.go_AuctionPage_king = Node("AuctionKing", ui.go_AuctionPage);
            ui.m_Input = Field("PriceInput", ui.go_AuctionPage_king).GetComponent<InputField>();
            Btn("AddButton", ui.go_AuctionPage_king, ui.OnClickAdd);
            Btn("SubtractButton", ui.go_AuctionPage_king, ui.OnClickSubstact);
            Btn("BidButton", ui.go_AuctionPage_king, ui.OnKingBIDPriceBtn);
            ui.go_AuctionPage_people = Node("AuctionPeople", ui.go_AuctionPage);
            ui.go_SignUpPage = Node("SignUpPage", go);
            ui.go_SignUpPage_king = Node("SignUpKing", ui.go_SignUpPage);
            Btn("ZoneListButton", ui.go_SignUpPage_king, ui.OnKingOpenZoneListBtn);
            ui.m_goZhaoJiBtn = Btn("ConveneButton", ui.go_SignUpPage_king, ui.OnKingClickConveneBtn).gameObject;
            ui.go_SignUpPage_people = Node("SignUpPeople", ui.go_SignUpPage);
            Btn("SignUpButton", ui.go_SignUpPage_people, ui.OnPeopleClickSignUpWarBtn);
            Btn("CountryChatButton", ui.go_SignUpPage_people, ui.OpenCountryChatBtn);
            ui.go_BeforeWarPage = Node("BeforeWarPage", go);
            ui.go_BeforeWarPage_king = Node("BeforeWarKing", ui.go_BeforeWarPage);
            ui.go_BeforeWarPage_people = Node("BeforeWarPeople", ui.go_BeforeWarPage);
            ui.go_lunkong = Node("EmptyRound", go);
            ui.m_WarStateDesc = new Text[3];
            ui.m_KingsName = new Text[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            ui.m_kingHeadIcons = new Image[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            for (int i = 0; i < ui.m_kingHeadIcons.Length; i++)
            {
                ui.m_kingHeadIcons[i] = Part<Image>("Icon", Node("KingHead" + (i + 1), ui.go_AuctionPage));
            }
            ui.m_AuctionPriceDesc = new Text[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            ui.m_ChooseZone_CountrysSignUpNumbers = new Text[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            ui.m_ChooseZone_LeaderCountryDesc = new Text[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            ui.strCountryFlag = new Sprite[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            Btn("HelpButton", go, ui.OnClickHelpButton);
            Btn("CloseButton", go, ui.CloseUI);
            return Done(ui);
        }
    

        /// <summary>The wait for the next savage assault: the last winner and the next start, the shop and close.</summary>
        static GameObject BuildSavageAssaultWaiting()
        {
            SA_WaittingNextWarUI ui = Screen<SA_WaittingNextWarUI>("SA_WaittingNextWarUI");
            Btn("ShopButton", ui.gameObject, ui.OpenBagUI);
            Btn("CloseButton", ui.gameObject, ui.CloseUI);
            return Done(ui);
        }
    

        /// <summary>
        /// The society screen's savage assault tab: the records of attacks and of being attacked (four column
        /// titles, rows cloned from a template), the merit ranking and the way to the running assault.
        /// </summary>
        static GameObject BuildSavageAssaultRecord()
        {
            SavageAssaultRecordPanel ui = Screen<SavageAssaultRecordPanel>("SavageAssaultRecordPanel");
            GameObject go = ui.gameObject;
            for (int i = 0; i < 4; i++)
            {
                ui.TitleList.Add(Label("Title" + (i + 1), go));
            }
            ToggleGroup tabs = Part<ToggleGroup>("Tabs", go);
            Tab("OffensiveTab", tabs, true, ui.OnTogleActiveOffensive);
            Tab("AttackedTab", tabs, false, ui.OnTogleActiveAttacked);
            ui.m_rowParent = Node("Rows", go).transform;
            SavageAssaultLogItem row = Part<SavageAssaultLogItem>("Row", ui.m_rowParent.gameObject);
            Done(row);
            ui.m_rowTmp = row.gameObject;
            Btn("RankButton", go, ui.OnClickSavageAssusltRank);
            Btn("CurrentButton", go, ui.OnClickSavageAssusltCuurentUI);
            return go;
        }
    }
}
