// Part of the start program (stands for the prefabs under Resources): the dungeon screens (the common entry, the team
// dungeon, the boss challenge, the tower, the world bosses, the practice wars) and the screens shown inside a dungeon
// (result, kill progress, timers, start and boss effects), built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static class DungeonViews
    {
        /// <summary>
        /// Each under the path UISys registers it by, or the path its code loads it by.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/PWorldCommonEnterUI", BuildCommonEnter);
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/MultipleDungeonUI", BuildMultipleDungeon);
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/Dungeon_Finish", BuildFinish);
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/KillMonsterProgressUI", () => Filled<KillMonsterProgressUI>(View("KillMonsterProgressUI")).gameObject);
            Engine.RegisterPrefab("UI/Prefabs/Timer/TimerUI", BuildTimer);
            Engine.RegisterPrefab("UI/Prefabs/Effect/StartEffectUI", () => Filled<StartEffectUI>(View("StartEffectUI")).gameObject);
            Engine.RegisterPrefab("UI/Prefabs/Others/BossStartUI", () => View("BossStartUI").AddComponent<BossEffectUI>().gameObject);
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/BossChallengeEnterUI", BuildBossChallenge);
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/ClimbTowerPWorldEnterUI", BuildClimbTower);
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/ClimbTowerAwardCompUI", BuildClimbTowerAward);
            Engine.RegisterPrefab("UI/Prefabs/Others/EpicBoss_UI", BuildEpicBoss);
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/FakeDungeonFinish", BuildFakeFinish);
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/FakeCountryWarRewardAccount", BuildFakeCountryWarResult);
            Engine.RegisterPrefab("UI/Prefabs/Dungeon/FakeWarBattleGuide", BuildFakeWarGuide);
            foreach (string sprite in new string[] { "AttackGreenSprite", "AttackRedSprite", "DefenceGreenSprite", "DefenceRedSprite" })
            {
                string name = sprite;
                Engine.RegisterPrefab("UI/Prefabs/Dungeon/" + name, () => { GameObject go = new GameObject(name); go.AddComponent<SpriteRenderer>(); return go; });
            }
        }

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

        /// <summary>The component with each of its unset engine-typed public fields a child named after it.</summary>
        static T Filled<T>(GameObject go) where T : Component
        {
            T component = go.AddComponent<T>();
            FillFields(component);
            return component;
        }

        /// <summary>A button whose click passes a fixed number, as the inspector wires it.</summary>
        static Button IntBtn(string name, GameObject parent, UnityAction<int> onClick, int argument)
        {
            Button button = Node(name, parent).AddComponent<Button>();
            UnityEditor.Events.UnityEventTools.AddIntPersistentListener(button.onClick, onClick, argument);
            return button;
        }

        /// <summary>
        /// A row of items: each a clone of the hidden ItemStyle (an icon box and its note) put under Contents.
        /// </summary>
        static ItemListCompUI ItemList(string name, GameObject parent)
        {
            GameObject go = Node(name, parent);
            ItemListCompUI list = go.AddComponent<ItemListCompUI>();
            list.m_scroll = go.AddComponent<ScrollRect>();
            list.m_contents = Node("Contents", go).GetComponent<RectTransform>();
            list.m_contents.gameObject.AddComponent<HorizontalLayoutGroup>();
            list.m_itemStyleObj = Node("ItemStyle", go, false);
            ItemDataUI item = list.m_itemStyleObj.AddComponent<ItemDataUI>();
            item.m_iconbox = Node("IconBox", list.m_itemStyleObj).AddComponent<IconBox>();
            item.m_desc = Label("Desc", list.m_itemStyleObj);
            return list;
        }

        /// <summary>A dungeon's rewards: experience and two currencies, then the item row.</summary>
        static PWorldAwardGroupComp AwardGroup(string name, GameObject parent)
        {
            GameObject go = Node(name, parent);
            PWorldAwardGroupComp group = go.AddComponent<PWorldAwardGroupComp>();
            group.m_currencyAwardObj = Node("Currencies", go);
            group.m_currencyAward = new CurrencyAwardData[3];
            for (int i = 0; i < group.m_currencyAward.Length; i++)
            {
                CurrencyAwardData currency = new CurrencyAwardData();
                currency.root = Node("Currency" + (i + 1), group.m_currencyAwardObj);
                currency.img = Picture("Icon", currency.root);
                currency.valueText = Label("Value", currency.root);
                group.m_currencyAward[i] = currency;
            }
            group.m_ItemAwardObj = Node("Items", go);
            group.m_itemListComp = ItemList("ItemList", group.m_ItemAwardObj);
            return group;
        }

        /// <summary>
        /// The common entry of one dungeon: its name, brief and description, the challenges left, the power it
        /// costs, its rewards (the team reward for a team dungeon), the sweep, enter and team buttons.
        /// </summary>
        static GameObject BuildCommonEnter()
        {
            GameObject go = View("PWorldCommonEnterUI");
            PWorldCommonEnterUI ui = go.AddComponent<PWorldCommonEnterUI>();
            ui.m_awardGroup = AwardGroup("AwardGroup", go);
            ui.m_TeamObj = Node("Team", go, false);
            ui.m_TeamAward = Node("TeamAward", ui.m_TeamObj).AddComponent<IconBox>();
            Btn("TeamButton", ui.m_TeamObj, ui.OnClickTeam);
            ui.m_saoDangBtn = Btn("SweepButton", go, ui.OnClickSweepBtn);
            ui.m_enterBtn = Btn("EnterButton", go, ui.OnClickEnterPWorldBtn);
            ui.m_npcImg = Picture("NpcImage", go);
            ui.m_showImg = Picture("ShowImage", go, false);
            FillFields(ui);
            Btn("CloseButton", go, ui.OnClickCloseBtn);
            return go;
        }

        /// <summary>The team dungeon an NPC offers: its name, description, power and count, enter and team search.</summary>
        static GameObject BuildMultipleDungeon()
        {
            GameObject go = View("MultipleDungeonUI");
            MultipleDungeonUI ui = Filled<MultipleDungeonUI>(go);
            Btn("EnterButton", go, ui.OnClickEnterDungeon);
            Btn("FindTeamButton", go, ui.OnClickFindTeam);
            Btn("FindTeammembersButton", go, ui.OnClickFindTeammembers);
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }

        /// <summary>
        /// A dungeon's result: the success panel (kills and rewards) or the failure notice, the dungeon, its time,
        /// the counts left, the leave countdown, and the continue, grow-stronger and leave buttons.
        /// </summary>
        static GameObject BuildFinish()
        {
            GameObject go = View("Dungeon_Finish");
            DungeonFinish ui = go.AddComponent<DungeonFinish>();
            ui.m_sucessObj = Node("Success", go, false);
            ui.m_descRoot = Node("Desc", ui.m_sucessObj);
            ui.m_killMajorMonster = Label("KillMajorMonster", ui.m_descRoot);
            ui.m_killMinorMonster = Label("KillMinorMonster", ui.m_descRoot);
            ui.m_awardGroup = AwardGroup("AwardGroup", ui.m_sucessObj);
            ui.m_leftCloseTimeSuc = Label("LeftCloseTime", ui.m_sucessObj);
            ui.m_failObj = Node("Fail", go, false);
            ui.m_failNotice = Label("Notice", ui.m_failObj);
            ui.m_leftCloseTimeFail = Label("LeftCloseTime", ui.m_failObj);
            Btn("StrongButton", ui.m_failObj, ui.OnClickBtnStrong);
            ui.mbtnGoOn = Btn("ContinueButton", go, ui.OnClickContinuBtn);
            Btn("LeaveButton", go, ui.OnClickCloseBtn);
            FillFields(ui);
            foreach (GameObject extra in new GameObject[] { ui.m_QQVipObj, ui.m_QQCenterObj, ui.m_WXCenterObj })
            {
                extra.SetActive(false);
            }
            return go;
        }

        /// <summary>The shown countdown, and its five sub-timers folded under the arrow button; a click on one makes it the shown one.</summary>
        static GameObject BuildTimer()
        {
            GameObject go = View("TimerUI");
            TimerUI ui = go.AddComponent<TimerUI>();
            ui.MainTimeText = Label("MainTime", go);
            ui.ShowHideButton = Btn("ShowHideButton", go, ui.OnShowSubTimeBtnClicked);
            ui.ArrowImage = Picture("Arrow", ui.ShowHideButton.gameObject);
            ui.SubTimePanelGO = Node("SubTimePanel", go, false);
            ui.SubTimeText = new Text[5];
            for (int i = 0; i < ui.SubTimeText.Length; i++)
            {
                ui.SubTimeText[i] = Label("Text", IntBtn("SubTime" + (i + 1), ui.SubTimePanelGO, ui.OnClickTimerItem, i).gameObject);
            }
            return go;
        }

        /// <summary>
        /// The boss challenge: the description, the boss drawn, the challenges left, the cost, the rewards, the Go
        /// button and one portrait per boss of the dungeon table (NPCs 20001 and 20002), with its quality frame and
        /// the highlight the draw moves over.
        /// </summary>
        static GameObject BuildBossChallenge()
        {
            GameObject go = View("BossChallengeEnterUI");
            BossChallengeEnterUI ui = go.AddComponent<BossChallengeEnterUI>();
            ui.m_GoOnBtn = Btn("GoButton", go, ui.OnClickGo);
            ui.m_awardGroup = ItemList("AwardGroup", go);
            GameObject bosses = Node("Bosses", go);
            ui.m_npclist = new BossUIData[2];
            for (int i = 0; i < ui.m_npclist.Length; i++)
            {
                BossUIData boss = new BossUIData();
                boss.m_root = Node("Boss" + (i + 1), bosses);
                boss.m_quality = Picture("Quality", boss.m_root);
                boss.m_select = Node("Select", boss.m_root, false);
                boss.m_iNpcID = 20001 + i;
                ui.m_npclist[i] = boss;
            }
            FillFields(ui);
            Btn("CloseButton", go, ui.OnClickCloseBtn);
            return go;
        }

        /// <summary>
        /// The tower: the normal page (next floor, its level and power, the best floor, resets left, the floor's
        /// rewards; reset, auto-challenge and challenge) and the auto-challenge page (progress, time left, the
        /// floors' rewards; stop, speed up and claim).
        /// </summary>
        static GameObject BuildClimbTower()
        {
            GameObject go = View("ClimbTowerPWorldEnterUI");
            ClimbTowerPWorldEnterUI ui = go.AddComponent<ClimbTowerPWorldEnterUI>();
            ui.m_normalPage = new ClimbNormalPage();
            GameObject normal = Node("NormalPage", go);
            ui.m_normalPage.m_pageRoot = normal;
            ui.m_normalPage.m_awarddGroup = ItemList("AwardGroup", normal);
            ui.m_normalPage.m_ResetBtn = Btn("ResetButton", normal, ui.OnResetBtnClick);
            ui.m_normalPage.m_AutoChallengeBtn = Btn("AutoChallengeButton", normal, ui.OnAutoChallengeBtnClick);
            ui.m_normalPage.m_ChallengeBtn = Btn("ChallengeButton", normal, ui.OnChallengeBtnClick);
            FillFields(ui.m_normalPage, normal);

            ui.m_autochallengePage = new ClimbAutoChallengePage();
            GameObject auto = Node("AutoChallengePage", go);
            ui.m_autochallengePage.m_pageRoot = auto;
            ui.m_autochallengePage.m_awardScroll = auto.AddComponent<ScrollRect>();
            ui.m_autochallengePage.m_Challenging = Node("Challenging", auto);
            Btn("StopButton", ui.m_autochallengePage.m_Challenging, ui.OnStopChallengeBtnClick);
            Btn("AccelerateButton", ui.m_autochallengePage.m_Challenging, ui.OnAccChallengeBtnClick);
            ui.m_autochallengePage.m_enChallenged = Node("Challenged", auto);
            Btn("GetAwardButton", ui.m_autochallengePage.m_enChallenged, ui.OnGetAwardBtnClick);
            FillFields(ui.m_autochallengePage, auto);
            Btn("CloseButton", go, ui.OnCloseBtn);
            return go;
        }

        /// <summary>One floor's rewards in the auto-challenge list: its name and four icon boxes.</summary>
        static GameObject BuildClimbTowerAward()
        {
            GameObject go = View("ClimbTowerAwardCompUI");
            ClimbTowerAwardCompUI ui = go.AddComponent<ClimbTowerAwardCompUI>();
            ui.m_LevelName = Label("LevelName", go);
            ui.m_icons = new IconBox[4];
            for (int i = 0; i < ui.m_icons.Length; i++)
            {
                ui.m_icons[i] = Node("Icon" + (i + 1), go).AddComponent<IconBox>();
            }
            return go;
        }

        /// <summary>
        /// The world bosses: one row per boss the server reports, the first the template row and the others its
        /// clones beside it, each with its find-path button (greyed on a boss still to come).
        /// </summary>
        static GameObject BuildEpicBoss()
        {
            GameObject go = View("EpicBoss_UI");
            UIBossInfoController ui = go.AddComponent<UIBossInfoController>();
            GameObject rows = Node("Rows", go);
            ui.m_bossRowInfoTemplate = Node("BossRow", rows, false);
            UIBossRowInfo row = ui.m_bossRowInfoTemplate.AddComponent<UIBossRowInfo>();
            UnityEventTools.AddPersistentListener(ui.m_bossRowInfoTemplate.AddComponent<Button>().onClick, row.OnRowClick);
            row.m_findPathBtnGo = Btn("FindPathButton", ui.m_bossRowInfoTemplate, row.OnBtnFindPathClick).gameObject;
            FillFields(row);
            Btn("CloseButton", go, ui.OnCloseBtnClick);
            return go;
        }

        static GameObject BuildFakeFinish()
        {
            GameObject go = View("FakeDungeonFinish");
            FakeDungeonFinish ui = go.AddComponent<FakeDungeonFinish>();
            ui.time = Label("Time", go);
            ui.item1 = Node("Item", go, false).AddComponent<IconBox>();
            Btn("LeaveButton", go, ui.OnClickBtn);
            return go;
        }

        /// <summary>The practice war's result: both countries, five heroes a side, the reward and OK (which leaves).</summary>
        static GameObject BuildFakeCountryWarResult()
        {
            GameObject go = View("FakeCountryWarRewardAccount");
            FakeCountryWarRewardAccount ui = go.AddComponent<FakeCountryWarRewardAccount>();
            ui.m_WarResultImg = Picture("WarResult", go);
            ui.m_MyCountry = Label("MyCountry", go);
            ui.m_EnemyCountry = Label("EnemyCountry", go);
            for (int i = 0; i < ui.m_mybravesLabel.Length; i++)
            {
                ui.m_mybravesLabel[i] = Label("MyBrave" + (i + 1), go);
                ui.m_enemybravesLabel[i] = Label("EnemyBrave" + (i + 1), go);
            }
            ui.m_WarTreasuryText = Label("WarTreasury", go);
            ui.item1 = Node("Item", go, false).AddComponent<IconBox>();
            Btn("OKButton", go, ui.OnclickOK);
            return go;
        }

        /// <summary>The practice war's five guardian beasts (11011 to 11014 and the centre, 11010): HP, owner and place; a click walks to it.</summary>
        static GameObject BuildFakeWarGuide()
        {
            GameObject go = View("FakeWarBattleGuide");
            FakeWarBattleGuide ui = go.AddComponent<FakeWarBattleGuide>();
            for (int i = 0; i < ui.shenzhouinfo.Length; i++)
            {
                Button button = Node("Beast" + (i + 1), go).AddComponent<Button>();
                WarBattleGuideMonsterInfo beast = button.gameObject.AddComponent<WarBattleGuideMonsterInfo>();
                UnityEventTools.AddPersistentListener(button.onClick, beast.FindPath);
                beast.shenshouid = i < 4 ? 11011 + i : 11010;
                FillFields(beast);
                ui.shenzhouinfo[i] = beast;
            }
            return go;
        }
    }
}
