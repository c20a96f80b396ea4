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
    /// The character, skill, mount and assistant jobs, each from the main screen as the player reaches it.
    /// </summary>
    [Collection(InGame.Collection)]
    public class CharacterTests
    {
        private static UISys UI
        {
            get { return Singleton<UISys>.Instance; }
        }

        /// <summary>Clicks until the object is there to click, then runs frames until the screen is open.</summary>
        private static T Open<T>(string click, UIID id) where T : Component
        {
            InGame.RunUntil(() => InGame.Click(click));
            InGame.RunUntil(() => UI.GetUI(id) != null);
            return UI.GetUI(id).GetComponentInChildren<T>(true);
        }

        private static void Close(UIID id)
        {
            UI.DestroyUI(id);
            InGame.RunUntil(() => UI.GetUI(id) == null);
        }

        /// <summary>Turns the menu bar's pages until the one holding that button takes clicks.</summary>
        private static void ShowMenuPage(string button)
        {
            InGame.RunUntil(() => GameObject.Find(button) != null);
            while (!GameObject.Find(button).GetComponentInParent<CanvasGroup>().interactable)
            {
                Assert.True(InGame.Click("Button_SwitchFuncList"));
            }
        }

        /// <summary>A rename card (the item the rename screen asks for) of that count in the bag's grid, as the server puts it.</summary>
        private static void RenameCard(short grid, int count)
        {
            InGame.Deliver(EnmCmdID.CS_NOTIFY_BAG_ITEM_CHANGE, body =>
            {
                body.stCSNotifyBagItemChange.iNum = 1;
                CSItemDetail item = body.stCSNotifyBagItemChange.astItemDetail[0];
                item.wBagType = (short)EnmBagType.BAG_TYPE_PROP;
                item.bGrid = grid;
                item.stBaseAttr.dwItemNo = 110881;
                item.stBaseAttr.chSelectType = (sbyte)EnmItemType.ITEM_TYPE_GOODS;
                item.stBaseAttr.iCount = count;
            });
        }

        /// <summary>
        /// The hero's head opens the character screen: the worn equipment's boxes beside the bag; the attribute
        /// tab asks for the stored double exp, and with no free points its confirm button stays hidden and no
        /// assignment is sent.
        /// </summary>
        [Fact]
        public void HeroScreenShowsEquipmentAndAttributesAndAssignsNoPointsWithoutFreeOnes()
        {
            InGame.Enter();
            Hero hero = Open<Hero>("HeroHeadButton", UIID.UIID_Hero);
            Assert.Equal(12, hero.m_heroEquipPage.GetComponent<HeroEquip>().m_IconBoxs.Length);

            int asked = InGame.Sent(EnmCmdID.CS_REQ_STORE_DOUBLE_EXP).Count;
            Assert.True(InGame.Click("AttrPageTab"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_STORE_DOUBLE_EXP).Count > asked);
            Assert.True(hero.m_heroAttrInfo.gameObject.activeSelf);
            Assert.False(hero.m_bagObj.activeSelf);

            Assert.True(InGame.Click("AddZL"));
            Assert.False(InGame.Click("OKBtn"));
            Assert.Empty(InGame.Sent(EnmCmdID.CS_REQ_ASSIGN_ADD_ATTR));
            Close(UIID.UIID_Hero);
        }

        /// <summary>
        /// The military tab lists the ranks of the table and asks the server for the reward's status; the
        /// assistant tab shows a card for each assistant of the table.
        /// </summary>
        [Fact]
        public void MilitaryTabListsRanksAndAssistantTabShowsCards()
        {
            InGame.Enter();
            Hero hero = Open<Hero>("HeroHeadButton", UIID.UIID_Hero);
            int asked = InGame.Sent(EnmCmdID.CS_REQ_GET_MILITARY_AWARD_STATUS).Count;
            Assert.True(InGame.Click("MilitaryPageTab"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_GET_MILITARY_AWARD_STATUS).Count > asked);
            Assert.Equal(2, hero.GetComponentInChildren<MilitaryUI>().m_RankLayout.transform.childCount);

            Assert.True(InGame.Click("AssistantPageTab"));
            InGame.RunUntil(() => hero.m_assistantUI.m_objContainer.transform.childCount == 2);
            Close(UIID.UIID_Hero);
        }

        /// <summary>
        /// The skill button opens the skill screen on its skill tree; the war-book,
        /// blood-rune and destiny tabs load their pages, and the tree's set-up button opens the skill bar.
        /// </summary>
        [Fact]
        public void SkillScreenLoadsItsPagesAndOpensTheSkillBar()
        {
            InGame.Enter();
            SkillUI skill = Open<SkillUI>("Button_JiNeng", UIID.UIID_SkillUI);
            InGame.RunUntil(() => skill.m_skillPageObj.GetComponentInChildren<SkillTreeUI>() != null);

            Assert.True(InGame.Click("WarBookTab"));
            InGame.RunUntil(() => skill.m_warBook.GetComponentInChildren<WarBookUI>() != null);
            Assert.True(InGame.Click("BloodTab"));
            InGame.RunUntil(() => skill.m_bloodPageObj.GetComponentInChildren<BloodWen>() != null);
            Assert.True(InGame.Click("DestinyTab"));
            InGame.RunUntil(() => skill.m_destinyObj.GetComponentInChildren<DestinyMainPanel>() != null);
            Assert.False(skill.m_skillPageObj.activeSelf);

            Assert.True(InGame.Click("SkillTab"));
            Open<SetupSkillUI>("SetupSkillBtn", UIID.UIID_SetupSkillUI);
            Close(UIID.UIID_SetupSkillUI);
            Close(UIID.UIID_SkillUI);
        }

        /// <summary>
        /// Before its cost and effect tables have loaded, the war-book system finds no book to learn and no next step.
        /// </summary>
        [Fact]
        public void WarBookHasNothingToLearnBeforeItsTablesLoad()
        {
            InGame.Enter();
            WarBookSys warBook = new WarBookSys();
            warBook.Initialize();
            Assert.Empty(warBook.GetWarBookToLearnList());
            Assert.Null(warBook.FindNextBingShuEffectConf(1, 1, 0));
            warBook.UnInitialize();
        }

        /// <summary>
        /// A skill on the skill bar's first slot, cast, cools down; once its cooldown has run it is no longer cooling
        /// down and may be cast again.
        /// </summary>
        [Fact]
        public void SkillOnTheFirstSlotCoolsDownAndIsReadyAgain()
        {
            InGame.Enter();
            ISkillSys skills = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
            uint spell = SkillSys.BuildSpellID(1);
            Assert.True(skills.InstallSkill(spell, 0));
            skills.SkillCooldwonProcess(spell, 0.5f);
            Assert.True(skills.IsSkillInCooldown(spell));
            InGame.RunUntil(() => !skills.IsSkillInCooldown(spell));
            skills.UninstallSkill();
        }

        /// <summary>
        /// The server's first seal shows the level-seal button on the menu bar (once no level push hides it); the
        /// button asks for the current seal, and the tips show the level the server says the world is sealed at.
        /// </summary>
        [Fact]
        public void LevelSealButtonShowsTheServersSealInItsTips()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_LEVEL_LAG_AWARD_DATA, body => { });
            InGame.Deliver(EnmCmdID.CS_SEAL_NOTIFY_FIRST_SEAL_BATTON, body => { });
            ShowMenuPage("Button_LevelSeal");
            DestinyTips tips = Open<DestinyTips>("Button_LevelSeal", UIID.UIID_DestinyTipsUI);
            InGame.RunUntil(() => tips.sealedLevelTxt.text == "Sealed at level 60");
            Assert.True(tips.sealedInfoRoot.activeSelf);
            Close(UIID.UIID_DestinyTipsUI);
        }

        /// <summary>
        /// The settings' rename button opens the rename screen; without a rename card its rename sends nothing, with
        /// the card the server gives every role it sends the name typed, and the server's new name shows on the head
        /// and closes the screen. The name is then changed back.
        /// </summary>
        [Fact]
        public void RenameSendsTheNameTypedOnlyWithARenameCard()
        {
            InGame.Enter();
            ShowMenuPage("Button_Setting");
            Assert.True(InGame.Click("Button_Setting"));
            InGame.RunUntil(() => InGame.Click("GeneralToggle"));
            Open<ReNameUI>("ReNameButton", UIID.UIID_ReName);
            int sent = InGame.Sent(EnmCmdID.CS_REQ_CHG_ROLE_NAME).Count;
            // The card's grid where the server put it, or grid 30 if a bag another test handed the game took it.
            int slot = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys).GetPack<PackBag>(EnmBagType.BAG_TYPE_PROP).GetPropsSlotByClientConfigID(110881);
            short grid = (short)(slot < 0 ? 30 : slot);
            RenameCard(grid, 0);
            Assert.True(InGame.Type("InputRename", "New Name"));
            Assert.True(InGame.Click("ReqRenameBtn"));
            Assert.Equal(sent, InGame.Sent(EnmCmdID.CS_REQ_CHG_ROLE_NAME).Count);

            RenameCard(grid, 1);
            Assert.True(InGame.Click("ReqRenameBtn"));
            Assert.Equal("New Name", StringUtility.UTF8BytesToString(ref InGame.Next(EnmCmdID.CS_REQ_CHG_ROLE_NAME, sent).stBody.stCSReqChgRoleName.szRoleName));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_ReName) == null && UI.GetUI<HeadUI>(UIID.UIID_HeadUI).m_textPlayerName.text == "New Name");

            ReNameUI.OpenRename();
            InGame.RunUntil(() => InGame.Type("InputRename", InGame.HeroName));
            Assert.True(InGame.Click("ReqRenameBtn"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_ReName) == null && UI.GetUI<HeadUI>(UIID.UIID_HeadUI).m_textPlayerName.text == InGame.HeroName);
            Close(UIID.UIID_SystemSettingUI);
        }

        /// <summary>
        /// The grow-stronger icon opens the window listing the table's upgrades of the first kind by name; an
        /// upgrade's button jumps to its screen, strengthening to the equipment screen.
        /// </summary>
        [Fact]
        public void GrowStrongerListsTheUpgradesAndJumpsToTheEquipmentScreen()
        {
            InGame.Enter();
            StrongWindow strong = Open<StrongWindow>("StrongIconButton", UIID.UIID_StrongWindow);
            UpPowerItem[] items = null;
            InGame.RunUntil(() => (items = strong.m_ScrollUpgrade.m_ContentRoot.GetComponentsInChildren<UpPowerItem>()).Length == 2);
            Assert.Equal(new[] { "Strengthen", "Stars" }, System.Array.ConvertAll(items, item => item.m_ItemName.text));
            Assert.True(InGame.Click(items[0].name + "/UpgradeBtn"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_EquipUpgrade) != null);
            Close(UIID.UIID_EquipUpgrade);
            Close(UIID.UIID_StrongWindow);
        }

        /// <summary>The server's revive offer opens the revive screen; its revive-in-place choice sends the revive request.</summary>
        [Fact]
        public void ReviveOfferOpensTheScreenAndItsChoiceIsSent()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_SHOW_HERO_REVIVE_INFO, body =>
            {
                body.CSShowReviveInfo.iLeftTime = 30;
                body.CSShowReviveInfo.bCnt = 1;
                body.CSShowReviveInfo.stReviveData[0].bType = 2;
            });
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_HeroRevive) != null);
            HeroReviveUI revive = UI.GetUI<HeroReviveUI>(UIID.UIID_HeroRevive);
            InGame.RunUntil(() => revive.m_UIReviveData[2].m_BtnRevive.gameObject.activeInHierarchy);
            Assert.True(InGame.Click(revive.m_UIReviveData[2].m_BtnRevive.transform.parent.name + "/ReviveBtn"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_HERO_REVIVE).Count > 0);
            Close(UIID.UIID_HeroRevive);
        }

        /// <summary>
        /// Another player's data from the server opens the view of that player with the name and level, also when
        /// the weapon the player holds is not in this client's equipment table.
        /// </summary>
        [Fact]
        public void LookingAtAnotherPlayerShowsTheServersData()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_RES_LOOK_OTHER_PLAYER, body =>
            {
                body.stCSResLookOtherPlayer.szRolename = StringUtility.StringToUTF8Bytes("Other");
                body.stCSResLookOtherPlayer.bLevel = 30;
                body.stCSResLookOtherPlayer.iWeaponNO = 20009;
            });
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_WatchOtherPlayerUI) != null);
            WatchOtherPlayer other = UI.GetUI(UIID.UIID_WatchOtherPlayerUI).GetComponentInChildren<WatchOtherPlayer>();
            Assert.Equal("Other", other.m_textPlayerName.text);
            Assert.Equal("30", other.m_textLevel.text);
            Close(UIID.UIID_WatchOtherPlayerUI);
        }

        /// <summary>
        /// Another player coming into sight beside the hero, picked by the start's tap on it, shows its head; a tap on the head opens
        /// its head menu, which asks the server for its part of the player's data, and the menu's view button asks for
        /// all of it.
        /// </summary>
        [Fact]
        public void TappingAnotherPlayersHeadOpensItsMenuWhoseViewAsksForItsData()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_HERO_ENTER_MAP, body =>
            {
                body.stCSNotifyHeroEnterMap.bPlayerNum = 1;
                HeroEnterMapInfo other = body.stCSNotifyHeroEnterMap.astHeroEnterMapInfo[0];
                other.iGameID = 9960;
                other.m_stMovePath.stPosition.x = -200;
                other.stHeroAttrInfo.astAttr[0].nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID;
                other.stHeroAttrInfo.astAttr[0].stValue.ullValue = 9961;
                other.stHeroAttrInfo.astAttr[1].nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_CHARACTER_TYPE;
                other.stHeroAttrInfo.astAttr[1].stValue.iValue = 1;
                other.stHeroAttrInfo.astAttr[2].nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME;
                other.stHeroAttrInfo.astAttr[2].stValue.sValue = StringUtility.StringToUTF8Bytes("Other");
                other.stHeroAttrInfo.bTotal = 3;
            });
            try
            {
                SceneActor actor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID(9960);
                InGame.RunUntil(() => actor.gameObject != null && actor.gameObject.activeInHierarchy);
                Assert.True(GameStart.Program.Tap("Other"));
                int looks = InGame.Sent(EnmCmdID.CS_REQ_LOOK_OTHER_PLAYER).Count;
                InGame.RunUntil(() => InGame.Click("EnemyHead"));
                CSReqLookOtherPlayer part = InGame.Next(EnmCmdID.CS_REQ_LOOK_OTHER_PLAYER, looks).stBody.stCSReqLookOtherPlayer;
                Assert.Equal((byte)ENMLookOtherPlayerType.ENM_LOOK_OTHER_PALYER_TYPE_PART_INFO, part.bLookType);
                Assert.Equal(9961UL, part.ullRoleID);
                InGame.Deliver(EnmCmdID.CS_RES_LOOK_OTHER_PLAYER_PART_INFO, body => body.stCSResLookOtherPlayerPartInfo.szRolename = StringUtility.StringToUTF8Bytes("Other"));
                InGame.RunUntil(() => InGame.Click("WatchButton(Clone)"));
                Assert.Equal((byte)ENMLookOtherPlayerType.ENM_LOOK_OTHER_PALYER_TYPE_ALL,
                    InGame.Next(EnmCmdID.CS_REQ_LOOK_OTHER_PLAYER, looks + 1).stBody.stCSReqLookOtherPlayer.bLookType);
            }
            finally
            {
                HeroPick.GetInstance().UnSelect();
                InGame.Deliver(EnmCmdID.CS_NOTIFY_ACTOR_LEAVE_MAP, body =>
                {
                    body.stCSNotifyActorLeaveMap.bActorNum = 1;
                    body.stCSNotifyActorLeaveMap.aiActor[0] = 9960;
                });
                Close(UIID.UIID_HEADINTERACTIONUI);
            }
        }

        /// <summary>A combo count from the server opens the combo popup.</summary>
        [Fact]
        public void ComboKillFromTheServerShowsTheCount()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_LIANZHAN, body => body.stCSNotifyLianZhan.iLianZhanCnt = 5);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_ComboKillUI) != null);
            Close(UIID.UIID_ComboKillUI);
        }

        /// <summary>The assistant-draw button under the wish buttons opens the draw screen, which asks for the draws left.</summary>
        [Fact]
        public void DrawScreenAsksForTheDrawsLeft()
        {
            InGame.Enter();
            int asked = InGame.Sent(EnmCmdID.CS_REQ_CHOOSE_ASSISTANT_CARD_INFO).Count;
            Assert.True(InGame.Click("Button_Wish"));
            Open<ChooseAssistantUI>("Button_ViceGeneral", UIID.UIID_ChooseAssistant);
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_CHOOSE_ASSISTANT_CARD_INFO).Count > asked);
            Close(UIID.UIID_ChooseAssistant);
        }

        /// <summary>
        /// With no mount the mount button only tells when mounts unlock; once the server's mounts are in, none of
        /// them the main one yet, it opens the mount screen on its attribute page, which asks for the mounts' global info.
        /// </summary>
        [Fact]
        public void MountScreenOpensOnceTheServerSentMounts()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_SYNC_RIDE_INFO, body => body.stCSSyncRideInfo.bType = (byte)ENMSyncRideType.ENM_SYNC_RIDE_COVER_TYPE);
            InGame.RunUntil(() => InGame.Click("Button_Ride"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_MessageBox) != null);
            Assert.Null(UI.GetUI(UIID.UIID_RideUI));
            Close(UIID.UIID_MessageBox);

            ThreeMounts(0);
            int asked = InGame.Sent(EnmCmdID.CS_REQ_RIDE_GLOBAL_INFO).Count;
            RideUI ride = Open<RideUI>("Button_Ride", UIID.UIID_RideUI);
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_RIDE_GLOBAL_INFO).Count > asked);
            Assert.NotNull(ride.transform.Find("Frame/Root/Ride_Attribute(Clone)"));
            Close(UIID.UIID_RideUI);
            ThreeMounts();
        }

        /// <summary>
        /// The mounts the server stand-in gives every role: three first-generation mounts of the mount table's kinds
        /// 1 and 2, the main one (the one ridden) of that GID: the first, or none with 0.
        /// </summary>
        private static void ThreeMounts(ulong major = 1)
        {
            InGame.Deliver(EnmCmdID.CS_SYNC_RIDE_INFO, body =>
            {
                body.stCSSyncRideInfo.bType = (byte)ENMSyncRideType.ENM_SYNC_RIDE_COVER_TYPE;
                body.stCSSyncRideInfo.ullMajorRide = major;
                body.stCSSyncRideInfo.bRideCnt = 3;
                for (int i = 0; i < 3; i++)
                {
                    body.stCSSyncRideInfo.stRideInfo[i].ullRideGID = (ulong)(i + 1);
                    body.stCSSyncRideInfo.stRideInfo[i].iRideID = (ushort)(i % 2 + 1);
                    body.stCSSyncRideInfo.stRideInfo[i].bGeneration = 1;
                }
            });
        }

        /// <summary>The forge tab asks the server for the refine values of the mount picked in the list.</summary>
        [Fact]
        public void ForgeTabAsksForThePickedMountsRefineValues()
        {
            InGame.Enter();
            ThreeMounts();
            Open<RideUI>("Button_Ride", UIID.UIID_RideUI);
            Assert.True(InGame.Click("RideIcon2"));
            int asked = InGame.Sent(EnmCmdID.CS_REQ_REFINE_INFO).Count;
            Assert.True(InGame.Click("Ride_ForgeTab"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_REFINE_INFO).Count > asked);
            Assert.Equal(2ul, InGame.Sent(EnmCmdID.CS_REQ_REFINE_INFO)[asked].stBody.stCSReqRefineInfo.ullRideGID);
            Close(UIID.UIID_RideUI);
        }

        /// <summary>
        /// The attribute page's breed button opens breeding on the first mount not ridden, and its breed button asks
        /// the server to breed that mount.
        /// </summary>
        [Fact]
        public void BreedingAsksToBreedTheChosenMount()
        {
            InGame.Enter();
            ShowMenuPage("Button_Ride");
            Open<RideUI>("Button_Ride", UIID.UIID_RideUI);
            Open<BreedUI>("BreedButton", UIID.UIID_BreedUI);
            InGame.RunUntil(() => GameObject.Find("RideUI(Clone)") == null);
            int asked = InGame.Sent(EnmCmdID.CS_REQ_BREED_HORSE).Count;
            Assert.True(InGame.Click("BreedButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_BREED_HORSE).Count > asked);
            Assert.Equal(2ul, InGame.Sent(EnmCmdID.CS_REQ_BREED_HORSE)[asked].stBody.stCSReqBreedHorse.ullRideGID);
            Close(UIID.UIID_BreedUI);
            ThreeMounts();
        }

        /// <summary>The auto-battle button on the menu bar turns the hero's auto combat on, and again off.</summary>
        [Fact]
        public void AutoBattleButtonTurnsAutoCombatOnAndOff()
        {
            InGame.Enter();
            IAISys ai = GameKernel.Get<IAISys>(EServiceType.AISys);
            bool before = ai.IsAutoCombatEnabled();
            Assert.True(InGame.Click("Button_Guaji"));
            InGame.RunUntil(() => ai.IsAutoCombatEnabled() != before);
            Assert.True(InGame.Click("Button_Guaji"));
            InGame.RunUntil(() => ai.IsAutoCombatEnabled() == before);
        }

        /// <summary>The server's change of the hero's transformation, as it tells the hero's attributes.</summary>
        private static void Transform(int transId)
        {
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR, body =>
            {
                CuttingRoleBaseInfo prop = body.stCSNotifyActorProp.stActorProp;
                body.stCSNotifyActorProp.dwPlayerID = (uint)hero.serialID;
                prop.astAttr[0].nType = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_TRANS_ID;
                prop.astAttr[0].stValue.iValue = transId;
                prop.bTotal = 1;
            });
        }

        /// <summary>
        /// A transformation of the table that may be cancelled shows the menu bar's cancel button in the mount
        /// button's place; confirmed, it asks the server to cancel that transformation.
        /// </summary>
        [Fact]
        public void CancellingTheTransformationAsksTheServer()
        {
            InGame.Enter();
            Transform(1001);
            InGame.RunUntil(() => InGame.Click("Button_CancelTrans"));
            Assert.Null(GameObject.Find("OnRide"));
            InGame.RunUntil(() => InGame.Click("MessageBox(Clone)/OKButton"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_HERO_CANCEL_TRANSFORM).Count == 1);
            Assert.Equal(1001, InGame.Sent(EnmCmdID.CS_REQ_HERO_CANCEL_TRANSFORM)[0].stBody.stCSReqHeroCancelTransform.iTransID);
            Transform(0);
            InGame.RunUntil(() => GameObject.Find("OnRide") != null);
        }

        /// <summary>
        /// The blood-rune page lists the table's runes of the hero's level; its exchange asks the server for the rune
        /// picked, and the server's exchange reply shows the exchange's effect.
        /// </summary>
        [Fact]
        public void BloodRunePageExchangesThePickedRune()
        {
            InGame.Enter();
            // The exchange's materials, Item 1 and Material 1, where the stand-in puts them (grids 0 and 3).
            InGame.Deliver(EnmCmdID.CS_NOTIFY_BAG_ITEM_CHANGE, body =>
            {
                body.stCSNotifyBagItemChange.iNum = 2;
                for (int i = 0; i < 2; i++)
                {
                    CSItemDetail item = body.stCSNotifyBagItemChange.astItemDetail[i];
                    item.wBagType = (short)EnmBagType.BAG_TYPE_PROP;
                    item.bGrid = (short)(3 * i);
                    item.stBaseAttr.dwItemNo = i == 0 ? 10001u : 10003u;
                    item.stBaseAttr.chSelectType = (sbyte)EnmItemType.ITEM_TYPE_GOODS;
                    item.stBaseAttr.iCount = 3;
                }
            });
            SkillUI skill = Open<SkillUI>("Button_JiNeng", UIID.UIID_SkillUI);
            InGame.RunUntil(() => InGame.Click("BloodTab"));
            BloodWen blood = null;
            InGame.RunUntil(() => (blood = skill.m_bloodPageObj.GetComponentInChildren<BloodWen>()) != null && blood.bloodWenItems[1].ItemID == 20006);
            int asked = InGame.Sent(EnmCmdID.CS_REQ_EXCHANGE_XUEWEN).Count;
            Assert.True(InGame.Click("Items/Item2"));
            Assert.True(InGame.Click("ExchangeBtn"));
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_EXCHANGE_XUEWEN).Count > asked);
            Assert.Equal(20006, InGame.Sent(EnmCmdID.CS_REQ_EXCHANGE_XUEWEN)[asked].stBody.stCSReqExchangeXueWen.iItemNo);
            InGame.Deliver(EnmCmdID.CS_RES_EXCHANGE_XUEWEN, body => { });
            Assert.True(blood.go_duihuang.activeSelf);
            Close(UIID.UIID_SkillUI);
        }

        /// <summary>
        /// The innkeeper's class-preview option opens the class preview on one of the table's weapon classes; the
        /// fan's toggle shows the fan class, and the select button closes the preview.
        /// </summary>
        [Fact]
        public void InnkeepersOptionPreviewsTheClasses()
        {
            InGame.Enter();
            NPCDialog dialog = TalkTo(50139);
            int option = System.Array.FindIndex(dialog.m_ActionBtnTexts, label => label.gameObject.activeInHierarchy && label.text == "Class preview");
            EquipJobDisplayUI preview = Open<EquipJobDisplayUI>("ActionButton" + (option + 1), UIID.UIID_EquipJobDisplay);
            Assert.Contains(preview.m_EquipJobNameText.text, new[] { "Longsword", "Fan", "Broadsword", "Bow", "Spear" });
            InGame.RunUntil(() => preview.m_JobToggleGroup.GetComponentsInChildren<Toggle>().Any(toggle => toggle.isOn));
            Assert.True(InGame.Click("FanToggle"));
            Assert.Equal("Fan", preview.m_EquipJobNameText.text);
            Assert.True(InGame.Click("SelectButton"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_EquipJobDisplay) == null);
        }

        /// <summary>
        /// An auto-path to the registrar, who stands five units west of the hero's start: the hero asks to move,
        /// walks there and his dialog opens; then it walks back to its start.
        /// </summary>
        [Fact]
        public void AutoPathWalksTheHeroToTheNpcAndOpensItsDialog()
        {
            InGame.Enter();
            IAutoFindPathSys paths = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            int moves = InGame.Sent(EnmCmdID.CS_REQ_MOVE_HERO).Count;
            paths.AutoFindNpcAndOpenNPCDialogSimple(50160);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_NPCDialog) != null && UI.GetUI(UIID.UIID_NPCDialog).activeInHierarchy, 20);
            Assert.True(hero.position.x < -1.5f);
            InGame.Next(EnmCmdID.CS_REQ_MOVE_HERO, moves);
            Close(UIID.UIID_NPCDialog);
            paths.AutoFindPath(0, 0, 1, eCountryType.AllCountry, null, null, null, 0f);
            InGame.RunUntil(() => !paths.IsFindingPath(), 20);
        }
    }
}
