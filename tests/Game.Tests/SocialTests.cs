using System.Linq;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game.Tests.Player;

namespace Game.Tests
{
    /// <summary>
    /// The social jobs from the main screen: the screens the player opens, what the server's messages put on them,
    /// and the requests their actions send.
    /// </summary>
    [Collection(InGame.Collection)]
    public class SocialTests
    {
        private static UISys UI
        {
            get { return Singleton<UISys>.Instance; }
        }

        private static string Text(byte[] bytes)
        {
            return StringUtility.UTF8BytesToString(ref bytes);
        }

        private static byte[] Bytes(string text)
        {
            return StringUtility.StringToUTF8Bytes(text);
        }

        private static void Close(params UIID[] ids)
        {
            foreach (UIID id in ids)
            {
                UI.DestroyUI(id, false);
            }
            Engine.Step();
        }

        /// <summary>
        /// The chat panel sends what the player types on the picked channel (country: server channel 7), and shows the
        /// speech the server hands back; with nothing typed, the send button opens the common phrases instead.
        /// </summary>
        [Fact]
        public void ChatPanelSendsTypedTextAndShowsTheServersSpeech()
        {
            InGame.Enter();
            Close(UIID.UIID_ChatPanelUI, UIID.UIID_ChatLinkPanel);
            Click("OpenChatPanelButton");
            ChatPanelUI chat = Opened<ChatPanelUI>(UIID.UIID_ChatPanelUI);
            Click("CountryToggle");
            int speeches = InGame.Sent(EnmCmdID.CS_REQ_SPEAK).Count;
            Click("SendButton");
            Assert.NotNull(Opened<ChatLinkPanel>(UIID.UIID_ChatLinkPanel));
            Assert.True(UI.GetUI<ChatLinkPanel>(UIID.UIID_ChatLinkPanel).kCommonInputToggle.isOn);
            Close(UIID.UIID_ChatLinkPanel);

            Assert.True(InGame.Type("InputField", "hello all"));
            Click("SendButton");
            CSReqSpeak speak = InGame.Next(EnmCmdID.CS_REQ_SPEAK, speeches).stBody.stCSReqSpeak;
            Assert.Equal(7u, speak.dwType);
            Assert.Equal("hello all", Text(speak.szContent));
            Assert.Equal(speeches + 1, InGame.Sent(EnmCmdID.CS_REQ_SPEAK).Count);
            InGame.RunUntil(() => chat.m_ChatContentRoot.GetComponentsInChildren<ImageText>().Any(t => t.text == "hello all"));
        }

        /// <summary>The chat settings send the main-screen channels the player leaves on when the screen closes.</summary>
        [Fact]
        public void ChatSettingsSendTheChannelsShownOnTheMainScreen()
        {
            InGame.Enter();
            Close(UIID.UIID_ChatPanelUI, UIID.UIID_ChatSettingUI);
            Click("OpenChatPanelButton");
            Opened<ChatPanelUI>(UIID.UIID_ChatPanelUI);
            Click("SettingButton");
            ChatSettingUI settings = Opened<ChatSettingUI>(UIID.UIID_ChatSettingUI);
            settings.ToggleMainShow_World.isOn = true;
            Click("MainShowWorld");
            int updates = InGame.Sent(EnmCmdID.CS_REQ_UPDATE_CLIENT_SETTING_EX).Count;
            Click("ChatSettingUI(Clone)/CloseButton");
            CSUpdateClientSettingEx update = InGame.Next(EnmCmdID.CS_REQ_UPDATE_CLIENT_SETTING_EX, updates).stBody.stCSUpdateClientSettingEx;
            ClientSettingNode world = update.astSettingNode.Take(update.iSettingCnt).Single(n => n.iFuncID == (int)EnmClientSetting.ENUM_CLIENT_SETTING_CHAT_WORLD);
            Assert.Equal(0, world.iFuncValue);
        }

        /// <summary>
        /// The settings' general tab opens the region list, whose names come from the chat region table; saving the
        /// picked one sends its number.
        /// </summary>
        [Fact]
        public void RegionSelectSendsThePickedRegion()
        {
            InGame.Enter();
            Close(UIID.UIID_SystemSettingUI, UIID.UIID_SelectChatRegionUI);
            ClickMenu("Button_Setting");
            Opened<SystemSettingUI>(UIID.UIID_SystemSettingUI);
            Click("GeneralToggle");
            InGame.RunUntil(() => GameObject.Find("SelectRegionButton") != null);
            Click("SelectRegionButton");
            SelectRegionUI regions = Opened<SelectRegionUI>(UIID.UIID_SelectChatRegionUI);
            Assert.Equal(new[] { "Region 1", "Region 2" }, regions.transRoot.GetComponentsInChildren<Text>().Take(2).Select(t => t.text));
            Click("Regions/Region(Clone)");
            int updates = InGame.Sent(EnmCmdID.CS_REQ_UPDATE_CLIENT_SETTING_EX).Count;
            Click("SaveButton");
            CSUpdateClientSettingEx update = InGame.Next(EnmCmdID.CS_REQ_UPDATE_CLIENT_SETTING_EX, updates).stBody.stCSUpdateClientSettingEx;
            Assert.Equal((int)ENMClientSettingFuncId.CLIENTSET_SELECTED_CHAT_REGION, update.astSettingNode[0].iFuncID);
            Assert.Equal(1, update.astSettingNode[0].iFuncValue);
            Close(UIID.UIID_SystemSettingUI);
        }

