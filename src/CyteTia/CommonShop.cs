/*
 * Keeps a client-side cache of shop pages and links it to the game server. It builds the category
 * list from the shop table config, sends open, page, buy, price and locate requests, and fills
 * per-category caches from the replies. Each ShopTable keeps a list of ShopPage slots indexed by
 * page number. A request pads that list and flags the slot as synchronizing, and a page reply is
 * applied only to a slot that already exists, where it replaces the items and clears the flags.
 * Listeners get m_OnShopPageChanged at once with the cached page, and m_OnShopPageDataChanged when
 * server data lands. Initialize must run first, because it registers the handlers and builds
 * m_ShopTables; UnInitialize reverses both.
 */
using System;
using System.Collections.Generic;
using pelnelix;
using CyteTia.Framework;
using net;
namespace CyteTia
{
    //不同商店的抽象接口，定義所有商店必須實現的狀態和功能
    //協議均為之前的商城用的協議,所以這一部分從YLMall直接搬移過來,由於不同商店的部分邏輯不同，所以搬到了_OnRecvOpenShop 入口
    public class CommonShop : IShop
    {
        /// <summary>
        /// Created lazily by OnNotifyMoneyThresholdInfo and keyed by money type; it is rebuilt in
        /// full on every notification.
        /// </summary>
        private Dictionary<int, net.MoneyThresholdInfo> m_dicMallCostThresholdConfig;
        public BinStringTable m_MallCostThresholdConfigStringTable;
        /// <summary>
        /// Zero-based page index inside the current category, used directly as an index into
        /// ShopTable.m_Pages.
        /// </summary>
        public int m_nCurrentPage;
        public OnShopPageChanged m_OnShopPageChanged;
        public OnShopPageDataChanged m_OnShopPageDataChanged;
        private const int MAX_TAB = 7;
        /// <summary>
        /// Compared in IsThisShop against 0 for the official shop and 1 for any other, and stamped
        /// into every synced item as its dataSource.
        /// </summary>
        protected int m_shopID;
        /// <summary>
        /// -1 means no category is selected; LoadTableFromCfg replaces it with the first top-level
        /// category it meets, and GetPages treats -1 as "use the current one".
        /// </summary>
        public int m_iCurrentTable = -1;
        /// <summary>
        /// Keyed by config CategoryID; every request and reply handler looks categories up here, so
        /// IDs missing from config are ignored or logged.
        /// </summary>
        public Dictionary<int, ShopTable> m_ShopTables = new Dictionary<int, ShopTable>();
        /// <summary>
        /// Raised after a buy reply with product ID, player remaining count and world remaining
        /// count, in that order.
        /// </summary>
        public event Action<int, int, int> eventOnResBuy;
        /// <summary>
        /// Raised after a locate reply with product ID, tab ID and page number, in that order.
        /// </summary>
        public event Action<int, int, int> eventLocateItem;
        /// <summary>
        /// Raised by _OnRecvGetItemPrice with item ID, money type and price.
        /// </summary>
        public event Action<int, Byte, int> eventOnResGetItemPrice;

        /// <summary>
        /// Invoked by _OnRecvShopBuy with the raw buy reply after the cached limit counts have been
        /// updated.
        /// </summary>
        private FastEvent<OnResBuyResult> m_onNotifyBuyResultCallback = new FastEvent<OnResBuyResult>(eCSharSysEvent.eOnBuyFinishEvent);
        public FastEvent<OnResBuyResult> onNotifyBuyResult
        {
            get { return m_onNotifyBuyResultCallback; }
        }

        /// <summary>
        /// Registers the price, threshold and locate handlers. This method is private and not
        /// virtual, so a derived shop that overrides InitNework still keeps these three.
        /// </summary>
        private void InitCommonNetwork()
        {
            NetworkSys srv = Singleton<NetworkSys>.Instance;
            srv.RegisterMsgHandler(8843u, new MsgProcessCallback(_OnRecvGetItemPrice), eYlmConnectorType.GameSvr);
            srv.RegisterMsgHandler(2908u, new MsgProcessCallback(OnNotifyMoneyThresholdInfo), eYlmConnectorType.GameSvr);
            srv.RegisterMsgHandler(8874u, new MsgProcessCallback(_OnRecvTabInfo), eYlmConnectorType.GameSvr);
        }

        private void UnInitCommonNetwork()
        {
            NetworkSys srv = Singleton<NetworkSys>.Instance;
            // A new delegate over the same instance method compares equal to the one registered,
            // so removal matches without storing the original delegate.
            srv.UnRegisterMsgHandler(8843u, new MsgProcessCallback(_OnRecvGetItemPrice), eYlmConnectorType.GameSvr);
            srv.UnRegisterMsgHandler(2908u, new MsgProcessCallback(OnNotifyMoneyThresholdInfo), eYlmConnectorType.GameSvr);
            srv.UnRegisterMsgHandler(8874u, new MsgProcessCallback(_OnRecvTabInfo), eYlmConnectorType.GameSvr);
        }
       

