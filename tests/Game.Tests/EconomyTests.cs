using System;
using System.Reflection;
using CyteTia;
using CyteTia.Framework;
using iMSDKAdapter;
using net;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The economy jobs from the main screen: what the server sends reaches each screen, and each screen's action
    /// sends its request with what the player picked.
    /// </summary>
    [Collection(InGame.Collection)]
    public class EconomyTests
    {
        private static UISys UI
        {
            get { return Singleton<UISys>.Instance; }
        }

        /// <summary>A menu-bar button, on whichever page the switch button has to turn to first.</summary>
        private static void ClickMenu(string name)
        {
            FunclistUI_Stable menu = UI.GetUI<FunclistUI_Stable>(UIID.UIID_FuncListUI);
            InGame.RunUntil(() => GameObject.Find(name) != null);
            CanvasGroup page = GameObject.Find(name).GetComponentInParent<CanvasGroup>();
            while (!page.interactable)
            {
                Assert.True(InGame.Click("Button_SwitchFuncList"));
            }
            Assert.True(InGame.Click(name));
        }

        /// <summary>A uGUI click on that object, as the start's click gives one: a grey button takes none.</summary>
        private static void Press(Component target)
        {
            ExecuteEvents.Execute(target.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        }

        private static void Close(UIID id)
        {
            UI.DestroyUI(id);
            InGame.RunUntil(() => UI.GetUI(id) == null);
        }

        /// <summary>Runs until the server has had one more request of cmd than before, and returns it.</summary>
        private static CSPKG Next(EnmCmdID cmd, int before)
        {
            InGame.RunUntil(() => InGame.Sent(cmd).Count > before, 10);
            return InGame.Sent(cmd)[before];
        }

        /// <summary>The mall, once it has started: its fashion page has hidden and its balance line shows the hero's gold.</summary>
        private static ShopUI OpenMall()
        {
            ClickMenu("Button_Mall");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_ShopUI) != null && UI.GetUI<ShopUI>(UIID.UIID_ShopUI).m_MoneyTexts[0].text.Length > 0
                && !UI.GetUI<ShopUI>(UIID.UIID_ShopUI).GetComponentInChildren<FashionPage>(true).gameObject.activeSelf);
            return UI.GetUI<ShopUI>(UIID.UIID_ShopUI);
        }

        private static void Page(MallPageInfo page, int tab, params int[][] goods)
        {
            page.iTabID = tab;
            page.bTotalPage = 1;
            page.bCount = (byte)goods.Length;
            for (int i = 0; i < goods.Length; i++)
            {
                page.astItemArr[i].iProductID = goods[i][0];
                page.astItemArr[i].iItemID = goods[i][1];
                page.astItemArr[i].bMoneyType = (byte)goods[i][2];
                page.astItemArr[i].iOrigPrice = goods[i][3];
                page.astItemArr[i].iPlayerLeftCnt = -1;
                page.astItemArr[i].iWorldLeftCnt = -1;
                page.astItemArr[i].bBriefInfoType = (byte)EnmMallBriefInfoType.ENM_INFO_STR;
            }
        }

        /// <summary>
        /// The mall's second tab shows the page the server sent for it; a buy sends the product with the count
        /// the player raised it to.
        /// </summary>
        [Fact]
        public void MallShowsTheServersPageAndBuysTheCountPicked()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_RES_OPEN_MALL, body =>
            {
                body.stCSResOpenMall.iTabCnt = 1;
                Page(body.stCSResOpenMall.astTabItemArr[0], 240, new int[] { 41, 10002, (int)EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD, 30 });
            });
            ShopUI mall = OpenMall();
            Assert.True(InGame.Click("ShopUI(Clone)/Tabs/Tab2"));
            Assert.Equal("Gem 1", mall.m_CommonPage.m_Items[0].m_ItemName.text);
            Assert.False(mall.m_CommonPage.m_Items[1].gameObject.activeSelf);

            int before = InGame.Sent(EnmCmdID.CS_REQ_MALL_BUY).Count;
            Assert.True(InGame.Click("ShopUI(Clone)/CommonPage/Scroll/Item1/BuyButton"));
            InGame.RunUntil(() => InGame.Click("ShopBuyUI(Clone)/AddButton"));
            Assert.Equal("60", UI.GetUI<ShopBuyUI>(UIID.UIID_ShopBuyUI).m_Price.text);
            Assert.True(InGame.Click("ShopBuyUI(Clone)/BuyButton"));
            CSReqMallBuy buy = Next(EnmCmdID.CS_REQ_MALL_BUY, before).stBody.stCSReqMallBuy;
            Assert.Equal(new int[] { 41, 10002, 2 }, new int[] { buy.iProductID, buy.iItemID, buy.iBuyCnt });
            Close(UIID.UIID_ShopUI);
        }

        /// <summary>
        /// The mall's fashion tab shows the fashion page with the ride outfits the server sent for its child category;
        /// trying an outfit on dresses a new ride preview, and its buy sends that outfit.
        /// </summary>
        [Fact]
        public void FashionPageTriesOnAndBuysTheServersRideOutfit()
        {
            InGame.Enter();
            ShopUI mall = OpenMall();
            FashionPage fashion = mall.GetComponentInChildren<FashionPage>(true);
            Assert.True(InGame.Click("ShopUI(Clone)/Tabs/Tab3"));
            Assert.True(fashion.gameObject.activeSelf && !mall.m_CommonPage.gameObject.activeSelf);
            Assert.Equal("Ride outfits", fashion.m_ShopUITab[0].TableName);
            InGame.Deliver(EnmCmdID.CS_RES_OPEN_MALL, body =>
            {
                body.stCSResOpenMall.iTabCnt = 1;
                Page(body.stCSResOpenMall.astTabItemArr[0], (int)ShopCategory.eRide, new int[] { 43, 20004, (int)EnmMoneyType.ENM_MONEY_TYPE_GOLD, 200 });
            });
            Assert.True(InGame.Click("ShopUI(Clone)/Tabs/Tab3"));
            Assert.Equal("Ride Outfit 2", fashion.m_CommonPage.m_Items[0].m_ItemName.text);
            InGame.RunUntil(() => fashion.m_RideAvatarDrag.m_kTarget != null);

            GameObject ride = fashion.m_RideAvatarDrag.m_kTarget;
            Assert.True(InGame.Click("FashionPage/FashionGoods/Scroll/Item1/TryOnButton"));
            InGame.RunUntil(() => fashion.m_RideAvatarDrag.m_kTarget != ride);
            Assert.Equal(fashion.m_RideAvatarCamera.transform, fashion.m_RideAvatarDrag.m_kTarget.transform.parent);

            int before = InGame.Sent(EnmCmdID.CS_REQ_MALL_BUY).Count;
            Assert.True(InGame.Click("FashionPage/FashionGoods/Scroll/Item1/BuyButton"));
            InGame.RunUntil(() => InGame.Click("ShopBuyUI(Clone)/BuyButton"));
            CSReqMallBuy buy = Next(EnmCmdID.CS_REQ_MALL_BUY, before).stBody.stCSReqMallBuy;
            Assert.Equal(new int[] { 43, 20004, 1 }, new int[] { buy.iProductID, buy.iItemID, buy.iBuyCnt });
            Close(UIID.UIID_ShopUI);
        }

        /// <summary>
        /// A buy dearer than the hero's gold asks to recharge instead; the recharge screen's purchase goes through
        /// the pay service, which answers not paid, so the server hears of nothing; a paid answer is told it.
        /// </summary>
        [Fact]
        public void ShortMoneyLeadsToRechargeWhosePurchaseTheBillingAnswers()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_RES_OPEN_MALL, body =>
            {
                body.stCSResOpenMall.iTabCnt = 1;
                Page(body.stCSResOpenMall.astTabItemArr[0], 240, new int[] { 42, 10004, (int)EnmMoneyType.ENM_MONEY_TYPE_GOLD, 1000000 });
            });
            OpenMall();
            Assert.True(InGame.Click("ShopUI(Clone)/Tabs/Tab2"));
            int bought = InGame.Sent(EnmCmdID.CS_REQ_MALL_BUY).Count;
            Assert.True(InGame.Click("ShopUI(Clone)/CommonPage/Scroll/Item1/BuyButton"));
            InGame.RunUntil(() => InGame.Click("ShopBuyUI(Clone)/BuyButton"));
            InGame.RunUntil(() => InGame.Click("MessageBox(Clone)/OKButton"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_RechargeUI) != null);
            Assert.Equal(bought, InGame.Sent(EnmCmdID.CS_REQ_MALL_BUY).Count);

            int told = InGame.Sent(EnmCmdID.CS_NOTIFY_PAY_GOLD).Count;
            Assert.True(InGame.Click("RechargeUI(Clone)/Pay100"));
            int frames = 0;
            InGame.RunUntil(() => ++frames > 10);
            try
            {
                iMSDKPayService.PayAnswer = Apollo.ApolloResult.Success;
                Assert.True(InGame.Click("RechargeUI(Clone)/Pay500"));
                Assert.Equal(500, Next(EnmCmdID.CS_NOTIFY_PAY_GOLD, told).stBody.stCSNotifyPayGold.llPayAmount);
            }
            finally
            {
                iMSDKPayService.PayAnswer = Apollo.ApolloResult.Fail;
            }
            Assert.Equal(told + 1, InGame.Sent(EnmCmdID.CS_NOTIFY_PAY_GOLD).Count);
            Assert.True(InGame.Click("RechargeUI(Clone)/CloseButton"));
            Close(UIID.UIID_ShopUI);
        }

        /// <summary>
        /// The pill button with no pill in the bag asks the mall its price, and the confirmed price buys one at once.
        /// </summary>
        [Fact]
        public void PillButtonBuysAPillAtTheServersPrice()
        {
            InGame.Enter();
            int asked = InGame.Sent(EnmCmdID.CS_REQ_GET_MALL_ITEM_PRICE).Count;
            Assert.True(InGame.Click("Button_AddBlood"));
            Assert.Equal((int)AddBloodSys.PILL_ID, Next(EnmCmdID.CS_REQ_GET_MALL_ITEM_PRICE, asked).stBody.stCSReqGetMallItemPrice.iItemID);

            int before = InGame.Sent(EnmCmdID.CS_REQ_INSTANT_BUY_ITEM).Count;
            InGame.Deliver(EnmCmdID.CS_RSP_GET_MALL_ITEM_PRICE, body =>
            {
                body.stCSRspGetMallItemPrice.iItemID = (int)AddBloodSys.PILL_ID;
                body.stCSRspGetMallItemPrice.bMoneyType = (byte)EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD;
                body.stCSRspGetMallItemPrice.iPrice = 5;
            });
            InGame.RunUntil(() => InGame.Click("MessageBox(Clone)/OKButton"));
            CSReqInstantBuyItem buy = Next(EnmCmdID.CS_REQ_INSTANT_BUY_ITEM, before).stBody.stCSReqInstantBuyItem;
            Assert.Equal(new int[] { (int)AddBloodSys.PILL_ID, 1 }, new int[] { buy.iItemID, buy.iCount });
        }

        /// <summary>
        /// A category of the market asks the server for its listings and shows the ones it sends; a buy of more
        /// than a listing holds buys all it holds. Opened to sell (the bag's sell button), it starts on the consign tab.
        /// </summary>
        [Fact]
        public void ConsignmentListsTheServersListingsAndBuysAtMostTheirCount()
        {
            InGame.Enter();
            ClickMenu("Button_ShopCenter");
            int filtered = InGame.Sent(EnmCmdID.CS_REQ_FILTER_CONSIGNMENT_LIST).Count;
            InGame.RunUntil(() => InGame.Click("Consignment/BuyMain/Menu/MenuToggle(Clone)"));
            Assert.Equal(1, Next(EnmCmdID.CS_REQ_FILTER_CONSIGNMENT_LIST, filtered).stBody.stCSReqFilterConsignmentList.bCategoryID);
            ConsignmentUI market = ShopCenterMainUI.GetShopCenterMainUI().consignmentUI;
            Transform rows = market.itemListView.m_Content;
            InGame.RunUntil(() => rows.childCount > 0);

            InGame.Deliver(EnmCmdID.CS_RES_FILTER_CONSIGNMENT_LIST, body =>
            {
                CSResFilterConsignmentList list = body.stCSResFilterConsignmentList;
                list.bTotalPage = 1;
                list.bItemNum = 1;
                list.astItemList[0].ullConsignmentGID = 77;
                list.astItemList[0].iUnitPrice = 50;
                list.astItemList[0].stCSItemInfo.dwItemNo = 10003;
                list.astItemList[0].stCSItemInfo.iCount = 3;
                list.astItemList[0].stCSItemInfo.chSelectType = (sbyte)EnmItemType.ITEM_TYPE_GOODS;
                list.astItemList[0].stCSItemInfo.stDataDetail.construct((long)EnmItemType.ITEM_TYPE_GOODS);
            });
            Assert.True(rows.GetChild(0).gameObject.activeSelf);
            Assert.False(rows.GetChild(1).gameObject.activeSelf);
            Assert.Equal("Material 1", market.itemListView.m_Content.GetChild(0).GetComponent<ConsignmentItem>().propsCommAttr.propsName.text);

            int before = InGame.Sent(EnmCmdID.CS_REQ_BUY_CONSIGNMENT_ITEM).Count;
            Assert.True(InGame.Click("Consignment/BuyMain/ItemList/Content/ItemTemplate(Clone)/BuyButton"));
            Assert.True(InGame.Type("Consignment/BuyMain/ItemDetail/ItemInfo/Count", "9"));
            Assert.True(InGame.Click("ConfirmBuyButton"));
            CSReqBuyConsignmentItem buy = Next(EnmCmdID.CS_REQ_BUY_CONSIGNMENT_ITEM, before).stBody.stCSReqBuyConsignmentItem;
            Assert.Equal(77UL, buy.ullConsignmentGID);
            Assert.Equal(3, buy.iBuyCnt);
            Assert.True(InGame.Click("Consignment/CloseButton"));

            GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys).OpenConsignor(EN_ConsignmentStatus.EN_ConsignmentStatus_Sell);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_ShopCenterUI) != null && ShopCenterMainUI.GetShopCenterMainUI().consignmentUI.sellMainObj != null);
            Assert.True(ShopCenterMainUI.GetShopCenterMainUI().consignmentUI.FunctionToggleList[1].isOn);
            Assert.True(InGame.Click("Consignment/CloseButton"));
        }

        /// <summary>
        /// An NPC's exchange option (the action its dialog button runs) opens the exchange shop, which asks for the
        /// offers of its first menus and shows the ones the server sends; an offer
        /// whose materials the bag lacks sends nothing, one paid in money sends its tag and order once confirmed.
        /// </summary>
        [Fact]
        public void ExchangeShowsTheServersOffersAndExchangesWhatCanBePaid()
        {
            InGame.Enter();
            int opened = InGame.Sent(EnmCmdID.CS_REQ_OPEN_EXCHANGE_TAG).Count;
            bralevan.ClientNpcTalkTreeType option = new bralevan.ClientNpcTalkTreeType { uiEvent1 = (uint)eTalkEventType.Exchange };
            typeof(NPCDialog).GetMethod("_DoTalkAction", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { option, null });
            CSReqOpenExchangeTag tag = Next(EnmCmdID.CS_REQ_OPEN_EXCHANGE_TAG, opened).stBody.stCSReqOpenExchangeTag;
            Assert.Equal(new int[] { 1000, 2000, 3000 }, new int[] { tag.iMainTag, tag.iClassifyTag, tag.iSubTag });
            ExchangeUI shop = UI.GetUI<ExchangeUI>(UIID.UIID_ExchangeUI);
            InGame.RunUntil(() => shop.m_ItemParent.childCount > 0);

            InGame.Deliver(EnmCmdID.CS_RES_OPEN_EXCHANGE_TAG, body =>
            {
                CSResOpenExchangeTag offers = body.stCSResOpenExchangeTag;
                offers.bCnt = 2;
                offers.astExcInfo[0].iSubTag = 3000;
                offers.astExcInfo[0].iSeq = 5;
                offers.astExcInfo[0].dwItemNo = 10001;
                offers.astExcInfo[0].iNum = 1;
                offers.astExcInfo[0].bMoneyType = (byte)EnmMoneyType.ENM_MONEY_TYPE_GOLD;
                offers.astExcInfo[0].dwMoneyCount = 10;
                offers.astExcInfo[1].iSubTag = 3000;
                offers.astExcInfo[1].iSeq = 6;
                offers.astExcInfo[1].dwItemNo = 10002;
                offers.astExcInfo[1].iNum = 1;
                offers.astExcInfo[1].dwItemNo1 = 10003;
                offers.astExcInfo[1].dwItemCount1 = 99;
            });
            InGame.RunUntil(() => shop.m_ItemParent.childCount == 2);
            ExchangeItem paid = shop.m_ItemParent.GetChild(0).GetComponent<ExchangeItem>();
            ExchangeItem lacking = shop.m_ItemParent.GetChild(1).GetComponent<ExchangeItem>();
            Assert.Equal("1", paid.m_dstNum.text);
            Assert.Equal("99", lacking.m_needTexts[0].text);

            int before = InGame.Sent(EnmCmdID.CS_REQ_EXCHANGE_ITEM).Count;
            Press(lacking.m_exchangeBtn);
            Press(paid.m_exchangeBtn);
            InGame.RunUntil(() => InGame.Click("MessageBox(Clone)/OKButton"));
            CSReqExchangeItem exchange = Next(EnmCmdID.CS_REQ_EXCHANGE_ITEM, before).stBody.stCSReqExchangeItem;
            Assert.Equal(new int[] { 3000, 5, 1 }, new int[] { exchange.iSubTag, exchange.iSeq, exchange.iNum });
            Assert.Equal(before + 1, InGame.Sent(EnmCmdID.CS_REQ_EXCHANGE_ITEM).Count);
            Assert.True(InGame.Click("ExchangeUI(Clone)/CloseButton"));
        }

        /// <summary>
        /// With the level push over, the buy-exp button opens the tasks the server sends: a task with no use left
        /// offers no release, the others release with their type. With offline experience pending it offers its
        /// recovery instead, and one click of the charge asks for it once, however often the server sent the data.
        /// </summary>
        [Fact]
        public void BuyExpShowsTheServersTasksAndReleasesOneWithUsesLeft()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_LEVEL_LAG_AWARD_DATA, body => body.stCSNotifyLevelLagAwardData.bIsDuringAct = 0);
            ClickMenu("Button_BuyExp");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_BuyExpUI) != null && UI.GetUI<BuyExpUI>(UIID.UIID_BuyExpUI).ObjViewPanel.activeSelf);
            BuyExpUI buyExp = UI.GetUI<BuyExpUI>(UIID.UIID_BuyExpUI);

            InGame.Deliver(EnmCmdID.CS_NOTIFY_BUY_EXP_DATA, body =>
            {
                CSNotifyBuyExpData data = body.stCSNotifyBuyExpData;
                data.dwNotifyReason = (uint)EnmBuyExpNotifyReason.ENM_BUY_EXP_NOTIFY_REASON_GET_DATA;
                data.iDataCount = 2;
                data.astDataNode[0].iType = (int)EnmBuyExpType.ENM_BUY_EXP_TYPE_FREE;
                data.astDataNode[0].iTodayLeftCount = 1;
                data.astDataNode[1].iType = (int)EnmBuyExpType.ENM_BUY_EXP_TYPE_SILVER;
                data.astDataNode[1].iTodayLeftCount = 0;
            });
            Assert.True(buyExp.ObjItemArr[0].transform.Find("ReleaseBtn").gameObject.activeSelf);
            Assert.False(buyExp.ObjItemArr[1].transform.Find("ReleaseBtn").gameObject.activeSelf);
            Assert.True(buyExp.ObjItemArr[1].transform.Find("OverBtn").gameObject.activeSelf);

            int before = InGame.Sent(EnmCmdID.CS_REQ_BUY_EXP_RELEASE).Count;
            Assert.True(InGame.Click("BuyExpUI(Clone)/ViewPanel/DetialLayout/Item1/ReleaseBtn"));
            Assert.Equal((int)EnmBuyExpType.ENM_BUY_EXP_TYPE_FREE, Next(EnmCmdID.CS_REQ_BUY_EXP_RELEASE, before).stBody.stCSReqBuyExpRelease.iType);

            for (int i = 0; i < 2; i++)
            {
                InGame.Deliver(EnmCmdID.CS_NOTIFY_BUY_EXP_DATA, body =>
                {
                    body.stCSNotifyBuyExpData.dwNotifyReason = (uint)EnmBuyExpNotifyReason.ENM_BUY_EXP_NOTIFY_REASON_GET_DATA;
                    body.stCSNotifyBuyExpData.bHasOfflineExp = 1;
                });
            }
            int asked = InGame.Sent(EnmCmdID.CS_REQ_GET_LIXIAN_EXP).Count;
            Assert.True(InGame.Click("BuyExpUI(Clone)/ViewPanel/OffExpPanel/ValueBtn"));
            Assert.Equal(2, Next(EnmCmdID.CS_REQ_GET_LIXIAN_EXP, asked).stBody.stCSReqGetLiXianExp.bMoneyType);
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_BuyExpUI) == null);
            Assert.Equal(asked + 1, InGame.Sent(EnmCmdID.CS_REQ_GET_LIXIAN_EXP).Count);
        }

        /// <summary>
        /// The level push shows a row a gift of its table from the first the server reports; a gift's claim sends
        /// its activity.
        /// </summary>
        [Fact]
        public void LevelPushShowsTheTablesGiftsAndClaimsOne()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_LEVEL_LAG_AWARD_DATA, body =>
            {
                CSNotifyLevelLagAwardData award = body.stCSNotifyLevelLagAwardData;
                award.bIsDuringAct = 1;
                award.iAwardCnt = 2;
                award.astAwardNode[0].iActID = 1;
                award.astAwardNode[0].bStatus = (byte)EnmAwardStatus.ENM_AWARD_STATUS_REACH;
                award.astAwardNode[1].iActID = 2;
                award.astAwardNode[1].bStatus = (byte)EnmAwardStatus.ENM_AWARD_STATUS_REACH;
            });
            ClickMenu("Button_LevelPush");
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_LevelPush) != null && UI.GetUI<LevelPush>(UIID.UIID_LevelPush).Items != null);
            LevelPush push = UI.GetUI<LevelPush>(UIID.UIID_LevelPush);
            Assert.Equal(new string[] { "到達10級", "到達20級" }, Array.ConvertAll(push.Items, item => item.TiTle.text));

            int before = InGame.Sent(EnmCmdID.CS_REQ_RECEIVE_LEVEL_LAG_AWARD).Count;
            Press(push.Items[1].go_Button.transform);
            Assert.Equal(2, Next(EnmCmdID.CS_REQ_RECEIVE_LEVEL_LAG_AWARD, before).stBody.stCSReqGetLevelLagAward.iActID);
            Assert.True(InGame.Click("LevelPush(Clone)/CloseButton"));
        }

        /// <summary>
        /// The treasure bag's start opens its notice; the welfare panel's treasure-bag tab shows the exchanges the
        /// server sent: one whose materials the bag holds sends its order, one it lacks them for is grey and sends
        /// nothing.
        /// </summary>
        [Fact]
        public void TreasureBagShowsTheServersExchangesAndExchangesOne()
        {
            InGame.Enter();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_TJBD_START, body => body.stCSNotifyTjbdStart.iMapStaticID = 1);
            InGame.RunUntil(() => InGame.Click("TjbdMsgBox(Clone)/Normal/CancelButton"));
            InGame.RunUntil(() => UI.GetUI(UIID.UIID_Tjbdmsg) == null);

            InGame.Deliver(EnmCmdID.CS_NOTIFY_CLIENT_ITEMS, body =>
            {
                CSItemDetail material = body.stCSNotifyItems.stItemList.astItemDetail[body.stCSNotifyItems.stItemList.iNum++];
                material.wBagType = (short)EnmBagType.BAG_TYPE_PROP;
                material.stBaseAttr.dwItemNo = 10003;
                material.stBaseAttr.chSelectType = (sbyte)EnmItemType.ITEM_TYPE_GOODS;
                material.stBaseAttr.iCount = 3;
                material.stBaseAttr.ullItemGID = 99;
                material.stBaseAttr.stDataDetail.construct((long)EnmItemType.ITEM_TYPE_GOODS);
            });
            InGame.Deliver(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_LIST, body =>
            {
                body.stCSNotifyBenefitTabList.iTabCnt = 1;
                body.stCSNotifyBenefitTabList.abTabTypeList[0] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT;
            });
            InGame.Deliver(EnmCmdID.CS_RES_OPEN_TJBD_EXCHANGE_TAG, body =>
            {
                CSResOpenTjbdExchangeTag bag = body.stCSResOpenTjbdExchangeTag;
                bag.bCnt = 2;
                for (int i = 0; i < bag.bCnt; i++)
                {
                    bag.astExcInfo[i].iSeq = 7 + i;
                    bag.astExcInfo[i].iPlayerLeftCnt = i == 0 ? -1 : 1; // the first offer has no limit
                    bag.astExcInfo[i].bSrcItemCount = 1;
                    bag.astExcInfo[i].astSrcItemList[0].iItemNo = 10003;
                    bag.astExcInfo[i].astSrcItemList[0].iItemNum = 1 + 4 * i;
                    bag.astExcInfo[i].bDstItemCount = 1;
                    bag.astExcInfo[i].astDstItemList[0].iItemNo = 10001 + i;
                    bag.astExcInfo[i].astDstItemList[0].iItemNum = 1;
                }
            });
            ClickMenu("Button_Fuli");
            InGame.RunUntil(() => InGame.Click("FuliPanel(Clone)/Tabs/9"));
            TjbdUI page = UI.GetUI<FuliPanel>(UIID.UIID_FuliPanel).m_goFuliPanels[(int)pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT - 1].GetComponent<TjbdUI>();
            Assert.Equal(2, page.itemRoot.transform.childCount);
            Assert.Equal("Gem 1", page.itemRoot.transform.GetChild(1).GetComponent<TjbdItem>().dstList[0].itemIcon.Props.PropsName);

            int before = InGame.Sent(EnmCmdID.CS_REQ_TJBD_EXCHANGE_ITEM).Count;
            Press(page.itemRoot.transform.GetChild(1).GetComponent<TjbdItem>().btnExchange);
            Press(page.itemRoot.transform.GetChild(0).GetComponent<TjbdItem>().btnExchange);
            Assert.Equal(7, Next(EnmCmdID.CS_REQ_TJBD_EXCHANGE_ITEM, before).stBody.stCSReqTjbdExchangeItem.iSeq);
            Assert.Equal(before + 1, InGame.Sent(EnmCmdID.CS_REQ_TJBD_EXCHANGE_ITEM).Count);
            // The server's reply keeps it unlimited, and the player still has materials: it can be exchanged again.
            InGame.Deliver(EnmCmdID.CS_RES_TJBD_EXCHANGE_ITEM, body => { body.stCSResTjbdExchangeItem.iSeq = 7; body.stCSResTjbdExchangeItem.iPlayerLeftCnt = -1; });
            Press(page.itemRoot.transform.GetChild(0).GetComponent<TjbdItem>().btnExchange);
            Assert.Equal(7, Next(EnmCmdID.CS_REQ_TJBD_EXCHANGE_ITEM, before + 1).stBody.stCSReqTjbdExchangeItem.iSeq);
            Assert.True(InGame.Click("FuliPanel(Clone)/CloseButton"));
        }
    }
}
