using System;
using System.Collections.Generic;
using System.Linq;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine;
using Xunit;
using static Game.Tests.Player;

namespace Game.Tests
{
    /// <summary>
    /// The country jobs as a player reaches them from the main screen: the society screen's country tab, the king's
    /// powers (from that tab's power button, as the stand-in makes the hero king), the treasury and the alliances.
    /// </summary>
    [Collection(InGame.Collection)]
    public class CountryTests
    {
        static UISys UI
        {
            get { return Singleton<UISys>.Instance; }
        }

        /// <summary>Runs that many frames: a screen just loaded starts in the next one.</summary>
        static void Frames(int count)
        {
            InGame.RunUntil(() => count-- <= 0);
        }

        /// <summary>Opens the society screen on its country tab and waits for the server's country to show.</summary>
        static CountryOfficialMainUI OpenCountryTab()
        {
            InGame.Enter();
            Assert.True(InGame.Click("Button_SheHui"));
            CountryOfficialMainUI panel = null;
            InGame.RunUntil(() => (panel = UnityEngine.Object.FindObjectOfType<CountryOfficialMainUI>()) != null
                && Array.Exists(panel.m_OfficialNameItemArr, seat => seat.m_RoleName.text == InGame.HeroName));
            return panel;
        }

        /// <summary>From the country tab's power button to the king's screen, then the power's button.</summary>
        static void KingPower(string button)
        {
            OpenCountryTab();
            Assert.True(InGame.Click("PowerButton"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_KingUI) != null && GameObject.Find(button) != null);
            UI.DestroyUI(UIID.UIID_SocietyMainUI);
            Assert.True(InGame.Click(button));
        }

        /// <summary>
        /// The society screen opens on its country tab, which asks the server for the hero's country; the stand-in
        /// makes the asking role its king, and the court's king seat (beside the queen's, by the king's gender) shows
        /// the hero's name. An online-status push before any roster tab is open has no rows to mark.
        /// </summary>
        [Fact]
        public void SocietyCountryTabShowsTheKingTheServerSends()
        {
            CountryOfficialMainUI panel = OpenCountryTab();
            Assert.Equal(PowerButton.KING_POWER, panel.m_PowerBtn.m_powerText.text);
            InGame.Deliver(EnmCmdID.CS_COUNTRY_RES_OFFICIAL_ONLINE_INFO, body =>
            {
                body.stCSResOfficialOnlineInfo.iOfficialNum = 1;
                body.stCSResOfficialOnlineInfo.astOfficialRoleOnlineInfo[0].szRoleName = StringUtility.StringToUTF8Bytes(InGame.HeroName);
                body.stCSResOfficialOnlineInfo.astOfficialRoleOnlineInfo[0].bOnline = 1;
            });
            UI.DestroyUI(UIID.UIID_SocietyMainUI);
        }

        /// <summary>
        /// The king appoints: a seat's button opens the rankings, and appoint sends the office with the typed name;
        /// with no name typed nothing is sent and the screen stays.
        /// </summary>
        [Fact]
        public void KingAppointsTheTypedNameAndNotAnEmptyOne()
        {
            KingPower("OfficialButton");
            InGame.RunUntil(() => GameObject.Find("Rows/Row/Name") != null && GameObject.Find("Rows/Row/Name").GetComponent<UnityEngine.UI.Text>().text != "");
            Assert.True(InGame.Click("Rows/Row/Button"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_COUNTRY_VIEWRANK_TO_APPOINT) != null);
            Frames(2);
            int before = InGame.Sent(EnmCmdID.CS_COUNTRY_REQ_APPOINT_OFFICIAL).Count;
            Assert.True(InGame.Click("AppointButton"));
            Assert.NotNull(UI.GetUI(UIID.UIID_COUNTRY_VIEWRANK_TO_APPOINT));

            Assert.True(InGame.Type("NameInput", "Someone"));
            Assert.True(InGame.Click("AppointButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_COUNTRY_REQ_APPOINT_OFFICIAL).Count > before);
            CSReqAppointOfficial appoint = InGame.Sent(EnmCmdID.CS_COUNTRY_REQ_APPOINT_OFFICIAL)[before].stBody.stReqAppointOfficial;
            Assert.Equal((byte)ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_QUEEN, appoint.bOfficialID);
            Assert.Equal("Someone", StringUtility.UTF8BytesToString(ref appoint.szRoleName));
            Assert.Null(UI.GetUI(UIID.UIID_COUNTRY_VIEWRANK_TO_APPOINT));
            UI.DestroyUI(UIID.UIID_AppointOfficialUI);
        }

        /// <summary>The king's announcement goes to the server as typed.</summary>
        [Fact]
        public void KingPostsTheAnnouncement()
        {
            KingPower("AnnounceButton");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_AnnounceUI) != null);
            Assert.True(InGame.Type("AnnounceInput", "Gather at noon"));
            Assert.True(InGame.Click("SendButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_COUNTRY_REQ_ANNOUNCE).Exists(req =>
                StringUtility.UTF8BytesToString(ref req.stBody.stReqAnnounce.szAnnouncement) == "Gather at noon"));
        }

