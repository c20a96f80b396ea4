// Part of the start program (stands for the prefabs under Resources): the economy screens (the mall, the small shop,
// the shop centre with the consignment market, exchange, recharge, buy-exp, level push and the treasure-bag exchange),
// built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using CyteTia;
using net;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static class EconomyViews
    {
        /// <summary>
        /// Each under the path UISys registers it by, or the path the code attaches it from.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Recharge/LevelPush", BuildLevelPush);
            Engine.RegisterPrefab("UI/Prefabs/Recharge/BuyExpUI", BuildBuyExp);
            Engine.RegisterPrefab("UI/Prefabs/Shop/ShopUI", () => BuildShop<ShopUI>("ShopUI", ShopType.eMall));
            Engine.RegisterPrefab("UI/Prefabs/Shop/SmallShopUI", () => BuildShop<SmallShopUI>("SmallShopUI", ShopType.eFastShop));
            Engine.RegisterPrefab("UI/Prefabs/Shop/ShopBuyUI", BuildShopBuy);
            Engine.RegisterPrefab("UI/Prefabs/Mall/ShopCenterUI", BuildShopCenter);
            Engine.RegisterPrefab("UI/Prefabs/Consignment/Consignment_Sell", BuildConsignmentSell);
            Engine.RegisterPrefab("UI/Prefabs/Consignment/ConsignmentTipsUI", BuildConsignmentTips);
            Engine.RegisterPrefab("UI/Prefabs/Others/ExchangeUI", BuildExchange);
            Engine.RegisterPrefab("UI/Prefabs/Others/FuliPanel", BuildFuliPanel);
            Engine.RegisterPrefab("UI/Prefabs/Tips/TjbdMsgBox", BuildTjbdMsgBox);
            Engine.RegisterPrefab("UI/Prefabs/Recharge/RechargeUI", BuildRecharge);
        }

        static GameObject View(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            return go;
        }

        static IconBox Icon(string name, GameObject parent)
        {
            return Node(name, parent).AddComponent<IconBox>();
        }

        /// <summary>
        /// One row a level of the push table, cloned from the hidden first child of the row root; the title shows
        /// above.
        /// </summary>
        static GameObject BuildLevelPush()
        {
            GameObject go = View("LevelPush");
            LevelPush ui = go.AddComponent<LevelPush>();
            ui.m_tips = Label("Tips", go);
            ui.m_scroll = Node("Scroll", go).AddComponent<YLScrollView>();
            ui.itemRoot = Node("ItemRoot", ui.m_scroll.gameObject);
            ui.itemInstance = Node("LevelPushItem", ui.itemRoot, false);
            LevelPushItem item = ui.itemInstance.AddComponent<LevelPushItem>();
            item.go_Button = Btn("GetButton", ui.itemInstance, item.OnClickGet).gameObject;
            item.Icon_Exp = Icon("Icon_Exp", ui.itemInstance);
            item.Icon_Silver = Icon("Icon_Silver", ui.itemInstance);
            item.Icon_Gold = Icon("Icon_Gold", ui.itemInstance);
            FillFields(item);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>
        /// The view panel holds the intro, the three task slots (their buttons get their calls from the code) and
        /// the offline-exp panel; it stays hidden until the server's data comes.
        /// </summary>
        static GameObject BuildBuyExp()
        {
            GameObject go = View("BuyExpUI");
            BuyExpUI ui = go.AddComponent<BuyExpUI>();
            ui.iconTypeArr = new Sprite[3];
            ui.ObjViewPanel = Node("ViewPanel", go);
            ui.ObjTextIntro = Node("TextIntro", ui.ObjViewPanel);
            Label("TextIntro1", ui.ObjTextIntro);
            Label("TextIntro2", ui.ObjTextIntro);
            ui.ObjDetialLayout = Node("DetialLayout", ui.ObjViewPanel);
            ui.ObjItemArr = new GameObject[3];
            for (int i = 0; i < ui.ObjItemArr.Length; i++)
            {
                GameObject item = ui.ObjItemArr[i] = Node("Item" + (i + 1), ui.ObjDetialLayout);
                GameObject clock = Node("TipClock", item);
                Bar("Slider", clock);
                Label("TextTime", clock);
                GameObject tip = Node("TipText", item);
                Label("TextExp", tip);
                Label("TextWaitTime", tip);
                Label("TextDouble", tip);
                GameObject release = Node("ReleaseBtn", item);
                release.AddComponent<Button>();
                Label("TextFabu", release);
                GameObject price = Node("ValueFabu", release);
                Label("TextType", price);
                Label("TextValue", price);
                Picture("ImageIcon", price);
                GameObject finish = Node("FinishBtnBtn", item);
                finish.AddComponent<Button>();
                Label("TextValue", finish);
                Picture("ImageIcon", finish);
                Node("AwardBtn", item).AddComponent<Button>();
                Label("Text", Node("OverBtn", item));
            }
            ui.ObjOffExpTips = Node("OffExpTips", ui.ObjViewPanel);
            ui.ObjOffExpPanel = Node("OffExpPanel", ui.ObjViewPanel);
            Label("TextOffExp", ui.ObjOffExpPanel);
            GameObject charge = Node("ValueBtn", ui.ObjOffExpPanel);
            charge.AddComponent<Button>();
            Label("TextValue", charge);
            Node("FreeBtn", ui.ObjOffExpPanel).AddComponent<Button>();
            Btn("HelpButton", go, ui.OnClickHelpButton);
            Btn("CloseButton", go, ui.Close);
            return go;
        }

        /// <summary>
        /// A shop window over the shop of that type: one tab a category of the shop table (a click shows that
        /// category's first page; the tabs follow the table's order of the categories), the balance of gold and
        /// bind gold, the common page of eight goods cells, hidden until a page fills them, and the mall's fashion page.
        /// </summary>
        static GameObject BuildShop<T>(string name, ShopType dataSource) where T : ShopUI
        {
            GameObject go = View(name);
            T ui = go.AddComponent<T>();
            ui.m_DataSource = dataSource;
            ToggleGroup tabs = Node("Tabs", go).AddComponent<ToggleGroup>();
            int[] categories = dataSource == ShopType.eMall ? MallCategories : SmallShopCategories;
            ui.m_Tabs = new ShopTabIndex[categories.Length];
            for (int i = 0; i < categories.Length; i++)
            {
                Toggle tab = Check("Tab" + (i + 1), tabs.gameObject, i == 0);
                tab.group = tabs;
                EventTrigger.Entry click = new EventTrigger.Entry();
                click.eventID = EventTriggerType.PointerClick;
                UnityEventTools.AddIntPersistentListener(click.callback, ui.ActiveTable, categories[i]);
                tab.gameObject.AddComponent<EventTrigger>().delegates.Add(click);
                ui.m_Tabs[i] = tab.gameObject.AddComponent<ShopTabIndex>();
                ui.m_Tabs[i].m_TableName = Label("Name", tab.gameObject);
            }
            ui.m_MoneyTypes = new EnmMoneyType[] { EnmMoneyType.ENM_MONEY_TYPE_GOLD, EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD };
            ui.m_MoneyTexts = new Text[] { Label("Gold", go), Label("BindGold", go) };
            ui.m_CommonPage = CommonPage(Node("CommonPage", go), null);
            if (dataSource == ShopType.eMall)
            {
                BuildFashionPage(ui);
            }
            return go;
        }

        /// <summary>
        /// A page of eight goods cells, hidden until a page fills them; a cell's BuyButton opens the buy dialog, and
        /// where the page takes a receiver, its TryOnButton passes the goods to it.
        /// </summary>
        static ShopCommonPage CommonPage(GameObject go, GameObject receiver)
        {
            ShopCommonPage page = go.AddComponent<ShopCommonPage>();
            page.m_CommonYLScrollView = Node("Scroll", go).AddComponent<YLScrollView>();
            page.m_LocateMark = Node("LocateMark", go, false);
            page.m_Items = new ShopCommonItem[8];
            for (int i = 0; i < page.m_Items.Length; i++)
            {
                GameObject cell = Node("Item" + (i + 1), page.m_CommonYLScrollView.gameObject, false);
                ShopCommonItem item = page.m_Items[i] = cell.AddComponent<ShopCommonItem>();
                item.m_Icon = Icon("Icon", cell);
                item.m_Discount = Label("Discount", Node("DiscountTag", cell));
                item.m_FlagPool = new Sprite[6];
                if (receiver != null)
                {
                    item.m_MsgRcv = receiver;
                    Btn("TryOnButton", cell, item.OnClickItem);
                }
                FillFields(item);
                Btn("BuyButton", cell, item.OnClickPurchaseButton);
            }
            return page;
        }

        /// <summary>
        /// The mall's special page of category 230 (FashionPage, which registers itself with the mall as it wakes and
        /// shows when its tab is picked): a tab a child category of 230 in the table (two slots, a spare one hidden;
        /// the page turns them on and off itself), its own page of goods whose TryOnButton dresses the preview, the
        /// ride and hero previews (their cameras, drag areas and images; the models are the hero's skeletons and mounts).
        /// </summary>
        static void BuildFashionPage(ShopUI shop)
        {
            FashionPage page = Node("FashionPage", shop.gameObject).AddComponent<FashionPage>();
            page.m_MainUI = shop;
            page.m_DataSource = ShopType.eMall;
            GameObject tabs = Node("FashionTabs", page.gameObject);
            UnityAction<bool>[] clicks = { page.OnClickTab1, page.OnClickTab2 };
            page.m_ShopUITab = new ShopTabIndex[clicks.Length];
            for (int i = 0; i < clicks.Length; i++)
            {
                Toggle tab = Check("FashionTab" + (i + 1), tabs, false);
                UnityEventTools.AddPersistentListener<bool>(tab.onValueChanged, clicks[i]);
                page.m_ShopUITab[i] = tab.gameObject.AddComponent<ShopTabIndex>();
                page.m_ShopUITab[i].m_TableName = Label("Name", tab.gameObject);
            }
            page.m_CommonPage = CommonPage(Node("FashionGoods", page.gameObject), page.gameObject);
            page.m_RideAvatarDrag = Node("RideAvatar", page.gameObject).AddComponent<AvatarDrag>();
            page.m_ActorAvatarDrag = Node("ActorAvatar", page.gameObject).AddComponent<AvatarDrag>();
            FillFields(page);
        }

        /// <summary>The categories of the shop table each shop loads, in the table's order (ShopID 0: the mall, 1: the small shop).</summary>
        static readonly int[] MallCategories = { 220, 240, 230 };
        static readonly int[] SmallShopCategories = { 1, 2 };

        /// <summary>The count starts at 1; the field's edits, the add, less and max buttons change it, Buy checks the money and sends.</summary>
        static GameObject BuildShopBuy()
        {
            GameObject go = View("ShopBuyUI");
            ShopBuyUI ui = go.AddComponent<ShopBuyUI>();
            ui.m_Icon = Icon("Icon", go);
            ui.m_Input = Field("Count", go).GetComponent<InputField>();
            ui.m_Input.text = "1";
            UnityEventTools.AddPersistentListener(ui.m_Input.onValueChange, ui.OnValueChaned);
            FillFields(ui);
            Btn("AddButton", go, ui.OnClickAdd);
            Btn("LessButton", go, ui.OnClickSubstact);
            Btn("MaxButton", go, ui.OnClickMax);
            Btn("BuyButton", go, ui.OnClickBuy);
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }

        /// <summary>
        /// The shop centre's root, ShopCenterMainUI, holds the shop centre page (where an item's sale jumps to, by
        /// the path ShopCenterMainUI/ShopCenter) and the consignment market: its buy, consign and sell-for-silver
        /// tabs, the buy page (the category menu the code makes from its two hidden templates, the search field,
        /// the filter buttons, the four sortable column heads, the list of listings and the buy detail), the list of
        /// the player's own listings behind the sold-list button, and the node the sell page is attached under.
        /// </summary>
        static GameObject BuildShopCenter()
        {
            GameObject go = View("ShopCenterUI");
            ShopCenterMainUI main = Node("ShopCenterMainUI", go).AddComponent<ShopCenterMainUI>();
            ShopCenter shopCenter = Node("ShopCenter", main.gameObject).AddComponent<ShopCenter>();
            shopCenter.m_CentralAreaGrid = Node("Goods", shopCenter.gameObject).AddComponent<ToggleGroup>();
            FillFields(shopCenter);
            ConsignmentUI ui = main.consignmentUI = Node("Consignment", main.gameObject).AddComponent<ConsignmentUI>();
            ToggleGroup tabs = Node("Tabs", ui.gameObject).AddComponent<ToggleGroup>();
            EN_ConsignmentStatus[] states = { EN_ConsignmentStatus.EN_ConsignmentStatus_Buy, EN_ConsignmentStatus.EN_ConsignmentStatus_Sell, EN_ConsignmentStatus.EN_ConsignmentStatus_SellAsSilver };
            string[] tabNames = { "BuyTab", "ConsignTab", "SellAsSilverTab" };
            ui.FunctionToggleList = new Toggle[states.Length];
            for (int i = 0; i < states.Length; i++)
            {
                Toggle toggle = ui.FunctionToggleList[i] = Check(tabNames[i], tabs.gameObject, i == 0);
                toggle.group = tabs;
                ConsignmentMainTabToggle tab = toggle.gameObject.AddComponent<ConsignmentMainTabToggle>();
                tab.status = states[i];
                tab.consignmentUI = ui;
                UnityEventTools.AddPersistentListener(toggle.onValueChanged, tab.OnToggleValueChange);
            }
            ui.buyToggleGameObject = ui.FunctionToggleList[0].gameObject;
            ui.consignToggleGameObject = ui.FunctionToggleList[1].gameObject;
            Btn("CloseButton", ui.gameObject, ui.OnClickCloseBtn);
            ui.root = Node("SellRoot", ui.gameObject);
            ui.btnSaledList = Btn("SaledListButton", ui.gameObject, ui.OnClickSaledList).gameObject;
            ui.txtSaledList = Label("Text", ui.btnSaledList);
            ui.btnSaledList.AddComponent<ScaleTween>();
            ui.btnSaledList.SetActive(false);
            ui.goSaledList = Node("SaledList", ui.gameObject, false);
            ui.saledListView = ListView(ui.goSaledList);

            ui.buyMainObj = Node("BuyMain", ui.gameObject);
            ui.toggleRoot = Node("Menu", ui.buyMainObj);
            ui.toggleRoot.AddComponent<ToggleGroup>();
            ui.toggleTemplate = Node("MenuToggle", ui.buyMainObj, false);
            Toggle menu = ui.toggleTemplate.AddComponent<Toggle>();
            ui.toggleTemplate.AddComponent<ToggleGroup>();
            ConsignorMenuToggle menuToggle = ui.toggleTemplate.AddComponent<ConsignorMenuToggle>();
            menuToggle.normalName = Label("Name", ui.toggleTemplate);
            menuToggle.arrowGo = Node("Arrow", ui.toggleTemplate);
            menuToggle.normalArrow = Node("NormalArrow", ui.toggleTemplate);
            ui.toggleTemplate.AddComponent<ConsignorSubMenuToggle>();
            ui.subToggleTemplate = Node("SubMenuToggle", ui.buyMainObj, false);
            ui.subToggleTemplate.AddComponent<Toggle>();
            ui.subToggleTemplate.AddComponent<ConsignorMenuToggle>();
            ui.subToggleTemplate.AddComponent<ConsignorSubMenuToggle>().normalName = Label("Name", ui.subToggleTemplate);

            ui.searchInput = Field("SearchInput", ui.buyMainObj).GetComponent<InputField>();
            Btn("SearchButton", ui.buyMainObj, ui.OnClickSearchBtn);
            ui.levelFilterBtn = Btn("LevelFilterButton", ui.buyMainObj, ui.OnClickLevelFilterBtn).gameObject;
            ui.levelFilterText = Label("Text", ui.levelFilterBtn);
            ui.levelFilterRect = Node("LevelFilter", ui.buyMainObj, false);
            ui.qualityFilterBtn = Btn("QualityFilterButton", ui.buyMainObj, ui.OnClickQualityFilterBtn).gameObject;
            ui.qualityFilterText = Label("Text", ui.qualityFilterBtn);
            ui.qualityFilterRect = Node("QualityFilter", ui.buyMainObj, false);
            ui.subQualityFilterBtn = Btn("SubQualityFilterButton", ui.buyMainObj, ui.OnClicksubQualityFilterBtn).gameObject;
            ui.subQualityFilterText = Label("Text", ui.subQualityFilterBtn);
            ui.subQualityFilterRect = Node("SubQualityFilter", ui.buyMainObj, false);
            ui.arrows = new GameObject[4];
            ui.ColumnNames = new Text[4];
            for (int i = 0; i < ui.arrows.Length; i++)
            {
                Button column = Node("Column" + (i + 1), ui.buyMainObj).AddComponent<Button>();
                UnityEventTools.AddIntPersistentListener(column.onClick, ui.OnClickSort, i);
                ui.ColumnNames[i] = Label("Name", column.gameObject);
                ui.arrows[i] = Node("Arrow", column.gameObject);
            }
            ui.itemListView = ListView(ui.buyMainObj);

            ui.itemDetail = Node("ItemDetail", ui.buyMainObj).AddComponent<ConsignmentItemDetail>();
            ui.itemDetail.itemInfoRoot = Node("ItemInfo", ui.itemDetail.gameObject, false);
            ui.itemDetail.propsCommAttr = AttrDesc(ui.itemDetail.itemInfoRoot);
            ui.itemDetail.tx_Name = Label("Name", ui.itemDetail.itemInfoRoot);
            ui.itemDetail.countInput = Field("Count", ui.itemDetail.itemInfoRoot).GetComponent<InputField>();
            ui.itemDetail.costCurrency = Money("Cost", ui.itemDetail.itemInfoRoot);
            ui.itemDetail.feeText = Label("Fee", ui.itemDetail.itemInfoRoot);
            Btn("IncreaseButton", ui.itemDetail.itemInfoRoot, ui.itemDetail.OnClickIncreaseCountBtn);
            Btn("DecreaseButton", ui.itemDetail.itemInfoRoot, ui.itemDetail.OnClickDecreaseCountBtn);
            Btn("MaxButton", ui.itemDetail.itemInfoRoot, ui.itemDetail.OnClickPurchaseMaximizeCount);
            Btn("ConfirmBuyButton", ui.itemDetail.itemInfoRoot, ui.itemDetail.OnClickConfirmBuy);
            Btn("CancelBuyButton", ui.itemDetail.itemInfoRoot, ui.itemDetail.OnClickCancelBuy);
            Btn("GetGoldButton", ui.itemDetail.itemInfoRoot, ui.itemDetail.OnClickGetGoldBtn);
            return go;
        }

        /// <summary>
        /// The consign page the market attaches: the item, gold and silver tabs, the bag's consignable items (one
        /// page of sixteen), the gold and silver amounts (rows 50 high, as the click finds a row's index by its
        /// height), the chosen item or amount with its count and price fields and buttons, the three sale times,
        /// and the effect that flies to the sold-list button.
        /// </summary>
        static GameObject BuildConsignmentSell()
        {
            GameObject go = View("Consignment_Sell");
            ConsignmentSelectItemView ui = go.AddComponent<ConsignmentSelectItemView>();
            ToggleGroup tabs = Node("Tabs", go).AddComponent<ToggleGroup>();
            EN_ConsignSell[] sells = { EN_ConsignSell.ITEM, EN_ConsignSell.GOLD, EN_ConsignSell.SILVER };
            for (int i = 0; i < sells.Length; i++)
            {
                Toggle toggle = Check(sells[i] + "Tab", tabs.gameObject, i == 0);
                toggle.group = tabs;
                ConsignSellTab tab = toggle.gameObject.AddComponent<ConsignSellTab>();
                tab.SellTabID = sells[i];
                tab.m_consignsell = ui;
                UnityEventTools.AddPersistentListener(toggle.onValueChanged, tab.OnToggleValueChange);
            }
            ui.goItemRight = Node("ItemRight", go);
            ui.itemToSellObject = Node("ItemToSell", ui.goItemRight);
            ui.ToSellIconCellRoot = Node("Cells", ui.itemToSellObject);
            YLIconGrid grid = Node("Page1", ui.ToSellIconCellRoot).AddComponent<YLIconGrid>();
            grid.m_iIconRowNum = 4;
            grid.m_iIconColNum = 4;
            grid.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowConsignToSellTips;
            ui.toSellScrollView = ui.ToSellIconCellRoot.AddComponent<YLScrollView>();
            ui.goGoldRight = Node("GoldRight", go, false);
            ui.goldList = MoneyRows(ui.goGoldRight, 2, ui.OnClickGoldItem);
            ui.goSilverRight = Node("SilverRight", go, false);
            ui.silverList = MoneyRows(ui.goSilverRight, 2, ui.OnClickSilverItem);
            ui.others = Node("Others", ui.goSilverRight, false);

            ui.goItemLeft = Node("ItemLeft", go);
            ui.goGoldLeft = Node("GoldLeft", go, false);
            ui.goSilverLeft = Node("SilverLeft", go, false);
            ui.propsCommAttr = AttrDesc(go);
            ui.increaseCountBtn = Btn("IncreaseCountButton", go, ui.OnClickIncreaseCountBtn);
            ui.decreaseCountBtn = Btn("DecreaseCountButton", go, ui.OnClickDecreaseCountBtn);
            ui.maxCountBtn = Btn("MaxCountButton", go, ui.OnClickMaxBtn);
            ui.ConfirmSellBtn = Btn("ConfirmSellButton", go, ui.OnClickConfirmSellBtn);
            Btn("IncreasePriceButton", go, ui.OnClickIncreasePriceBtn);
            Btn("DecreasePriceButton", go, ui.OnClickDecreasePriceBtn);
            Btn("SellAsSilverButton", go, ui.OnClickSellAsSilverBtn);
            ui.totalPriceCurrency = Money("TotalPrice", go);
            ui.taxCurrency = Money("Tax", go);
            ToggleGroup times = Node("Times", go).AddComponent<ToggleGroup>();
            Text[] timeTexts = new Text[3];
            for (int i = 0; i < timeTexts.Length; i++)
            {
                Toggle toggle = Check("Time" + i, times.gameObject, i == 0);
                toggle.group = times;
                UnityEventTools.AddObjectPersistentListener(toggle.onValueChanged, ui.OnToggleTime, toggle.gameObject);
                timeTexts[i] = Label("Text", toggle.gameObject);
            }
            ui.goTime0 = timeTexts[0];
            ui.goTime1 = timeTexts[1];
            ui.goTime2 = timeTexts[2];
            ui.goEffect = Node("Effect", go, false);
            ui.goEffect.AddComponent<PosTween>();
            FillFields(ui);
            return go;
        }

        /// <summary>Rows of gold or silver amounts; a click hands the row to the view.</summary>
        static ConsignSimpleItem[] MoneyRows(GameObject parent, int count, UnityAction<GameObject> onClick)
        {
            ConsignSimpleItem[] rows = new ConsignSimpleItem[count];
            for (int i = 0; i < count; i++)
            {
                GameObject row = Node("Amount" + (i + 1), parent);
                RectTransform rect = row.GetComponent<RectTransform>();
                rect.sizeDelta = new Vector2(200, 50);
                rect.localPosition = new Vector3(0, -25 - 50 * i, 0);
                UnityEventTools.AddObjectPersistentListener(row.AddComponent<Button>().onClick, onClick, row);
                rows[i] = row.AddComponent<ConsignSimpleItem>();
                rows[i].Name = Label("Name", row);
                rows[i].Icon = Icon("Icon", row);
            }
            return rows;
        }

        /// <summary>Other sellers' offers of the item or amount being consigned, or the note that there are none.</summary>
        static GameObject BuildConsignmentTips()
        {
            GameObject go = View("ConsignmentTipsUI");
            ConsignmentTipsUI ui = go.AddComponent<ConsignmentTipsUI>();
            ui.othersItemListObject = Node("OthersItemList", go);
            ui.othersItemListView = ListView(ui.othersItemListObject);
            ui.noOthersItemListObject = Node("NoOthersItemList", go, false);
            ui.itemDetailObject = Node("ItemDetail", go);
            Btn("CloseButton", go, ui.OnClickCloseBtn);
            return go;
        }

        /// <summary>
        /// The exchange shop: the three menu levels are clones of their hidden templates (level 1 under the first
        /// parent, levels 2 and 3 under the second, each level in its own group), the server's offers are clones
        /// of the hidden offer under the item parent, each with its up to three costs, the goods it gives and the
        /// exchange button.
        /// </summary>
        static GameObject BuildExchange()
        {
            GameObject go = View("ExchangeUI");
            ExchangeUI ui = go.AddComponent<ExchangeUI>();
            ui.m_ParentLst = new Transform[] { Node("Menu1", go).transform, Node("Menu2", go).transform };
            UnityAction<bool>[] levels = { ui.OnToggleValueChangeLevel1, ui.OnToggleValueChangeLevel2, ui.OnToggleValueChangeLevel3 };
            ToggleGroup[] groups = { ui.m_ParentLst[0].gameObject.AddComponent<ToggleGroup>(), ui.m_ParentLst[1].gameObject.AddComponent<ToggleGroup>(), Node("Menu3Group", go).AddComponent<ToggleGroup>() };
            ui.m_TmpToggles = new GameObject[levels.Length];
            for (int i = 0; i < levels.Length; i++)
            {
                Toggle toggle = Check("MenuLevel" + (i + 1), go, false);
                toggle.gameObject.SetActive(false);
                toggle.group = groups[i];
                UnityEventTools.AddPersistentListener(toggle.onValueChanged, levels[i]);
                toggle.gameObject.AddComponent<ExchangeHelper>();
                Label("Label", toggle.gameObject);
                ui.m_TmpToggles[i] = toggle.gameObject;
            }
            ui.m_itemsScroll = Node("Items", go).AddComponent<ScrollRect>();
            ui.m_ItemParent = Node("Content", ui.m_itemsScroll.gameObject).transform;
            ui.m_TmpItem = Node("ExchangeItem", go, false);
            ExchangeItem item = ui.m_TmpItem.AddComponent<ExchangeItem>();
            item.m_costIcons = new IconBox[3];
            item.m_needTexts = new Text[3];
            item.m_curTexts = new Text[3];
            item.m_seps = new Text[3];
            for (int i = 0; i < item.m_costIcons.Length; i++)
            {
                GameObject cost = Node("Cost" + (i + 1), ui.m_TmpItem);
                item.m_costIcons[i] = Icon("Icon", cost);
                item.m_needTexts[i] = Label("Need", cost);
                item.m_seps[i] = Label("Sep", cost);
                item.m_curTexts[i] = Label("Have", cost);
            }
            item.m_destIcon = Icon("DestIcon", ui.m_TmpItem);
            item.m_exchangeBtn = Btn("ExchangeButton", ui.m_TmpItem, item.OnClickExchange);
            item.m_exchangebtnImg = item.m_exchangeBtn.gameObject.AddComponent<Image>();
            FillFields(item);
            ui.levelFilterBtn = Btn("LevelFilterButton", go, ui.OnClickLevelFilterBtn).gameObject;
            ui.qualityFilterBtn = Btn("QualityFilterButton", go, ui.OnClickQualityFilterBtn).gameObject;
            ui.m_sels = new ExchangeFilterItemSelector[0];
            FillFields(ui);
            Btn("CloseButton", go, ui.OnBtnClose);
            return go;
        }

        /// <summary>The recharge screen: a button an amount of gold (100 and 500, amounts of the pay service's sample list) and close.</summary>
        static GameObject BuildRecharge()
        {
            GameObject go = View("RechargeUI");
            RechargeUI ui = go.AddComponent<RechargeUI>();
            foreach (int amount in new int[] { 100, 500 })
            {
                UnityEventTools.AddIntPersistentListener(Node("Pay" + amount, go).AddComponent<Button>().onClick, ui.OnClickPay, amount);
            }
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>
        /// The welfare panel: one tab a type the server lists (clones of the hidden template, named by the code
        /// after their type), and the page of each type, of which the treasure-bag exchange's (type 9) is built:
        /// its title, dates and one row an exchange the server sends, cloned from the hidden row; and the level
        /// seal's (type 6) under the shared poster: its award icons, cloned from the hidden item, and claim button.
        /// </summary>
        static GameObject BuildFuliPanel()
        {
            GameObject go = View("FuliPanel");
            FuliPanel ui = go.AddComponent<FuliPanel>();
            ui.m_goTabGroup = Node("Tabs", go);
            ToggleGroup tabs = ui.m_goTabGroup.AddComponent<ToggleGroup>();
            Toggle tab = Check("Tab", go, false);
            tab.gameObject.SetActive(false);
            tab.group = tabs;
            UnityEventTools.AddObjectPersistentListener(tab.onValueChanged, ui.OnTabToggleValueChanged, tab);
            Picture("bkg", tab.gameObject);
            Picture("Checkmark", tab.gameObject);
            Label("text", tab.gameObject);
            ui.m_tabInstTemplate = tab.gameObject;
            ui.m_TabSpriteArr = new Sprite[2];
            ui.m_TabFondArr = new Font[1];
            ui.m_fuliContent = Node("Content", go);
            ui.m_goFuliPanels = new GameObject[(int)pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT];
            GameObject page = ui.m_goFuliPanels[ui.m_goFuliPanels.Length - 1] = Node("TjbdPanel", ui.m_fuliContent, false);
            TjbdUI tjbd = page.AddComponent<TjbdUI>();
            tjbd.itemRoot = Node("Items", page);
            tjbd.itemInstance = Node("TjbdItem", page, false);
            TjbdItem item = tjbd.itemInstance.AddComponent<TjbdItem>();
            item.itemList = Node("ItemList", tjbd.itemInstance);
            item.srcList = ExchangeIcons("Source", item.itemList, item.srcList.Length);
            item.dstList = ExchangeIcons("Dest", item.itemList, item.dstList.Length);
            item.btnExchange = Btn("ExchangeButton", tjbd.itemInstance, item.OnClickExchange);
            FillFields(item);
            FillFields(tjbd);
            Btn("DetailButton", page, tjbd.OnClickDetail);
            ui.m_TexPoster = Label("Poster", go);
            GameObject seal = ui.m_goFuliPanels[(int)pelnelix.BenefitTabType.BENEFIT_TYPE_LEVEL_SEAL - 1] = Node("LevelSealPanel", ui.m_fuliContent, false);
            ui.m_goLevelSealAwardList = Node("AwardList", seal);
            ui.m_goLevelSealItem = Node("AwardItem", seal, false);
            Icon("icon", ui.m_goLevelSealItem);
            ui.m_btnLevelSealFuli = Btn("GetButton", seal, ui.OnClickGetLevelSealFuli);
            ui.m_texLevelSealFuli = Label("Text", ui.m_btnLevelSealFuli.gameObject);
            ActivityViews.AddWelfarePages(ui, go);
            ui.m_texSubscribe = Label("Text", Btn("SubscribeButton", go, ui.OnClickSubcribe).gameObject);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        static TjbdExgItem[] ExchangeIcons(string name, GameObject parent, int count)
        {
            TjbdExgItem[] icons = new TjbdExgItem[count];
            for (int i = 0; i < count; i++)
            {
                icons[i] = Node(name + (i + 1), parent).AddComponent<TjbdExgItem>();
                icons[i].itemIcon = Icon("Icon", icons[i].gameObject);
                FillFields(icons[i]);
            }
            return icons;
        }

        /// <summary>
        /// The treasure bag's start notice: on the map, go there (OK) or cancel, the cancel counting down; in a
        /// dungeon, one counting-down button that closes it.
        /// </summary>
        static GameObject BuildTjbdMsgBox()
        {
            GameObject go = View("TjbdMsgBox");
            TjbdMsgBox ui = go.AddComponent<TjbdMsgBox>();
            ui.Tips = Label("Tips", go);
            ui.normal = Node("Normal", go);
            Btn("OKButton", ui.normal, ui.OnOKResponse);
            ui.CancelGameMessageText = Label("Text", Btn("CancelButton", ui.normal, ui.OnCancelResponse).gameObject);
            ui.exp = Node("Exp", go, false);
            ui.CancelGameMessageText2 = Label("Text", Btn("OKButton", ui.exp, ui.OnCancelResponse).gameObject);
            return go;
        }

        /// <summary>
        /// A list of listings: rows are clones of the hidden template, each with the item, its three columns (a
        /// text or a price each) and the buy, tips and withdraw buttons.
        /// </summary>
        static ConsignorItemListView ListView(GameObject parent)
        {
            ConsignorItemListView list = Node("ItemList", parent).AddComponent<ConsignorItemListView>();
            list.m_ScrollRect = list.gameObject.AddComponent<ScrollRect>();
            list.m_Content = Node("Content", list.gameObject).transform;
            list.m_PageCountText = Label("PageCount", list.gameObject);
            list.m_EmptyTip = Node("EmptyTip", list.gameObject, false);
            GameObject row = Node("ItemTemplate", list.gameObject, false);
            ConsignmentItem item = list.m_ItemTemplate = row.AddComponent<ConsignmentItem>();
            item.propsCommAttr = AttrDesc(row);
            item.unitPrcie = Money("UnitPrice", row);
            item.columnText = new Text[3];
            item.columnCurrency = new CurrencyUnit[3];
            for (int i = 0; i < item.columnText.Length; i++)
            {
                GameObject column = Node("Column" + (i + 2), row);
                item.columnText[i] = Label("Text", column);
                item.columnCurrency[i] = Money("Price", column);
            }
            item.Icon = Picture("MoneyIcon", row);
            FillFields(item);
            Btn("BuyButton", row, item.OnClickBuy);
            Btn("TipButton", row, item.OnClickShowTip);
            Btn("DrawBackButton", row, item.OnClickDrawBack);
            return list;
        }

        /// <summary>An item's name and icon, as the tips' header block shows them.</summary>
        static PropsCommonAttrDescInfo AttrDesc(GameObject parent)
        {
            PropsCommonAttrDescInfo info = new PropsCommonAttrDescInfo();
            info.propsIcon = Icon("PropsIcon", parent);
            info.propsName = Label("PropsName", parent);
            return info;
        }

        static CurrencyUnit Money(string name, GameObject parent)
        {
            CurrencyUnit money = Node(name, parent).AddComponent<CurrencyUnit>();
            money.moneyIcon = Picture("Icon", money.gameObject);
            money.moneyValue = Label("Value", money.gameObject);
            return money;
        }

        static Image Picture(string name, GameObject parent)
        {
            return Node(name, parent).AddComponent<Image>();
        }

        static Slider Bar(string name, GameObject parent)
        {
            return Node(name, parent).AddComponent<Slider>();
        }
    }
}