        /// <summary>
        /// The friend list the server sends shows on the contacts tab; a search sends the typed name, and one of less
        /// than two characters is refused with a message.
        /// </summary>
        [Fact]
        public void FriendsShowTheServersListAndSearchSendsTheName()
        {
            InGame.Enter();
            Close(UIID.UIID_FriendUI, UIID.UIID_MessageBox);
            InGame.Deliver(EnmCmdID.CS_NOTIFY_FRIEND_LIST_INFO, body =>
            {
                body.stCSNotifyFriendListInfo.iFriendCnt = 2;
                for (int i = 0; i < 2; i++)
                {
                    CSOneFriendInfo friend = body.stCSNotifyFriendListInfo.astFriendInfo[i];
                    friend.ullRoleID = 9001u + (ulong)i;
                    friend.szName = Bytes("Friend " + (i + 1));
                    friend.iLevel = 10;
                    friend.bOnlineFlag = 1;
                }
            });
            ClickMenu("Button_Friend");
            Opened<FriendUI>(UIID.UIID_FriendUI);
            ContactsFriendItem[] rows = GameObject.Find("FriendList").GetComponentsInChildren<ContactsFriendItem>();
            Assert.Contains("Friend 1", rows.Select(r => r.m_texName.text));
            Assert.Contains("Friend 2", rows.Select(r => r.m_texName.text));

            Click("LatelyToggle");
            Click("SearchButton");
            int searches = InGame.Sent(EnmCmdID.CS_FRIEND_QUERY_PLAYER_INFO_BY_NAME_REQ).Count;
            InGame.Type("SearchInput", "Z");
            Click("QueryButton");
            Assert.NotNull(Opened<Transform>(UIID.UIID_MessageBox));
            Close(UIID.UIID_MessageBox);
            InGame.Type("SearchInput", "Zhao");
            Click("QueryButton");
            CSPKG query = InGame.Next(EnmCmdID.CS_FRIEND_QUERY_PLAYER_INFO_BY_NAME_REQ, searches);
            Assert.Equal("Zhao", Text(query.stBody.stCSFriendQueryPlayerInfoByNameReq.szSearchName));
            Assert.Equal(searches + 1, InGame.Sent(EnmCmdID.CS_FRIEND_QUERY_PLAYER_INFO_BY_NAME_REQ).Count);
            Close(UIID.UIID_FriendUI);
        }

        /// <summary>The black list the server sends shows under the contacts; removing a player, once confirmed, sends its id.</summary>
        [Fact]
        public void BlackListShowsTheServersPlayersAndRemovesOne()
        {
            InGame.Enter();
            Close(UIID.UIID_FriendUI, UIID.UIID_MessageBox);
            InGame.Deliver(EnmCmdID.CS_NOTIFY_BLACK_PLAYER_INFO, body =>
            {
                body.stCSNotifyBlackPlayerInfo.iBlackPlayerCnt = 1;
                body.stCSNotifyBlackPlayerInfo.astBlackPlayerInfo[0].ullRoleID = 9101;
                body.stCSNotifyBlackPlayerInfo.astBlackPlayerInfo[0].szRoleName = Bytes("Blocked 1");
            });
            ClickMenu("Button_Friend");
            Opened<FriendUI>(UIID.UIID_FriendUI);
            Click("BlackListButton");
            BlackListItem row = GameObject.Find("BlackList").GetComponentsInChildren<BlackListItem>().Single(r => r.uiRoleID == 9101);
            Assert.Equal("Blocked 1", row.m_texName.text);
            int removals = InGame.Sent(EnmCmdID.CS_DEL_BLACK_LIST_PLAYER_REQ).Count;
            ExecuteClick(row.transform.Find("RemoveButton").gameObject);
            Opened<Transform>(UIID.UIID_MessageBox);
            Click("MessageBox(Clone)/OKButton");
            Assert.Equal(9101u, InGame.Next(EnmCmdID.CS_DEL_BLACK_LIST_PLAYER_REQ, removals).stBody.stCSDelBlackListPlayerReq.ullTargetRoleID);
            Close(UIID.UIID_FriendUI);
        }

        private static void ExecuteClick(GameObject go)
        {
            UnityEngine.EventSystems.ExecuteEvents.Execute(go, new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current),
                UnityEngine.EventSystems.ExecuteEvents.pointerClickHandler);
            Engine.Step();
        }

