using System;
using System.Linq;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The items and equipment jobs, on the bag the game-server stand-in gives a new role: grid 0 Item 1 (5), 1 Gem 1
    /// (2), 2 Gem 2 (2), 3 Material 1 (3), 4 Gift 1, 5 Equip 1, 6 Equip 2; worn, Equip 1 and 2 (grids 4 and 5), each of
    /// star 1 with a gem.
    /// </summary>
    [Collection(InGame.Collection)]
    public class ItemTests
    {
        /// <summary>The Hero screen opened afresh on its bag by the menu bar's bag button.</summary>
        private static Bag OpenBag()
        {
            InGame.Enter();
            Close(UIID.UIID_EquipUpgrade);
            Close(UIID.UIID_Hero);
            Assert.True(InGame.Click("Button_BaoGuo"));
            Hero hero = null;
            InGame.RunUntil(() => (hero = Singleton<UISys>.Instance.GetUI<Hero>(UIID.UIID_Hero)) != null && hero.m_bagObj.activeInHierarchy
                && hero.m_bagScript.GetIconBoxFormSlotID(0) != null && hero.m_bagScript.GetIconBoxFormSlotID(0).Props != null);
            return hero.m_bagScript;
        }

        private static void Close(UIID id)
        {
            Singleton<UISys>.Instance.DestroyUI(id);
            InGame.RunUntil(() => Singleton<UISys>.Instance.GetUI(id) == null);
        }

        /// <summary>Runs a few frames: what was just loaded starts.</summary>
        private static void Frames()
        {
            int frames = 0;
            InGame.RunUntil(() => frames++ == 3);
        }

        /// <summary>A player's click on the icon box shown at that place.</summary>
        private static void ClickBox(IconBox box)
        {
            Assert.True(ExecuteEvents.Execute(box.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler));
            Frames();
        }

        /// <summary>The request of that command the player's action sends, once the server has it.</summary>
        private static CSMsgBody Sends(EnmCmdID cmd, System.Action act)
        {
            int before = InGame.Sent(cmd).Count;
            act();
            InGame.RunUntil(() => InGame.Sent(cmd).Count > before);
            return InGame.Sent(cmd).Last().stBody;
        }

        /// <summary>Clicks the box and waits for the item tips.</summary>
        private static PropsTipsUI Tips(IconBox box)
        {
            Close(UIID.UIID_PropsTipsUI);
            ClickBox(box);
            PropsTipsUI tips = null;
            InGame.RunUntil(() => (tips = Singleton<UISys>.Instance.GetUI<PropsTipsUI>(UIID.UIID_PropsTipsUI)) != null);
            return tips;
        }

        /// <summary>
        /// The bag button opens the Hero screen on its bag, which shows the goods and equipment the server put in the
        /// bag; sorting asks the server to sort the bag.
        /// </summary>
        [Fact]
        public void BagShowsTheServersItemsAndSortsThem()
        {
            Bag bag = OpenBag();
            Assert.Equal("Item 1", bag.GetIconBoxFormSlotID(0).Props.PropsName);
            Assert.Equal("Equip 1", bag.GetIconBoxFormSlotID(5).Props.PropsName);

            CSReqSortBag sort = Sends(EnmCmdID.CS_REQ_SORT_BAG, () => Assert.True(InGame.Click("SortBtn"))).stCSReqSortBag;
            Assert.Equal((int)EnmBagType.BAG_TYPE_PROP, sort.iBag);
        }

        /// <summary>An item's tips show its name; its use button asks the server to use the item of that grid.</summary>
        [Fact]
        public void TipsUseSendsTheItemsGrid()
        {
            Bag bag = OpenBag();
            PropsTipsUI tips = Tips(bag.GetIconBoxFormSlotID(0));
            Assert.Equal("Item 1", tips.propsCommonAttr.propsName.text);

            CSReqUseItem use = Sends(EnmCmdID.CS_REQ_USE_ITEM, () => Assert.True(InGame.Click("GoodsButtons/UseBtn"))).stCSReqUseItem;
            Assert.Equal((int)EnmBagType.BAG_TYPE_PROP, use.iBagID);
            Assert.Equal(0, use.iSlotID);
        }

        /// <summary>Equipment's tips put it on: the server is asked to move it from the bag to the worn equipment.</summary>
        [Fact]
        public void TipsWearMovesTheEquipmentToTheBody()
        {
            Bag bag = OpenBag();
            Tips(bag.GetIconBoxFormSlotID(5));
            CSReqMoveItem move = Sends(EnmCmdID.CS_REQ_MOVE_ITEM, () => Assert.True(InGame.Click("EquipButtons/WearBtn"))).stCSReqMoveItem;
            Assert.Equal((short)EnmBagType.BAG_TYPE_PROP, move.iSrcBag);
            Assert.Equal(5, move.iSrcSlot);
            Assert.Equal((short)EnmBagType.BAG_TYPE_EQUIP, move.iDestBag);
        }

        /// <summary>In sell mode a picked item goes on the strip, and selling sends its grid.</summary>
        [Fact]
        public void SellModeSellsThePickedItems()
        {
            Bag bag = OpenBag();
            Assert.True(InGame.Click("Bag/Buttons/SellBtn"));
            ClickBox(bag.GetIconBoxFormSlotID(0));
            CSReqSellItemToBindSilver sell = Sends(EnmCmdID.CS_REQ_SELL_ITEM_TO_BIND_SILVER,
                () => Assert.True(InGame.Click("ConfirmSellBtn"))).stCSReqSellItemToBindSilver;
            Assert.Equal(1, sell.bCount);
            Assert.Equal(0, sell.astItemPos[0].iSlot);
            Assert.True(InGame.Click("CancelSellBtn"));
        }
    
        /// <summary>
        /// Composing in the bag: the picked material shows what three of it make, and composing one asks the
        /// server for that composition.
        /// </summary>
        [Fact]
        public void ComposeSendsThePickedMaterialsComposition()
        {
            Bag bag = OpenBag();
            Assert.True(InGame.Click("HeChengBtn"));
            ItemHCUI compose = null;
            InGame.RunUntil(() => (compose = bag.GetComponentInChildren<ItemHCUI>()) != null);
            Frames();
            ClickBox(bag.GetIconBoxFormSlotID(3));
            Assert.Equal("Item 1", compose.ItemHc.Props.PropsName);
            CSReqComposeOneGoods one = Sends(EnmCmdID.CS_REQ_COMPOSE_ONE_GOODS, () => Assert.True(InGame.Click("ComposeOneBtn"))).stCSReqComposeOneGoods;
            Assert.Equal(1u, one.dwComposeID);
            Assert.True(InGame.Click("CancelHeChengBtn"));
        }

        /// <summary>Fusing in the bag: the two picked gems go to the server by their grids.</summary>
        [Fact]
        public void FuseSendsTheTwoPickedGems()
        {
            Bag bag = OpenBag();
            Assert.True(InGame.Click("StoneFuseBtn"));
            InGame.RunUntil(() => bag.m_kStoneFuseUI != null);
            Frames();
            ClickBox(bag.GetIconBoxFormSlotID(0));
            ClickBox(bag.GetIconBoxFormSlotID(1));
            CSReqFuseStone fuse = Sends(EnmCmdID.CS_REQ_FUSE_STONE, () => Assert.True(InGame.Click("FuseBtn"))).stCSReqFuseStone;
            Assert.Equal(1, fuse.stStonePos1.iSlot);
            Assert.Equal(2, fuse.stStonePos2.iSlot);
            Assert.True(InGame.Click("CancelStoneFuseBtn"));
        }

        /// <summary>Dismantling in the bag: the picked equipment goes to the server by its grid.</summary>
        [Fact]
        public void DismantleSendsThePickedEquipment()
        {
            Bag bag = OpenBag();
            Assert.True(InGame.Click("Bag/Buttons/DismantleBtn"));
            InGame.RunUntil(() => bag.m_kEquipDismantleUI != null);
            Frames();
            ClickBox(bag.GetIconBoxFormSlotID(0));
            CSReqDismantleEquip dismantle = Sends(EnmCmdID.CS_REQ_DISMANTLE_EQUIP,
                () => Assert.True(InGame.Click("DismantleUI(Clone)/DismantleBtn"))).stCSReqDismantleEquip;
            Assert.Equal(5, dismantle.stEquipPos.iSlot);
            Assert.True(InGame.Click("CancelDismantleBtn"));
        }
    
        /// <summary>A message from the server setting one of the hero's attributes.</summary>
        private static void HeroAttr(int key, int value)
        {
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR, body =>
            {
                body.stCSNotifyActorProp.dwPlayerID = (uint)hero.serialID;
                ActorBaseAttrPair attr = body.stCSNotifyActorProp.stActorProp.astAttr[body.stCSNotifyActorProp.stActorProp.bTotal++];
                attr.nType = (short)key;
                attr.stValue.iValue = value;
            });
        }

        /// <summary>
        /// The warehouse opens from level 70 only (below it the bag offers recharge instead); then an item of the
        /// bag goes in by its tips, asked of the server with the item's grid and id.
        /// </summary>
        [Fact]
        public void WarehouseOpensFromLevel70AndTakesAnItem()
        {
            Bag bag = OpenBag();
            Hero hero = Singleton<UISys>.Instance.GetUI<Hero>(UIID.UIID_Hero);
            Assert.True(InGame.Click("WarehouseBtn"));
            Assert.False(hero.m_objWarehouse.activeSelf);
            Assert.NotNull(Singleton<UISys>.Instance.GetUI(UIID.UIID_MessageBox));
            Close(UIID.UIID_MessageBox);

            HeroAttr(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL, 70);
            Assert.True(InGame.Click("WarehouseBtn"));
            Warehouse warehouse = null;
            InGame.RunUntil(() => (warehouse = hero.m_objWarehouse.GetComponentInChildren<Warehouse>()) != null);
            Frames();
            IconBox item = warehouse.m_kBagIconCellRoot.GetComponentInChildren<YLIconGrid>().GetIconBox(0);
            Tips(item);
            CSReqMoveItemOfBank move = Sends(EnmCmdID.CS_REQ_MOVE_ITEM_OF_BANK, () => Assert.True(InGame.Click("WarehouseInBtn"))).stCSReqMoveItemOfBank;
            Assert.Equal((int)EnmBagType.BAG_TYPE_BANK, move.iDestBag);
            Assert.Equal(item.Props.PropsID, move.ullItemGID);
            Close(UIID.UIID_PropsTipsUI);
            Assert.True(InGame.Click("BackBtn"));
            HeroAttr(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL, 1);
        }

        /// <summary>A gift box's contents the server sends open the gift screen with the box's name and its items.</summary>
        [Fact]
        public void GiftContentsShowTheServersItems()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_GIFT_ITEM, body =>
            {
                body.stCSNotifyGiftItem.iItemNo = 10004;
                body.stCSNotifyGiftItem.bItemNum = 2;
                for (int i = 0; i < 2; i++)
                {
                    CSItemInfo item = body.stCSNotifyGiftItem.astGiftDetail[i].stBaseAttr;
                    item.dwItemNo = i == 0 ? 10001u : 20001u;
                    item.chSelectType = (sbyte)(i == 0 ? EnmItemType.ITEM_TYPE_GOODS : EnmItemType.ITEM_TYPE_EQUIP);
                    item.stDataDetail.construct(item.chSelectType);
                    item.iCount = 1;
                }
            });
            GiftContentUI gift = null;
            InGame.RunUntil(() => (gift = Singleton<UISys>.Instance.GetUI<GiftContentUI>(UIID.UIID_GiftContentUI)) != null);
            Frames();
            Assert.Equal("Gift 1", gift.m_texGiftName.text);
            YLIconGrid page = gift.m_kIconCellRoot.GetComponentInChildren<YLIconGrid>();
            Assert.Equal("Item 1", page.GetIconBox(0).Props.PropsName);
            Assert.Equal("Equip 1", page.GetIconBox(1).Props.PropsName);
            Assert.True(InGame.Click("SureBtn"));
        }

        /// <summary>An item the server adds to the bag flies to the bag button with its name.</summary>
        [Fact]
        public void GainedItemShowsItsName()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_BAG_ITEM_CHANGE, body =>
            {
                body.stCSNotifyBagItemChange.iNum = 1;
                CSItemDetail item = body.stCSNotifyBagItemChange.astItemDetail[0];
                item.wBagType = (short)EnmBagType.BAG_TYPE_PROP;
                item.bGrid = 10;
                item.stBaseAttr.dwItemNo = 10003;
                item.stBaseAttr.chSelectType = (sbyte)EnmItemType.ITEM_TYPE_GOODS;
                item.stBaseAttr.iCount = 1;
            });
            GetItemTweenUI gained = null;
            InGame.RunUntil(() => (gained = Singleton<UISys>.Instance.GetUI<GetItemTweenUI>(UIID.UIID_GetItemTweenUI)) != null
                && gained.m_NameText.text == "Material 1");
        }
    
        /// <summary>The equipment screen opened afresh by the menu bar's button, on that tab with the bag beside it.</summary>
        private static Bag OpenEquipment(string tab, out CyteTia.EquipUpgrade screen)
        {
            InGame.Enter();
            Close(UIID.UIID_EquipUpgrade);
            Assert.True(InGame.Click("Button_LianDing"));
            CyteTia.EquipUpgrade ui = null;
            InGame.RunUntil(() => (ui = Singleton<UISys>.Instance.GetUI<CyteTia.EquipUpgrade>(UIID.UIID_EquipUpgrade)) != null);
            Frames();
            Assert.True(InGame.Click(tab));
            Frames();
            Assert.True(InGame.Click("BagTab"));
            Frames();
            screen = ui;
            return ui.m_objBag.GetComponent<Bag>();
        }

        /// <summary>Answers the open message box with its OK button, which closes it.</summary>
        private static void Confirm()
        {
            InGame.RunUntil(() => Singleton<UISys>.Instance.GetUI(UIID.UIID_MessageBox) != null);
            Assert.True(InGame.Click("OKButton"));
            Frames();
        }

        /// <summary>
        /// The star tab: the picked equipment shows the star material its table row names, and the upgrade,
        /// confirmed, asks the server to raise the star of that equipment with that material.
        /// </summary>
        [Fact]
        public void StarUpSendsTheEquipmentAndItsMaterial()
        {
            CyteTia.EquipUpgrade screen;
            Bag bag = OpenEquipment("StarTab", out screen);
            ClickBox(bag.GetIconBoxFormSlotID(0));
            Assert.Equal("Equip 1", screen.m_kEquipStarUI.m_kStarMainIconBox.Props.PropsName);
            CSReqEquipAddStar star = Sends(EnmCmdID.CS_REQ_EQUIP_ADDSTAR, () => { Assert.True(InGame.Click("UpgradeStarBtn")); Confirm(); }).stCSReqEquipAddStar;
            Assert.Equal(5, star.stEquipPos.iSlot);
            Assert.Equal(10003u, star.dwStoneID);
        }

        /// <summary>The refine tab: refining the picked equipment with the first material asks the server for it.</summary>
        [Fact]
        public void RefineSendsTheEquipmentAndMaterial()
        {
            CyteTia.EquipUpgrade screen;
            Bag bag = OpenEquipment("PropRefineTab", out screen);
            ClickBox(bag.GetIconBoxFormSlotID(0));
            CSReqEquipRefineRefresh refine = Sends(EnmCmdID.CS_REQ_EQUIP_REFINE_REFRESH, () => { Assert.True(InGame.Click("RefineBtn")); Confirm(); }).stCSReqEquipRefineRefresh;
            Assert.Equal(5, refine.stEquipPos.iSlot);
            Assert.Equal(10003, refine.iMaterialItemNo);
        }

        /// <summary>
        /// The mingjiang tab: with the first material picked, rolling asks the server for new attributes of the
        /// equipment; its "get material" button lists where the material comes from, and so does a quality of it
        /// that has no row of its own.
        /// </summary>
        [Fact]
        public void MingJiangRollsWithThePickedMaterialAndShowsItsSources()
        {
            CyteTia.EquipUpgrade screen;
            Bag bag = OpenEquipment("MingJiangTab", out screen);
            ClickBox(bag.GetIconBoxFormSlotID(0));
            Assert.True(InGame.Click("Material1"));
            CSReqRefreshMingJiang roll = Sends(EnmCmdID.CS_REQ_REFRESH_MINGJIANG, () => Assert.True(InGame.Click("RefreshBtn"))).stCSReqRefreshMingJiang;
            Assert.Equal(5, roll.stEquipPos.iSlot);
            Assert.Equal(110812u, roll.dwMaterialItemNo);

            Assert.True(InGame.Click("GetMaterialBtn"));
            AchieveChannelUI sources = null;
            InGame.RunUntil(() => (sources = Singleton<UISys>.Instance.GetUI<AchieveChannelUI>(UIID.UIID_AchieveChannel)) != null);
            Assert.Equal("Mingjiang Material 1", sources.m_ItemName.text);
            Assert.Equal(new[] { "Exchange", "Ranking list" }, sources.m_ChannelRoot.GetComponentsInChildren<UnityEngine.UI.Text>().Select(t => t.text));
            Close(UIID.UIID_AchieveChannel);

            Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel(110812, 1);
            InGame.RunUntil(() => (sources = Singleton<UISys>.Instance.GetUI<AchieveChannelUI>(UIID.UIID_AchieveChannel)) != null);
            Assert.Equal(new[] { "Exchange", "Ranking list" }, sources.m_ChannelRoot.GetComponentsInChildren<UnityEngine.UI.Text>().Select(t => t.text));
            Close(UIID.UIID_AchieveChannel);
        }

        /// <summary>
        /// The level-up tab takes purple equipment only: a lower colour is refused with a message; the purple one
        /// is asked of the server to level up.
        /// </summary>
        [Fact]
        public void LevelUpTakesPurpleEquipmentOnly()
        {
            CyteTia.EquipUpgrade screen;
            Bag bag = OpenEquipment("EquipUpgradeTab", out screen);
            ClickBox(bag.GetIconBoxFormSlotID(0));
            Assert.NotNull(Singleton<UISys>.Instance.GetUI(UIID.UIID_MessageBox));
            Assert.Null(screen.m_kEquipUpgradeUI.m_kMainIconBox.Props);
            Close(UIID.UIID_MessageBox);

            ClickBox(bag.GetIconBoxFormSlotID(1));
            CSReqEquipUpgrade up = Sends(EnmCmdID.CS_REQ_EQUIP_UPGRADE, () => { Assert.True(InGame.Click("UpgradeBtn")); Confirm(); Confirm(); }).stCSReqEquipUpgrade;
            Assert.Equal(6, up.stEquipPos.iSlot);
        }

        /// <summary>
        /// The inlay tab: the picked equipment's first hole takes the gem of that hole from the bag, asked of the
        /// server with the equipment, the hole and the gem's grid.
        /// </summary>
        [Fact]
        public void InlaySendsTheEquipmentHoleAndGem()
        {
            CyteTia.EquipUpgrade screen;
            Bag bag = OpenEquipment("InlaidTab", out screen);
            ClickBox(bag.GetIconBoxFormSlotID(0));
            CSReqInlaidStone inlay = Sends(EnmCmdID.CS_REQ_INLAID_STONE, () => Assert.True(InGame.Click("InlaidBtn"))).stCSReqInlaidStone;
            Assert.Equal(5, inlay.stEquipPos.iSlot);
            Assert.Equal(0, inlay.bHoleNo);
            Assert.Equal(1, inlay.stStonePos.iSlot);
        }

        /// <summary>The server's change of one grid of the bag: that equipment with a gem in its first hole, or none.</summary>
        private static void GemmedEquip(int grid, int count)
        {
            InGame.Deliver(EnmCmdID.CS_NOTIFY_BAG_ITEM_CHANGE, body =>
            {
                body.stCSNotifyBagItemChange.iNum = 1;
                CSItemDetail item = body.stCSNotifyBagItemChange.astItemDetail[0];
                item.wBagType = (short)EnmBagType.BAG_TYPE_PROP;
                item.bGrid = (short)grid;
                item.stBaseAttr.dwItemNo = 20001;
                item.stBaseAttr.chSelectType = (sbyte)EnmItemType.ITEM_TYPE_EQUIP;
                item.stBaseAttr.stDataDetail.construct((long)EnmItemType.ITEM_TYPE_EQUIP);
                CSEquipStoneAttr stones = item.stBaseAttr.stDataDetail.stEquipDataDetail.stStoneAttr;
                item.stBaseAttr.stDataDetail.stEquipDataDetail.bStoneAttrExist = 1;
                stones.bHoleNum = 2;
                stones.bStoneNum = 1;
                stones.astStone[0].dwItemNo = 10002;
                item.stBaseAttr.iCount = count;
                item.stBaseAttr.bColor = 4;
                item.stBaseAttr.ullItemGID = 100;
            });
        }

        /// <summary>
        /// The transfer tab takes as source only equipment with what its switched-on toggles move: with the star
        /// toggle off, the gemmed equipment is picked as source, the equipment without gems as target, and the
        /// transfer asks the server to move the gems from the one grid to the other.
        /// </summary>
        [Fact]
        public void TransferMovesTheGemsOfThePickedEquipment()
        {
            InGame.Enter();
            GemmedEquip(20, 1);
            CyteTia.EquipUpgrade screen;
            Bag bag = OpenEquipment("TransferTab", out screen);
            InGame.RunUntil(() => screen.m_kTransferUI != null);
            Frames();
            Assert.True(InGame.Click("TransferStarToggle"));
            Frames();
            IconBox source = Enumerable.Range(0, bag.GetTotalIconBoxInBag()).Select(bag.GetIconBoxFormSlotID).First(box => box.SlotIndex == 20);
            ClickBox(source);
            Assert.Equal(100ul, screen.m_kTransferUI.SrcEquip.Props.PropsID);
            ClickBox(bag.GetIconBoxFormSlotID(0));
            CSReqMoveStar move = Sends(EnmCmdID.CS_REQ_MOVE_STAR, () => Assert.True(InGame.Click("TransferBtn"))).stCSReqMoveStar;
            Assert.Equal(20, move.stSrcEquipPos.iSlot);
            Assert.Equal(5, move.stDestEquipPos.iSlot);
            Assert.Equal(0, move.bMoveStar);
            Assert.Equal(1, move.bMoveStone);
            Close(UIID.UIID_EquipUpgrade);
            GemmedEquip(20, 0);
        }

        /// <summary>
        /// The worn equipment the server lists is picked on the hero's tab: the worn Equip 1 as source, the bag's as
        /// target; the transfer, its material confirmed, asks the server to move its star and gem from the worn grid.
        /// </summary>
        [Fact]
        public void TransferMovesTheStarAndGemOfTheWornEquipment()
        {
            CyteTia.EquipUpgrade screen;
            Bag bag = OpenEquipment("TransferTab", out screen);
            Assert.True(InGame.Click("HeroTab"));
            Frames();
            Assert.True(InGame.Click("HeroPanel/HeroEquip/IconBoxs/IconBox5"));
            Assert.True(InGame.Click("BagTab"));
            Frames();
            ClickBox(bag.GetIconBoxFormSlotID(0));
            CSReqMoveStar move = Sends(EnmCmdID.CS_REQ_MOVE_STAR, () => { Assert.True(InGame.Click("TransferBtn")); Confirm(); }).stCSReqMoveStar;
            Assert.Equal((int)EnmBagType.BAG_TYPE_EQUIP, move.stSrcEquipPos.iBag);
            Assert.Equal(4, move.stSrcEquipPos.iSlot);
            Assert.Equal(5, move.stDestEquipPos.iSlot);
            Assert.Equal(new byte[] { 1, 1 }, new byte[] { move.bMoveStar, move.bMoveStone });
            Close(UIID.UIID_EquipUpgrade);
        }

        /// <summary>
        /// An item the server drops for the hero lies on the ground for the pickup interval, then is picked up by
        /// itself: the server is asked for that drop's item.
        /// </summary>
        [Fact]
        public void DroppedItemIsPickedUp()
        {
            InGame.Enter();
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            int before = InGame.Sent(EnmCmdID.CS_REQ_PICKUP_ITEM).Count;
            InGame.Deliver(EnmCmdID.CS_NOTIFY_ITEM_DROP_INFO, body =>
            {
                CSNotifyItemDropInfo drop = body.stCSNotifyItemDropInfo;
                drop.iDropID = 7;
                drop.bDispType = 1;
                drop.bDropNum = 1;
                drop.astDropList[0].iIndex = 2;
                drop.astDropList[0].iPlayerID = hero.serialID;
                drop.astDropList[0].bDropType = (byte)EnmDropType.ITEM_DROP_TYPE_ITEM;
                drop.astDropList[0].stDropInfo.stItemDrop.iItemNO = 10001;
            });
            // The drop the stand-in gives a role entering the world may be picked up meanwhile.
            Func<CSPKG, bool> ours = p => p.stBody.stCSReqPickUpItem.astPickItems[0].iDropID == 7;
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_PICKUP_ITEM).Skip(before).Any(ours));
            CSReqPickUpItem pick = InGame.Sent(EnmCmdID.CS_REQ_PICKUP_ITEM).Skip(before).First(ours).stBody.stCSReqPickUpItem;
            Assert.Equal(1, pick.bPickNum);
            Assert.Equal(2, pick.astPickItems[0].bIndex);
        }

        /// <summary>The server's list of the hero's equipment suites.</summary>
        private static void Suites(params int[] ids)
        {
            InGame.Deliver(EnmCmdID.CS_NOTIFY_EQUIP_SUITE_INFO, body =>
            {
                body.stCSNotifyEquipSuiteInfo.bSuiteNum = (byte)ids.Length;
                ids.CopyTo(body.stCSNotifyEquipSuiteInfo.aiSuiteID, 0);
            });
        }

        /// <summary>
        /// The hero's colour suite button shows the bonuses of the colour suite the server names, and the suite after it.
        /// </summary>
        [Fact]
        public void ColourSuiteShowsTheHerosSuiteAndTheNext()
        {
            OpenBag();
            Suites(1);
            Close(UIID.UIID_EQUIP_SUITE_TIP);
            Assert.True(InGame.Click("ColorSuiteBtn"));
            UIEquipSuiteTips tips = null;
            InGame.RunUntil(() => (tips = Singleton<UISys>.Instance.GetUI<UIEquipSuiteTips>(UIID.UIID_EQUIP_SUITE_TIP)) != null);
            string[] lines = tips.m_ContentRootTrans.GetComponentsInChildren<UnityEngine.UI.Text>().Select(t => t.text).ToArray();
            Assert.Contains(lines, line => line.Contains("Colour Suite 1"));
            Assert.Contains(lines, line => line.Contains("Colour Suite 2"));
            Close(UIID.UIID_EQUIP_SUITE_TIP);
            Suites();
        }

        /// <summary>
        /// The forge tab asks the server for the recipes of the first exchange menus and shows the ones it sends;
        /// forging the picked recipe, confirmed, asks the server to exchange it.
        /// </summary>
        [Fact]
        public void ForgeListsTheServersRecipesAndForgesThePickedOne()
        {
            InGame.Enter();
            Close(UIID.UIID_EquipUpgrade);
            Assert.True(InGame.Click("Button_LianDing"));
            CyteTia.EquipUpgrade screen = null;
            InGame.RunUntil(() => (screen = Singleton<UISys>.Instance.GetUI<CyteTia.EquipUpgrade>(UIID.UIID_EquipUpgrade)) != null);
            Frames();
            CSReqOpenExchangeTag tag = Sends(EnmCmdID.CS_REQ_OPEN_EXCHANGE_TAG, () => Assert.True(InGame.Click("DaZhaoTab"))).stCSReqOpenExchangeTag;
            Assert.Equal(new int[] { 1000, 2000, 3000 }, new int[] { tag.iMainTag, tag.iClassifyTag, tag.iSubTag });
            DazhaoRightUI forge = screen.m_objRightEquipDazhao.GetComponentInChildren<DazhaoRightUI>();
            InGame.RunUntil(() => forge.m_ItemParent.childCount > 0);
            InGame.Deliver(EnmCmdID.CS_RES_OPEN_EXCHANGE_TAG, body =>
            {
                ExchangeInfo offer = body.stCSResOpenExchangeTag.astExcInfo[body.stCSResOpenExchangeTag.bCnt++];
                offer.iSubTag = 3000;
                offer.iSeq = 1;
                offer.dwItemNo = 10002;
                offer.iNum = 1;
                offer.dwItemNo1 = 10003;
                offer.dwItemCount1 = 2;
                offer.bMoneyType = (byte)EnmMoneyType.ENM_MONEY_TYPE_GOLD;
                offer.dwMoneyCount = 10;
            });
            Frames();
            DazhaoItem recipe = forge.m_ItemParent.GetComponentInChildren<DazhaoItem>();
            Assert.Equal("Gem 1", recipe.m_dstName.text);
            Assert.True(ExecuteEvents.Execute(recipe.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler));
            Frames();
            CSReqExchangeItem exchange = Sends(EnmCmdID.CS_REQ_EXCHANGE_ITEM, () => { Assert.True(InGame.Click("DazhaoBtn")); Confirm(); }).stCSReqExchangeItem;
            Assert.Equal(new int[] { 3000, 1, 1 }, new int[] { exchange.iSubTag, exchange.iSeq, exchange.iNum });
            Close(UIID.UIID_EquipUpgrade);
        }
    }
}