        //網絡監聽的初始化和反初始化函數
        protected virtual void InitNework()
        {
            NetworkSys srv = Singleton<NetworkSys>.Instance;
            srv.RegisterMsgHandler(8802u, new MsgProcessCallback(_OnRecvOpenShop), eYlmConnectorType.GameSvr);
            srv.RegisterMsgHandler(8804u, new MsgProcessCallback(_OnRecvGetShopTabPage), eYlmConnectorType.GameSvr);
            srv.RegisterMsgHandler(8808u, new MsgProcessCallback(_OnRecvShopBuy), eYlmConnectorType.GameSvr);
        }
        protected virtual void UnInitNework()
        {
            NetworkSys srv = Singleton<NetworkSys>.Instance;
            srv.UnRegisterMsgHandler(8802u, new MsgProcessCallback(_OnRecvOpenShop), eYlmConnectorType.GameSvr);
            srv.UnRegisterMsgHandler(8804u, new MsgProcessCallback(_OnRecvGetShopTabPage), eYlmConnectorType.GameSvr);
            srv.UnRegisterMsgHandler(8808u, new MsgProcessCallback(_OnRecvShopBuy), eYlmConnectorType.GameSvr);
        }

        #region interface
        /// <summary>
        /// Network handlers go in before the config is loaded, so a reply that arrives in between
        /// finds m_ShopTables empty; page replies are then rejected and open-shop tabs are skipped.
        /// </summary>
        public void Initialize()
        {
            InitNework();
            InitCommonNetwork();

            Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(OnEndGameStateChange);

            LoadTableFromCfg();
        }
        /// <summary>
        /// Keeps only rows whose ShopID is the official shop type. Dictionary.Add throws if two
        /// such rows share a CategoryID, or if this runs again without UnInitialize clearing
        /// m_ShopTables first.
        /// </summary>
        protected virtual void LoadTableFromCfg()
        {
             IDataCenter DataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
             if (DataCenter != null)
             {
                # region 讀取頁簽信息
                 TableDataManager tbDataManager = DataCenter.GetTableManager();
                 BinStringTable tbMsgStringTable = DataCenter.GetBinStringTable<C_ShopTableCfg>();
                 if (tbDataManager != null && tbMsgStringTable != null)
                 {
                     TableData ShopTableCfgTable = tbDataManager.GetTable<C_ShopTableCfg>();
                     if (ShopTableCfgTable != null)
                     {
                         List<uint> allKeys = ShopTableCfgTable.GetAllDictionaryKeys();
                         for (int i = 0; i < allKeys.Count; i++)
                         {
                             uint key = allKeys[i];
                             C_ShopTableCfg shop = ((C_ShopTableCfg)ShopTableCfgTable.GetData(key));
                             if (shop != null && shop.ShopID == (int)ShopType.Offical)
                             {
                                m_ShopTables.Add(shop.CategoryID, new ShopTable(shop.CategoryID,shop.ParentCategoryID, shop.ShopID, shop.Special==1));        
                                // A negative ParentCategoryID marks a top-level category. The
                                // first one met in key order becomes the default selection, and
                                // only while nothing is selected yet.
                                if(m_iCurrentTable<0&&shop.ParentCategoryID<0)
                                {
                                    m_iCurrentTable = shop.CategoryID;
                                }
                             }
                         }
                     }
                 }
                #endregion
             }
        }
       

        /// <summary>
        /// Returns the category IDs in dictionary enumeration order; callers must not rely on that
        /// order matching the config.
        /// </summary>
        public List<int> GetCategory()
        {
            List<int> retlist= new List<int>();
            var ator=m_ShopTables.GetEnumerator();
            while(ator.MoveNext())
            {
                var element = ator.Current;
                retlist.Add(element.Key);
            }
  
            return retlist;
        }

        /// <summary>
        /// The server sends the whole threshold list, so the map is cleared and refilled. A
        /// duplicate money type in one message makes Add throw.
        /// </summary>
        private void OnNotifyMoneyThresholdInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSNotifyMoneyThresholdInfo info = msg.stBody.stCSNotifyMoneyThresholdInfo;
            if (info == null)
                return;
            if (m_dicMallCostThresholdConfig == null)
                m_dicMallCostThresholdConfig = new Dictionary<int, MoneyThresholdInfo>();
            m_dicMallCostThresholdConfig.Clear();
            // Reads exactly bInfoCnt entries from astInfo, which must hold at least that many.
            for(int i=0;i<info.bInfoCnt;++i)
            {
                MoneyThresholdInfo threashold = new MoneyThresholdInfo();
                MoneyThresholdInfo item = info.astInfo[i];
                threashold.iTextID = item.iTextID;
                threashold.iThreshold = item.iThreshold;
                threashold.bMoneyType = item.bMoneyType;
                m_dicMallCostThresholdConfig.Add(threashold.bMoneyType, threashold);
            }
        }

        /// <summary>
        /// Clearing m_ShopTables drops every cached page, so a later Initialize starts again from
        /// config with no stale data.
        /// </summary>
        public void UnInitialize()
        {
            Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(OnEndGameStateChange);

            UnInitNework();
            UnInitCommonNetwork();
            m_ShopTables.Clear();        }