        /// <summary>
        /// A private chat opened on a player (as the head menu's chat does) sends the typed text to that player by
        /// name, and the speech the server hands back shows in it.
        /// </summary>
        [Fact]
        public void PrivateChatSendsToThePlayerAndShowsTheAnswer()
        {
            InGame.Enter();
            Close(UIID.UIID_FriendUI, UIID.UIID_ChatPanelUI);
            GameKernel.Get<FriendSys>(EServiceType.FriendSys).OpenPrivateChatPanel(9201, "Pal 1", 1, 1, 10);
            Opened<FriendUI>(UIID.UIID_FriendUI);
            PrivateChatPanel chat = UI.GetUI<FriendUI>(UIID.UIID_FriendUI).GetPrivateChatPanel();
            InGame.RunUntil(() => chat.gameObject.activeInHierarchy);
            Assert.Equal("Pal 1", chat.m_TexChatName.text);
            int speeches = InGame.Sent(EnmCmdID.CS_REQ_SPEAK).Count;
            InGame.Type("PrivateChatPanel/InputField", "hi pal");
            Click("PrivateChatPanel/SendButton");
            CSReqSpeak speak = InGame.Next(EnmCmdID.CS_REQ_SPEAK, speeches).stBody.stCSReqSpeak;
            Assert.Equal("Pal 1", Text(speak.szTargetName));
            Assert.Equal("hi pal", Text(speak.szContent));
            InGame.Deliver(EnmCmdID.CS_NOTIFY_SPEAK, body =>
            {
                body.stCSNotifySpeak.dwType = speak.dwType;
                body.stCSNotifySpeak.ullSpeakerRoleID = 9201;
                body.stCSNotifySpeak.szSpeakerRoleName = Bytes("Pal 1");
                body.stCSNotifySpeak.ullTargetRoleID = ActorUtility.GetHeroRoleID();
                body.stCSNotifySpeak.szContent = Bytes("hello back");
            });
            InGame.RunUntil(() => chat.m_GoChatContentList.GetComponentsInChildren<ImageText>().Any(t => t.text == "hello back"));
            Close(UIID.UIID_FriendUI);
        }

        /// <summary>The platform friends' ranking asks the server, shows its answer, and a gift goes to the picked friend.</summary>
        [Fact]
        public void PlatformFriendsShowTheRankingAndSendAGift()
        {
            InGame.Enter();
            Close(UIID.UIID_FriendUI);
            ClickMenu("Button_Friend");
            Opened<FriendUI>(UIID.UIID_FriendUI);
            Click("SnsToggle");
            InGame.Deliver(EnmCmdID.CS_SNS_GET_RELA_RANK_INFO_RES, body =>
            {
                body.stCSSnsGetRelaRankInfoRes.iRelaFriendCnt = 2;
                for (int i = 0; i < 2; i++)
                {
                    CSSnsRelaFriendNode node = body.stCSSnsGetRelaRankInfoRes.astRelaFriendInfo[i];
                    node.ullRoleID = 9301u + (ulong)i;
                    node.szNickName = Bytes("Player " + (i + 1));
                    node.szGameName = Bytes("Role " + (i + 1));
                }
            });
            SnsFriendItem[] rows = GameObject.Find("SnsList").GetComponentsInChildren<SnsFriendItem>();
            Assert.Equal(new[] { "Player 1", "Player 2" }, rows.Select(r => r.m_TexPlayerName.text));
            int gifts = InGame.Sent(EnmCmdID.CS_SNS_SEND_GIFT_REQ).Count;
            ExecuteClick(rows[1].m_objSendGift);
            Assert.Equal(9302u, InGame.Next(EnmCmdID.CS_SNS_SEND_GIFT_REQ, gifts).stBody.stCSSnsSendGiftReq.ullRoleID);
            Close(UIID.UIID_FriendUI);
        }

        /// <summary>
        /// The mail list the server sends shows on the mail tab; a mail opens in the detail screen with its text and
        /// is reported read. New system mail the server sends after a personal one is listed, also in an empty box.
        /// </summary>
        [Fact]
        public void MailShowsTheServersMailsAndOpensOne()
        {
            InGame.Enter();
            Close(UIID.UIID_FriendUI, UIID.UIID_MailDetail_UI);
            ClickMenu("Button_Friend");
            Opened<FriendUI>(UIID.UIID_FriendUI);
            Click("EmailToggle");
            System.Action<CSMsgBody> mailList = body =>
            {
                body.stCSResGetMailList.iMailCount = 2;
                for (int i = 0; i < 2; i++)
                {
                    CSMailDetail mail = body.stCSResGetMailList.astMailList[i];
                    mail.ullMailGID = 9401u + (ulong)i;
                    mail.szMailFromRoleName = Bytes("System");
                    mail.stMailTempInfo.displayType = (byte)EnmClientDisplayType.DISPLAY_TYPE_SYSTEM;
                    mail.stMailTempInfo.title = Bytes("Mail " + (i + 1));
                    mail.stMailTempInfo.content = Bytes("Text " + (i + 1));
                }
            };
            InGame.Deliver(EnmCmdID.CS_RES_GET_MAIL_LIST, mailList);
            // A later refresh of the same list replaces the rows.
            InGame.Deliver(EnmCmdID.CS_RES_GET_MAIL_LIST, mailList);
            Engine.Step();
            MailSnapShot[] rows = GameObject.Find("MailRoot").GetComponentsInChildren<MailSnapShot>();
            Assert.Equal(new[] { "Mail 1", "Mail 2" }, rows.Select(r => r.m_TitleText.text).Take(2));
            Assert.Single(rows, r => r.m_TitleText.text == "Mail 2");
            int reads = InGame.Sent(EnmCmdID.CS_REQ_READ_MAIL).Count;
            ExecuteClick(rows[1].gameObject);
            MailDetail detail = Opened<MailDetail>(UIID.UIID_MailDetail_UI);
            Assert.Equal("Text 2", detail.m_ContentText.text);
            Assert.Equal(9402u, InGame.Next(EnmCmdID.CS_REQ_READ_MAIL, reads).stBody.stCSReqReadMail.ullMailID);
            Close(UIID.UIID_MailDetail_UI);

            InGame.Deliver(EnmCmdID.CS_RES_GET_MAIL_LIST, body => body.stCSResGetMailList.iMailCount = 0);
            InGame.Deliver(EnmCmdID.CS_RES_GET_NEW_MAIL, body =>
            {
                body.stCSResGetNewMail.iNewMailCount = 2;
                for (int i = 0; i < 2; i++)
                {
                    CSMailDetail mail = body.stCSResGetNewMail.astNewMailList[i];
                    mail.ullMailGID = 9403u + (ulong)i;
                    mail.stMailTempInfo.displayType = (byte)(i == 0 ? EnmClientDisplayType.DISPALY_TYPE_PERSONAL : EnmClientDisplayType.DISPLAY_TYPE_SYSTEM);
                    mail.stMailTempInfo.title = Bytes("Mail " + (i + 3));
                }
            });
            rows = GameObject.Find("MailRoot").GetComponentsInChildren<MailSnapShot>();
            Assert.Contains("Mail 4", rows.Select(r => r.m_TitleText.text));
            Close(UIID.UIID_FriendUI);
        }

