// Part of the start program (stands for the prefabs under Resources): the views of the items and equipment jobs (the
// Hero screen's bag and warehouse, item tips, gifts, the equipment screen and its tabs, set bonuses, item popups),
// built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static partial class ItemViews
    {
        /// <summary>
        /// Each under the path UISys or its loader loads it by.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Others/Warehouse", BuildWarehouse);
            Engine.RegisterPrefab("UI/Prefabs/Tips/PropsTipsUI", BuildPropsTips);
            Engine.RegisterPrefab("UI/Prefabs/Others/ItemHCUI", BuildItemHC);
            Engine.RegisterPrefab("UI/Prefabs/Others/StoneFuseUI", BuildStoneFuse);
            Engine.RegisterPrefab("UI/Prefabs/Others/DismantleUI", BuildDismantle);
            RegisterEquip();
            RegisterPopups();
        }

        static GameObject View(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            return go;
        }

        static IconBox Box(string name, GameObject parent)
        {
            return Node(name, parent).AddComponent<IconBox>();
        }

        static Image Img(string name, GameObject parent)
        {
            return Node(name, parent).AddComponent<Image>();
        }

        /// <summary>A button whose call takes a fixed argument, wired as the inspector wires it.</summary>
        static Button IntBtn(string name, GameObject parent, UnityAction<int> onClick, int argument)
        {
            Button button = Node(name, parent).AddComponent<Button>();
            UnityEventTools.AddIntPersistentListener(button.onClick, onClick, argument);
            return button;
        }

        /// <summary>A toggle that calls a handler without arguments whenever it flips.</summary>
        static Toggle Tab(string name, GameObject parent, bool isOn, UnityAction onChanged)
        {
            Toggle toggle = Check(name, parent, isOn);
            UnityEventTools.AddVoidPersistentListener(toggle.onValueChanged, onChanged);
            return toggle;
        }

        /// <summary>
        /// Pages of icon boxes as the bag screens page them: PackBag's page count, each a grid of
        /// its cells per page; a scroll view over them.
        /// </summary>
        static YLScrollView Pages(string name, GameObject parent, int pages)
        {
            GameObject root = Node(name, parent);
            for (int i = 0; i < pages; i++)
            {
                YLIconGrid grid = Node("Page" + (i + 1), root).AddComponent<YLIconGrid>();
                grid.m_iIconRowNum = 4;
                grid.m_iIconColNum = PackBag.ms_iIconboxNumPerPage / grid.m_iIconRowNum;
            }
            YLScrollView scroll = parent.AddComponent<YLScrollView>();
            scroll.m_kScrollTarget = root;
            return scroll;
        }

        /// <summary>
        /// The bag tab's and the warehouse's insides in the Hero screen's holders: the bag with its
        /// classify toggles, money, pages, mode buttons and the holders of the compose, fuse,
        /// dismantle and split panels; the sell mode's colour toggles; the warehouse's loader.
        /// </summary>
        public static void BuildBagTab(Hero hero)
        {
            hero.m_bagScript = BuildBag(Node("Bag", hero.m_bagObj), hero);
            // Indexed by EnmPropsClassify: all, equip, stone (none), material, fujiang.
            Toggle[] toggles = hero.m_bagScript.toggleRoot.GetComponentsInChildren<Toggle>(true);
            hero.m_classifyToggles = new Toggle[] { toggles[0], toggles[1], null, toggles[2], toggles[3] };
            hero.m_sellBindSilverRoot = Node("SellBindSilver", hero.m_bagObj, false);
            hero.toggleEqupip = new Toggle[4];
            string[] colours = { "White", "Blue", "Yellow", "Green" };
            for (int i = 0; i < colours.Length; i++)
            {
                hero.toggleEqupip[i] = Check(colours[i] + "Toggle", hero.m_sellBindSilverRoot, false);
            }
            hero.m_objWarehouse.AddComponent<WarehouseLoader>();
        }

        /// <summary>
        /// A bag under go: on the Hero screen hero is its screen; on the equipment screen hero is
        /// null and the bag shows the equipment that screen works on.
        /// </summary>
        public static Bag BuildBag(GameObject go, Hero hero)
        {
            Bag bag = go.AddComponent<Bag>();
            bag.m_heroScript = hero;
            bag.m_bIsEquipUpgradeUI = hero == null;
            bag.m_kGoldValue = Label("GoldValue", go);
            bag.m_kBindGoldValue = Label("BindGoldValue", go);
            bag.m_kMoneyValue = Label("MoneyValue", go);
            bag.m_kBindMoneyValue = Label("BindMoneyValue", go);
            bag.m_kPageText = Label("PageText", go);
            Pages("Cells", Node("ScrollView", go), PackBag.ms_iNumPage);
            bag.m_kIconCellRoot = go.transform.Find("ScrollView/Cells").gameObject;

            // Classify toggles in EnmPropsClassify order; the stone filter has none.
            bag.toggleRoot = Node("Toggles", go);
            ToggleGroup group = bag.toggleRoot.AddComponent<ToggleGroup>();
            Tab("AllToggle", bag.toggleRoot, true, bag.OnBtnClickClassfyAll).group = group;
            Tab("EquipToggle", bag.toggleRoot, false, bag.OnBtnClickClassfyEquip).group = group;
            Tab("MaterialToggle", bag.toggleRoot, false, bag.OnBtnClickClassfyMaterial).group = group;
            Tab("FuJiangToggle", bag.toggleRoot, false, bag.OnBtnClickClassfyFuJiang).group = group;
            if (hero == null)
            {
                return bag;
            }

            bag.btnRoot = Node("Buttons", go);
            Btn("SortBtn", bag.btnRoot, bag.OnBtnClickSortBag);
            Btn("SellBtn", bag.btnRoot, bag.OnBtnClickSellAsBindSilver);
            Btn("HeChengBtn", bag.btnRoot, bag.OnBtnClickHeCheng);
            Btn("StoneFuseBtn", bag.btnRoot, bag.OnBtnClickStoneFuse);
            Btn("DismantleBtn", bag.btnRoot, bag.OnBtnClickDismantle);
            Btn("GoodsDispartBtn", bag.btnRoot, bag.OnBtnClickGoodsDispart);
            Btn("WarehouseBtn", bag.btnRoot, bag.OnWarehouseBtn);
            Btn("MallBtn", bag.btnRoot, bag.OnBtnOpenMall);
            Btn("SellShopBtn", bag.btnRoot, bag.OnBtnOpenSellShop);
            bag.btnCancelSell = Btn("CancelSellBtn", go, bag.OnBtnClickSellAsBindSilver).gameObject;
            bag.btnCancelHeCheng = Btn("CancelHeChengBtn", go, bag.OnBtnCancelHeCheng).gameObject;
            bag.btnCancelStoneFuse = Btn("CancelStoneFuseBtn", go, bag.OnBtnCancelStoneFuse).gameObject;
            bag.btnCancelDismantle = Btn("CancelDismantleBtn", go, bag.OnBtnCancelDismantle).gameObject;
            bag.btnCancelGoodsDispart = Btn("CancelGoodsDispartBtn", go, bag.OnBtnCancelGoodsDispart).gameObject;
            foreach (GameObject cancel in new GameObject[] { bag.btnCancelSell, bag.btnCancelHeCheng, bag.btnCancelStoneFuse, bag.btnCancelDismantle, bag.btnCancelGoodsDispart })
            {
                cancel.SetActive(false);
            }

            // The sell mode's strip of chosen items, its close button and total, and its confirm.
            bag.m_kTosSellIconCellRoot = Node("ToSell", go);
            YLIconGrid toSell = Node("Cells", bag.m_kTosSellIconCellRoot).AddComponent<YLIconGrid>();
            toSell.m_iIconRowNum = 1;
            toSell.m_iIconColNum = PackBag.ms_iIconboxNumPerPage;
            toSell.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
            bag.m_kIconCloseBtnObj = Node("CloseBtn", go, false);
            bag.m_kIconCloseBtnObj.AddComponent<Button>();
            bag.m_kSellBindSilverValue = Label("SellValue", bag.m_kTosSellIconCellRoot);
            Btn("ConfirmSellBtn", bag.m_kTosSellIconCellRoot, bag.OnConfirmSell);

            bag.m_objItemHC = Node("ItemHC", go, false);
            ItemHCLoader itemHC = bag.m_objItemHC.AddComponent<ItemHCLoader>();
            itemHC.GoBag = go;
            itemHC.BagScript = bag;
            bag.m_objFuse = Node("StoneFuse", go, false);
            StoneFuseLoader fuse = bag.m_objFuse.AddComponent<StoneFuseLoader>();
            fuse.GoBag = go;
            fuse.BagScript = bag;
            bag.m_objDismantle = Node("Dismantle", go, false);
            bag.m_objDismantle.AddComponent<DismantleUILoader>().bagScirpt = bag;
            bag.m_objGoodsDispart = Node("GoodsDispart", go, false);
            bag.m_objGoodsDispart.AddComponent<GoodsDispartUILoader>().bagScirpt = bag;
            return bag;
        }

        /// <summary>
        /// The warehouse beside the bag: both paged, sort buttons for each and the way back.
        /// </summary>
        static GameObject BuildWarehouse()
        {
            GameObject go = View("Warehouse");
            Warehouse warehouse = go.AddComponent<Warehouse>();
            warehouse.m_BagScrollView = Pages("Cells", Node("BagView", go), PackBag.ms_iNumPage);
            warehouse.m_kBagIconCellRoot = warehouse.m_BagScrollView.m_kScrollTarget;
            warehouse.m_WareScrollView = Pages("Cells", Node("WareView", go), PackBag.ms_iNumPage);
            warehouse.m_kWareIconCellRoot = warehouse.m_WareScrollView.m_kScrollTarget;
            Btn("SortBagBtn", go, warehouse.OnClickSortBag);
            Btn("SortWarehouseBtn", go, warehouse.OnClickSortWarehouse);
            Btn("BackBtn", go, warehouse.OnClickBack);
            return go;
        }

        /// <summary>
        /// Tips of an item: name, type, level, binding, price and description; the goods and the
        /// equipment buttons, the warehouse buttons and the batch-use count.
        /// </summary>
        static GameObject BuildPropsTips()
        {
            GameObject go = View("PropsTipsUI");
            PropsTipsUI tips = go.AddComponent<PropsTipsUI>();
            Btn("CloseBtn", go, tips.OnBtnCloseUI);

            GameObject info = Node("Info", go);
            PropsCommonAttrDescInfo common = new PropsCommonAttrDescInfo();
            common.propsName = Label("Name", info);
            common.propsType = Label("Type", info);
            common.propsLevel = Label("Level", info);
            common.propsBindStatus = Label("BindStatus", info);
            common.propsPrice = Label("Price", Node("PriceRow", info));
            common.noSell = Label("NoSell", info);
            common.noSell.gameObject.SetActive(false);
            common.propsIcon = Box("Icon", info);
            tips.propsCommonAttr = common;
            tips.goodsTips = new GoodTips();
            tips.goodsTips.goodsBaseAttr = new GoodsBaseAttrDescInfo();
            tips.goodsTips.goodsBaseAttr.goodsDesc = Label("Desc", info);
            tips.equipTips = new EquipTips();
            tips.equipCompareTips = new EquipCompareTips();
            tips.equipCompareUI = Node("Compare", go, false);

            TipsShowHideControl control = new TipsShowHideControl();
            control.goodsInfoRootObj = Node("GoodsInfo", go);
            control.equipInfoRootObj = Node("EquipInfo", go);
            BtnGroup buttons = new BtnGroup();
            GameObject goods = control.goodsExtraInfoGroupRootObj = Node("GoodsButtons", go);
            buttons.GoodsUseBtn = Btn("UseBtn", goods, tips.OnBtnUseProps).gameObject;
            buttons.GoodsBatchUseBtn = Btn("BatchUseBtn", goods, tips.OnBtnBatchUseGoods).gameObject;
            buttons.GoodsSellBtn = Btn("SellBtn", goods, tips.OnBtnSellProps).gameObject;
            Label("Text", buttons.GoodsSellBtn);
            buttons.GoodsGetWayBtn = Btn("GetWayBtn", goods, tips.OnBtnGetWay).gameObject;
            buttons.ItemHCBtn = Btn("ItemHCBtn", goods, tips.OnBtnItemHC).gameObject;
            buttons.StarBtn = Btn("StarBtn", goods, tips.OnBtnStoneRefine).gameObject;
            buttons.DispartBtn = Btn("DispartBtn", goods, tips.OnBtnDispart).gameObject;
            buttons.ExchangeBtn = Btn("ExchangeBtn", goods, tips.OnBtnExchange).gameObject;
            buttons.ExchangeBtn.SetActive(false);
            control.m_kStoneFuseBtn = Btn("StoneFuseBtn", goods, tips.OnBtnStoneFuse);
            buttons.StoneInlaid = Btn("StoneInlaidBtn", goods, tips.OnBtnStoneInlaid).gameObject;
            GameObject equip = control.equipExtraInfoGroupRootObj = Node("EquipButtons", go);
            buttons.WearBtn = Btn("WearBtn", equip, tips.OnBtnUseProps).gameObject;
            control.m_kEquipUseBtn = Label("Text", buttons.WearBtn);
            buttons.TakeOffBtn = Btn("TakeOffBtn", equip, tips.OnBtnUseProps).gameObject;
            buttons.SellBtn = Btn("SellBtn", equip, tips.OnBtnSellProps).gameObject;
            Label("Text", buttons.SellBtn);
            buttons.GetWayBtn = Btn("GetWayBtn", equip, tips.OnBtnGetWay).gameObject;
            buttons.UpgradeOrangeBtn = Btn("UpgradeOrangeBtn", equip, tips.OnBtnUpgradeOrange).gameObject;
            Btn("JiaGongBtn", equip, tips.OnBtnJiaGong);
            control.m_kEquipDismantleBtn = Btn("DismantleBtn", equip, tips.OnBtnEquipDismantle);
            control.warehouseGroup = Node("WarehouseButtons", go, false);
            control.m_kWarehouseInBtn = Btn("WarehouseInBtn", control.warehouseGroup, tips.OnBtnWarehouseIn).gameObject;
            control.m_kWarehouseOutBtn = Btn("WarehouseOutBtn", control.warehouseGroup, tips.OnBtnWarehouseOut).gameObject;
            tips.tipsShowHideControl = control;
            tips.btnGroup = buttons;

            tips.batchUseGoods = new BatchUseGoodsUI();
            GameObject count = tips.batchUseGoods.m_SelectNumUI = Node("BatchUse", go, false);
            tips.batchUseGoods.m_SelNumText = Field("Count", count).GetComponent<InputField>();
            Btn("AddBtn", count, tips.OnClickAdd);
            Btn("SubBtn", count, tips.OnClickSub);
            Btn("MaxBtn", count, tips.OnClickMax);
            Btn("OkBtn", count, tips.OnClickOk);
            Btn("CancelBtn", count, tips.OnClickCancel);
            return go;
        }
    
        /// <summary>
        /// Composing in the bag: the picked goods (bound and not), what they make, the extra
        /// material, the price of one and of all, and the buttons.
        /// </summary>
        static GameObject BuildItemHC()
        {
            GameObject go = View("ItemHCUI");
            ItemHCUI ui = go.AddComponent<ItemHCUI>();
            ui.ItemNotBind = Box("ItemNotBind", go);
            ui.ItemBind = Box("ItemBind", go);
            ui.ItemHc = Box("ItemHc", go);
            ui.MaterialBox = Box("Material", go);
            ui.CloseBtnNotBind = Btn("CloseNotBindBtn", go, ui.RemoveNotBindItem);
            ui.CloseBtnBind = Btn("CloseBindBtn", go, ui.RemoveBindItem);
            ui.MoneyGroup = Node("Money", go).AddComponent<CanvasGroup>();
            ui.MoneyTypeOnce = Label("MoneyTypeOnce", ui.MoneyGroup.gameObject);
            ui.MoneyOnce = Label("MoneyOnce", ui.MoneyGroup.gameObject);
            ui.IconOnce = Img("IconOnce", ui.MoneyGroup.gameObject);
            ui.MoneyTypeAll = Label("MoneyTypeAll", ui.MoneyGroup.gameObject);
            ui.MoneyAll = Label("MoneyAll", ui.MoneyGroup.gameObject);
            ui.IconAll = Img("IconAll", ui.MoneyGroup.gameObject);
            ui.BtnOnce = Btn("ComposeOneBtn", go, ui.OnClickItemHC);
            ui.BtnAll = Btn("ComposeAllBtn", go, ui.OnClickItemHCAll);
            Btn("HelpBtn", go, ui.OnHelpBtnClick);
            ui.EffectSucess = Node("EffectSucess", go, false);
            ui.EffectDoing = Node("EffectDoing", go, false);
            return go;
        }

        /// <summary>
        /// Fusing gems in the bag: the two picked gems, the result, the cost and the buttons.
        /// </summary>
        static GameObject BuildStoneFuse()
        {
            GameObject go = View("StoneFuseUI");
            StoneFuseUI ui = go.AddComponent<StoneFuseUI>();
            ui.icFuse0 = Box("Fuse0", go);
            ui.icFuse1 = Box("Fuse1", go);
            ui.icResult = Box("Result", go);
            ui.btClose0 = Btn("Close0Btn", go, ui.OnClickClose0);
            ui.btClose1 = Btn("Close1Btn", go, ui.OnClickClose1);
            ui.btAuto = Btn("AutoBtn", go, ui.OnClickAuto);
            ui.btFuse = Btn("FuseBtn", go, ui.OnClickFuse);
            Btn("HelpBtn", go, ui.OnHelpBtnClick);
            ui.tips = Label("Tips", go);
            ui.tipsNoItem = Label("TipsNoItem", go);
            ui.MoneyGroup = Node("Money", go).AddComponent<CanvasGroup>();
            ui.cost = ui.MoneyGroup.gameObject.AddComponent<CurrencyUnit>();
            ui.cost.moneyIcon = Img("MoneyIcon", ui.MoneyGroup.gameObject);
            ui.cost.moneyValue = Label("MoneyValue", ui.MoneyGroup.gameObject);
            ui.EffectSucess = Node("EffectSucess", go, false);
            ui.EffectDoing = Node("EffectDoing", go, false);
            return go;
        }

        /// <summary>
        /// Dismantling in the bag: the picked equipment, the materials it breaks into, the money
        /// and the button.
        /// </summary>
        static GameObject BuildDismantle()
        {
            GameObject go = View("DismantleUI");
            DismantleUI ui = go.AddComponent<DismantleUI>();
            ui.m_kDismantleIconBox = Box("Equip", go);
            ui.m_kDismantleCloseBtn = Btn("CloseBtn", go, ui.OnClickDismantleClose).gameObject;
            ui.m_kDismantleMaterialIconBoxs = new IconBox[3];
            for (int i = 0; i < ui.m_kDismantleMaterialIconBoxs.Length; i++)
            {
                ui.m_kDismantleMaterialIconBoxs[i] = Box("Material" + (i + 1), go);
            }
            ui.m_btnDismantle = Btn("DismantleBtn", go, ui.OnClickStartDismantle);
            Btn("HelpBtn", go, ui.OnClickDismantleHelpBtn);
            ui.m_objDismantleMoney = Node("Money", go);
            ui.m_textDismantleMoneyNum = Label("MoneyNum", ui.m_objDismantleMoney);
            ui.m_textDismantle_UpDes = Label("UpDes", go);
            ui.m_textDismantle_DownDes = Label("DownDes", go);
            ui.m_objDismantleStartEffect = Node("StartEffect", go, false);
            ui.m_objDismantleMatEffect = Node("MatEffect", go, false);
            return go;
        }
    }
}