        /// <summary>
        /// The treasury: a deposit is typed in units of 10000 silver and sent so; the server's answer of the drawable
        /// silver opens the division screen with it.
        /// </summary>
        [Fact]
        public void TreasuryDepositsTheTypedAmountAndShowsTheDrawableSilver()
        {
            KingPower("TreasureButton");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_ManageCountryTreasuryUI) != null);
            Assert.True(InGame.Click("ChargeButton"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_CountryTreasuryInvestUI) != null);
            Assert.True(InGame.Type("AmountInput", "3"));
            Assert.True(InGame.Click("OKButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_COUNTRY_REQ_DEPOSIT_COUNTRY_SILVER).Exists(req => req.stBody.stReqDepositCountrySilver.iNum == 30000));

            InGame.Deliver(EnmCmdID.CS_COUNTRY_RES_GET_AVAILABLE_COUNTRY_SILVER, body =>
            {
                body.stCSResGetAvailableCountrySilver.iAvailableSilver = 20000;
                body.stCSResGetAvailableCountrySilver.iAwailableSilverRate = 40;
            });
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_CountryTreasuryDivisionUI) != null
                && UI.GetUI<CountryTreasuryDivisionUI>(UIID.UIID_CountryTreasuryDivisionUI).drawableMoney.text == TextUtility.GetSilverStr(20000) + " (40 %)");
            UI.DestroyUI(UIID.UIID_CountryTreasuryDivisionUI);
            UI.DestroyUI(UIID.UIID_ManageCountryTreasuryUI);
        }

        /// <summary>The alliance screen lists the four other countries; asking one for alliance sends its id.</summary>
        [Fact]
        public void AllianceAsksTheCountryOfTheRow()
        {
            KingPower("AllyButton");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_AllyUI) != null
                && UI.GetUI<CountryAllianceUI>(UIID.UIID_AllyUI).SubUIs[0].CountryName.text == CountrySys.GetCountryNameByID(ENMCountryID.ENM_CID_2));
            Assert.True(InGame.Click("Country1/AllianceButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_COUNTRY_REQ_FORM_ALLY).Exists(req => req.stBody.stReqFormAlly.bCountryID == (byte)ENMCountryID.ENM_CID_2));
            UI.DestroyUI(UIID.UIID_AllyUI);
        }
        /// <summary>
        /// The king's war power lists the four other countries; declaring on the first, once confirmed, begins the war
        /// at once (the stand-in's calendar): the battle strip's running war and its notice ask to enter the defender's
        /// field, where the stand-in moves the hero; there the guide shows the inner city's bosses the defender holds,
        /// and the first's button walks the hero to it. At the war's end the hero is home again, its result shows the
        /// sides and leaving it claims the reward.
        /// </summary>
        [Fact]
        public void DeclaredWarBeginsJoinsAndEndsWithItsResult()
        {
            KingPower("WarButton");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_CountryUI) != null
                && UI.GetUI<CountryUI>(UIID.UIID_CountryUI).SubUIs[0].CountryName.text == CountrySys.GetCountryFirstNameByID(ENMCountryID.ENM_CID_2));
            Assert.True(InGame.Click("Country1/WarButton"));
            InGame.RunUntil(() => GameObject.Find("MessageBox(Clone)/OKButton") != null);
            Assert.True(InGame.Click("MessageBox(Clone)/OKButton"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_WarBeginNotifyUI) != null);
            UI.DestroyUI(UIID.UIID_CountryUI);
            Frames(2);
            int before = InGame.Sent(EnmCmdID.CS_REQ_ENTER_WAR_BATTLE_FIELD).Count;
            PressOnTheStrip((int)eWarBattleType.eCountryWar);
            InGame.RunUntil(() => GameObject.Find("MessageBox(Clone)/OKButton") != null);
            Assert.True(InGame.Click("MessageBox(Clone)/OKButton"));
            InGame.Next(EnmCmdID.CS_REQ_ENTER_WAR_BATTLE_FIELD, before);
            UI.DestroyUI(UIID.UIID_WarBattleEnteryUI);
            Assert.True(InGame.Click("WarBeginNotify(Clone)/EnterButton"));
            Assert.Equal((sbyte)ENMCountryID.ENM_CID_2, InGame.Next(EnmCmdID.CS_REQ_ENTER_WAR_BATTLE_FIELD, before + 1).stBody.stCSReqEnterWarBattle.bCountryID);
            Assert.Null(UI.GetUI(UIID.UIID_WarBeginNotifyUI));

            CountryWar war = GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryWar();
            InGame.RunUntil(() => war.InCountryWarField() && UI.GetUI(UIID.UIID_WarBattleGuide) != null
                && UI.GetUI<WarBattleGuide>(UIID.UIID_WarBattleGuide).m_BtnCountryWarMonster[0].activeSelf);
            Assert.Equal("敵", UI.GetUI<WarBattleGuide>(UIID.UIID_WarBattleGuide).m_TextCountryWarMonster[0].text);
            int moves = InGame.Sent(EnmCmdID.CS_REQ_MOVE_HERO).Count;
            Assert.True(InGame.Click("WarBattleGuide(Clone)/CountryWarPanel/Monster1"));
            InGame.Next(EnmCmdID.CS_REQ_MOVE_HERO, moves);

            InGame.RunUntil(() => UI.GetUI(UIID.UIID_CountryWarResultUI) != null
                && UI.GetUI<CountryWarRewardAccount>(UIID.UIID_CountryWarResultUI).m_EnemyCountry.text == CountrySys.GetCountryNameByID(ENMCountryID.ENM_CID_2));
            InGame.RunUntil(() => GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager).GetDungeonID() == 0 && UI.GetUI(UIID.UIID_WarBattleGuide) == null);
            Assert.Equal(CountrySys.GetCountryNameByID(ENMCountryID.ENM_CID_1), UI.GetUI<CountryWarRewardAccount>(UIID.UIID_CountryWarResultUI).m_MyCountry.text);
            before = InGame.Sent(EnmCmdID.CS_REQ_WAR_AWARD).Count;
            Assert.True(InGame.Click("GetButton"));
            InGame.Next(EnmCmdID.CS_REQ_WAR_AWARD, before);
        }

        /// <summary>A uGUI click on that object, as the start's click sends one.</summary>
        static void Press(GameObject target)
        {
            Assert.True(UnityEngine.EventSystems.ExecuteEvents.Execute(target, new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current),
                UnityEngine.EventSystems.ExecuteEvents.pointerClickHandler));
        }

        /// <summary>Opens the battle entry strip and presses the button of the battle of that type once it stands there.</summary>
        static void PressOnTheStrip(int type)
        {
            Assert.True(InGame.Click("Button_WarToggle"));
            WarBattleBtnUI button = null;
            InGame.RunUntil(() => (button = Array.Find(Array.ConvertAll(UnityEngine.Object.FindObjectsOfType(typeof(WarBattleBtnUI)), b => (WarBattleBtnUI)b),
                b => b.mStBtnStatus != null && b.mStBtnStatus.m_iWarBattleType == type)) != null);
            Press(button.m_btnObj);
        }

        /// <summary>
        /// A SGZ city readying for battle (as the server tells an entering role) stands on the battle entry strip; its
        /// button asks for the cities' readiness, whose answer opens the city's bet at its level from the bet table,
        /// and the bet is sent for that city. The top level greys the bet.
        /// </summary>
        [Fact]
        public void SgzCityBetFromTheBattleStrip()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_SGZ_CITY_STATUS, body =>
            {
                body.stCSNotifySgzCityStatus.iCityCnt = 1;
                body.stCSNotifySgzCityStatus.astCityStatus[0].iCityID = 1;
                body.stCSNotifySgzCityStatus.astCityStatus[0].bStatus = 1;
            });
            try
            {
                PressOnTheStrip((int)eWarBattleType.eSGZ + 1);
                InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_SGZ_READINESS_INFO).Count > 0);
                InGame.Deliver(EnmCmdID.CS_RES_SGZ_READINESS_INFO, body =>
                {
                    body.stCSCSResSgzReadinessInfo.iCityCount = 1;
                    body.stCSCSResSgzReadinessInfo.stCityReadinessData[0].iCityID = 1;
                    body.stCSCSResSgzReadinessInfo.stCityReadinessData[0].iReadinessLevel = 1;
                });
                InGame.RunUntil(() => UI.GetUI(UIID.UIID_SGZZCbetUI) != null && UI.GetUI<SGZZCbetUI>(UIID.UIID_SGZZCbetUI).m_Attribute1.text == "Stake 1");
                int before = InGame.Sent(EnmCmdID.CS_REQ_READINESS_SGZ_CITY).Count;
                Assert.True(InGame.Click("BetButton"));
                InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_READINESS_SGZ_CITY).Count > before);
                Assert.Equal(1, InGame.Sent(EnmCmdID.CS_REQ_READINESS_SGZ_CITY)[before].stBody.stCSReqReadinessSgzCity.iCityID);
                InGame.Deliver(EnmCmdID.CS_RES_READINESS_SGZ_CITY, body => body.stCSResReadinessSgzCity.iCurrLevel = 2);
                Assert.True(UI.GetUI<SGZZCbetUI>(UIID.UIID_SGZZCbetUI).m_TextOver.gameObject.activeSelf);
                Assert.False(UI.GetUI<SGZZCbetUI>(UIID.UIID_SGZZCbetUI).m_NotOver.activeSelf);
            }
            finally
            {
                UI.DestroyUI(UIID.UIID_SGZZCbetUI);
                UI.DestroyUI(UIID.UIID_WarBattleEnteryUI);
            }
        }

        /// <summary>
        /// The savage assault's kings' bid opens its screen on the king's bid page; a price under the floor of 100
        /// sends nothing, one above it is sent in units of 10000 silver.
        /// </summary>
        [Fact]
        public void SavageAssaultKingBidsTheTypedPriceAboveTheFloor()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_RES_NANMAN_INFO, body => body.stCSResNanmanInfo.NanManStat = (byte)EnmNanmanStat.ENM_NANMAN_STAT_KING_BID);
            InGame.RunUntil(() => GameObject.Find("AuctionKing/BidButton") != null);
            int before = InGame.Sent(EnmCmdID.CS_REQ_NANMAN_KING_BID).Count;
            Assert.True(InGame.Type("PriceInput", "50"));
            Assert.True(InGame.Click("AuctionKing/BidButton"));
            Frames(2);
            Assert.Equal(before, InGame.Sent(EnmCmdID.CS_REQ_NANMAN_KING_BID).Count);
            Assert.True(InGame.Type("PriceInput", "150"));
            Assert.True(InGame.Click("AuctionKing/BidButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_NANMAN_KING_BID).Count > before);
            Assert.Equal(1500000, InGame.Sent(EnmCmdID.CS_REQ_NANMAN_KING_BID)[before].stBody.stCSReqNanmanKingBid.Bid);
            UI.DestroyUI(UIID.UIID_KINGSIGNUPSAVAGEASSAULTWAR);
        }

        /// <summary>
        /// The society screen's savage assault tab asks for the records and lists the server's attacks, one row each;
        /// the way to the running assault asks for its state, and with none on, the wait shows the next one's start.
        /// </summary>
        [Fact]
        public void SavageAssaultTabListsTheRecordsTheServerSends()
        {
            OpenCountryTab();
            int asked = InGame.Sent(EnmCmdID.CS_REQ_NANMAN_HISTORY).Count;
            Assert.True(InGame.Click("SavageAssaultTab"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_NANMAN_HISTORY).Count > asked);
            InGame.Deliver(EnmCmdID.CS_RES_NANMAN_HISTORY, body =>
            {
                body.stCSResNanManHistory.AttackCount = 2;
                body.stCSResNanManHistory.AttackList[0].Treasure = 7;
                body.stCSResNanManHistory.AttackList[1].Treasure = 9;
            });
            SavageAssaultLogItem[] rows = null;
            InGame.RunUntil(() => (rows = Array.ConvertAll(UnityEngine.Object.FindObjectsOfType(typeof(SavageAssaultLogItem)), row => (SavageAssaultLogItem)row)).Length == 2);
            Assert.Contains(rows, row => row.m_TreasureText.text == "9");
            int before = InGame.Sent(EnmCmdID.CS_REQ_NANMAN_INFO).Count;
            Assert.True(InGame.Click("CurrentButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_NANMAN_INFO).Count > before);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_SAVAGE_WAITTINGNEXTWARUI) != null
                && UI.GetUI<SA_WaittingNextWarUI>(UIID.UIID_SAVAGE_WAITTINGNEXTWARUI).txt_NextwarTime.text != "");
            UI.DestroyUI(UIID.UIID_SAVAGE_WAITTINGNEXTWARUI);
            UI.DestroyUI(UIID.UIID_SocietyMainUI);
        }

        /// <summary>
        /// The city NPC's bid option asks whether the family may bid for the city (map 1); when the server lets it,
        /// the bid screen sends the typed price in units of 10000
        /// silver, but only within the family's fund and treasury: short of them it asks to buy fund and sends nothing.
        /// </summary>
        [Fact]
        public void CityWarBidStaysWithinTheFamilysFund()
        {
            InGame.Enter();
            CityWarMsgSender.RequestCheckBidCityWar(1);
            InGame.Deliver(EnmCmdID.CS_RES_CHECK_BID_CITY_WAR, body => body.stCSResCheckBidCityWar.iWarStartTime = 0);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_CityWarBidUI) != null);
            int before = InGame.Sent(EnmCmdID.CS_REQ_BID_CITY_WAR).Count;
            Assert.True(InGame.Type("BidInputField", "15"));
            Assert.True(InGame.Click("CityWarBidUI(Clone)/OKButton"));
            InGame.RunUntil(() => GameObject.Find("MessageBox(Clone)/OKButton") != null);
            Assert.True(InGame.Click("MessageBox(Clone)/CancelButton"));
            Assert.Equal(before, InGame.Sent(EnmCmdID.CS_REQ_BID_CITY_WAR).Count);

            InGame.Deliver(EnmCmdID.CS_NOTIFY_FAMILY_INFO_UPDATE, body =>
            {
                FamilyBaseAttrPair fund = body.stCSNotifyFamilyInfoUpdate.stBaseAttr.astAttrPair[body.stCSNotifyFamilyInfoUpdate.stBaseAttr.bAttrNum++];
                fund.bType = (byte)ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_FAMILY_FUND;
                fund.stValue.iValue = 200000;
            });
            Assert.True(InGame.Click("CityWarBidUI(Clone)/OKButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_BID_CITY_WAR).Count > before);
            Assert.Equal(150000, InGame.Sent(EnmCmdID.CS_REQ_BID_CITY_WAR)[before].stBody.stCSReqBidCityWar.iMoney);
            Assert.Equal(1, InGame.Sent(EnmCmdID.CS_REQ_BID_CITY_WAR)[before].stBody.stCSReqBidCityWar.iMapID);
        }

        static ICityWarMgr CityWar
        {
            get { return GameKernel.Get<ICityWarMgr>(EServiceType.CityWarMgr); }
        }

        /// <summary>
        /// The hero creates a family, which, new, holds the start map's city, and bids the least price for the city at
        /// the registrar: the stand-in closes the bidding at once with the city war's forecast.
        /// </summary>
        static void BidForTheCity()
        {
            InGame.Enter();
            FamilyMsgSender.RequestCreateFamily("Bidders", 1);
            InGame.RunUntil(() => Singleton<FamilySys>.Instance.familyData.szFamilyName == "Bidders" && UI.GetUI(UIID.UIID_MessageBox) != null);
            UI.DestroyUI(UIID.UIID_MessageBox);
            ClickAction(TalkTo(50160), "Bid for the city");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_CityWarBidUI) != null);
            Assert.True(InGame.Type("BidInputField", "10"));
            Assert.True(InGame.Click("CityWarBidUI(Clone)/OKButton"));
            InGame.RunUntil(() => GameObject.Find("MessageBox(Clone)/OKButton") != null);
            Assert.True(InGame.Click("MessageBox(Clone)/OKButton"));
            int start = 0, city = 0;
            InGame.RunUntil(() => CityWar.IsMyFamilyBiding(ref start, ref city));
            Assert.Equal(1, city);
        }

        /// <summary>
        /// The rest of the stand-in's city war: its start, whose call to the field is declined unless the test has
        /// entered, then its end, which takes the hero out of the field; the hero leaves the family.
        /// </summary>
        static void EndCityWar()
        {
            InGame.RunUntil(() => CityWar.bIsInCityWar);
            InGame.RunUntil(() =>
            {
                UI.DestroyUI(UIID.UIID_MessageBox);
                return !CityWar.bIsInCityWar && !CityWar.isInCityWarMap;
            });
            FamilyMsgSender.RequestLeaveFamily();
            InGame.RunUntil(() => !Singleton<FamilySys>.Instance.IfHasFamily());
            UI.DestroyUI(UIID.UIID_MessageBox);
        }

        /// <summary>
        /// Once the bidding closes, the city's war stands on the battle entry strip; its button asks for the bet, whose
        /// answer opens the betting screen with the bidders against the city's holder, and a like on the attackers in
        /// the first money sends the bet for their family.
        /// </summary>
        [Fact]
        public void CityWarBetFromTheBattleStripOnceTheBiddingCloses()
        {
            BidForTheCity();
            try
            {
                PressOnTheStrip((int)eWarBattleType.eManorWar);
                InGame.RunUntil(() => GameObject.Find("WarGambleUI(Clone)/Name1") != null && GameObject.Find("WarGambleUI(Clone)/Name1").GetComponent<UnityEngine.UI.Text>().text == "Bidders");
                Assert.True(InGame.Click("DianZanButton1"));
                InGame.RunUntil(() => GameObject.Find("GamblePanelUI(Clone)/DianZanButton1") != null);
                int before = InGame.Sent(EnmCmdID.CS_BETTING_REQ_DO_PALYER_LIKE).Count;
                Assert.True(InGame.Click("GamblePanelUI(Clone)/DianZanButton1"));
                CSReqDoPlayerLike like = InGame.Next(EnmCmdID.CS_BETTING_REQ_DO_PALYER_LIKE, before).stBody.stCSReqDoPlayerLike;
                Assert.Equal(Singleton<FamilySys>.Instance.familyGID, like.ullCampID);
                Assert.Equal((byte)EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, like.bMoneyType);
            }
            finally
            {
                UI.DestroyUI(UIID.UIID_GamblePanelUI);
                UI.DestroyUI(UIID.UIID_WarGambleUI);
                UI.DestroyUI(UIID.UIID_WarBattleEnteryUI);
                EndCityWar();
            }
        }

        /// <summary>
        /// When the city war begins the hero, its family's commander, is called to the field; there the map opens in
        /// command mode, lists the members in the field the stand-in sends (the hero), all picked for the order, and an
        /// attack order tapped on the map's ground is sent for all of them.
        /// </summary>
        [Fact]
        public void CityWarCommanderMapListsTheMembersAndPlacesTheOrder()
        {
            BidForTheCity();
            try
            {
                InGame.RunUntil(() => CityWar.bIsInCityWar && GameObject.Find("MessageBox(Clone)/OKButton") != null);
                Assert.True(InGame.Click("MessageBox(Clone)/OKButton"));
                InGame.RunUntil(() => CityWar.isInCityWarMap);
                int asked = InGame.Sent(EnmCmdID.CS_REQ_CW_MEMBER_LIST).Count;
                Assert.True(InGame.Click("Image_BG"));
                InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_CW_MEMBER_LIST).Count > asked);
                MapCmd cmd = MapCmd.GetCmdUI();
                Assert.True(cmd.IsSettingCmd());
                Transform row = null;
                InGame.RunUntil(() => (row = cmd.m_MemberItemGO.transform.parent.Find("MemberItem0")) != null);
                Assert.Equal(InGame.HeroName, row.GetComponent<WarBattleCmdMemberInfo>().NameText.text);
                Assert.True(row.GetComponent<UnityEngine.UI.Toggle>().isOn);
                Assert.True(cmd.m_QJTJToggle.isOn);
                int placed = InGame.Sent(EnmCmdID.CS_REQ_ALL_CITY_WAR_CMD).Count;
                Assert.True(InGame.Click("AttackToggle"));
                Assert.True(InGame.Click("MapImage"));
                Assert.Equal((sbyte)ENMWarCommandType.ENM_WAR_COMMAND_ATTACK, InGame.Next(EnmCmdID.CS_REQ_ALL_CITY_WAR_CMD, placed).stBody.stCSReqAllCityWarCmd.iCmdID);
            }
            finally
            {
                UI.DestroyUI(UIID.UIID_MapUI);
                EndCityWar();
            }
        }

        /// <summary>
        /// The governor's enrollment asks the server whether the hero's country may bid for the emperor contest; the
        /// stand-in lets it, and the bid screen sends the typed price in units of 10000 silver (a price that is no
        /// number sends nothing). The stand-in begins the contest at once: its button on the battle entry strip opens
        /// the board, whose OK enters the battle, shown by its status, until the contest ends in the crowning.
        /// </summary>
        [Fact]
        public void EmperorContestFromTheGovernorsBidToTheCrowning()
        {
            int before = InGame.Sent(EnmCmdID.CS_REQ_CHECK_BID_EMPEROR).Count;
            InGame.Enter();
            ClickAction(TalkTo(EmperorSys.NPCNO_LUO_YANG_TAI_SHOU), "Enroll in the contest");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_EMPEROR_BID) != null);
            Assert.Equal(before + 1, InGame.Sent(EnmCmdID.CS_REQ_CHECK_BID_EMPEROR).Count);
            UI.GetUI<NPCDialog>(UIID.UIID_NPCDialog).CloseDlg();
            Frames(2);
            int bids = InGame.Sent(EnmCmdID.CS_REQ_BID_EMPEROR).Count;
            Assert.True(InGame.Type("m_PriceInputField", "five"));
            Assert.True(InGame.Click("UIEmperorWarBid(Clone)/OKButton"));
            Frames(2);
            Assert.NotNull(UI.GetUI(UIID.UIID_EMPEROR_BID));
            Assert.True(InGame.Type("m_PriceInputField", "5"));
            Assert.True(InGame.Click("UIEmperorWarBid(Clone)/OKButton"));
            Assert.Equal(50000, InGame.Next(EnmCmdID.CS_REQ_BID_EMPEROR, bids).stBody.stCSReqBidEmperor.iMoney);

            PressOnTheStrip((int)eWarBattleType.eEmperorWar);
            UIEmperorBoard board = Opened<UIEmperorBoard>(UIID.UIID_EMPEROR_BOARD);
            Assert.True(board.m_CancelBtn.gameObject.activeSelf);
            int entries = InGame.Sent(EnmCmdID.CS_REQ_EMP_ENTER_BATTLE).Count;
            Assert.True(InGame.Click("UIEmperorBoard(Clone)/OKButton"));
            InGame.Next(EnmCmdID.CS_REQ_EMP_ENTER_BATTLE, entries);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_EMPEROR_BATTLE_STATUS) != null);

            UIEmperorCrowned crowned = Opened<UIEmperorCrowned>(UIID.UIID_EMPEROR_CROWNED);
            Assert.Contains(InGame.HeroName, crowned.m_CrownInfo.text);
            Assert.Null(UI.GetUI(UIID.UIID_EMPEROR_BATTLE_STATUS));
            UI.DestroyUI(UIID.UIID_EMPEROR_CROWNED);
            UI.DestroyUI(UIID.UIID_WarBattleEnteryUI);
        }

        /// <summary>
        /// The registrar's emigration option asks the server for the five countries' prices, whose answer opens the
        /// emigrate screen at the stand-in's price: the hero's own country offers no move, another asks to confirm and
        /// then sends the move to that country.
        /// </summary>
        [Fact]
        public void EmigrateMovesToTheChosenCountryAndNotToItsOwn()
        {
            InGame.Enter();
            ClickAction(TalkTo(50160), "Emigrate");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_EmigrateUI) != null && GameObject.Find("Country2/m_LimitText").GetComponent<UnityEngine.UI.Text>().text == "0/10人");
            Assert.Equal("500", GameObject.Find("Country2/m_SelectText").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Null(GameObject.Find("Country1/m_SelectBtn"));
            Assert.True(InGame.Click("Country2/m_SelectBtn"));
            Assert.True(InGame.Click("DoEmigrateButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_COUNTRY_REQ_DO_EMIGRATE).Exists(req => req.stBody.stCSReqDoEmigrate.bDestCountryID == (byte)ENMCountryID.ENM_CID_2));
            Assert.Null(UI.GetUI(UIID.UIID_EmigrateUI));
        }

        /// <summary>
        /// The menu's wish button (on its page, which an event's strip may have turned away) opens the king's statue,
        /// naming the country's king (the hero); the server made the next wish free, and the wish is sent.
        /// </summary>
        [Fact]
        public void StatueWishNamesTheKingAndSendsTheWish()
        {
            InGame.Enter();
            while (!GameObject.Find("Button_Wish").GetComponent<UnityEngine.UI.Button>().IsInteractable())
            {
                Assert.True(InGame.Click("Button_SwitchFuncList"));
            }
            Assert.True(InGame.Click("Button_Wish"));
            Assert.True(InGame.Click("Button_King"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_StatuaryWishUI) != null
                && UI.GetUI<StatuaryWishMainPanel>(UIID.UIID_StatuaryWishUI).kingNameTxt.text == InGame.HeroName);
            int before = InGame.Sent(EnmCmdID.CS_STATUARY_REQ_WISH).Count;
            Assert.True(InGame.Click("WishButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_STATUARY_REQ_WISH).Count > before);
            UI.DestroyUI(UIID.UIID_StatuaryWishUI);
        }

        /// <summary>
        /// The society screen's escort tab lists the day's escort runs the server sends; a run still to come offers
        /// the family to open it, one past does not.
        /// </summary>
        [Fact]
        public void EscortTabOpensAComingRunAndNotAPastOne()
        {
            OpenCountryTab();
            Assert.True(InGame.Click("EscortTab"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_BIAOJU_REQ_GET_BIAOJU_INFO).Count > 0 && UnityEngine.Object.FindObjectOfType<EscortAgencyDetailUI>() != null);
            InGame.Deliver(EnmCmdID.CS_BIAOJU_RES_GET_BIAOJU_INFO, body =>
            {
                CSResGetBiaoJuInfo runs = body.stCSResGetBiaoJuInfo;
                runs.bListCnt = 2;
                runs.iNowCarryTime = 43200;
                runs.astCarryBiaoJuList[0].iCarryTime = 36000;
                runs.astCarryBiaoJuList[1].iCarryTime = 72000;
            });
            InGame.RunUntil(() => GameObject.Find("RecordClone2/OpenButton") != null);
            int before = InGame.Sent(EnmCmdID.CS_BIAOJU_REQ_OPEN_FAMILY_BIAOJU).Count;
            InGame.Click("RecordClone1/OpenButton");
            Assert.True(InGame.Click("RecordClone2/OpenButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_BIAOJU_REQ_OPEN_FAMILY_BIAOJU).Count > before);
            Assert.Equal(before + 1, InGame.Sent(EnmCmdID.CS_BIAOJU_REQ_OPEN_FAMILY_BIAOJU).Count);
            Assert.Equal(72000, InGame.Sent(EnmCmdID.CS_BIAOJU_REQ_OPEN_FAMILY_BIAOJU)[before].stBody.stCSReqOpenFamilyBiaoJu.iBiaoJuCarryTime);
            UI.DestroyUI(UIID.UIID_SocietyMainUI);
        }

        /// <summary>
        /// The king's escort power asks for the escort times; the server's answer opens the king's escort manager
        /// with the time set so far, and OK sends the times set.
        /// </summary>
        [Fact]
        public void KingSetsTheEscortTimes()
        {
            KingPower("EscortButton");
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_BIAOJU_REQ_GET_KING_BIAOJU_TIME).Count > 0);
            InGame.Deliver(EnmCmdID.CS_BIAOJU_RES_GET_KING_BIAOJU_TIME, body =>
            {
                CSResGetKingBiaoJuTime times = body.stCSResGetKingBiaoJuTime;
                times.bCarryTimeNum = 2;
                times.astCarryTime[0] = 36000;
                times.astCarryTime[1] = 72000;
                times.bKingBiaoJuTimeNum = 1;
                times.astKingBiaoJuCarryTime[0] = 36000;
            });
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_KingEscortAgencyManagerUI) != null && GameObject.Find("OpenTimeToggle1").GetComponent<UnityEngine.UI.Toggle>().isOn);
            int before = InGame.Sent(EnmCmdID.CS_BIAOJU_REQ_SET_KING_BIAOJU_TIME).Count;
            Assert.True(InGame.Click("KingEscortAgencyManager(Clone)/OKButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_BIAOJU_REQ_SET_KING_BIAOJU_TIME).Count > before);
            Assert.Equal(1, InGame.Sent(EnmCmdID.CS_BIAOJU_REQ_SET_KING_BIAOJU_TIME)[before].stBody.stCSReqSetKingBiaoJuTime.bKingBiaoJuTimeNum);
            UI.DestroyUI(UIID.UIID_KingEscortAgencyManagerUI);
        }

        /// <summary>
        /// Handing the chicken-feather letter in at the stall (the NPC's option with a letter in the bag) opens the prize
        /// exchange, which asks for the exchange once its lights have run; a second ask while they run is refused and
        /// keeps the window. The server's colour lights that prize.
        /// </summary>
        [Fact]
        public void ChickenFeatherLetterExchangeLightsThePrizeTheServerSends()
        {
            InGame.Enter();
            ChickenFeatherLetter.Instance.RequestChangeJimao(1);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_ChangePrizeUI) != null);
            ChangePrize prize = UI.GetUI<ChangePrize>(UIID.UIID_ChangePrizeUI);
            ChickenFeatherLetter.Instance.RequestChangeJimao(1);
            Frames(2);
            Assert.Same(prize, UI.GetUI<ChangePrize>(UIID.UIID_ChangePrizeUI));
            int before = InGame.Sent(EnmCmdID.CS_CMD_REQ_CHANGE_JIMAO).Count;
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_CMD_REQ_CHANGE_JIMAO).Count > before);
            Assert.Equal(1, InGame.Sent(EnmCmdID.CS_CMD_REQ_CHANGE_JIMAO)[before].stBody.stCSReqChangeJiMao.iType);
            InGame.Deliver(EnmCmdID.CS_CMD_RES_CHANGE_JIMAO, body => body.stCSResChangeJiMao.bJimaoColor = 3);
            Assert.True(prize.m_imageSel[2].gameObject.activeSelf);
            Assert.False(prize.m_imageSel[0].gameObject.activeSelf);
            Assert.False(prize.m_textFail.gameObject.activeSelf);
            UI.DestroyUI(UIID.UIID_ChangePrizeUI);
        }

        /// <summary>The server's convoy state: the hero may join, none of today's three runs done, at that fee.</summary>
        static void ConvoyInfo(uint fee)
        {
            InGame.Deliver(EnmCmdID.CS_CARRY_RES_GET_COUNTRY_CARRY_INFO, body =>
            {
                body.stCSResGetCountryCarryInfo.bCanJoin = 1;
                body.stCSResGetCountryCarryInfo.iMaxApplyNumOneday = 3;
                body.stCSResGetCountryCarryInfo.dwFeeSilver = fee;
            });
        }

        /// <summary>
        /// The national convoy's start puts its button on the main screen, which opens the convoy; join, once
        /// confirmed, applies for a car when the run is free (or at the stand-in's fee), and sends nothing when its
        /// fee is more than the hero holds.
        /// </summary>
        [Fact]
        public void ConvoyJoinsAFreeRunAndNotOneTheHeroCannotPay()
        {
            InGame.Enter();
            // The stand-in answers each info request of the game's; the test's own state goes in once all are in.
            int answers = 0;
            int asked = InGame.Sent(EnmCmdID.CS_CARRY_REQ_GET_COUNTRY_CARRY_INFO).Count;
            MsgProcessCallback counted = (result, msg) => answers++;
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_CARRY_RES_GET_COUNTRY_CARRY_INFO, counted);
            InGame.Deliver(EnmCmdID.CS_CARRY_NOTIFY_COUNTRY_CARRY_START, body => { });
            InGame.RunUntil(() => GameObject.Find("ConveyButton") != null);
            ConvoyInfo(0);
            Assert.True(InGame.Click("ConveyButton"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_CountryConveyUI) != null && GameObject.Find("JoinButton") != null);
            int before = InGame.Sent(EnmCmdID.CS_CARRY_REQ_APPLY_SILVERCAR).Count;
            Assert.True(InGame.Click("JoinButton"));
            InGame.RunUntil(() => GameObject.Find("MessageBox(Clone)/OKButton") != null);
            Assert.True(InGame.Click("MessageBox(Clone)/OKButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_CARRY_REQ_APPLY_SILVERCAR).Count > before);

            InGame.RunUntil(() => answers - 1 >= InGame.Sent(EnmCmdID.CS_CARRY_REQ_GET_COUNTRY_CARRY_INFO).Count - asked);
            ConvoyInfo(2000000);
            Frames(2);
            before = InGame.Sent(EnmCmdID.CS_CARRY_REQ_APPLY_SILVERCAR).Count;
            Assert.True(InGame.Click("JoinButton"));
            InGame.RunUntil(() => GameObject.Find("MessageBox(Clone)/OKButton") != null);
            Assert.True(InGame.Click("MessageBox(Clone)/OKButton"));
            Frames(2);
            Assert.Equal(before, InGame.Sent(EnmCmdID.CS_CARRY_REQ_APPLY_SILVERCAR).Count);
            UI.DestroyUI(UIID.UIID_CountryConveyUI);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_CARRY_RES_GET_COUNTRY_CARRY_INFO, counted);
            InGame.Deliver(EnmCmdID.CS_CARRY_NOTIFY_COUNTRY_CARRY_STOP, body => body.stCSNotifyCountryCarryStop.bIsRemoveBatton = 1);
        }

        /// <summary>
        /// The day's list's country tab asks for the book-snatching (6710), which the stand-in begins at once: the monks'
        /// blood opens its guide on the menu bar, the monks named and whole, and its end closes it.
        /// </summary>
        [Fact]
        public void SnatchBookGuideShowsTheStandInsMonksUntilItEnds()
        {
            InGame.Enter();
            int asked = InGame.Sent(EnmCmdID.CS_REQ_GET_DUOSHU_COUNTRY_INFO).Count;
            Click("Button_Activity");
            Opened<ActivityUI>(UIID.UIID_ACTIVITYUI);
            Click("CountryTab");
            InGame.Next(EnmCmdID.CS_REQ_GET_DUOSHU_COUNTRY_INFO, asked);
            UI.DestroyUI(UIID.UIID_ACTIVITYUI, false);
            SnatchBookUI guide = null;
            InGame.RunUntil(() => (guide = UI.GetUI<SnatchBookUI>(UIID.UIID_SnatchBookGuideUI)) != null && SnatchBookUI.m_SnatchBookGuideOpen);
            Assert.True(guide.m_Layout.activeInHierarchy);
            Assert.Equal("Monk 1", guide.m_MonkArr[0].m_Name.text);
            Assert.Equal(1f, guide.m_MonkArr[3].m_Blood.fillAmount);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_SnatchBookGuideUI) == null);
        }
    }
}