        /// <summary>
        /// The team hall's recruiting tab asks for the teams and lists the server's answer; creating a team from the
        /// task panel releases a recruit with the typed declaration, and one too long is refused.
        /// </summary>
        [Fact]
        public void TeamHallListsRecruitingTeamsAndReleasesARecruit()
        {
            InGame.Enter();
            Close(UIID.UIID_TeamMainUI, UIID.UIID_TeamRecruitUI, UIID.UIID_MessageBox);
            InGame.RunUntil(() => InGame.Click("TeamToggle") && UI.GetUI(UIID.UIID_TeamMainUI) != null);
            Opened<TeamMainUI>(UIID.UIID_TeamMainUI);
            int lists = InGame.Sent(EnmCmdID.CS_TEAM_GET_RECRUIT_LIST_REQ).Count;
            Click("FindTeamToggle");
            InGame.Next(EnmCmdID.CS_TEAM_GET_RECRUIT_LIST_REQ, lists);
            InGame.Deliver(EnmCmdID.CS_TEAM_GET_RECRUIT_LIST_RES, body =>
            {
                body.stCSTeamGetRecruitListRes.iListCnt = 2;
                for (int i = 0; i < 2; i++)
                {
                    CSRecruitTeamNode team = body.stCSTeamGetRecruitListRes.astRecruitList[i];
                    team.ullTeamID = 9501u + (ulong)i;
                    team.szLeaderRoleName = Bytes("Leader " + (i + 1));
                    team.iActID = 1;
                    team.iMemberCnt = 2;
                }
            });
            YLScrollItem[] rows = GameObject.Find("RecruitingTeamList/List").GetComponentsInChildren<YLScrollItem>();
            Assert.Equal(new[] { "Leader 1的隊伍", "Leader 2的隊伍" }, rows.Select(r => r.ParasText[0].text));
            Assert.Equal("Activity 1", rows[0].ParasText[3].text);
            Close(UIID.UIID_TeamMainUI);

            Click("CreateTeamButton");
            Opened<Transform>(UIID.UIID_TeamRecruitUI);
            int recruits = InGame.Sent(EnmCmdID.CS_TEAM_RELEASE_RECRUIT_REQ).Count;
            InGame.Type("DeclarationInput", new string('x', 31));
            Click("TeamRecruitUI(Clone)/RecruitButton");
            Assert.NotNull(Opened<Transform>(UIID.UIID_MessageBox));
            Close(UIID.UIID_MessageBox);
            InGame.Type("DeclarationInput", "join us");
            Click("TeamRecruitUI(Clone)/RecruitButton");
            CSTeamReleaseRecruitReq recruit = InGame.Next(EnmCmdID.CS_TEAM_RELEASE_RECRUIT_REQ, recruits).stBody.stCSTeamReleaseRecruitReq;
            Assert.Equal("join us", Text(recruit.szRecruitInfo));
            Assert.Equal(1, recruit.iActID);
            Assert.Equal(recruits + 1, InGame.Sent(EnmCmdID.CS_TEAM_RELEASE_RECRUIT_REQ).Count);
            Close(UIID.UIID_TeamMainUI, UIID.UIID_TeamRecruitUI);
        }

        /// <summary>
        /// The stand-in lists the teams its roles recruit for: the hero's recruit (released as the recruit screen does)
        /// is in the team hall's find-team list.
        /// </summary>
        [Fact]
        public void TeamHallListsTheHerosRecruitFromTheServer()
        {
            InGame.Enter();
            Close(UIID.UIID_TeamMainUI, UIID.UIID_TeamRecruitUI, UIID.UIID_MessageBox);
            int recruits = InGame.Sent(EnmCmdID.CS_TEAM_RELEASE_RECRUIT_REQ).Count;
            TeamMsgSender.RequestTeamReleaseRecruit(1, "all welcome");
            InGame.Next(EnmCmdID.CS_TEAM_RELEASE_RECRUIT_REQ, recruits);
            InGame.RunUntil(() => InGame.Click("TeamToggle") && UI.GetUI(UIID.UIID_TeamMainUI) != null);
            Opened<TeamMainUI>(UIID.UIID_TeamMainUI);
            Click("FindTeamToggle");
            InGame.RunUntil(() => GameObject.Find("RecruitingTeamList/List").GetComponentsInChildren<YLScrollItem>()
                .Any(row => row.ParasText[0].text == InGame.HeroName + "的隊伍" && row.ParasText[4].text == "all welcome"));
            Close(UIID.UIID_TeamMainUI);
        }

