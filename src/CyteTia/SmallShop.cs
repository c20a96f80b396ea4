/*
 * Client side of the SHOP_XIAOSHANGDIAN shop. It builds its tabs from the C_ShopTableCfg rows with
 * a matching ShopID, sends open, page and buy requests to the game server, and keeps the cached
 * pages in m_ShopTables in step with the replies. The open reply first adds empty pages up to each
 * reported page number, then fills them through the same sync routine as a page reply; that
 * routine rejects page numbers that are not already cached. Buy replies copy the new purchase
 * limits into matching cached items and raise eventOnResBuy before showing a result text. The
 * handlers are registered in InitNework and removed in UnInitNework.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using net;
using pelnelix;

namespace CyteTia
{
    public class SmallShop : CommonShop
    {
        public SmallShop()
            : base()
        {
            // Set in the constructor, so the ID is in place before ShopSys calls Initialize; later
            // it tags each synced item's dataSource.
            m_shopID = (int)ShopType.SHOP_XIAOSHANGDIAN;
        }

        protected override void LoadTableFromCfg()
        {
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);

            if (dataCenter != null)
            {
                TableDataManager tableManager = dataCenter.GetTableManager();
                // Nothing loads unless both the table manager and the binary string table are
                // present.
                BinStringTable strTable = dataCenter.GetBinStringTable<C_ShopTableCfg>();

                if (tableManager != null && strTable != null)
                {
                    TableData selfTable = tableManager.GetTable<C_ShopTableCfg>();

                    if (selfTable != null)
                    {
                        // Each matching row becomes a ShopTable keyed by CategoryID, and rows are
                        // visited in the order GetAllDictionaryKeys returns them.
                        List<uint> allIds = selfTable.GetAllDictionaryKeys();

                        for (int i = 0; i < allIds.Count; ++i)
                        {
                            uint id = allIds[i];
                            C_ShopTableCfg shopConf = selfTable.GetData(id) as C_ShopTableCfg;

                            if (shopConf != null && shopConf.ShopID == (int)ShopType.SHOP_XIAOSHANGDIAN)
                            {
                                // The Special column counts as special only when it equals 1.
                                m_ShopTables.Add(shopConf.CategoryID, new ShopTable(shopConf.CategoryID, 
                                    shopConf.ParentCategoryID, 
                                    shopConf.ShopID,
									shopConf.Special == 1));

                                // A negative m_iCurrentTable means no tab has been chosen yet, so
                                // the first top-level row found (ParentCategoryID < 0) becomes the
                                // default tab.
                                if (m_iCurrentTable < 0 && shopConf.ParentCategoryID < 0)
                                {
                                    m_iCurrentTable = shopConf.CategoryID;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These three responses are the only server messages this shop handles; UnInitNework
        /// removes the same three handlers.
        /// </summary>
        protected override void InitNework()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_OPEN_SHOP, _OnRecvOpenSmallShop, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_SHOP_TAB_PAGE, _OnRecvGetSmallShopTabPage, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SHOP_BUY, _OnRecvSmallShopBuy, eYlmConnectorType.GameSvr);
        }

        protected override void UnInitNework()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_OPEN_SHOP, _OnRecvOpenSmallShop, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_SHOP_TAB_PAGE, _OnRecvGetSmallShopTabPage, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SHOP_BUY, _OnRecvSmallShopBuy, eYlmConnectorType.GameSvr);
        }

        protected override void ReqQueryPage(int iCategoryID, int iPage)
        {
            // Asks for one page of one tab; the reply arrives in _OnRecvGetSmallShopTabPage.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_SHOP_TAB_PAGE);

            CSReqGetShopTabPage reqData = msg.stBody.stCSReqGetShopTabPage;
            // The page number is sent as a byte, so page numbers above 255 wrap.
            reqData.iTabID = iCategoryID;
            reqData.bPageNO = (byte)iPage;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        protected override void ActiveTable(int iCategoryID)
        {
            // The UI may not be open; the current tab is still recorded, so it can be applied
            // later.
            ShopUI shop = ShopUI.GetShopUI(UIID.UIID_SmallShopUI);

            if (shop != null)
            {
                shop.ActiveTable(iCategoryID);
            }

            m_iCurrentTable = iCategoryID;
        }

        /// <summary>
        /// Arguments are the product ID, the player's remaining count and the world's remaining
        /// count.
        /// </summary>
        public event Action<int, int, int> eventOnResBuy;
        /// <summary>
        /// The open request has no body fields; the server replies with every tab's first data in
        /// _OnRecvOpenSmallShop.
        /// </summary>
        protected override void ReqOpenShop()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_OPEN_SHOP);

            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        #region Network Func

        /// <summary>
        /// 接收处理购买物品请求
        /// </summary>
        /// <param name="msg"></param>
        private void _OnRecvSmallShopBuy(CSMsgResult result, CSPKG msg)
        {
            // If the transport reports an error, the reply is dropped without any text, limit
            // update or event.
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            CSResShopBuy resData = msg.stBody.stCSResShopBuy;

            uint warnNo = 0;
            // Maps the server result to a text ID; INVALID_REQ and any code not listed share the
            // invalid-request text.
            switch ((EnmShopBuyResult)(resData.iResult))
            {
                case EnmShopBuyResult.ENM_SHOP_BUY_RESULT_SUCC:
                    warnNo = (uint)ENMGameTextID.TEXTID_SHOP_BUY_WARN_SUCCESS;
                    break;
                case EnmShopBuyResult.ENM_SHOP_BUY_RESULT_MONEY_NOT_ENOUGH:
                    warnNo = (uint)ENMGameTextID.TEXTID_SHOP_BUY_WARN_NO_ENOUGH_MONEY;
                    break;
                case EnmShopBuyResult.ENM_SHOP_BUY_RESULT_BAG_SLOT_NOT_ENOUGH:
                    warnNo = (uint)ENMGameTextID.TEXTID_SHOP_BUY_WARN_NO_ENOUGH_BAG;
                    break;
                case EnmShopBuyResult.ENM_SHOP_BUY_RESULT_REACH_LIMIT:
                    warnNo = (uint)ENMGameTextID.TEXTID_SHOP_BUY_WARN_REACH_LIMIT;
                    break;
                case EnmShopBuyResult.ENM_SHOP_BUY_RESULT_NOT_IN_BUY_TIME:
                    warnNo = (uint)ENMGameTextID.TEXTID_SHOP_BUY_WARN_NOT_IN_TIME;
                    break;
                case EnmShopBuyResult.ENM_SHOP_BUY_RESULT_INVALID_REQ:
                default:
                    warnNo = (uint)ENMGameTextID.TEXTID_SHOP_BUY_WARN_INVALID;
                    break;
            }

            // Checks every cached page of every tab; the break only leaves the item loop of one
            // page, so a product listed on several pages gets all of them updated.
            var iter = m_ShopTables.GetEnumerator();
            while (iter.MoveNext())
            {
                ShopTable table = iter.Current.Value;
                for (int i = 0; i < table.m_Pages.Count; ++i)
                {
                    ShopPage page = table.m_Pages[i];
                    for (int j = 0; j < page.m_ItemInfos.Count; ++j)
                    {
                        ShopItemInfo itemInfo = page.m_ItemInfos[j];
                        if (itemInfo.iProductID == resData.iProductID)
                        {
                            itemInfo.iPlayerLimitCnt = resData.iPlayerLeftCnt;
                            itemInfo.iWorldLimitCnt = resData.iWorldLeftCnt;
                            break;
                        }
                    }
                }
            }

            // Raised for every result code, including failures, after the limits have been copied.
            if (eventOnResBuy != null) eventOnResBuy((int)resData.iProductID, (int)resData.iPlayerLeftCnt, (int)resData.iWorldLeftCnt);

            //飘字
            IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

            gameTextMgr.ShowGameText((ENMGameTextID)warnNo);
        }

        /// <summary>
        /// 处理接收苗信的服务请求
        /// </summary>
        /// <param name="msg"></param>
        private void _OnRecvGetSmallShopTabPage(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // A page reply carries a single tab page, which goes through the shared sync routine.
            MallPageInfo recMallPage = msg.stBody.stCSResGetShopTabPage.stTabPageItemInfo;
            _SynchronizeClientSmallShopPage(recMallPage);
        }

        public void TryLocateItem(int itemId)
        {
            base.TryLocateItem(itemId);
        }

        /// <summary>
        /// If IsThisShop accepts the tab, this opens the shop UI, switches to that tab and then has
        /// SmallShopUI point to the given product on the given page.
        /// </summary>
        protected override void OnRecvTabInfo(int iTabID, int ProductID, int iPageNo)
        {
            if (IsThisShop(iTabID))
            {
                ShowShop(null);

                ActiveTable(iTabID);

                IUISys ui_Sys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (ui_Sys != null)
                {
                    SmallShopUI smallShopUI = ui_Sys.GetUI<SmallShopUI>(UIID.UIID_SmallShopUI);

                    if (smallShopUI != null)
                    {
                        smallShopUI.SetLocateItem(iTabID, ProductID, iPageNo);
                    }
                }
            }
        }
        /// <summary>
        /// 同步使用服務器下发的商城頁數據
        /// </summary>
        protected void _SynchronizeClientSmallShopPage(MallPageInfo serverMallPage)
        {
            // The tab ID in the reply decides which cached ShopTable gets updated.
            int recTabId = serverMallPage.iTabID;        // 请求的页帐目录号（唯一标识符）

            IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

            //进行相关的数据正确性检测（检测管理类中是否存在相关页签，检测页面中是否是客户端请求的物品页并同步数据）
            ShopTable recShopTable = null;
            // A tab that is not in the configuration is logged and the whole page is ignored.
            if (!m_ShopTables.TryGetValue(recTabId, out recShopTable))
            {
                Debug.Error("服務器發送的商城頁簽（ID = " + serverMallPage.iTabID + "）在客戶端配置頁簽中不存在。");
                return;
            }

            // Pages must already be allocated: with 2 cached pages, a reply for page 2 is
            // rejected. The open handler allocates pages before calling this routine.
            if (serverMallPage.bPageNO >= recShopTable.m_Pages.Count)
            {
                Debug.Error("服務器發送的商城物品頁索引（" + serverMallPage.bPageNO + "）超過了客戶端當前已請求緩存的物品頁數量（" + recShopTable.m_Pages.Count + "）。");
                return;
            }

            //同步并缓存商城物品頁数据
            recShopTable.m_nTotalPage = serverMallPage.bTotalPage;
            // The page's old items are replaced, not merged, and its synchronizing and out-of-date
            // flags are cleared.
            ShopPage recShopPage = recShopTable.m_Pages[serverMallPage.bPageNO];
            recShopPage.m_ItemInfos.Clear();
            recShopPage.m_bIsSynchronizing = false;
            recShopPage.m_bOutOfDate = false;
            // Only the first bCount entries of astItemArr are read.
            for (int iItem = 0; iItem < serverMallPage.bCount; ++iItem)
            {
                net.MallItemInfo mallItem = serverMallPage.astItemArr[iItem];

                ShopItemInfo newShopItemInfo = new ShopItemInfo();
                newShopItemInfo.iProductID = mallItem.iProductID;
                newShopItemInfo.iItemID = mallItem.iItemID;
                newShopItemInfo.bMoneyType = mallItem.bMoneyType;
                newShopItemInfo.iOriPrice = mallItem.iOrigPrice;
                newShopItemInfo.iActualPrice = mallItem.iActualPrice;
                newShopItemInfo.iDiscountEndTime = mallItem.iDiscountEndTime;
                newShopItemInfo.bIsBind = mallItem.bBindAttr;
                newShopItemInfo.iLimitEndTime = mallItem.iLimitEndTime;
                newShopItemInfo.dataSource = (ShopType)m_shopID;
                // The server time is sampled when each item is synced, so every item records the
                // moment its data arrived.
                newShopItemInfo.iServerSecond = (int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
                newShopItemInfo.iPlayerLimitCnt = mallItem.iPlayerLeftCnt;
                newShopItemInfo.iWorldLimitCnt = mallItem.iWorldLeftCnt;
                // A board-info ID of 0 means the item has no board text, so the field is set to an
                // empty string.
                if (mallItem.iBoardInfoID != 0)
                {
                    newShopItemInfo.strBriefBrief = gameTextMgr.GetGameText((ENMGameTextID)mallItem.iBoardInfoID);
                }
                else
                {
                    newShopItemInfo.strBriefBrief = string.Empty;
                }

                // Brief type 1 takes the text from the text table by ID; type 2 decodes UTF-8
                // bytes from the reply; any other value is logged and strBrief is left as it was
                // when the item was created.
                if (mallItem.bBriefInfoType == 1)
                {
                    newShopItemInfo.strBrief = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)mallItem.stBriefInfo.iTextID);
                }
                else if (mallItem.bBriefInfoType == 2)
                {
                    newShopItemInfo.strBrief = StringUtility.UTF8BytesToString(ref mallItem.stBriefInfo.szText);
                }
                else
                {
                    Debug.Error("協議不對吧，出現未知類型,mallItem.bBriefInfoType = " + mallItem.bBriefInfoType);
                }

                recShopPage.m_ItemInfos.Add(newShopItemInfo);
            }

            //确认是不是有其他类需要监听商城页签数据更变，如果有则触发这个类型的委托进行回调
            if (m_OnShopPageDataChanged != null)
                m_OnShopPageDataChanged(recTabId, serverMallPage.bPageNO, recShopTable.m_nTotalPage, recShopPage);
        }

        private void _OnRecvOpenSmallShop(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            CSResOpenShop recvData = msg.stBody.stCSResOpenShop;
            // Each tab in the open reply carries one page; unknown tabs are logged and skipped.
            for (int iTab = 0; iTab < recvData.iTabCnt; ++iTab)
            {
                MallPageInfo recMallPage = recvData.astTabItemArr[iTab];
                //进行相关的数据正确性检测（检测管理类中是否存在相关页签，检测页面中是否是客户端请求的物品页并同步数据）
                ShopTable shopTable = null;
                int iTabID = recMallPage.iTabID;
                if (!m_ShopTables.TryGetValue(iTabID, out shopTable))
                {
                    Debug.Error("服務器發送的商城頁簽（ID = " + recMallPage.iTabID + "）在客戶端配置頁簽中不存在。");
                    continue;
                }

                shopTable.m_nTotalPage = recMallPage.bTotalPage;
                // Adds empty pages until the page index exists: with 0 cached pages and bPageNO 2,
                // pages 0, 1 and 2 are added, so the sync check passes.
                for (int i = shopTable.m_Pages.Count; i <= recMallPage.bPageNO; ++i)
                {
                    ShopPage newPage = new ShopPage();
                    shopTable.m_Pages.Add(newPage);
                }
                _SynchronizeClientSmallShopPage(recMallPage);
            }
        }
        #endregion

        public override void ShowShop(Action eventClose = null)
        {
            // Tries to cache the first page before the UI is shown.
            TryPrecacheFirstPage(false);

            ShopUI.Show(UIID.UIID_SmallShopUI, eventClose);
        }

        public override void CloseShop()
        {
            ShopUI.Close(UIID.UIID_SmallShopUI);
        }

        /// <summary>
        /// 请求购买物品
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <param name="nPurchaseCount">购买个数</param>
        public override void RequestPurchaseItem(ShopItemInfo itemInfo, int nPurchaseCount)
        {
            // Sends the purchase; the result comes back in _OnRecvSmallShopBuy.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SHOP_BUY);
            CSReqShopBuy reqData = msg.stBody.stCSReqShopBuy;
            reqData.iProductID = itemInfo.iProductID;
            reqData.iItemID = itemInfo.iItemID;
            reqData.iBuyCnt = nPurchaseCount;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);

            //购买后，若该物品对应的页面已过了失效期，更新该页物品数据
            ShopTable tbl = null;
            // After the purchase is sent, only the current tab's current page is checked; if it is
            // marked out of date, it is queried again.
            int iCurTableCategoryID = GetCurrentTable();
            if (m_ShopTables.TryGetValue(iCurTableCategoryID, out tbl) && tbl != null)
            {
                // Guards the index: if the current page is not cached yet, nothing is queried.
                if (m_nCurrentPage < tbl.m_Pages.Count)
                {
                    int iNextIdx = m_nCurrentPage;

                    ShopPage page = tbl.m_Pages[iNextIdx];
                    if (page != null && page.m_bOutOfDate)
                    {
                        _QueryPage(tbl, iNextIdx, true);
                    }
                }
            }
        }

    }


}