namespace Game.Tests
{
    /// <summary>The PvP jobs: the PK mode, the steal-pig notice and the Qunying battlefield's record.</summary>
    [Collection(InGame.Collection)]
    public class PvpTests
    {
        // The pig to steal beside the governor, the stand-in's gather object.
        private const uint Pig = 60002;

        static UISys UI
        {
            get { return Singleton<UISys>.Instance; }
        }

        /// <summary>The head panel's PK mode opens the mode choice; the country mode is sent as chosen.</summary>
        [Fact]
        public void PkModeSendsTheChosenMode()
        {
            InGame.Enter();
            Assert.True(InGame.Click("PKModeButton"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_SelectPKModeUI) != null);
            Assert.True(InGame.Click("ENM_PK_MODEL_COUNTRY"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_SWITCH_PK_MODEL).Exists(req => req.stBody.stReqSwitchPKModel.bPKModel == (byte)ENMPKModel.ENM_PK_MODEL_COUNTRY));
            Assert.Null(UI.GetUI(UIID.UIID_SelectPKModeUI));
        }

        /// <summary>
        /// Stealing the pig beside the governor (its talk tree's gather) fails at the stand-in, whose steal-fail dialog
        /// opens the steal-pig notice with its text; OK answers yes, and with "don't show again" on, also that answer.
        /// </summary>
        [Fact]
        public void StolenPigGetsAwayWithTheStandInsNoticeWhichAnswers()
        {
            InGame.Enter();
            INPCManager npcs = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            InGame.RunUntil(() => npcs.GetNPCsByNumber(Pig).Count > 0);
            int before = InGame.Sent(EnmCmdID.CS_REQ_CLIENT_DIALOG_ANSWER).Count;
            ClickAction(TalkTo(Pig), "Gather");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_StealPig_Notify_UI) != null && UI.GetUI(UIID.UIID_StealPig_Notify_UI).activeInHierarchy);
            Assert.Equal("The pig got away", UI.GetUI<UIStealPigNotify>(UIID.UIID_StealPig_Notify_UI).m_NotifyText.text);
            Assert.True(InGame.Click("HintToggle"));
            Assert.True(InGame.Click("StealPigNotify(Clone)/OKButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_CLIENT_DIALOG_ANSWER).Count >= before + 2);
            List<CSPKG> answers = InGame.Sent(EnmCmdID.CS_REQ_CLIENT_DIALOG_ANSWER).GetRange(before, 2);
            Assert.All(answers, req => Assert.Equal((int)ENMDialogType.ENM_DIALOG_TYPE_STEAL_FAIL, req.stBody.stCSReqClientDialogAnswer.iDialogType));
            Assert.Equal(new byte[] { 1, (byte)ENM_CLIENT_DIALOG_ANSWER.ENM_CLIENT_DIALOG_ANSWER_OP3 }, answers.ConvertAll(req => req.stBody.stCSReqClientDialogAnswer.bAnswer).ToArray());
            Assert.Null(UI.GetUI(UIID.UIID_StealPig_Notify_UI));
            if (UI.GetUI(UIID.UIID_NPCDialog) != null)
            {
                Click("ConversationPanel");
            }
        }

        /// <summary>
        /// The activity list's Qunying record entry opens the record, which asks for the battlefield's rank board, the
        /// players to worship, the hero's score and the week rewards; its tabs switch.
        /// </summary>
        [Fact]
        public void QunyingRecordAsksForTheBoardAndSwitchesTabs()
        {
            InGame.Enter();
            Join("Qunying battlefield");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_QunyingBattleRecordUI) != null);
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_QUNYING_AWARD_STATUS).Count > 0);
            Assert.NotEmpty(InGame.Sent(EnmCmdID.CS_REQ_GET_RANK_DATA));
            Assert.NotEmpty(InGame.Sent(EnmCmdID.CS_REQ_QUNYING_CAN_BAI_INFO));
            Assert.NotEmpty(InGame.Sent(EnmCmdID.CS_REQ_QUNYING_SELF_SCORE_INFO));
            QunyingBattleRecordUI record = UI.GetUI<QunyingBattleRecordUI>(UIID.UIID_QunyingBattleRecordUI);
            Assert.True(InGame.Click("WorshipButton"));
            Assert.False(record.m_Taps[0].activeSelf);
            Assert.True(record.m_Taps[2].activeSelf);
            UI.DestroyUI(UIID.UIID_QunyingBattleRecordUI);
            UI.DestroyUI(UIID.UIID_ACTIVITYUI, false);
        }
    }
}