        /// <summary>
        /// In a team the server forms with another leader, the task panel's follow button asks to follow the leader.
        /// </summary>
        [Fact]
        public void FollowButtonAsksToFollowTheTeamLeader()
        {
            InGame.Enter();
            InGame.RunUntil(() => InGame.Click("TeamToggle") && GameObject.Find("TeamMemberPanel") != null);
            InGame.Deliver(EnmCmdID.CS_TEAM_ADD_MEMBER_NOTIFY, body =>
            {
                CSTeamAddMemberNotify team = body.stCSTeamAddMemberNotify;
                team.ullTeamID = 9601;
                team.iAddMemberCnt = 2;
                team.astAddTeamMembers[0].ullRoleID = 9602;
                team.astAddTeamMembers[0].szName = Bytes("Leader");
                team.astAddTeamMembers[0].bMemberFlag = 1;
                team.astAddTeamMembers[1].ullRoleID = ActorUtility.GetHeroRoleID();
                team.astAddTeamMembers[1].szName = Bytes(InGame.HeroName);
            });
            InGame.RunUntil(() => GameObject.Find("FollowArmyButton/Follow") != null);
            int follows = InGame.Sent(EnmCmdID.CS_REQ_FOLLOW_TEAM_ARMY).Count;
            Click("FollowArmyButton");
            InGame.Next(EnmCmdID.CS_REQ_FOLLOW_TEAM_ARMY, follows);
        }

        /// <summary>
        /// After the game server's reconnect login the team is asked for again, and the server's answer puts the
        /// members the disconnect cleared back on the task panel.
        /// </summary>
        [Fact]
        public void ReconnectLoginRebuildsTheTeamFromTheServer()
        {
            InGame.Enter();
            InGame.RunUntil(() => InGame.Click("TeamToggle") && GameObject.Find("TeamMemberPanel") != null);
            IServerEventHandler teamSys = (IServerEventHandler)GameKernel.Get(EServiceType.TeamSys);
            teamSys.OnSrvDisConnected(eYlmConnectorType.GameSvr);
            int asks = InGame.Sent(EnmCmdID.CS_TEAM_GET_TEAM_INFO_REQ).Count;
            teamSys.OnSrvReconnectLogin(eYlmConnectorType.GameSvr);
            InGame.Next(EnmCmdID.CS_TEAM_GET_TEAM_INFO_REQ, asks);
            InGame.Deliver(EnmCmdID.CS_TEAM_GET_TEAM_INFO_RES, body =>
            {
                CSTeamGetTeamInfoRes team = body.stCSTeamGetTeamInfoRes;
                team.ullTeamID = 9611;
                team.astMemberInfo[0].ullRoleID = ActorUtility.GetHeroRoleID();
                team.astMemberInfo[0].bMemberFlag = 1;
                team.astMemberInfo[1].ullRoleID = 9612;
                team.astMemberInfo[1].szName = Bytes("Mate");
            });
            Assert.Equal("Mate", GameObject.Find("TeamMemberPanel/Member1/Name").GetComponent<Text>().text);
            teamSys.OnSrvDisConnected(eYlmConnectorType.GameSvr);
        }

        /// <summary>Following a player or an NPC asks the server where the target stands.</summary>
        [Fact]
        public void FollowingATargetAsksForItsPosition()
        {
            InGame.Enter();
            int asks = InGame.Sent(EnmCmdID.CS_REQ_GET_FOLLOW_ACTOR_POS).Count;
            GameApi.ReqFollow(9701, (byte)EFollowType.EFOLLOWTYPE_NPCID);
            CSReqGetFollowActorPos ask = InGame.Next(EnmCmdID.CS_REQ_GET_FOLLOW_ACTOR_POS, asks).stBody.stCSReqGetFollowActorPos;
            Assert.Equal(9701u, ask.ullGid);
            GameKernel.Get<IFollowSys>(EServiceType.FollowSys).CancelFollow();
        }

        /// <summary>
        /// The sworn-brother tab shows the group the server describes; its notice editor sends the typed notice.
        /// </summary>
        [Fact]
        public void SwornBrothersShowTheGroupAndSetItsNotice()
        {
            InGame.Enter();
            Close(UIID.UIID_FriendUI, UIID.UIID_JieYiModifyNotice);
            ClickMenu("Button_Friend");
            Opened<FriendUI>(UIID.UIID_FriendUI);
            Click("JieYiToggle");
            InGame.Deliver(EnmCmdID.CS_RES_JIEYI_INFO, body =>
            {
                CSResJieYiInfo info = body.stCSResJieYiInfo;
                info.ullJieYiID = 9801;
                info.szName = Bytes("Brothers");
                info.wMemberNum = 2;
                info.astMemberList[0].ullRoleID = ActorUtility.GetHeroRoleID();
                info.astMemberList[0].szRoleName = Bytes(InGame.HeroName);
                info.astMemberList[0].bOfficialPos = 1;
                info.astMemberList[1].ullRoleID = 9802;
                info.astMemberList[1].szRoleName = Bytes("Brother 2");
                info.astMemberList[1].bOfficialPos = 2;
            });
            JieYiMainUi tab = UI.GetUI(UIID.UIID_FriendUI).GetComponentInChildren<JieYiMainUi>();
            InGame.RunUntil(() => tab.m_MainPanel.activeSelf);
            Assert.Equal("Brothers", tab.m_JieYiName.text);
            Assert.Equal("2", tab.m_JieYiMemCount.text);
            InGame.RunUntil(() => tab.m_ScrollMemList.GetComponentsInChildren<JieyiMemItem>().Any(m => m.m_Name.text == "Brother 2" && m.m_Official.text == "Title 2"));

            Click("EditNoticeButton");
            Opened<JieyiModifyNotice>(UIID.UIID_JieYiModifyNotice);
            int notices = InGame.Sent(EnmCmdID.CS_REQ_SET_JIEYI_ANNOUNCEMENT).Count;
            InGame.Type("NoticeInput", "meet at noon");
            Click("JieyiModifyNotice(Clone)/OKButton");
            Assert.Equal("meet at noon", Text(InGame.Next(EnmCmdID.CS_REQ_SET_JIEYI_ANNOUNCEMENT, notices).stBody.stCSReqSetJieYiAnnouncement.szAnnouncement));
            Close(UIID.UIID_JieYiModifyNotice, UIID.UIID_FriendUI);
        }