        /// <summary>
        /// Entering either adventure state forces a re-request of every first page, even if pages
        /// are already cached.
        /// </summary>
        private void OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, Int32 oldSceneId, Int32 param)
        {
            if (newState == ENMGameState.GS_LOADADVENTURE || newState == ENMGameState.GS_ADVENTURE)
            {
                TryPrecacheFirstPage(true);
            }
        }
        /// <summary>
        /// 将所有已缓存的物品页标记为过期
        /// </summary>
        public void UpdateDataAsyn()
        {           
            SetMallTableOutOfDate();
        }
        /// <summary>
        /// Only flags pages; nothing is requested here. A flagged page is fetched again the next
        /// time _QueryPage touches it, and its cached items still show until the reply arrives.
        /// </summary>
        private void SetMallTableOutOfDate()
        {
            //设置过期
            ShopTable table = null;
            Dictionary<int, ShopTable>.Enumerator ator = m_ShopTables.GetEnumerator();
            while (ator.MoveNext())
            {
                table = ator.Current.Value;
                int total = table.m_Pages.Count;
                for (int i = 0; i < total; ++i)
                {
                    ShopPage page = table.m_Pages[i];
                    if (page != null)
                    {
                        page.m_bOutOfDate = true;
                    }
                }

            }
        }
        /// <summary>
        /// Virtual so a derived shop can send a different open request. The base reply lands in
        /// _OnRecvOpenShop, which may fill several tabs at once.
        /// </summary>
        protected virtual void ReqOpenShop()
        {
            // 打开商城
            CSPKG msgBody = ProtocolUtility.BuildCSMsg(8801u);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msgBody, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// 发送定位物品的请求
        /// </summary>
        /// <param name="itemId">物品id</param>
        public void TryLocateItem(int itemId)
        {
            // The reply comes back through _OnRecvTabInfo, which opens the shop on the right tab
            // and page.
            CSPKG pkgLocalMall = ProtocolUtility.BuildCSMsg(8873u);
            CSReqMallItemTabInfo req = pkgLocalMall.stBody.stCSReqMallItemTabInfo;
            req.iProductID = itemId;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkgLocalMall, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }
        /// <summary>
        /// 应设计的要求，提前缓存第一页商城物品数据
        /// </summary>
        public void TryPrecacheFirstPage(Boolean bForce = false)
        {
            // A request is needed when any table has no first page yet, or its first page is empty
            // and not already being fetched; a first page that is only out of date does not
            // trigger it.
            Boolean bNeedReqOpenShop = false;
            foreach (ShopTable table in m_ShopTables.Values)
            {
                if (table.m_Pages.Count <= 0 || (table.m_Pages[0].m_ItemInfos.Count <= 0
                    && !table.m_Pages[0].m_bIsSynchronizing))
                {
                    bNeedReqOpenShop = true;
                    break;
                }
            }

            if (bNeedReqOpenShop || bForce)
            {
                // Every table's first slot is created if missing and flagged as synchronizing
                // before the open request goes out. Page queries made in the meantime then skip
                // re-requesting empty first pages.
                foreach (ShopTable table in m_ShopTables.Values)
                {
                    ShopPage page = null;
                    if (table.m_Pages.Count > 0)
                    {
                        page = table.m_Pages[0];
                    }
                    else
                    {
                        page = new ShopPage();
                        table.m_Pages.Add(page);
                    }

                    page.m_bIsSynchronizing = true;
                }
                ReqOpenShop();
            }
        }
        /// <summary>
        /// 这个虚函数要求打开商城界面，根据具体的商城要打开不同的界面，参数是窗体关闭的回调函数，强烈建议创建有界面逻辑的商城
        /// </summary>
        /// <param name="eventClose"></param>
        public virtual void ShowShop(Action eventClose = null)
        {
            // Calls TryPrecacheFirstPage without force, so the open request is sent only when some
            // first page is still missing.
            TryPrecacheFirstPage();
            ShopUI.Show(UIID.UIID_ShopUI, eventClose);
        }
        /// <summary>
        /// 这个虚函数要求关闭商城界面，根据具体的商城要关闭不同的界面
        /// </summary>
        public virtual void CloseShop()
        {
            ShopUI.Close(UIID.UIID_ShopUI);
        }
        /// <summary>
        /// 获取当前页签
        /// </summary>
        /// <returns></returns>
        public int GetCurrentTable()
        {
            return this.m_iCurrentTable;
        }
        /// <summary>
        /// 获取当前物品页
        /// </summary>
        /// <returns></returns>
        public int GetCurrentPage()
        {
            return m_nCurrentPage;
        }
        /// <summary>
        /// 获取当前页签的物品页总数量
        /// </summary>
        /// <returns></returns>
        public int GetCurrentTotalPage()
        {
            // Returns 0 when the category is unknown. m_nTotalPage also stays 0 until a server
            // reply has set it.
            ShopTable shopTable = null;
            if (!this.m_ShopTables.TryGetValue(this.m_iCurrentTable, out shopTable))
            {
                Debug.Error("指定獲取物品頁總數量的商城頁簽（ID = " + m_iCurrentTable + "）不存在。");
                return 0;
            }

            return shopTable.m_nTotalPage;
        }
        /// <summary>
        /// 设置当前商城大类型和当前小类型、他的总页数。
        /// 从MallTable中获得对应类型的Table，没有的话会请求服务器数据并设置一个指定迷你的ShopPage ，并设置m_iCurrentTable = iCategoryID; m_nCurrentPage = nPage
        /// 换句话说:请求容错时，显示shoppage；
        /// </summary>
        /// <param name="iCategoryID"></param>
        /// <param name="nPage"></param>
        public void SetCurrentTableAndPage(int iCategoryID, int nPage)
        {
            // The selection changes even when the category is missing from config, so later
            // getters then see an unknown table.
            m_iCurrentTable = iCategoryID;
            m_nCurrentPage = nPage;

            // 获得表格
            ShopTable shopTable = null;
            if (!this.m_ShopTables.TryGetValue(iCategoryID, out shopTable))
            {
                Debug.Error("指定請求打開的商城頁簽（ID = " + iCategoryID + "）在客戶端配置頁簽中不存在。");
                return;
            }

            // 首先响应界面刷新，显示客户端缓存，确保第一次立刻会刷新界面
            ShopPage shopPage = this._QueryPage(shopTable, nPage, false);
            if (this.m_OnShopPageChanged != null)
                this.m_OnShopPageChanged(iCategoryID, nPage, shopTable.m_nTotalPage, shopPage);

            // 预请求下一页缓存
            if (shopTable.m_nTotalPage > nPage + 1)
            {
                this._QueryPage(shopTable, nPage + 1, false);
            }
        }
        /// <summary>
        /// Removing before adding makes registration idempotent, so registering the same handler
        /// twice still gives one call per event.
        /// </summary>
        public void RegisterOnPageChanged(OnShopPageChanged onShopPageChanged)
        {
            this.m_OnShopPageChanged -= onShopPageChanged;
            this.m_OnShopPageChanged += onShopPageChanged;
        }
        public void UnRegisterOnPageChanged(OnShopPageChanged onShopPageChanged)
        {
            this.m_OnShopPageChanged -= onShopPageChanged;
        }
        public void RegisterOnPageDataChanged(OnShopPageDataChanged onShopPageDataChanged)
        {
            this.m_OnShopPageDataChanged -= onShopPageDataChanged;
            this.m_OnShopPageDataChanged += onShopPageDataChanged;
        }
        public void UnRegisterOnPageDataChanged(OnShopPageDataChanged onShopPageDataChanged)
        {
            this.m_OnShopPageDataChanged -= onShopPageDataChanged;
        }

        /// <summary>
        /// The buy outcome arrives in _OnRecvShopBuy. Only the current page of the current category
        /// is re-queried here, and only if it is already flagged out of date, for example after
        /// UpdateDataAsyn.
        /// </summary>
        public virtual void RequestPurchaseItem(ShopItemInfo itemInfo, int nPurchaseCount)
        {
            // 发送购买请求
            CSPKG msgBody = ProtocolUtility.BuildCSMsg(8807u);
            CSReqMallBuy csMallBuyReq = msgBody.stBody.stCSReqMallBuy;
            csMallBuyReq.iProductID = itemInfo.iProductID;
            csMallBuyReq.iItemID = itemInfo.iItemID;
            csMallBuyReq.iBuyCnt= nPurchaseCount;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msgBody, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
            //请求了购买,就把本地页标记为过期,这样重新打开一页时就不使用已经缓存过的数据了,从服务器获取数据

            ShopTable shopTable = null;
            int iCurrentTable = GetCurrentTable();
            if ((this.m_ShopTables.TryGetValue(iCurrentTable, out shopTable)) && shopTable != null)
            {
                // This bounds check guards the list index, because m_nCurrentPage can point past
                // the slots that have been created.
                if (this.m_nCurrentPage < shopTable.m_Pages.Count)
                {
                    int nPage = this.m_nCurrentPage;
                    ShopPage shopPage = shopTable.m_Pages[nPage];
                    if (shopPage != null && shopPage.m_bOutOfDate)
                    {
                        this._QueryPage(shopTable, nPage, true);
                    }
                }
            }
        }
        //请求物品的当前价格.
        public void ReqItemPrice(int itemId)
        {
            // The reply is handled by _OnRecvGetItemPrice, which only raises
            // eventOnResGetItemPrice and does not touch cached pages.
            CSPKG msg = ProtocolUtility.BuildCSMsg(8842u);

            msg.stBody.stCSReqGetMallItemPrice.iItemID = itemId;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }
        //获取页签的内容
        public ShopTable GetPages(int iCategory = -1)
        {
            ShopTable retpage = null;

            if (iCategory == -1)
            {
                iCategory = m_iCurrentTable;
            }
            if (iCategory == -1)
                return null;
            // 水晶蛋和水晶蛋现在用的一个商店，修改到此处
            if (iCategory == 230)
            {
                iCategory = 231;
            }
            this.m_ShopTables.TryGetValue(iCategory, out retpage);
            return retpage;
        }

        /// <summary>
        /// 查询商城指定页签的指定物品页的数据接口，首先会判断客户端缓存数据是否存在
        /// </summary>
        protected ShopPage _QueryPage(ShopTable shopTable, int nPage, bool bForceRefresh)
        {
            // 检查是否已存在客户端缓存的指定页的数据，如果没有，则请求服务器
            ShopPage shopPage = null;
            // A request is sent when refresh is forced, when the slot does not exist, when the
            // slot is empty and no request is pending, or when it is out of date. An out-of-date
            // page is re-requested even if a request is already pending.
            if (bForceRefresh || nPage >= shopTable.m_Pages.Count
                || ((shopTable.m_Pages[nPage].m_ItemInfos.Count <= 0 && !shopTable.m_Pages[nPage].m_bIsSynchronizing)
                    || shopTable.m_Pages[nPage].m_bOutOfDate))
            {
                // 先补齐ShopPage，为每一页保留位置
                for (int i = shopTable.m_Pages.Count; i <= nPage; ++i)
                {
                    ShopPage newPage = new ShopPage();
                    shopTable.m_Pages.Add(newPage);
                }

                // 为指定页启用同步标记，表示已经向服务器发请求了，不要再发了
                shopPage = shopTable.m_Pages[nPage];
                shopPage.m_bIsSynchronizing = true;

                // 向服务器请求
                this.ReqQueryPage(shopTable.m_iCategoryID, nPage);
            }
            else
            {
                shopPage = shopTable.m_Pages[nPage];
            }

            return shopPage;
        }
        /// <summary>
        /// 这是以前商城向服务器的请求，如果其他类型商城有不同请求需要覆盖这个函数
        /// </summary>
        protected virtual void ReqQueryPage(int iCategoryID, int iPage)
        {
            CSPKG msgBody = ProtocolUtility.BuildCSMsg(8803u);
            CSReqGetMallTabPage req = msgBody.stBody.stCSReqGetMallTabPage;
            req.iTabID = (byte)iCategoryID;
            req.bPageNO = (byte)iPage;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msgBody, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }
        /// <summary>
        /// Applies one server page to the cache. It first checks the category and the page slot,
        /// then replaces the slot's items, clears both flags, and notifies listeners with the new
        /// total page count.
        /// </summary>
        protected void _SynchronizeClientShopPage(MallPageInfo serverMallPage)
        {
            // 获得ShopTable
            int iCategoryId = (int)serverMallPage.iTabID;
            IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            ShopTable shopTable = null;
            if (!this.m_ShopTables.TryGetValue(iCategoryId, out shopTable))
            {
                Debug.Error("服務器發送的商城頁簽（ID = " + serverMallPage.iTabID + "）在客戶端配置頁簽中不存在。");
                return;
            }

            // 更新头一些信息

            if (serverMallPage.bPageNO >= shopTable.m_Pages.Count)
            {
                Debug.Error("服務器發送的商城物品頁索引（" + serverMallPage.bPageNO + "）超過了客戶端當前已請求緩存的物品頁數量（" + shopTable.m_Pages.Count + "）。");
                return;
            }

            // The total is taken from every page reply, so it follows the server even if it
            // changes between requests.
            shopTable.m_nTotalPage = (int)serverMallPage.bTotalPage;
            ShopPage shopPage = shopTable.m_Pages[(int)serverMallPage.bPageNO];
            shopPage.m_ItemInfos.Clear();
            shopPage.m_bIsSynchronizing = false;
            shopPage.m_bOutOfDate = false;                        
            for (int i = 0; i < serverMallPage.bCount; ++i)
            {
                net.MallItemInfo mallItem = serverMallPage.astItemArr[i];
                ShopItemInfo item = new ShopItemInfo();

                item.iProductID = mallItem.iProductID;
                item.iItemID = mallItem.iItemID;
                item.bMoneyType = mallItem.bMoneyType;
                item.iOriPrice = mallItem.iOrigPrice;
                item.iActualPrice = mallItem.iActualPrice;
                item.iDiscountEndTime = mallItem.iDiscountEndTime;
                item.bIsBind = mallItem.bBindAttr;
                item.iFlag = mallItem.iTagID;
                item.iLimitEndTime = mallItem.iLimitEndTime;
                item.dataSource =(ShopType)m_shopID;
                item.iPlayerLimitCnt = mallItem.iPlayerLeftCnt;
                item.iWorldLimitCnt = mallItem.iWorldLeftCnt;
                // Each item records the server time at the moment of sync; the end-time fields on
                // the same item can be compared against this value.
                item.iServerSecond = (int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
                if (mallItem.iBoardInfoID != 0)
                {
                    item.strBriefBrief = gameTextManager.GetGameText((ENMGameTextID)mallItem.iBoardInfoID);
                }
                else
                {
                    item.strBriefBrief = String.Empty;
                }

                // The brief comes either from a game text ID or from a UTF-8 byte buffer. For any
                // other type the error is logged and strBrief is left null.
                if (mallItem.bBriefInfoType == (byte)EnmMallBriefInfoType.ENM_INFO_ID)
                {
                    item.strBrief = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)mallItem.stBriefInfo.iTextID);
                }
                else if (mallItem.bBriefInfoType == (byte)EnmMallBriefInfoType.ENM_INFO_STR)
                {
                    item.strBrief = StringUtility.UTF8BytesToString(ref mallItem.stBriefInfo.szText);
                }
                else
                {
                    Debug.Error("協議不對吧，出現未知類型,mallItem.bBriefInfoType = " + mallItem.bBriefInfoType);
                }

                shopPage.m_ItemInfos.Add(item);
            }

            if (this.m_OnShopPageDataChanged!= null)
                this.m_OnShopPageDataChanged(serverMallPage.iTabID, serverMallPage.bPageNO, shopTable.m_nTotalPage, shopPage);
        }

        /// <summary>
        /// One open reply can hold pages for several tabs. Tabs not in m_ShopTables are skipped
        /// without logging, unlike the error in _SynchronizeClientShopPage.
        /// </summary>
        private void _OnRecvOpenShop(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            CSResOpenMall resOpenMall = msg.stBody.stCSResOpenMall;
            for (int i = 0; i < resOpenMall.iTabCnt; ++i)
            {
                MallPageInfo mallPage = resOpenMall.astTabItemArr[i];
                int iCategoryId = mallPage.iTabID;
                ShopTable shopTable = null;
                if (!this.m_ShopTables.TryGetValue(iCategoryId, out shopTable))
                {
                    continue;
                }

                // 商城的总页数
                shopTable.m_nTotalPage = mallPage.bTotalPage;

                // 为商城分页补齐空间
                for (int j = shopTable.m_Pages.Count; j <= mallPage.bPageNO; ++j)
                {
                    ShopPage shopPage = new ShopPage();
                    shopTable.m_Pages.Add(shopPage);
                }

                _SynchronizeClientShopPage(mallPage);
            }
        }
        private void _OnRecvGetShopTabPage(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            // Unlike the open reply, nothing is padded here, so this reply is applied only if a
            // request path already created the slot.
            MallPageInfo mallPage = msg.stBody.stCSResGetMallTabPage.stTabPageItemInfo;
            this._SynchronizeClientShopPage(mallPage);

        }
        /// <summary>
        /// Reads the config row for the category on every call. It returns false when the config or
        /// the row is missing, and otherwise maps the official shop type to 0 and any other type to
        /// 1 before comparing with m_shopID.
        /// </summary>
        protected bool IsThisShop(int iCategoryID)
        {
            TableData tD = null;
            IDataCenter DataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (DataCenter != null)
            {
                TableDataManager tbDataManager = DataCenter.GetTableManager();
                if (tbDataManager != null)
                {
                    tD= tbDataManager.GetTable<C_ShopTableCfg>();
                }
            }
            if (tD == null)
                return false;
            C_ShopTableCfg shop = (C_ShopTableCfg)tD.GetData((uint)iCategoryID);
            if (shop == null)
            {
                Debug.Error("商店ID找不到:"+iCategoryID);
                return false;
            }
            return ((shop.ShopID ==(int)ShopType.Offical)?0:1) == m_shopID;
        }
        /// <summary>
        /// Does nothing for categories that belong to another shop. Otherwise it opens this shop,
        /// selects the tab, and tells the open shop UI which product and page to locate.
        /// </summary>
        protected virtual void OnRecvTabInfo(int iTabID, int ProductID, int iPageNo)
        {
            if(IsThisShop(iTabID))
            {
                ShowShop(null);
                ActiveTable(iTabID);
                IUISys UISys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (UISys != null)
                {
                    ShopUI ui = UISys.GetUI<ShopUI>(UIID.UIID_ShopUI);
                    if (ui != null)
                    {
                        ui.SetLocateItem(iTabID,ProductID, iPageNo);
                    }
                }
            }
        }
        /// <summary>
        /// 定位商品的回调，根据标签id,进入到正确的商城，打开指定页
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void _OnRecvTabInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            CSRspMallItemTabInfo   info = msg.stBody.stCSRspMallItemTabInfo;
            // A tab ID of 0 means the item has no shop location; the player gets the illegal-item
            // text, and eventLocateItem is not raised.
            if (info.iTabID == 0)
            {
                IGameTextManager TextSys = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (TextSys == null)
                {
                    return;
                }
                TextSys.ShowGameText(ENMGameTextID.ENM_GT_ITEM_ILLEGAL);
            }
            else
            {
                // eventLocateItem fires after OnRecvTabInfo whether or not IsThisShop accepted the
                // tab, so subscribers also hear about items in other shops.
                OnRecvTabInfo(info.iTabID, info.iProductID, info.bPageNO);
                if (eventLocateItem != null)
                {
                    eventLocateItem(info.iProductID, (int)info.iTabID,(int)info.bPageNO);
                }
            }
        }

        /// <summary>
        /// 购买结果返回
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void _OnRecvShopBuy(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            CSResMallBuy resMallBuy = msg.stBody.stCSResMallBuy;

            uint uMsgId = (uint)0;
            // Maps each known result to its player-facing text; any other result shows the generic
            // purchase-failed text.
            switch ((EnmShopBuyResult)resMallBuy.iResult)
            {
                case EnmShopBuyResult.ENM_SHOP_BUY_RESULT_SUCC:
                    uMsgId = (uint)ENMGameTextID.ENM_GT_SHOP_BUY_SUCCESS;
                    break;
                case EnmShopBuyResult.ENM_SHOP_BUY_RESULT_MONEY_NOT_ENOUGH:
                    uMsgId = (uint)ENMGameTextID.ENM_GT_MONEY_NOT_ENOUGH;
                    break;
                case EnmShopBuyResult.ENM_SHOP_BUY_RESULT_BAG_SLOT_NOT_ENOUGH:
                    uMsgId = (uint)ENMGameTextID.ENM_GT_BAG_NOT_ENOUGH;
                    break;
                case EnmShopBuyResult.ENM_SHOP_BUY_RESULT_REACH_LIMIT:
                    uMsgId = (uint)ENMGameTextID.ENM_GT_SHOP_BUY_LIMIT;
                    break;
                case EnmShopBuyResult.ENM_SHOP_BUY_RESULT_NOT_IN_BUY_TIME:
                    uMsgId = (uint)ENMGameTextID.ENM_GT_NOT_IN_BUY_TIME;
                    break;
                default:
                    uMsgId = (uint)ENMGameTextID.ENM_GT_SHOP_BUY_FAILED_COMMON;
                    break;
            }

            // Limit counts are updated wherever the product is cached. The break leaves only the
            // item loop, so the same product on several pages or tables is updated on each of
            // them.
            Dictionary<int, ShopTable>.Enumerator tableAtor = this.m_ShopTables.GetEnumerator();
            while (tableAtor.MoveNext())
            {
                ShopTable table = tableAtor.Current.Value;
                for (int p = 0; p < table.m_Pages.Count; ++p)
                {
                    ShopPage page = table.m_Pages[p];
                    for (int i = 0; i < page.m_ItemInfos.Count; ++i)
                    {
                        ShopItemInfo stInfo = page.m_ItemInfos[i];
                        if (stInfo.iProductID == resMallBuy.iProductID)
                        {
                            stInfo.iPlayerLimitCnt = resMallBuy.iPlayerLeftCnt;
                            stInfo.iWorldLimitCnt = resMallBuy.iWorldLeftCnt;
                            break;
                        }
                    }
                }

            }

            if (eventOnResBuy != null)
            {
                eventOnResBuy(resMallBuy.iProductID, resMallBuy.iPlayerLeftCnt, resMallBuy.iWorldLeftCnt);
            }

            if (m_onNotifyBuyResultCallback != null)
            { 
                m_onNotifyBuyResultCallback.Invoke(resMallBuy);
            }


            // The result text is shown last, after the cache and both notifications have been
            // updated.
            IGameTextManager GameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            GameTextManager.ShowGameText((ENMGameTextID)uMsgId);  
        }
        /// <summary>
        /// 获取的物品的当前价格的回应
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void _OnRecvGetItemPrice(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            CSRspGetMallItemPrice rsp = msg.stBody.stCSRspGetMallItemPrice;
            if (eventOnResGetItemPrice != null)
            {
                eventOnResGetItemPrice(rsp.iItemID, rsp.bMoneyType, rsp.iPrice);
            }
        }
        /// <summary>
        /// 获取商城的指定页
        /// </summary>
        /// <param name="iCategoryID"> 页签</param>
        /// <param name="nPage">页类型</param>
        /// <param name="bForceRefresh">强制刷新</param>
        public void ReqGetShopPage(int iCategoryID, int nPage, bool bForceRefresh)
        {
            // Unknown categories are ignored without logging.
            ShopTable shopTable = null;
            if (!this.m_ShopTables.TryGetValue(iCategoryID, out shopTable))
            {
                return;
            }

            // 检查是否已存在客户端缓存的指定页的数据，如果没有，则请求服务器
            ShopPage shopPage = null;
            // Unlike _QueryPage, this path ignores m_bOutOfDate, clears the slot's items before
            // requesting, and builds the page request itself instead of calling the virtual
            // ReqQueryPage.
            if (bForceRefresh || nPage >= shopTable.m_Pages.Count
                || (shopTable.m_Pages[nPage].m_ItemInfos.Count <= 0 && !shopTable.m_Pages[nPage].m_bIsSynchronizing))
            {
                // 先补齐ShopPage，为每一页保留位置
                for (int i = shopTable.m_Pages.Count; i <= nPage; ++i)
                {
                    ShopPage newPage = new ShopPage();
                    shopTable.m_Pages.Add(newPage);
                }

                // 为指定页启用同步标记，表示已经向服务器发请求了，不要再发了
                shopPage = shopTable.m_Pages[nPage];
                shopPage.m_ItemInfos.Clear();
                shopPage.m_bIsSynchronizing = true;

                // 向服务器请求
                CSPKG msgBody = ProtocolUtility.BuildCSMsg(8803u);
                CSReqGetMallTabPage req = msgBody.stBody.stCSReqGetMallTabPage;
                req.iTabID = (byte)shopTable.m_iCategoryID;
                req.bPageNO = (byte)nPage;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msgBody, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);

            }

        }
        /// <summary>
        /// 打开商城并激活某个页签
        /// </summary>
        /// <param name="iCategoryID"></param>
        /// <param name="iItemID"></param>
        public void  ShowShopAndActivePage(int iCategoryID,int iItemID = 0)
        {
            // A nonzero item ID turns this into a locate request, and iCategoryID is then ignored;
            // the shop opens later from _OnRecvTabInfo.
            if(iItemID !=0)
            {
                TryLocateItem(iItemID);
                return;
            }
            TableData tD = null;
            IDataCenter DataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (DataCenter != null)
            {
                TableDataManager tbDataManager = DataCenter.GetTableManager();
                if (tbDataManager != null)
                {
                    tD = tbDataManager.GetTable<C_ShopTableCfg>();
                }
            }
            if (tD == null)
                return;
            // The category only has to exist in the config table, not in m_ShopTables, to open the
            // shop and select it.
            C_ShopTableCfg shop = (C_ShopTableCfg)tD.GetData((uint)iCategoryID);
            if (shop == null)
            {
                Debug.Error("商店ID找不到:" + iCategoryID);
                return ;
            }
            else
            {
                ShowShop(null);
                ActiveTable(iCategoryID);
            }
       
        }
        /// <summary>
        /// The selection is stored even when no shop UI exists, so GetCurrentTable reflects it
        /// either way.
        /// </summary>
        protected virtual void ActiveTable(int iCategoryID)
        {
            ShopUI ui = ShopUI.GetShopUI(UIID.UIID_ShopUI);
            if (ui != null)
            {
                ui.ActiveTable(iCategoryID);
            }
            m_iCurrentTable = iCategoryID;
        }
      
        public long GetMoney(EnmMoneyType bMoneyType)
        {
            // Returns 0 when there is no hero. Money types without their own case are resolved
            // through ActorUtility.
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            SceneActor Hero = actorMgr.GetHero();
            long money = 0;
            if (Hero != null)
            {
                switch (bMoneyType)
                {
                    case EnmMoneyType.ENM_MONEY_TYPE_GOLD:
                        money =  Hero.Attribute.GetLongAttribute((int)EnmActorListAttr.actor_list_attr_gold);
                        break;
                    case EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD:
                        money = Hero.Attribute.GetLongAttribute((int)EnmActorListAttr.actor_list_attr_bind_gold);
                        break;
                    case EnmMoneyType.ENM_MONEY_TYPE_SILVER:
                        money = Hero.Attribute.GetLongAttribute((int)EnmActorListAttr.actor_list_attr_ticket);
                        break;
                    case EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER:
                        money = Hero.Attribute.GetLongAttribute((int)EnmActorListAttr.actor_list_attr_bind_ticket);
                        break;
                    case EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT:
                        money = Hero.Attribute.GetLongAttribute((int)EnmActorListAttr.actor_list_attr_armor_jifen);
                        break;
                    case EnmMoneyType.ENM_MONEY_TYPE_FAMILY_SALARY:
                        // This money type is read as an int attribute and widened to long, unlike
                        // the other cases.
                        money = Hero.Attribute.GetIntAttribute((int)EnmActorListAttr.actor_list_attr_clr_union_base);
                        break;
                    default:
                        money = ActorUtility.GetActorMoneyByType(Hero, (EnmMoneyType)bMoneyType);
                        break;
                }
            }

            return money;    
        }
        #endregion
    }
    /// <summary>
    /// One product as a synced page holds it. Prices, limit counts and briefs are copied from the
    /// server item, and the limit counts are changed again after each buy reply.
    /// </summary>
    public class ShopItemInfo
    {
        /// <summary>
        /// 标记数据来源
        /// </summary>
        public ShopType dataSource;
        /// <summary>
        /// 商城的物品id
        /// </summary>
        public int iProductID;
        /// <summary>
        /// 实际物品的id
        /// </summary>
        public int iItemID;
        /// <summary>
        /// 是否绑定
        /// </summary>
        public byte bIsBind;
        /// <summary>
        /// 货币类型
        /// </summary>
        public byte bMoneyType;
        /// <summary>
        /// 原价
        /// </summary>
        public int iOriPrice;
        /// <summary>
        /// 售价
        /// </summary>
        public int iActualPrice;
        /// <summary>
        /// 物品打折结束时间
        /// </summary>
        public int iDiscountEndTime;
        /// <summary>
        /// 物品标记位
        /// </summary>
        public int iFlag;
        /// <summary>
        /// 物品限时外显结束时间
        /// </summary>
        public int iLimitEndTime;
        /// <summary>
        /// 简介
        /// </summary>
        public String strBrief;
        /// <summary>
        /// 简介（角标说明）
        /// </summary>
        public String strBriefBrief;
        /// <summary>
        /// 个人限购数量
        /// </summary>
        public Int32 iPlayerLimitCnt;
        /// <summary>
        /// 世界限购数量
        /// </summary>
        public Int32 iWorldLimitCnt;
        /// <summary>
        /// 服务器时间
        /// </summary>
        public int iServerSecond;
    }
    /// <summary>
    /// 分页策略.
    /// 为每个分页建立了一个ShopPage。
    /// 
    /// </summary>
    public class ShopPage
    {
        // shopTable中的某一页（表示商品的数据结构）
        public List<ShopItemInfo> m_ItemInfos = new List<ShopItemInfo>();

        /// <summary>
        /// Set when a request for this page goes out and cleared when its reply is applied. An
        /// empty page with this flag set is not requested again.
        /// </summary>
        public bool m_bIsSynchronizing;
        /// <summary>
        /// Set by SetMallTableOutOfDate and cleared on sync. While it is set, _QueryPage
        /// re-requests the page even if items are cached.
        /// </summary>
        public bool m_bOutOfDate;
    }
    /// <summary>
    /// One category's cache. Its ID, parent and special flag come from the config row, while its
    /// page count and pages are filled from server replies.
    /// </summary>
    public class ShopTable
    {
        public int m_iCategoryID;
        public int m_iParentCategoryID;
        /// <summary>
        /// Zero until a server reply arrives, so next-page prefetching in SetCurrentTableAndPage
        /// stays off until then.
        /// </summary>
        public int m_nTotalPage;
        public int m_iShopId;
        /// <summary>
        /// True when the config row's Special value is 1.
        /// </summary>
        public bool m_bIsSpecial;
        /// <summary>
        /// Indexed by zero-based page number and padded with empty placeholder pages up to the
        /// highest page requested.
        /// </summary>
        public List<ShopPage> m_Pages = new List<ShopPage>();

        public ShopTable(int iCategoryID, int iParentCategoryID, int shopId,bool bIsSpecial)
        {
            this.m_iCategoryID = iCategoryID;
            this.m_iParentCategoryID = iParentCategoryID;
            m_iShopId = shopId;
            m_bIsSpecial = bIsSpecial;
        }


    }
}
