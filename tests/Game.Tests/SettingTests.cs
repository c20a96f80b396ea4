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
    /// The settings, map and travel, voice, QGameKit and imperial guard jobs: the screens the player opens, what the
    /// tables and the server's messages put on them, and the requests their actions send.
    /// </summary>
    [Collection(InGame.Collection)]
    public class SettingTests
    {
        private static UISys UI
        {
            get { return Singleton<UISys>.Instance; }
        }

        private static void Close(params UIID[] ids)
        {
            foreach (UIID id in ids)
            {
                UI.DestroyUI(id, false);
            }
            Engine.Step();
        }

        private static T Tab<T>(SystemSettingUI settings) where T : Component
        {
            InGame.RunUntil(() => settings.GetComponentInChildren<T>() != null);
            Engine.Step();
            return settings.GetComponentInChildren<T>();
        }

        /// <summary>
        /// The draw tab shows the mode the server keeps (3, auto); choosing speed (2) and submitting sends that one
        /// setting and closes the window.
        /// </summary>
        [Fact]
        public void SettingsShowTheServersDrawModeAndSendTheChangedOne()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_CLIENT_SETTING_EX, body =>
            {
                body.stCSNotifyClientSettingEx.iSettingCnt = 1;
                body.stCSNotifyClientSettingEx.astSettingNode[0].iFuncID = (int)ENMClientSettingFuncId.CLIENTSET_DRAW_FIRST;
                body.stCSNotifyClientSettingEx.astSettingNode[0].iFuncValue = 3;
            });
            ClickMenu("Button_Setting");
            SystemSettingUI settings = Opened<SystemSettingUI>(UIID.UIID_SystemSettingUI);
            SysDraw draw = Tab<SysDraw>(settings);
            Assert.True(draw.m_uiAutoFirst.isOn);
            Assert.False(draw.m_uiSpeedFirst.isOn);

            int sent = InGame.Sent(EnmCmdID.CS_REQ_UPDATE_CLIENT_SETTING_EX).Count;
            Click("m_uiSpeedFirst");
            Click("SettingUI(Clone)/SubmitButton");
            CSUpdateClientSettingEx update = InGame.Next(EnmCmdID.CS_REQ_UPDATE_CLIENT_SETTING_EX, sent).stBody.stCSUpdateClientSettingEx;
            Assert.Equal(1, update.iSettingCnt);
            Assert.Equal((int)ENMClientSettingFuncId.CLIENTSET_DRAW_FIRST, update.astSettingNode[0].iFuncID);
            Assert.Equal(2, update.astSettingNode[0].iFuncValue);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_SystemSettingUI) == null);
        }

        /// <summary>Feedback without text is not sent; with text it goes with the kind picked.</summary>
        [Fact]
        public void FeedbackIsSentOnlyWithText()
        {
            InGame.Enter();
            ClickMenu("Button_Setting");
            SystemSettingUI settings = Opened<SystemSettingUI>(UIID.UIID_SystemSettingUI);
            Click("SuggestToggle");
            Tab<SysSuggest>(settings);
            int sent = InGame.Sent(EnmCmdID.CS_REQ_FEEDBACK).Count;
            Click("SuggestButton");
            Engine.Step();
            Assert.Equal(sent, InGame.Sent(EnmCmdID.CS_REQ_FEEDBACK).Count);

            Assert.True(InGame.Type("m_uiSuggestInput", "Too slow"));
            Click("m_uiItemType");
            Click("SuggestButton");
            CSReqFeedback feedback = InGame.Next(EnmCmdID.CS_REQ_FEEDBACK, sent).stBody.stCSReqFeedback;
            Assert.Equal("Too slow", StringUtility.UTF8BytesToString(ref feedback.szFeedback));
            Assert.Equal((byte)EnmFeedbackType.ENM_FEEDBACK_TYPE_ITEM, feedback.bFeedbackType);
            Close(UIID.UIID_SystemSettingUI);
        }

        /// <summary>
        /// The small map opens the map of map 1 with its two monster areas; its world map flies nowhere from the map the
        /// hero is on, and to map 2 asks the mall for the transfer scroll the hero lacks.
        /// </summary>
        [Fact]
        public void MapListsTheMonsterAreasAndTheWorldMapAsksForAScroll()
        {
            InGame.Enter();
            Click("Image_BG");
            Map map = Opened<Map>(UIID.UIID_MapUI);
            Assert.EndsWith("Map1", map.m_textTitle.text);
            Click("MonsterToggle");
            Assert.Equal(new string[] { "Monster area 1(1級)", "Monster area 2(1級)" },
                map.m_menuGrid.GetComponentsInChildren<Map_ItemInfo>().Select(row => row.transform.Find("Text").GetComponent<Text>().text).ToArray());

            Click("WorldMapButton");
            WorldMap world = Opened<WorldMap>(UIID.UIID_WorldMapUI);
            int asked = InGame.Sent(EnmCmdID.CS_REQ_GET_MALL_ITEM_PRICE).Count;
            Click("WorldMap(Clone)/Pieces/Map1");
            Engine.Step();
            Assert.Equal(asked, InGame.Sent(EnmCmdID.CS_REQ_GET_MALL_ITEM_PRICE).Count);
            Click("WorldMap(Clone)/Pieces/Map2");
            InGame.Next(EnmCmdID.CS_REQ_GET_MALL_ITEM_PRICE, asked);
            Close(UIID.UIID_WorldMapUI, UIID.UIID_MapUI);

            // In the city war's field (dungeon 0x10) the world map only walks the hero there: no scroll is asked.
            ISceneMgr scenes = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            int home = scenes.GetSceneCountryID();
            CityWarMsgSender.RequestEnterCityWar(1);
            InGame.RunUntil(() => GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager).GetDungeonID() == 0x10 && InGame.InWorld());
            Click("Image_BG");
            Click("WorldMapButton");
            Opened<WorldMap>(UIID.UIID_WorldMapUI);
            asked = InGame.Sent(EnmCmdID.CS_REQ_GET_MALL_ITEM_PRICE).Count;
            Click("WorldMap(Clone)/Pieces/Map2");
            Engine.Step();
            Assert.Equal(asked, InGame.Sent(EnmCmdID.CS_REQ_GET_MALL_ITEM_PRICE).Count);
            Close(UIID.UIID_WorldMapUI, UIID.UIID_MapUI);
            InGame.Deliver(EnmCmdID.CS_NOTIFY_CHANGE_MAP, body => { body.stCSNotifyChangeMap.dwMapStaticID = 1; body.stCSNotifyChangeMap.iCountryID = home; });
            InGame.RunUntil(() => GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager).GetDungeonID() == 0 && InGame.InWorld());
        }

        /// <summary>The voice bar's room list asks the server for the room picked (the second: family, 2).</summary>
        [Fact]
        public void VoiceRoomPickedInTheBarIsAskedOfTheServer()
        {
            InGame.Enter();
            int sent = InGame.Sent(EnmCmdID.CS_REQ_CHANGE_VOICE_ROOM).Count;
            Click("RoomComboBox");
            Click("RoomComboBox/Mask/DownList/Button1");
            Assert.Equal((byte)ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_FAMILY, InGame.Next(EnmCmdID.CS_REQ_CHANGE_VOICE_ROOM, sent).stBody.stCSReqChangeVoiceRoom.bRoomType);
        }

        /// <summary>
        /// The room's console (its settings button's call, once the server gave the summon cool-down) holds the music
        /// player: an empty search asks nothing, a word asks the server, and the two songs it finds are listed.
        /// </summary>
        [Fact]
        public void MusicSearchAsksTheServerAndListsItsSongs()
        {
            InGame.Enter();
            UI.GetUI<UIRealtimeVoice_Stable>(UIID.UIID_RealtimeVoice_Stable).m_VoiceAttach.OnSettingClicked();
            InGame.Deliver(EnmCmdID.CS_RES_GET_SUMMON_VOICE_ROOM_CD, body => body.stCSResGetSummonVoiceRoomCD.iRemainSec = 0);
            UIRealtimeVoiceConsole console = Opened<UIRealtimeVoiceConsole>(UIID.UIID_RealtimeVoice_Console);
            Assert.Equal(UIRealtimeVoiceConsole.COUNTRY_ROOM_NAME, console.m_TitleText.text);
            InGame.RunUntil(() => console.GetComponentInChildren<UIMusicPlayController>() != null);
            Engine.Step();

            int sent = InGame.Sent(EnmCmdID.CS_REQ_SEARCH_QQMUSIC).Count;
            Click("MusicPlayer(Clone)/SearchButton");
            Assert.Equal(sent, InGame.Sent(EnmCmdID.CS_REQ_SEARCH_QQMUSIC).Count);
            Assert.True(InGame.Type("SearchInput", "rain"));
            Click("MusicPlayer(Clone)/SearchButton");
            CSReqSearchQQMusic search = InGame.Next(EnmCmdID.CS_REQ_SEARCH_QQMUSIC, sent).stBody.stCSReqSearchQQMusic;
            Assert.Equal("rain", StringUtility.UTF8BytesToString(ref search.szKeywords));

            InGame.Deliver(EnmCmdID.CS_RES_SEARCH_QQMUSIC, body =>
            {
                CSResSearchQQMusic found = body.stCSResSearchQQMusic;
                found.dwPage = 1;
                found.dwNum = 2;
                for (int i = 0; i < 2; i++)
                {
                    found.astSongInfoList[i].szSongID = StringUtility.StringToUTF8Bytes("song" + (i + 1));
                    found.astSongInfoList[i].szSongName = StringUtility.StringToUTF8Bytes("Song " + (i + 1));
                    found.astSongInfoList[i].szSinger = StringUtility.StringToUTF8Bytes("Singer");
                }
            });
            Engine.Step();
            Assert.Equal(new string[] { "Song 1", "Song 2" }, console.GetComponentsInChildren<MusicScrollItem>()
                .Where(row => row.m_SearchRootGo.activeSelf).Select(row => row.m_SearchMusicNameText.text).ToArray());
            Close(UIID.UIID_RealtimeVoice_Console);
        }

        /// <summary>
        /// The live hall's in-game panel, as the QGameKit system opens it, starts with both its views folded (the hall
        /// shows over it) and its close button ends the broadcast and removes it.
        /// </summary>
        [Fact]
        public void LiveHallPanelStartsFoldedAndCloses()
        {
            InGame.Enter();
            UI.ReqLoadUI(UIID.UIID_QGameKitUIPanel);
            QGameKitUIPanel panel = Opened<QGameKitUIPanel>(UIID.UIID_QGameKitUIPanel);
            Assert.False(panel.mMinObj.activeSelf);
            Assert.False(panel.mMaxObj.activeSelf);
            Click("QGameKitUIPanel(Clone)/CloseButton");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_QGameKitUIPanel) == null);
        }

        /// <summary>The imperial guard's panel asks the server for the red-name kills and shows its answer (2 of 5).</summary>
        [Fact]
        public void GuardPanelShowsTheServersKillCount()
        {
            InGame.Enter();
            int sent = InGame.Sent(EnmCmdID.CS_COUNTRY_REQ_GET_NO_RED_KILL_INFO).Count;
            UI.ReqLoadUI(UIID.UIID_JWWUI);
            JWWUI guard = Opened<JWWUI>(UIID.UIID_JWWUI);
            Assert.Equal(1, InGame.Next(EnmCmdID.CS_COUNTRY_REQ_GET_NO_RED_KILL_INFO, sent).stBody.stReqGetNoRedKillInfo.iReserve);
            InGame.Deliver(EnmCmdID.CS_COUNTRY_RES_GET_NO_RED_KILL_INFO, body =>
            {
                body.stResGetNoRedKillInfo.bCurrKillNum = 2;
                body.stResGetNoRedKillInfo.bMaxKillNum = 5;
            });
            Assert.Equal("2/5", guard.KillCount.text);
            Close(UIID.UIID_JWWUI);
        }
    }
}
