using System.Linq;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The family jobs from the main screen's family button: the screens the player opens, what the tables and the
    /// server's messages put on them, and the requests their actions send.
    /// </summary>
    [Collection(InGame.Collection)]
    public class FamilyTests : System.IDisposable
    {
        private const ulong FamilyGID = 77;
        private const ulong MemberID = 1001;
        private const string MemberName = "Member 1";

        private static UISys UI
        {
            get { return Singleton<UISys>.Instance; }
        }

        private static IFamilySys Family
        {
            get { return GameKernel.Get<IFamilySys>(EServiceType.FamilySys); }
        }

        private static ulong HeroID
        {
            get { return ActorUtility.GetHeroSceneActor().Attribute.GetUlongAttribute((int)EActorProperty.ROLE_ATTR_ROLE_ID); }
        }

        /// <summary>Clicks the object once it is there to click.</summary>
        private static void Click(string name)
        {
            InGame.RunUntil(() => InGame.Click(name), 10);
            Engine.Step();
        }

        /// <summary>A click on that object, as Click does it for one found by name.</summary>
        private static void Press(GameObject go)
        {
            Assert.True(ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler));
            Engine.Step();
        }

        /// <summary>The message box's confirm.</summary>
        private static void Confirm()
        {
            Click("MessageBox(Clone)/OKButton");
        }

        /// <summary>The screen once it is loaded and its parts have started.</summary>
        private static T Opened<T>(UIID id) where T : Component
        {
            InGame.RunUntil(() => UI.GetUI(id) != null && UI.GetUI(id).GetComponentInChildren<T>() != null);
            Engine.Step();
            Engine.Step();
            return UI.GetUI(id).GetComponentInChildren<T>();
        }

        private static string Text(byte[] bytes)
        {
            return StringUtility.UTF8BytesToString(ref bytes);
        }

        private static byte[] Bytes(string text)
        {
            return StringUtility.StringToUTF8Bytes(text);
        }

        /// <summary>The game on the main screen with no family screen or message box open.</summary>
        private static void Enter()
        {
            InGame.Enter();
            CloseScreens();
        }

        /// <summary>Each test leaves the main screen as it found it: no family screen open, the hero in no family.</summary>
        public void Dispose()
        {
            if (InGame.InWorld())
            {
                CloseScreens();
                LeaveFamily();
            }
        }

        private static void CloseScreens()
        {
            foreach (UIID id in new UIID[] { UIID.UIID_JoinFamilyUI, UIID.UIID_CreateFamilyUI, UIID.UIID_FamilyMainUI, UIID.UIID_FamilyManageFundUI,
                UIID.UIID_FamilyTreasuryDetailUI, UIID.UIID_SetFamilyAnnouncementUI, UIID.UIID_FamilyBuilding_UI, UIID.UIID_FamilyActManagerUI,
                UIID.UIID_FamilyStarMainUI, UIID.UIID_FamilyBattleMain, UIID.UIID_FamilyPKBeginNotify, UIID.UIID_QueryTaiChangUI,
                UIID.UIID_FamilyTaiChangeOfficalAppointPanel })
            {
                UI.DestroyUI(id, false);
            }
            Engine.Step();
            CloseBoxes();
        }

        private static void CloseBoxes()
        {
            for (int i = 0; i < 10 && UI.GetUI(UIID.UIID_MessageBox) != null; i++)
            {
                UI.DestroyUI(UIID.UIID_MessageBox, false);
                Engine.Step();
            }
        }

        /// <summary>The menu bar's family button, turning the bar's pages until it shows.</summary>
        private static void ClickFamilyButton()
        {
            Button button = GameObject.Find("Button_Family").GetComponent<Button>();
            for (int page = 0; page < 4 && !button.IsInteractable(); page++)
            {
                Click("Button_SwitchFuncList");
                for (int frame = 0; frame < 60 && !button.IsInteractable(); frame++)
                {
                    Engine.Step();
                }
            }
            Click("Button_Family");
        }

        /// <summary>The family window on the given tab, once its panel is in.</summary>
        private static FamilyMainUI OpenFamily(string tab = null)
        {
            ClickFamilyButton();
            FamilyMainUI main = Opened<FamilyMainUI>(UIID.UIID_FamilyMainUI);
            InGame.RunUntil(() => main.InfoGO != null);
            if (tab != null)
            {
                Click(tab);
            }
            Engine.Step();
            return main;
        }

        private static ClientFamilyMemberDetail Member(ClientFamilyMemberDetail member, ulong id, string name, ENMFamilyOfficialPosition pos)
        {
            member.ullRoleID = id;
            member.szRoleName = Bytes(name);
            member.bOnlineStat = (byte)ENMOnlineStat.ENM_ONLINE_STAT_ONLINE;
            member.iLevel = 1;
            member.bOfficialPos = (byte)pos;
            return member;
        }

        /// <summary>The server's word that the hero is in the family "Clan" (level 1) in that post, with one other member.</summary>
        private static void JoinFamily(ENMFamilyOfficialPosition pos)
        {
            InGame.Deliver(EnmCmdID.CS_NOTIFY_JOIN_FAMILY, body =>
            {
                ClientFamilyInfo family = body.stCSNotifyJoinFamily.stFamilyInfo;
                family.ullFamilyGID = FamilyGID;
                family.szName = Bytes("Clan");
                family.bLevel = 1;
                bool master = pos == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER;
                family.ullMasterRoleID = master ? HeroID : MemberID;
                family.szMasterRoleName = Bytes(master ? InGame.HeroName : MemberName);
                Member(family.stSelfData, HeroID, InGame.HeroName, pos);
                family.stFamilyMemberList.astMemberList[0] = family.stSelfData;
                Member(family.stFamilyMemberList.astMemberList[1], MemberID, MemberName,
                    master ? ENMFamilyOfficialPosition.ENM_FAMILY_POS_MEMBER : ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
                family.stFamilyMemberList.wMemberNum = 2;
            });
            CloseBoxes();
        }

        private static void LeaveFamily()
        {
            if (Family.IfHasFamily())
            {
                InGame.Deliver(EnmCmdID.CS_NOTIFY_LEAVE_FAMILY, body => body.stCSNotifyLeaveFamily.bReason = (byte)ENMLeaveFamilyReason.ENM_LEAVE_FAMILY_REASION_SELF);
                CloseBoxes();
            }
        }

        /// <summary>
        /// Without a family the family button opens the family list, whose create button opens the three tiers with
        /// their costs from the table; creating one sends the typed name and the tier, and the stand-in's answer puts
        /// the hero in the new family, which closes both screens.
        /// </summary>
        [Fact]
        public void CreateFamilySendsTheNameAndTierAndTheHeroJoinsTheNewFamily()
        {
            Enter();
            LeaveFamily();
            ClickFamilyButton();
            Opened<JoinFamilyUI>(UIID.UIID_JoinFamilyUI);
            Click("CreateFamilyButton");
            Opened<CreateFamilyUI>(UIID.UIID_CreateFamilyUI);
            InGame.RunUntil(() => GameObject.Find("Tier1/Cost").GetComponent<Text>().text.StartsWith("100000"));
            int creates = InGame.Sent(EnmCmdID.CS_REQ_CREATE_FAMILY).Count;
            Assert.True(InGame.Type("FamilyNameInput", "Clan"));
            Click("CreateButton1");
            Confirm();
            CSReqCreateFamily create = InGame.Next(EnmCmdID.CS_REQ_CREATE_FAMILY, creates).stBody.stCSReqCreateFamily;
            Assert.Equal("Clan", Text(create.szFamilyName));
            Assert.Equal(1, create.bLevel);
            InGame.RunUntil(() => Family.IfHasFamily() && UI.GetUI(UIID.UIID_CreateFamilyUI) == null && UI.GetUI(UIID.UIID_JoinFamilyUI) == null);
            Assert.Equal("Clan", Family.familyData.szFamilyName);
            CloseBoxes();
        }

        /// <summary>An empty name or one over eight characters is refused on the screen: nothing is sent.</summary>
        [Fact]
        public void CreateFamilyRefusesAnEmptyOrOverlongName()
        {
            Enter();
            LeaveFamily();
            ClickFamilyButton();
            Opened<JoinFamilyUI>(UIID.UIID_JoinFamilyUI);
            Click("CreateFamilyButton");
            Opened<CreateFamilyUI>(UIID.UIID_CreateFamilyUI);
            int creates = InGame.Sent(EnmCmdID.CS_REQ_CREATE_FAMILY).Count;
            foreach (string name in new string[] { "", "ClanClanC" })
            {
                Assert.True(InGame.Type("FamilyNameInput", name));
                Click("CreateButton1");
                InGame.RunUntil(() => UI.GetUI(UIID.UIID_MessageBox) != null);
                Assert.False(InGame.Click("MessageBox(Clone)/OKButton"));
                CloseBoxes();
            }
            Assert.Equal(creates, InGame.Sent(EnmCmdID.CS_REQ_CREATE_FAMILY).Count);
        }

        /// <summary>
        /// The family list asks for page 0 and shows the families the server sends; the ticked one is the one applied
        /// to. The search sends the typed name, and nothing when the box is empty.
        /// </summary>
        [Fact]
        public void JoinFamilyListsTheServersFamiliesAndAppliesToTheTickedOne()
        {
            Enter();
            LeaveFamily();
            int lists = InGame.Sent(EnmCmdID.CS_REQ_GET_FAMILY_LIST).Count;
            ClickFamilyButton();
            JoinFamilyUI join = Opened<JoinFamilyUI>(UIID.UIID_JoinFamilyUI);
            Assert.Equal(0, InGame.Next(EnmCmdID.CS_REQ_GET_FAMILY_LIST, lists).stBody.stCSReqGetFamilyList.bPageNO);
            InGame.Deliver(EnmCmdID.CS_RES_GET_FAMILY_LIST, body =>
            {
                CSResGetFamilyList list = body.stCSResGetFamilyList;
                for (int i = 0; i < 2; i++)
                {
                    list.astFamilyList[i].ullFamilyGID = (ulong)(201 + i);
                    list.astFamilyList[i].szFamilyName = Bytes("Family " + (i + 1));
                    list.astFamilyList[i].szMasterRoleName = Bytes("Master " + (i + 1));
                    list.astFamilyList[i].bLevel = 1;
                }
                list.bListCnt = 2;
            });
            JoinFamilyItemUI[] rows = join.m_DynScrollContent.m_ContentRoot.GetComponentsInChildren<JoinFamilyItemUI>();
            Assert.Equal(new string[] { "Family 1", "Family 2" }, rows.Select(row => row.FamilyNameText.text).ToArray());
            Press(rows[1].SelfTog.gameObject);
            int joins = InGame.Sent(EnmCmdID.CS_REQ_JOIN_FAMILY).Count;
            Click("ApplyButton");
            Assert.Equal(202ul, InGame.Next(EnmCmdID.CS_REQ_JOIN_FAMILY, joins).stBody.stCSReqJoinFamily.ullFamilyGID);

            int searches = InGame.Sent(EnmCmdID.CS_REQ_SEARCH_FAMILY_BY_NAME).Count;
            Click("SearchButton");
            CloseBoxes();
            Assert.True(InGame.Type("SearchNameInput", "Family"));
            Click("SearchButton");
            Assert.Equal("Family", Text(InGame.Next(EnmCmdID.CS_REQ_SEARCH_FAMILY_BY_NAME, searches).stBody.stCSReqSearchFamilyByName.szSearchStr));
            Assert.Equal(searches + 1, InGame.Sent(EnmCmdID.CS_REQ_SEARCH_FAMILY_BY_NAME).Count);
        }

        /// <summary>
        /// In a family the family button opens the family window on its info: the family's name, master and members;
        /// a member leaves on confirm, and the server's word that the hero left closes the window.
        /// </summary>
        [Fact]
        public void FamilyWindowShowsTheFamilyAndAMemberLeavesIt()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MEMBER);
            OpenFamily();
            Assert.Equal("Clan", GameObject.Find("FamilyInfoPanelUI(Clone)/FamilyName").GetComponent<Text>().text);
            Assert.Equal(MemberName, GameObject.Find("FamilyInfoPanelUI(Clone)/MasterName").GetComponent<Text>().text);
            Assert.Equal(2, GameObject.Find("FamilyInfoPanelUI(Clone)/MemberList").GetComponentsInChildren<MemberItemOnInfoPanel>().Length);
            int leaves = InGame.Sent(EnmCmdID.CS_REQ_LEAVE_FAMILY).Count;
            Click("LeaveFamilyButton");
            Confirm();
            InGame.Next(EnmCmdID.CS_REQ_LEAVE_FAMILY, leaves);
            LeaveFamily();
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_FamilyMainUI) == null);
        }

        /// <summary>A master with other members is told to hand the family over first: no leave is sent.</summary>
        [Fact]
        public void AMasterWithMembersCannotLeave()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
            // A king is asked about his crown first: the country the server tells of now has no officials.
            InGame.Deliver(EnmCmdID.CS_COUNTRY_RES_GET_COUNTRY_INFO, body => body.stResGetCountryInfo.stCountryData.bCountryID = 1);
            OpenFamily();
            int leaves = InGame.Sent(EnmCmdID.CS_REQ_LEAVE_FAMILY).Count;
            Click("LeaveFamilyButton");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_MessageBox) != null);
            Click("MessageBox(Clone)/MidOKButton");
            Assert.Equal(leaves, InGame.Sent(EnmCmdID.CS_REQ_LEAVE_FAMILY).Count);
        }

        /// <summary>
        /// The master's manage tab lists the members, asks for the applicants and answers the one agreed to, and sets
        /// the recruiting picked in its combo box; the notice editor sends the notice typed, and refuses one over 301
        /// bytes.
        /// </summary>
        [Fact]
        public void ManagePanelAnswersAnApplicantSetsRecruitingAndTheNotice()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
            OpenFamily("FamilyManageToggle");
            FamilyManagePanelUI manage = Opened<FamilyManagePanelUI>(UIID.UIID_FamilyMainUI);
            InGame.RunUntil(() => GameObject.Find("MemberPage/MemberList").GetComponentsInChildren<MemberItemOnManagePanel>().Length == 2);

            int lists = InGame.Sent(EnmCmdID.CS_REQ_GET_RECRUIT_LIST).Count;
            Click("ApplyListTab");
            Assert.Equal((byte)ENMFamilyRecruitListType.ENM_RECRUIT_LIST_TYPE_APPLY, InGame.Next(EnmCmdID.CS_REQ_GET_RECRUIT_LIST, lists).stBody.stCSReqGetRecruitList.bType);
            InGame.Deliver(EnmCmdID.CS_RES_GET_RECRUIT_LIST, body =>
            {
                body.stCSResGetRecruitList.astRecruitList[0].ullRoleID = 2001;
                body.stCSResGetRecruitList.astRecruitList[0].szRoleName = Bytes("Applicant");
                body.stCSResGetRecruitList.iCount = 1;
            });
            Assert.Equal("Applicant", manage.ApplyScrollContent.m_ContentRoot.GetComponentInChildren<ApplyListItem>().m_NameText.text);
            int answers = InGame.Sent(EnmCmdID.CS_REQ_ANSWER_JOIN_FAMILY).Count;
            Click("AgreeButton");
            Confirm();
            CSReqAnswerJoinFamily answer = InGame.Next(EnmCmdID.CS_REQ_ANSWER_JOIN_FAMILY, answers).stBody.stCSReqAnswerJoinFamily;
            Assert.Equal((byte)EnmAnswerJoinFamily.ENM_ANSWER_JOIN_FAMILY_ACCEPT, answer.bResult);
            Assert.Equal(2001ul, answer.ullRoleID);

            int stats = InGame.Sent(EnmCmdID.CS_REQ_SET_FAMILY_RECRUIT_STAT).Count;
            Click("RecruitStatCombo");
            Click("RecruitStatCombo/Mask/DownList/Button1");
            Assert.Equal((byte)ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_AUTO,
                InGame.Next(EnmCmdID.CS_REQ_SET_FAMILY_RECRUIT_STAT, stats).stBody.stCSReqSetFamilyRecruitStat.bRecruitStat);

            int notices = InGame.Sent(EnmCmdID.CS_REQ_SET_FAMILY_ANNOUNCEMENT).Count;
            Click("FamilyInfoToggle");
            Click("SetAnnouncementButton");
            Opened<SetFamilyAnnouncementUI>(UIID.UIID_SetFamilyAnnouncementUI);
            Assert.True(InGame.Type("AnnouncementInput", new string('x', 302)));
            Click("SetFamilyAnnouncementUI(Clone)/EnsureButton");
            CloseBoxes();
            Assert.True(InGame.Type("AnnouncementInput", "Meet at eight"));
            Click("SetFamilyAnnouncementUI(Clone)/EnsureButton");
            Assert.Equal("Meet at eight", Text(InGame.Next(EnmCmdID.CS_REQ_SET_FAMILY_ANNOUNCEMENT, notices).stBody.stCSReqSetFamilyAnnouncement.szAnnouncement));
            Assert.Equal(notices + 1, InGame.Sent(EnmCmdID.CS_REQ_SET_FAMILY_ANNOUNCEMENT).Count);
        }

        /// <summary>
        /// The treasury button opens the fund window: buying puts ten thousand a unit into the treasury, and the
        /// server's buy records open the detail list; giving goods sends the first of the donation table's goods, which
        /// the bag holds.
        /// </summary>
        [Fact]
        public void FundWindowBuysFundAndListsTheBuyRecords()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
            OpenFamily("TreasuryButton");
            Opened<BuyFamilyFundUI>(UIID.UIID_FamilyManageFundUI);
            InGame.RunUntil(() => GameObject.Find("BuyFundPage/Cost").GetComponent<Text>().text == "10000");
            int deposits = InGame.Sent(EnmCmdID.CS_REQ_DEPOSIT_FAMILY_TREASURY).Count;
            Click("BuyButton");
            Confirm();
            Assert.Equal(10000, InGame.Next(EnmCmdID.CS_REQ_DEPOSIT_FAMILY_TREASURY, deposits).stBody.stCSReqDepositFamilyTreasury.iAmount);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_FamilyManageFundUI) == null);

            InGame.Deliver(EnmCmdID.CS_RSP_GET_BUY_FUND_RECORD, body =>
            {
                for (int i = 0; i < 2; i++)
                {
                    body.stCSRspGetBuyFundRecord.astBuyRecord[i].szRolename = Bytes("Buyer " + (i + 1));
                    body.stCSRspGetBuyFundRecord.astBuyRecord[i].iValue = 20000;
                }
                body.stCSRspGetBuyFundRecord.wBuyRecordCnt = 2;
            });
            FamilyTreasuryDetailUI detail = Opened<FamilyTreasuryDetailUI>(UIID.UIID_FamilyTreasuryDetailUI);
            Text[] lines = detail.m_ScrollRoot.GetComponentsInChildren<Text>();
            Assert.Equal(2, lines.Length);
            Assert.Contains("Buyer 2", lines[1].text);
            UI.DestroyUI(UIID.UIID_FamilyTreasuryDetailUI, false);

            Click("TreasuryButton");
            Opened<BuyFamilyFundUI>(UIID.UIID_FamilyManageFundUI);
            Click("DonateItemTab");
            Opened<DonateFamilyItemUI>(UIID.UIID_FamilyManageFundUI);
            int gifts = InGame.Sent(EnmCmdID.CS_REQ_USE_FAMILY_GOODS).Count;
            Click("DonateButton");
            Assert.Equal(20001u, InGame.Next(EnmCmdID.CS_REQ_USE_FAMILY_GOODS, gifts).stBody.stCSReqUseFamilyGoods.dwGoodsID);
        }

        /// <summary>
        /// The welfare tab lists the table's five benefits; when the server has said the rank award and the fund share
        /// are due, their buttons claim them.
        /// </summary>
        [Fact]
        public void WelfareListsTheBenefitsAndClaimsTheRankAwardAndFundShare()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MEMBER);
            InGame.Deliver(EnmCmdID.CS_NOTIFY_FAMILY_INFO_UPDATE, body =>
            {
                foreach (ENMFamilyBaseAttr award in new ENMFamilyBaseAttr[] { ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_RANK_AWARD, ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_ALLOCFUND_AWARD })
                {
                    FamilyBaseAttrPair pair = body.stCSNotifyFamilyInfoUpdate.stBaseAttr.astAttrPair[body.stCSNotifyFamilyInfoUpdate.stBaseAttr.bAttrNum++];
                    pair.bType = (byte)award;
                    pair.stValue.bValue = (byte)EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD;
                }
            });
            FamilyMainUI main = OpenFamily("FamilyWelfareToggle");
            InGame.RunUntil(() => main.WelfareGO != null);
            Engine.Step();
            FamilyWelfareItemUI[] rows = main.WelfareGO.GetComponentsInChildren<FamilyWelfareItemUI>();
            Assert.Equal(new string[] { "Family shop", "Family ranking", "Fund share", "Equipment stars", "Family bonus" },
                rows.Select(row => row.GetComponentsInChildren<Text>()[0].text).ToArray());
            int claims = InGame.Sent(EnmCmdID.CS_REQ_FAMILY_RANK_AWARD).Count;
            Click("Item1/WelfareButton");
            InGame.Next(EnmCmdID.CS_REQ_FAMILY_RANK_AWARD, claims);
            int shares = InGame.Sent(EnmCmdID.CS_REQ_GET_FAMILY_TREASURY_ASSIGN_INFO).Count;
            Click("Item2/WelfareButton");
            InGame.Next(EnmCmdID.CS_REQ_GET_FAMILY_TREASURY_ASSIGN_INFO, shares);
        }

        /// <summary>The info panel's manor button opens the buildings; the master upgrades the one picked.</summary>
        [Fact]
        public void BuildingScreenUpgradesThePickedBuilding()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
            OpenFamily("ManorButton");
            FamilyBuildingUI buildings = Opened<FamilyBuildingUI>(UIID.UIID_FamilyBuilding_UI);
            Click("Building2");
            Assert.Equal("Building 2", buildings.m_kBuildingName.text);
            Assert.Equal("Building 2 level 1", buildings.m_kBuildingNextLevelDesc.text);
            int upgrades = InGame.Sent(EnmCmdID.CS_REQ_FAMILY_BUILD_UPGRADE).Count;
            Click("LevelUpButton");
            Assert.Equal(2, InGame.Next(EnmCmdID.CS_REQ_FAMILY_BUILD_UPGRADE, upgrades).stBody.stCSReqUpgradeFamilyBuild.iBuildType);
        }

        /// <summary>
        /// The skill tab asks for the family's researched skills; the answer names the table's skills in the grid, and
        /// the picked skill's research asks for its next level.
        /// </summary>
        [Fact]
        public void SkillTabNamesTheSkillsAndResearchesThePickedOne()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
            int asked = InGame.Sent(EnmCmdID.CS_REQ_GET_FAMILY_RESEARCHED_SKILL).Count;
            OpenFamily("FamilySkillToggle");
            FamilySkillMainUI skills = Opened<FamilySkillMainUI>(UIID.UIID_FamilyMainUI);
            InGame.Next(EnmCmdID.CS_REQ_GET_FAMILY_RESEARCHED_SKILL, asked);
            InGame.RunUntil(() => skills.m_IconGrid.GetIconBox(1).skillNameTxt.text == "Skill 2");
            Assert.Equal("Skill 1", skills.m_IconGrid.GetIconBox(0).skillNameTxt.text);
            Press(skills.m_IconGrid.GetIconBox(1).researchBtn.gameObject);
            int researches = InGame.Sent(EnmCmdID.CS_REQ_RESEARCH_FAMILY_SKILL).Count;
            Click("ResearchConfirmButton");
            CSReqResearchFamilySkill research = InGame.Next(EnmCmdID.CS_REQ_RESEARCH_FAMILY_SKILL, researches).stBody.stCSReqResearchFamilySkill;
            Assert.Equal(2, research.iSkillNo);
            Assert.Equal(1, research.iSkillLevel);
        }

        /// <summary>
        /// The activity tab lists the table's activities and asks for their state; the master's manager opens one now
        /// on confirm and sets its quality from the combo box.
        /// </summary>
        [Fact]
        public void ActivityManagerOpensAnActivityNowAndSetsItsQuality()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
            int infos = InGame.Sent(EnmCmdID.CS_REQ_FAMILY_ACT_INFO).Count;
            FamilyMainUI main = OpenFamily("FamilyActToggle");
            InGame.RunUntil(() => main.ActGO != null && main.ActGO.GetComponentsInChildren<FamilyActItemUI>().Length == 4);
            InGame.Next(EnmCmdID.CS_REQ_FAMILY_ACT_INFO, infos);
            Click("ActMgrButton");
            Opened<FamilyTaoNiUI>(UIID.UIID_FamilyActManagerUI);
            int opens = InGame.Sent(EnmCmdID.CS_REQ_START_FAMILY_ACT_NOW).Count;
            Click("TaoNi/OpenNowButton");
            Confirm();
            Assert.Equal((int)enmFamilyActID.TaoNi, InGame.Next(EnmCmdID.CS_REQ_START_FAMILY_ACT_NOW, opens).stBody.stCSReqStartFamilyActNow.iActID);
            int qualities = InGame.Sent(EnmCmdID.CS_REQ_MODIFY_FAMILY_ACT_QUALITY).Count;
            Click("TaoNi/QualityCombo");
            Click("TaoNi/QualityCombo/Mask/DownList/Button1");
            CSReqModifyFamilyActQuality quality = InGame.Next(EnmCmdID.CS_REQ_MODIFY_FAMILY_ACT_QUALITY, qualities).stBody.stCSReqModifyFamilyActQuality;
            Assert.Equal((int)enmFamilyActID.TaoNi, quality.iActID);
            Assert.Equal((byte)EnmColorQuality.ENM_COLOR_QUALITY_BLUE, quality.bQuality);
        }

        /// <summary>
        /// The equipment-stars benefit opens the star window; its help tab asks for the members' equipment, shows the
        /// members the server sends in two columns, and helps the one picked.
        /// </summary>
        [Fact]
        public void StarHelpListsTheMembersEquipmentAndHelpsOne()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MEMBER);
            InGame.Deliver(EnmCmdID.CS_NOTIFY_FAMILY_STAR_EQUIP_INFO, body => { });
            FamilyMainUI main = OpenFamily("FamilyWelfareToggle");
            InGame.RunUntil(() => main.WelfareGO != null);
            Click("Item3/WelfareButton");
            Opened<FamilyStarMainUI>(UIID.UIID_FamilyStarMainUI);
            int lists = InGame.Sent(EnmCmdID.CS_REQ_FAMILY_STAR_EQUIP_LIST).Count;
            Click("HelpMemTab");
            FamilyHelpMemUI help = Opened<FamilyHelpMemUI>(UIID.UIID_FamilyStarMainUI);
            InGame.Next(EnmCmdID.CS_REQ_FAMILY_STAR_EQUIP_LIST, lists);
            InGame.Deliver(EnmCmdID.CS_RES_FAMILY_STAR_EQUIP_LIST, body =>
            {
                CSResFamilyStarEquipList list = body.stCSResFamilyStarEquipList;
                for (int i = 0; i < 2; i++)
                {
                    list.astMemberEquipList[i].ullOwnerRoleID = MemberID + (ulong)i;
                    list.astMemberEquipList[i].szOwnerRoleName = Bytes("Member " + (i + 1));
                }
                list.iTotalCount = 2;
            });
            FamilyMemNeedHelpItem left = help.m_ScrollLeft.m_ContentRoot.GetComponentInChildren<FamilyMemNeedHelpItem>();
            Assert.Equal(MemberName, left.m_MemName.text);
            Assert.Equal("Member 2", help.m_ScrollRight.m_ContentRoot.GetComponentInChildren<FamilyMemNeedHelpItem>().m_MemName.text);
            int helps = InGame.Sent(EnmCmdID.CS_REQ_HELP_FAMILY_MEMBER_STAR).Count;
            Press(left.m_HelpBtn);
            Assert.Equal(MemberID, InGame.Next(EnmCmdID.CS_REQ_HELP_FAMILY_MEMBER_STAR, helps).stBody.stCSReqHelpFamilyMemberStar.ullOwnerRoleID);
        }

        /// <summary>
        /// While the server says the cup takes applications, the battle tab's cup opens its window on the apply stage
        /// with the family's name, and applying sends the cup apply; its reward tab names the rewards of the award
        /// tables; the match's begin notice joins the match.
        /// </summary>
        [Fact]
        public void FamilyCupAppliesTheFamilyAndJoinsItsMatch()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
            InGame.Deliver(EnmCmdID.CS_NOTIFY_FAMILY_CUP_STATUS, body => body.stCSNotifyFamilyCupStatus.bState = (byte)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_ENROLL);
            OpenFamily("FamilyBattleToggle");
            Click("Item2/BattleButton");
            FamilyBattleMain cup = Opened<FamilyBattleMain>(UIID.UIID_FamilyBattleMain);
            InGame.RunUntil(() => cup.GetComponentInChildren<FBEnrollUI>() != null);
            Assert.Equal("Clan", cup.Name.text);
            int applies = InGame.Sent(EnmCmdID.CS_REQ_FAMILY_CUP_APPLY).Count;
            Click("ApplyButton");
            Confirm();
            InGame.Next(EnmCmdID.CS_REQ_FAMILY_CUP_APPLY, applies);
            Click("RewardTab");
            InGame.RunUntil(() => GameObject.Find("FamilyPkAwardUI(Clone)/Rank1Master") != null);
            Assert.Equal("Rank 1 award for the master", GameObject.Find("FamilyPkAwardUI(Clone)/Rank1Master").GetComponent<Text>().text);

            InGame.Deliver(EnmCmdID.CS_NOTIFY_FAMILY_CUP_BEGIN, body =>
            {
                body.stCSNotifyFamilyCupBegin.ullHostFamilyGID = FamilyGID;
                body.stCSNotifyFamilyCupBegin.szHostFamilyName = Bytes("Clan");
                body.stCSNotifyFamilyCupBegin.szGuestFamilyName = Bytes("Rivals");
            });
            Opened<UIFamilyPKBeginNotify>(UIID.UIID_FamilyPKBeginNotify);
            int enters = InGame.Sent(EnmCmdID.CS_REQ_ENTER_FAMILY_CUP).Count;
            Click("JoinButton");
            InGame.Next(EnmCmdID.CS_REQ_ENTER_FAMILY_CUP, enters);
        }

        /// <summary>
        /// The battle tab's flag cutting asks for the cities; of the server's list it shows the picked country's, and
        /// the attack button applies to cut the flag of that country's city.
        /// </summary>
        [Fact]
        public void FlagCuttingListsTheCitiesAndAppliesToOne()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
            OpenFamily("FamilyBattleToggle");
            int asked = InGame.Sent(EnmCmdID.CS_REQ_GET_CUT_FLAG_MAP_INFO).Count;
            Click("Item1/BattleButton");
            QueryTaiChangUI cities = Opened<QueryTaiChangUI>(UIID.UIID_QueryTaiChangUI);
            InGame.Next(EnmCmdID.CS_REQ_GET_CUT_FLAG_MAP_INFO, asked);
            InGame.Deliver(EnmCmdID.CS_RSP_GET_CUT_FLAG_MAP_INFO, body =>
            {
                CSRspGetCutFlagMapInfo info = body.stCSRspGetCutFlagMapInfo;
                for (int i = 0; i < 2; i++)
                {
                    info.astInfo[i].bCountryID = (byte)(3 - i);
                    info.astInfo[i].iMapID = 1;
                    info.astInfo[i].bStat = (byte)EnmCutFlagMapStat.ENM_CUT_FLAG_CAN_APPLY;
                }
                info.wInfoNum = 2;
            });
            Click("Country2Toggle");
            QueryTaiChangItemUI row = cities.GetComponentInChildren<QueryTaiChangItemUI>();
            Assert.Single(cities.GetComponentsInChildren<QueryTaiChangItemUI>());
            Assert.Equal("Map1", row.GetComponentsInChildren<Text>()[0].text);
            int applies = InGame.Sent(EnmCmdID.CS_REQ_APPLY_CUT_FLAG).Count;
            Press(row.transform.Find("AttackButton").gameObject);
            CSReqApplyCutFlag apply = InGame.Next(EnmCmdID.CS_REQ_APPLY_CUT_FLAG, applies).stBody.stCSReqApplyCutFlag;
            Assert.Equal(1, apply.iMapID);
            Assert.Equal(2, apply.bCountryID);
        }

        /// <summary>
        /// Once the server says the family holds a city of the hero's country, the window shows the held-city tab: its
        /// posts (one high post and two more at level 1); in appoint mode the master fills a vacant post with the
        /// member named.
        /// </summary>
        [Fact]
        public void HeldCityPostIsFilledWithTheNamedMember()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
            InGame.Deliver(EnmCmdID.CS_COUNTRY_NOTIFY_UPDATE_CITY_DATA, body =>
            {
                CountryCityDataForClient cities = body.stNotifyUpdateCityData.stCountryCityData;
                cities.bCountryID = ActorUtility.GetHeroCountryID();
                cities.astOccupyCityData[0].iMapID = 1;
                cities.astOccupyCityData[0].ullOccupyFamilyGID = FamilyGID;
                cities.bOccupyCityNum = 1;
            });
            OpenFamily("FamilyTaichangToggle");
            FamilyTaiChangePanel posts = Opened<FamilyTaiChangePanel>(UIID.UIID_FamilyMainUI);
            InGame.RunUntil(() => GameObject.Find("MemberList/2") != null);
            Assert.Equal("High post", GameObject.Find("MemberList/0/Text1").GetComponent<Text>().text);
            Click("FengGuanButton");
            Click("MemberList/0/ButtonFeng");
            Opened<FamilyTaiChangeAppointPanel>(UIID.UIID_FamilyTaiChangeOfficalAppointPanel);
            Assert.True(InGame.Type("NameInput", MemberName));
            int appoints = InGame.Sent(EnmCmdID.CS_REQ_APPOINT_TAICHG_FAMILY_OFFICIAL).Count;
            Click("AppointButton");
            CSReqAppointTaiChgFamilyOfficial appoint = InGame.Next(EnmCmdID.CS_REQ_APPOINT_TAICHG_FAMILY_OFFICIAL, appoints).stBody.stCSReqAppointTaiChgFamilyOfficial;
            Assert.Equal(1, appoint.bPos);
            Assert.Equal(MemberID, appoint.ullRoleID);
        }

        /// <summary>The master confirms a holder's dismissal after that holder left: the dismissal names that holder.</summary>
        [Fact]
        public void DismissConfirmedAfterTheHolderLeftNamesThatHolder()
        {
            Enter();
            JoinFamily(ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
            InGame.Deliver(EnmCmdID.CS_COUNTRY_NOTIFY_UPDATE_CITY_DATA, body =>
            {
                CountryCityDataForClient cities = body.stNotifyUpdateCityData.stCountryCityData;
                cities.bCountryID = ActorUtility.GetHeroCountryID();
                cities.astOccupyCityData[0].iMapID = 1;
                cities.astOccupyCityData[0].ullOccupyFamilyGID = FamilyGID;
                cities.bOccupyCityNum = 1;
            });
            InGame.Deliver(EnmCmdID.CS_NOTIFY_FAMILY_MEMBER_UPDATE, body =>
            {
                body.stCSNotifyFamilyMemberUpdate.bMemberOpType = (byte)ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_UPDATE;
                Member(body.stCSNotifyFamilyMemberUpdate.stMemberDetail, MemberID, MemberName, ENMFamilyOfficialPosition.ENM_FAMILY_POS_MEMBER).bTaiChgOfficialPos = 2;
            });
            LuaScriptMgr.Instance.DoString("CalrinorFamilySystem = CalrinorFamilySystem or {} " +
                "function CalrinorFamilySystem.reqDeposeTaiChgFamilyOfficial(t, id) LuaTestDeposed = id:tostring() end function LuaTestGetDeposed() return LuaTestDeposed end");
            OpenFamily("FamilyTaichangToggle");
            Opened<FamilyTaiChangePanel>(UIID.UIID_FamilyMainUI);
            Click("FengGuanButton");
            Click("MemberList/1/ButtonChe");
            InGame.Deliver(EnmCmdID.CS_NOTIFY_FAMILY_MEMBER_UPDATE, body =>
            {
                body.stCSNotifyFamilyMemberUpdate.bMemberOpType = (byte)ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_LEAVE;
                body.stCSNotifyFamilyMemberUpdate.stMemberDetail.ullRoleID = MemberID;
            });
            Confirm();
            Assert.Equal(MemberID.ToString(), LuaScriptMgr.Instance.InvokeFunc<string>("LuaTestGetDeposed", false));
        }
    }
}
