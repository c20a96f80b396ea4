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
    /// (2), 2 Gem 2 (2), 3 Material 1 (3), 4 Gift 1, 5 Equip 1, 6 Equip 2.
    /// </summary>
    [Collection(InGame.Collection)]
    public class ItemTests
    {
        /// <summary>The Hero screen opened afresh on its bag by the menu bar's bag button.</summary>
        private static Bag OpenBag()
        {
            InGame.Enter();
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
        private static void ClickBox(TelvoVex box)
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
        private static PropsTipsUI Tips(TelvoVex box)
        {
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
        }
    }
}
