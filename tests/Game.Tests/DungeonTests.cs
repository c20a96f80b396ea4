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
    /// The dungeon jobs: the screens the day's list, the elder and the menu bar open, what the dungeon table and the
    /// server's messages put on them, and the requests their buttons send.
    /// </summary>
    [Collection(InGame.Collection)]
    public class DungeonTests
    {
        private static UISys UI
        {
            get { return Singleton<UISys>.Instance; }
        }

        /// <summary>Turns the menu bar's pages until the page with that button shows.</summary>
        private static void TurnMenuTo(string name)
        {
            Button button = GameObject.Find(name).GetComponent<Button>();
            for (int page = 0; page < 4 && !button.IsInteractable(); page++)
            {
                Click("Button_SwitchFuncList");
            }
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
        /// The day's dungeon opens its entry with the table's name and three challenges; Enter asks the server to open
        /// dungeon 1, the elder's team dungeon shows its own; the server's result of dungeon 1 opens the result screen.
        /// </summary>
        [Fact]
        public void DungeonEntryEntersAndTheResultShows()
        {
            InGame.Enter();
            DugeonTask task = new GameObject("Dungeon 1").AddComponent<DugeonTask>();
            task.m_ActivityID = 11;
            task.Initialize();
            task.Invole();
            PWorldCommonEnterUI entry = Opened<PWorldCommonEnterUI>(UIID.UIID_PWorldCommonEnterUI);
            Assert.Equal("Dungeon 1", entry.m_pWorldName.text);
            Assert.Equal("3", entry.m_leftTims.text);
            int opened = InGame.Sent(EnmCmdID.CS_REQ_OPEN_PWORLD).Count;
            Click("PWorldCommonEnterUI(Clone)/EnterButton");
            Assert.Equal(1u, InGame.Next(EnmCmdID.CS_REQ_OPEN_PWORLD, opened).stBody.stCSReqOpenPWorld.dwPWorldID);
            Close(UIID.UIID_PWorldCommonEnterUI);
            Object.Destroy(task.gameObject);

            MultipleDungeonUI.OpenUI(2);
            MultipleDungeonUI team = Opened<MultipleDungeonUI>(UIID.UIID_Multiple_Dungeon_UI);
            Assert.Equal("Dungeon 2", team.m_Title.text);
            Assert.Equal("0/3", team.m_LeftCountText.text);
            Close(UIID.UIID_Multiple_Dungeon_UI);

            InGame.Deliver(EnmCmdID.CS_NOTIFY_PWORLD_STATISTICS_INFO, body =>
            {
                body.stCSNotifyPWorldStatisticsInfo.dwPWorldID = 1;
                body.stCSNotifyPWorldStatisticsInfo.bResult = 1;
            });
            DungeonFinish finish = Opened<DungeonFinish>(UIID.UIID_DungeonFinishUI);
            Assert.Equal("副本:Dungeon 1", finish.m_pWorldName.text);
            Assert.True(finish.m_sucessObj.activeSelf);
            Close(UIID.UIID_DungeonFinishUI);
        }

        /// <summary>When the server counts all of a dungeon's challenges used, its entry shows none left and greys both ways in.</summary>
        [Fact]
        public void UsedUpChallengesCloseTheEntry()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_PWORLD_CNT_INFO, body =>
            {
                body.stCSNotifyPWorldCntInfo.iCommPWorldCnt = 1;
                body.stCSNotifyPWorldCntInfo.astCommPWorldList[0].dwPWorldID = 1;
                body.stCSNotifyPWorldCntInfo.astCommPWorldList[0].iCnt = 3;
                body.stCSNotifyPWorldCntInfo.astCommPWorldList[0].iMaxCnt = 3;
                body.stCSNotifyPWorldCntInfo.stSpecialPWorldCntData.iFamousPWorldMaxCnt = 3;
            });
            PWorldCommonEnterUI.OpenUI(1);
            PWorldCommonEnterUI entry = Opened<PWorldCommonEnterUI>(UIID.UIID_PWorldCommonEnterUI);
            Assert.Equal("0", entry.m_leftTims.text);
            Assert.False(entry.m_enterBtn.interactable);
            Assert.False(entry.m_saoDangBtn.interactable);
            Close(UIID.UIID_PWorldCommonEnterUI);
            InGame.Deliver(EnmCmdID.CS_NOTIFY_PWORLD_CNT_INFO, body => body.stCSNotifyPWorldCntInfo.stSpecialPWorldCntData.iFamousPWorldMaxCnt = 3);
        }

        /// <summary>
        /// Go asks the server for a boss; the server's pick (dungeon 3) is shown once the draw ends, and Go then enters it.
        /// </summary>
        [Fact]
        public void BossChallengeDrawsTheServersBossAndEntersIt()
        {
            InGame.Enter();
            BossChallengeEnterUI.OpenUI();
            BossChallengeEnterUI boss = Opened<BossChallengeEnterUI>(UIID.UIID_BossChallengeEnterUI);
            Assert.Equal("3", boss.m_pWorldLeftChallengeTimes.text);
            int asked = InGame.Sent(EnmCmdID.CS_REQ_FAMOUS_PWORLD_INFO).Count;
            Click("BossChallengeEnterUI(Clone)/GoButton");
            InGame.Next(EnmCmdID.CS_REQ_FAMOUS_PWORLD_INFO, asked);
            InGame.RunUntil(() => boss.m_pWorldName.text.Contains("Boss 1"));
            Assert.True(boss.m_npclist[0].m_select.activeSelf);
            int opened = InGame.Sent(EnmCmdID.CS_REQ_OPEN_PWORLD).Count;
            Click("BossChallengeEnterUI(Clone)/GoButton");
            Assert.Equal(3u, InGame.Next(EnmCmdID.CS_REQ_OPEN_PWORLD, opened).stBody.stCSReqOpenPWorld.dwPWorldID);
            Assert.Null(UI.GetUI(UIID.UIID_BossChallengeEnterUI));
        }

        /// <summary>
        /// The tower shows the floor after the last one climbed (none: floor 1, then floor 2 once the server reports
        /// floor 1 done), and Challenge enters it.
        /// </summary>
        [Fact]
        public void TowerShowsTheNextFloorAndChallengesIt()
        {
            InGame.Enter();
            ClimbTowerPWorldEnterUI.OpenUI();
            ClimbTowerPWorldEnterUI tower = Opened<ClimbTowerPWorldEnterUI>(UIID.UIID_ClimbTowerEnterUI);
            InGame.RunUntil(() => tower.m_normalPage.m_nextLevel.text == "Floor 1");
            InGame.Deliver(EnmCmdID.CS_NOTIFY_CLIMB_TOWER_PWORLD_INFO, body => body.stCSNotifyClimbTowerPWorldInfo.dwCurFinishedPWorldID = 5);
            Assert.Equal("Floor 2", tower.m_normalPage.m_nextLevel.text);
            int opened = InGame.Sent(EnmCmdID.CS_REQ_OPEN_PWORLD).Count;
            Click("ClimbTowerPWorldEnterUI(Clone)/NormalPage/ChallengeButton");
            Assert.Equal(6u, InGame.Next(EnmCmdID.CS_REQ_OPEN_PWORLD, opened).stBody.stCSReqOpenPWorld.dwPWorldID);
            Close(UIID.UIID_ClimbTowerEnterUI);
        }

        /// <summary>
        /// The world boss entry of the day's list asks the server for the bosses and lists the two it reports by their
        /// NPC names, up at full health; a row's find-path button walks the hero to its boss. A boss still to come
        /// shows no health.
        /// </summary>
        [Fact]
        public void WorldBossListShowsTheServersBosses()
        {
            InGame.Enter();
            int asked = InGame.Sent(EnmCmdID.CS_REQ_BOSS_REFRESH_INFO).Count;
            WorldBossTask task = new GameObject("World bosses").AddComponent<WorldBossTask>();
            task.Invole();
            UIBossInfoController list = Opened<UIBossInfoController>(UIID.UIID_EPIC_BOSS);
            InGame.Next(EnmCmdID.CS_REQ_BOSS_REFRESH_INFO, asked);
            InGame.RunUntil(() => list.GetComponentsInChildren<UIBossRowInfo>().Length == 2);
            UIBossRowInfo[] rows = list.GetComponentsInChildren<UIBossRowInfo>();
            Assert.Equal(new string[] { "Boss 1", "Boss 2" }, rows.Select(row => row.m_nameText.text).ToArray());
            Assert.Equal(new string[] { "100%", "100%" }, rows.Select(row => row.m_hpText.text).ToArray());
            int moves = InGame.Sent(EnmCmdID.CS_REQ_MOVE_HERO).Count;
            Click("BossRow/FindPathButton");
            InGame.Next(EnmCmdID.CS_REQ_MOVE_HERO, moves);
            GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys).Cancel();
            Assert.Null(UI.GetUI(UIID.UIID_EPIC_BOSS));

            UI.ReqLoadUI(UIID.UIID_EPIC_BOSS);
            list = Opened<UIBossInfoController>(UIID.UIID_EPIC_BOSS);
            InGame.Deliver(EnmCmdID.CS_RES_BOSS_REFRESH_INFO, body =>
            {
                CSResBossRefreshInfo info = body.stCSResBossRefreshInfo;
                info.m_iCount = 1;
                info.m_stBossRefreshInfo[0].m_dwNpcNO = 20002;
                info.m_stBossRefreshInfo[0].m_iMapStaticID = 1;
                info.m_stBossRefreshInfo[0].m_dwRefreshTime = 1;
            });
            Assert.Equal("--", list.GetComponentInChildren<UIBossRowInfo>().m_hpText.text);
            Close(UIID.UIID_EPIC_BOSS, UIID.UIID_ACTIVITYUI);
            Object.Destroy(task.gameObject);
        }

        /// <summary>
        /// The menu bar's practice dungeon asks the server to open dungeon 24; the server's settlement of it shows the
        /// result with its reward.
        /// </summary>
        [Fact]
        public void PracticeDungeonOpensAndShowsTheServersSettlement()
        {
            InGame.Enter();
            int opened = InGame.Sent(EnmCmdID.CS_REQ_OPEN_PWORLD).Count;
            TurnMenuTo("Button_FakeSharen");
            Click("Button_FakeSharen");
            Assert.Equal(24u, InGame.Next(EnmCmdID.CS_REQ_OPEN_PWORLD, opened).stBody.stCSReqOpenPWorld.dwPWorldID);
            InGame.Deliver(EnmCmdID.CS_RES_SETTLE_CLIENT_PWORLD_RES, body =>
            {
                body.stCSResSettleClientPWorldRes.dwPWorldID = 24;
                body.stCSResSettleClientPWorldRes.bResult = 1;
                body.stCSResSettleClientPWorldRes.astItemInfo[0].iItemNO = 10001;
            });
            FakeDungeonFinish finish = Opened<FakeDungeonFinish>(UIID.UIID_FakeDungeonFinishUI);
            Assert.StartsWith("時間：", finish.time.text);
            Assert.True(finish.item1.gameObject.activeSelf);
            Close(UIID.UIID_FakeDungeonFinishUI);
            TurnMenuTo("Button_Setting");
        }
    }
}