        /// <summary>
        /// The lucky-money button shows once the server counts an envelope; its list shows the server's envelopes,
        /// and opening one sends its id. A list still due for a tab left since is that tab's and stays off the new one.
        /// </summary>
        [Fact]
        public void LuckyMoneyListsTheServersEnvelopesAndOpensOne()
        {
            InGame.Enter();
            Close(UIID.UIID_GetLuckyMoneyUI);
            InGame.Deliver(EnmCmdID.CS_NOTIFY_MY_BONUS_NUM, body => body.stCSNotifyMyBonusNum.iNum = 1);
            InGame.RunUntil(() => GameObject.Find("Button_LuckyMoney") != null);
            // The stand-in answers each list request of the screen; the test's own list goes in once all are in.
            int answers = 0;
            int asked = InGame.Sent(EnmCmdID.CS_REQ_GET_BONUS_LIST).Count;
            MsgProcessCallback counted = (result, msg) => answers++;
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_BONUS_LIST, counted);
            ClickMenu("Button_LuckyMoney");
            GetLuckyMoneyUI list = Opened<GetLuckyMoneyUI>(UIID.UIID_GetLuckyMoneyUI);
            InGame.RunUntil(() => answers >= 2 && answers == InGame.Sent(EnmCmdID.CS_REQ_GET_BONUS_LIST).Count - asked);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_BONUS_LIST, counted);
            InGame.Deliver(EnmCmdID.CS_RSP_GET_BONUS_LIST, body =>
            {
                body.stCSRspGetBonusList.bBonusNum = 2;
                for (int i = 0; i < 2; i++)
                {
                    BonusListNode node = body.stCSRspGetBonusList.astBonusInfo[i];
                    node.ullBonusGID = 9901u + (ulong)i;
                    node.bBonusStat = (byte)EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN;
                    node.bRangeType = 1;
                    node.szSenderRoleName = Bytes("Sender " + (i + 1));
                }
            });
            Text[] senders = list.m_layout.GetComponentsInChildren<Text>().Where(t => t.name == "TextName").ToArray();
            Assert.Equal(new[] { "Sender 1", "Sender 2" }, senders.Select(t => t.text));
            int opens = InGame.Sent(EnmCmdID.CS_REQ_OPEN_BONUS).Count;
            ExecuteClick(senders[0].transform.parent.Find("OpenBtn").gameObject);
            Assert.Equal(9901u, InGame.Next(EnmCmdID.CS_REQ_OPEN_BONUS, opens).stBody.stCSReqOpenBonus.ullBonusGID);

            Assert.True(InGame.Click("WaitOpenButton"));
            Assert.True(InGame.Click("MySelfButton"));
            InGame.Deliver(EnmCmdID.CS_RSP_GET_BONUS_LIST, body =>
            {
                body.stCSRspGetBonusList.bBonusNum = 1;
                body.stCSRspGetBonusList.astBonusInfo[0].bBonusStat = (byte)EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN;
                body.stCSRspGetBonusList.astBonusInfo[0].szSenderRoleName = Bytes("Sender 3");
            });
            Engine.Step();
            Assert.Empty(list.m_layout.GetComponentsInChildren<Text>().Where(t => t.name == "TextName"));
            Close(UIID.UIID_GetLuckyMoneyUI, UIID.UIID_ShowLuckyMoneyUI);
        }

        /// <summary>
        /// The chat link panel's lucky-money button opens the send screen on the country channel, under the rules the
        /// server sent at login; raising the amount by one step sends that much silver to the country.
        /// </summary>
        [Fact]
        public void LuckyMoneySendsTheRaisedAmountToTheCountry()
        {
            InGame.Enter();
            Close(UIID.UIID_ChatPanelUI, UIID.UIID_ChatLinkPanel, UIID.UIID_SetLuckyMoneyUI);
            Click("OpenChatPanelButton");
            Opened<ChatPanelUI>(UIID.UIID_ChatPanelUI);
            Click("CountryToggle");
            Click("LinkButton");
            Opened<ChatLinkPanel>(UIID.UIID_ChatLinkPanel);
            Click("BonusButton");
            Opened<SetLuckyMoneyUI>(UIID.UIID_SetLuckyMoneyUI);
            Click("AddMoneyButton");
            int sends = InGame.Sent(EnmCmdID.CS_REQ_SEND_BONUS).Count;
            Click("SetLuckyMoneyUI(Clone)/SendButton");
            CSReqSendBonus send = InGame.Next(EnmCmdID.CS_REQ_SEND_BONUS, sends).stBody.stCSReqSendBonus;
            Assert.Equal(2, send.bRangeType);
            Assert.Equal(20000, send.iBonusValue);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_SetLuckyMoneyUI) == null);
            Close(UIID.UIID_ChatLinkPanel, UIID.UIID_ChatPanelUI);
        }

        /// <summary>
        /// With the partner in sight, the server's notice of the partner's proposal to the hero opens the engagement
        /// screen with both names; the hero's ready button there tells the server the hero is ready.
        /// </summary>
        [Fact]
        public void EngagementOpensOnTheAnswerWithBothNamesAndSendsReady()
        {
            InGame.Enter();
            Close(UIID.UIID_EngageUI);
            InGame.Deliver(EnmCmdID.CS_NOTIFY_HERO_ENTER_MAP, body =>
            {
                body.stCSNotifyHeroEnterMap.bPlayerNum = 1;
                HeroEnterMapInfo partner = body.stCSNotifyHeroEnterMap.astHeroEnterMapInfo[0];
                partner.iGameID = 9950;
                CuttingRoleBaseInfo attrs = partner.stHeroAttrInfo;
                attrs.astAttr[0].nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID;
                attrs.astAttr[0].stValue.ullValue = 9951;
                attrs.astAttr[1].nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME;
                attrs.astAttr[1].stValue.sValue = Bytes("Partner");
                attrs.astAttr[2].nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_CHARACTER_TYPE;
                attrs.astAttr[2].stValue.iValue = 1;
                attrs.bTotal = 3;
            });
            try
            {
                InGame.Deliver(EnmCmdID.CS_NOTIFY_ANSWER_ENGAGE, body =>
                {
                    body.stCSNotifyAnswerEngage.bIsMeInviter = 0;
                    body.stCSNotifyAnswerEngage.ullOtherRoleID = 9951;
                });
                EngageUI engage = Opened<EngageUI>(UIID.UIID_EngageUI);
                Assert.Equal("Partner", engage.SrcNameText.text);
                Assert.Equal(InGame.HeroName, engage.DstNameText.text);
                int readies = InGame.Sent(EnmCmdID.CS_REQ_CONFIRM_ENGAGE_READY).Count;
                Click("ReadyEngageButton");
                Assert.Equal((byte)EnmEngageConfirmReadyOpType.ENM_ENGAGE_CONFIRM_READY,
                    InGame.Next(EnmCmdID.CS_REQ_CONFIRM_ENGAGE_READY, readies).stBody.stCSReqConfirmEngageReady.bOpType);
                int cancels = InGame.Sent(EnmCmdID.CS_REQ_CANCEL_ENGAGE).Count;
                Click("CancelEngageButton");
                Assert.Equal(9951u, InGame.Next(EnmCmdID.CS_REQ_CANCEL_ENGAGE, cancels).stBody.stCSReqCancelEngage.ullOtherRoleID);
            }
            finally
            {
                Close(UIID.UIID_EngageUI);
                InGame.Deliver(EnmCmdID.CS_NOTIFY_ACTOR_LEAVE_MAP, body =>
                {
                    body.stCSNotifyActorLeaveMap.bActorNum = 1;
                    body.stCSNotifyActorLeaveMap.aiActor[0] = 9950;
                });
            }
        }

        /// <summary>With the member gifts the server describes, the privilege screen stays open and claims the super gift.</summary>
        [Fact]
        public void PrivilegesClaimTheMemberGift()
        {
            InGame.Enter();
            Close(UIID.UIID_Privilege_UI);
            InGame.Deliver(EnmCmdID.CS_SNS_NOTIFY_JOIN_VIP_AWARD_INFO, body =>
            {
                body.stCSSnsNotifyJoinVipAwardInfo.bEntryCnt = 2;
                body.stCSSnsNotifyJoinVipAwardInfo.astAwardInfo[1].bIsSuper = 1;
            });
            ClickMenu("Button_Privilege");
            Opened<PrivilegeUI>(UIID.UIID_Privilege_UI);
            Assert.NotNull(UI.GetUI(UIID.UIID_Privilege_UI));
            int claims = InGame.Sent(EnmCmdID.CS_SNS_REQ_GET_JOIN_VIP_AWARD).Count;
            Click("QQSVip/GetButton");
            Assert.Equal(1, InGame.Next(EnmCmdID.CS_SNS_REQ_GET_JOIN_VIP_AWARD, claims).stBody.stCSSnsReqGetJoinVipAward.bIsSuper);
            Close(UIID.UIID_Privilege_UI);
        }

        /// <summary>
        /// The chat panel's beauty channel shows the streamer bar; its gift window lists the gift table's amounts and,
        /// for more than the bag holds, asks the mall for the gift's price.
        /// </summary>
        [Fact]
        public void StreamerGiftWindowShowsTheGiftsAndAsksTheirPrice()
        {
            InGame.Enter();
            Close(UIID.UIID_ChatPanelUI, UIID.UIID_ZhuBoGift);
            Click("OpenChatPanelButton");
            Opened<ChatPanelUI>(UIID.UIID_ChatPanelUI);
            Click("BeautyToggle");
            Click("SendGiftButton");
            ZBSendGiftWindow gift = Opened<ZBSendGiftWindow>(UIID.UIID_ZhuBoGift);
            Assert.Equal("(可選1,10個)", gift.m_txtNumStep.text);
            Assert.Equal("Gift 1", gift.m_FunDesc.text);
            int prices = InGame.Sent(EnmCmdID.CS_REQ_GET_MALL_ITEM_PRICE).Count;
            Click("ZhuBoZengSong(Clone)/AddButton");
            Click("ZhuBoZengSong(Clone)/SendButton");
            InGame.Next(EnmCmdID.CS_REQ_GET_MALL_ITEM_PRICE, prices);
            Close(UIID.UIID_ZhuBoGift, UIID.UIID_ChatPanelUI);
        }

        /// <summary>
        /// The chat panel's beauty channel talks to the companion (server channel 9) under the streamer bar; the
        /// voice bar's companion button opens her console.
        /// </summary>
        [Fact]
        public void BeautyChannelTalksToTheCompanion()
        {
            InGame.Enter();
            Close(UIID.UIID_ChatPanelUI, UIID.UIID_BeautyOperation);
            Click("OpenChatPanelButton");
            ChatPanelUI chat = Opened<ChatPanelUI>(UIID.UIID_ChatPanelUI);
            Click("BeautyToggle");
            Assert.True(chat.m_ZhuBOPanel.activeSelf);
            int speeches = InGame.Sent(EnmCmdID.CS_REQ_SPEAK).Count;
            InGame.Type("InputField", "hi beauty");
            Click("SendButton");
            CSReqSpeak speak = InGame.Next(EnmCmdID.CS_REQ_SPEAK, speeches).stBody.stCSReqSpeak;
            Assert.Equal(9u, speak.dwType);
            Assert.Equal("hi beauty", Text(speak.szContent));
            Close(UIID.UIID_ChatPanelUI);

            UI.GetUI<UIRealtimeVoice_Stable>(UIID.UIID_RealtimeVoice_Stable).OnBeautyOpBtnClicked();
            Assert.NotNull(Opened<UIBeautyOperation>(UIID.UIID_BeautyOperation));
            Close(UIID.UIID_BeautyOperation);
        }

        /// <summary>A war result shared from its result screen shows the player's numbers and reports the share to the server.</summary>
        [Fact]
        public void WarShareShowsTheResultAndReportsTheShare()
        {
            InGame.Enter();
            Close(UIID.UIID_WarShare);
            IShareSystem share = GameKernel.Get<IShareSystem>(EServiceType.ShareSys);
            share.SetWarShareInfo(new WarShareInfo { shareType = ShareType.CountryWarShare, myKillNum = 12, myAssistNum = 3, myRank = 5,
                attCountryID = 1, defCountryID = 2, winCountryID = 1 });
            share.Share(ShareType.CountryWarShare);
            WarShareCtrl war = Opened<WarShareCtrl>(UIID.UIID_WarShare);
            Assert.Equal("12", war.m_MyKillNum.text);
            Assert.Equal("5", war.m_MyRank.text);
            int reports = InGame.Sent(EnmCmdID.CS_REQ_SHARE_CLICK_OSS).Count;
            Click("ShareToFriendsButton");
            Assert.Equal((int)pelnelix.SubFunctionTypeDef.SUB_TYPE_COUNTRY_WAR, InGame.Next(EnmCmdID.CS_REQ_SHARE_CLICK_OSS, reports).stBody.stCSReqShareClickOss.iChannel);
            Close(UIID.UIID_WarShare);
        }

        /// <summary>
        /// The rankings list the boards the server describes as type toggles, and ask for the first board's rows.
        /// </summary>
        [Fact]
        public void RankingsListTheServersBoards()
        {
            InGame.Enter();
            Close(UIID.UIID_RankingListUI);
            InGame.Deliver(EnmCmdID.CS_RES_GET_RANK_DESC, body =>
            {
                body.stCSResGetRankDesc.nCnt = 2;
                for (int i = 0; i < 2; i++)
                {
                    RankDesc desc = body.stCSResGetRankDesc.astRankDescList[i];
                    desc.dwRankType = 2u + (uint)i;
                    desc.szRankName = Bytes("Board " + (i + 1));
                    desc.szClassName = Bytes("Class 1");
                    desc.bRankScope = 1;
                }
            });
            int asks = InGame.Sent(EnmCmdID.CS_REQ_GET_RANK_DATA).Count;
            ClickMenu("Button_RankingList");
            RankingListUI ranking = Opened<RankingListUI>(UIID.UIID_RankingListUI);
            Text[] boards = ranking.m_RankingTypeToggleGroup.GetComponentsInChildren<Text>(true).Where(t => t.name == "Label").ToArray();
            Assert.Contains("Board 1", boards.Select(t => t.text));
            Assert.Contains("Board 2", boards.Select(t => t.text));
            Assert.Equal(2u, InGame.Next(EnmCmdID.CS_REQ_GET_RANK_DATA, asks).stBody.stCSReqGetRankData.dwRankType);
            Close(UIID.UIID_RankingListUI);
        }

        /// <summary>
        /// From the start the rankings show the stand-in's level board: the roles it keeps, the hero's row among them.
        /// </summary>
        [Fact]
        public void RankingsShowTheRolesTheServerKeeps()
        {
            InGame.Enter();
            Close(UIID.UIID_RankingListUI);
            ClickMenu("Button_RankingList");
            RankingListUI ranking = Opened<RankingListUI>(UIID.UIID_RankingListUI);
            InGame.RunUntil(() => ranking.m_RankingRecordGroup.GetComponentsInChildren<Text>().Any(t => t.name == "RoleName" && t.text == InGame.HeroName));
            Close(UIID.UIID_RankingListUI);
        }
    }
}
