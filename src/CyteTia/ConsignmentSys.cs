using System;
using System.Collections;
using System.Collections.Generic;
using CyteTia.Framework;
using CyteTia;
using net;
using tsf4g_tdr_csharp;
using UnityEngine;
using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// Client side of the market. It sends requests and caches the server replies that later calls
    /// read. It is ready only once all three tables have loaded.
    /// </summary>
    public class ConsignmentSys : IInitializeable, IConsignmentSys
    {
        //*---------------------------------------------------------------
        //* Fields
        //*---------------------------------------------------------------
        private ConsignmentUI m_consignmentUI;
        private int m_TotalPageCount;
        private EN_ConsignmentStatus m_consignmentStatus;
        /// <summary>
        /// The default filter has 150 as its first value and the rest at zero. ResetFilterInfo
        /// restores this.
        /// </summary>
        private FilterInfo m_filterInfo = new FilterInfo(150, 0,0,0,0);
        List<int>  m_consignmentRideConf = new List<int>();
        List<int>  m_consignmentGoldConf = new List<int>();         //菜單 金寄售行
        List<int>  m_consignmentSilverConf = new List<int>();      //菜單 銀寄售行
        // 種類及子種類
        List<C_ConsignmentCateIDConf> m_cateIdConfigList = new List<C_ConsignmentCateIDConf>();
        Dictionary<int, List<C_ConsignmentCateIDConf>> m_subCateIdConfigDic = new Dictionary<int, List<C_ConsignmentCateIDConf>>();
        private byte m_currentCategoryId;
        private byte m_currentSubcateId;
        private CSResRoleConsignmentItem m_resRoleConsignmentItem;
        private CSRspRoleConsignmentMoney m_resRoleConsignmentMoneyItem;

        private eServiceState m_eServiceState = eServiceState.Shutdown;
        private GameProps m_gameProps;
        private GameProps m_saledGameProps;
        private int m_saledSlot;
        public string keyWords { get; set; }
        private CSResGetConsignmentAddInfo m_ResGetConsignmentAddInfo;
        private CSRspGetMoneyConsignmentAddInfo m_ResGetConsignmentAddMoneyInfo;

        private List<int> m_ToSellBindSilverList = new List<int>();
        /// <summary>
        /// The limit on the bound-currency sale queue, matching the 16-slot limit in the UI.
        /// </summary>
        private const int maxSellNum = 16;
        public event Action<EnmBagType, int, GameProps> OnSelectItem = EmptyAction<EnmBagType, int, GameProps>.Empty;

        private EN_ConsignmentStatus m_jumpToStatus;



        //*---------------------------------------------------------------
        //* Properties
        //*---------------------------------------------------------------
        public int TotalPageCount
        {
            get { return m_TotalPageCount; }
            set { m_TotalPageCount = value; }
        }

        public EN_ConsignmentStatus ConsignmentStatus
        {
            get { return m_consignmentStatus; }
            set { m_consignmentStatus = value; }
        }

        public uint uiServiceLevel { get; set; }

        //*---------------------------------------------------------------
        //* Initialize/UnInitialize
        //*---------------------------------------------------------------
        public void Initialize()       
        {
            _RegisterMsgHandler();
            BinFileLoader.LoadBinFileData<C_ConsignmentCateIDConf>("BinFile/shop/c_consignment_cateId_conf.bin", OnConsignmentCateIdLoaded);
            BinFileLoader.LoadBinFileData<C_ConsignmentGoldSilverConf>("BinFile/shop/c_consignment_goldsilver_conf.bin", OnConsignmentGoldSilverLoaded);
            BinFileLoader.LoadBinFileData<C_ConsignmentRideLevelConf>("BinFile/shop/c_consignment_ride_level_conf.bin", OnConsignmentRideConfLoaded);
        }

        

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
            _UnRegisterMsgHandler();
        }

        public void GetConsignmentCateInfo(ref List<C_ConsignmentCateIDConf> list, ref Dictionary<int, List<C_ConsignmentCateIDConf>> dic)
        {
            list = m_cateIdConfigList;
            dic = m_subCateIdConfigDic;
        }

        /// <summary>
        /// 判斷當前是否為坐騎菜單欄
        /// </summary>
        public bool IsRide()
        {
            bool isRide = false;
            if (m_subCateIdConfigDic != null)
            {
                // This loops over the list although the check above is on the dictionary. If no
                // category matches the current ID, the result is false.
                for (int i = 0; i < m_cateIdConfigList.Count; i++)
                {
                    // rideFilter 1 marks a ride category and 2 marks a ride equipment category.
                    if(m_cateIdConfigList[i].ID == ConsignorMenuToggle.CurCategoryId)
                    {
                        isRide = m_cateIdConfigList[i].rideFilter == 1;
                        break;
                    }
                }
            }

            return isRide;
        }

        /// <summary>
        /// 判斷當前是否為坐騎裝備菜單欄
        /// </summary>
        public bool IsRideEquip()
        {
            bool isRide = false;
            if (m_subCateIdConfigDic != null)
            {
                for (int i = 0; i < m_cateIdConfigList.Count; i++)
                {
                    if (m_cateIdConfigList[i].ID == ConsignorMenuToggle.CurCategoryId)
                    {
                        isRide = m_cateIdConfigList[i].rideFilter == 2;
                        break;
                    }
                }
            }

            return isRide;
        }

        public void OnConsignmentPanelOpen()
        {
            ShopCenterMainUI mainUI = ShopCenterMainUI.GetShopCenterMainUI();
            if(mainUI != null)
            {
                m_consignmentUI = mainUI.consignmentUI;
            }
            // The status picks which request runs when the panel opens: the market list, the
            // buy-back info, or the player's own listings.
            if (m_consignmentStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_All ||
                    m_consignmentStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_None)
            {
                ReqRefreshConsignmentList();
            }
            else if(m_consignmentStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_SellAsSilver)
            {
                // 出售為金幣欄界面打開
                ReqBuyBackItemInfo();
            }
            else if(m_consignmentStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_SelledList)
            {
                ReqRoleConsignmentItemList();
            }
        }
        /// <summary>
        /// 聊天欄搜索
        /// </summary>
        public void SearchInConsignment(string propsName)
        {
            // 主界面是否打開
            UISys uiSys = Singleton<UISys>.Instance;
            GameObject go = uiSys.GetUI(UIID.UIID_ShopCenterUI);
            if(go != null)
            {
                OnConsignmentLoaded(propsName, go);
            }
            else
            {
                Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_ShopCenterUI, OnConsignmentLoaded, propsName);
            }
        }
        public void OnConsignmentLoaded(object para, GameObject go)
        {
            string propName = (string)para;
            GameKernel.StartMonoCoroutine(DelaySearch(propName));
        }

        private IEnumerator DelaySearch(string prop)
        {
            // The UI is fetched here only if it is still missing. An empty search string marks it
            // as an automatic request.
            if (m_consignmentUI == null)
            {
                m_consignmentUI = ShopCenterMainUI.GetShopCenterMainUI().consignmentUI;
                if (m_consignmentUI != null)
                {
                    m_consignmentUI.isAutoReq = string.IsNullOrEmpty(prop);
                }
            }

            // This waits one frame and then the end of the next frame, so the newly loaded UI is
            // ready before the search text is set.
            yield return null;
            yield return new WaitForEndOfFrame();
            if (!string.IsNullOrEmpty(prop) && m_consignmentUI != null)
            {
                m_consignmentUI.searchInput.text = prop;
                m_consignmentUI.OnClickSearchBtn();
            }
        }


        public void OnClickIconBox(EnmuIconClickEventType clickType, EnmBagType bagType, int slot, GameProps gameProps)
        {
            if (m_consignmentStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_Sell)
            {
                //出售欄icon點擊
                if (clickType == EnmuIconClickEventType.IconClick_ShowConsignSaledTips)
                {
                    // 顯示 "已出售欄"(下架欄) 的tips信息
                    ShowSaledItemDetail(slot, gameProps);
                }
                else if (clickType == EnmuIconClickEventType.IconClick_ShowConsignToSellTips)
                {
                    // 顯示可出售欄 的的tips信息
                    ReqGetConsignmentAddInfo(bagType, slot, gameProps);

                    // This passes m_gameProps, which the request just above has set to gameProps.
                    OnSelectItem(bagType, slot, m_gameProps);
                }
            }
            else if (m_consignmentStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_SellAsSilver)
            {
                if (clickType == EnmuIconClickEventType.IconClick_ShowConsignSaledTips)
                {
                    ReqBuyBackItem(gameProps.PropsID);
                }
                else if (clickType == EnmuIconClickEventType.IconClick_ShowConsignToSellTips)
                {
                    ReqSellItemToBindSilver(bagType, slot, gameProps.Count);
                }
            }
        }
        public void UpdateFilterInfo(FilterInfo info)
        {
            m_filterInfo = info;
        }
        public void ResetFilterInfo()
        {
            m_filterInfo = new FilterInfo(150, 0, 0, 0, 0);
        }
        // 物品是否能出售為金幣
        public bool CanSoldAsBindSiler(GameProps gameProps)
        {
            if (gameProps == null)
            {
                return false;
            }

            // Equipment of colour 5 or above, and anything with SellType 4, cannot be sold for
            // bound currency. Null props also return false.
            if (gameProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP
                && gameProps.Color >= 5)
                return false;

            if (gameProps.SellType == 4)
                return false;

            return true;
        }

        public void AddToSellList(int slot)
        {
            // If the list was null, it is rebuilt here holding just this slot.
            if (m_ToSellBindSilverList == null)
            {
                m_ToSellBindSilverList = new List<int>();
                m_ToSellBindSilverList.Add(slot);
            }
            else if (!m_ToSellBindSilverList.Contains(slot))
            {
                m_ToSellBindSilverList.Add(slot);
            }
        }
		// 批量添加物品
		//     false: 添加全部成功
		//     true:  表示在添加物品過中已經達到上限（顧客端界面限制上限為16）
		public bool AddToSellList(List<int> lst)
		{
			if (lst == null || lst.Count == 0)
			{
				return false;
			}
			for (int index = 0; index < lst.Count; ++index)
			{
				// Once the list holds maxSellNum entries, the rest of the input is dropped and
				// true is returned. Duplicates are skipped and do not use up capacity.
				if (m_ToSellBindSilverList.Count < maxSellNum)
				{
					if (!m_ToSellBindSilverList.Contains(lst[index]))
					{
						m_ToSellBindSilverList.Add(lst[index]);
					}
				}
				else
				{
					return true;
				}
			}

			// This also returns true when the last added item exactly fills the list.
			if (m_ToSellBindSilverList.Count == maxSellNum)
				return true;
			else
				return false;
		}
		// 批量删除物品
		public void RemoveFromSellList(List<int> lst)
		{
			if (lst == null || lst.Count == 0)
			{
				return;
			}
			for (int index = 0; index < lst.Count; ++index)
			{
				// The RemoveAll already removes every listed slot on its first pass, so further
				// passes change nothing.
				m_ToSellBindSilverList.RemoveAll(item => lst.Contains(item));
			}
		}
		// 清空出售欄
		public void ClearToSellList()
        {
            if(m_ToSellBindSilverList != null)
            {
                m_ToSellBindSilverList.Clear();
            }
        }

        // 在背包界面，放置到出售金幣的物品，批量出售時的點擊
        public void RemoveFromToSellList(int slot)
        {
            if (m_ToSellBindSilverList != null)
            {
                m_ToSellBindSilverList.Remove(slot);
            }
        }

        public List<int> GetToSellList()
        {
            return m_ToSellBindSilverList;
        }

        /// <summary>
        /// 紫色、橙色、促銷、稀有坐騎、不是系統提供開局裝備
        /// </summary>
        public bool IsHighQualityProps(GameProps props)
        {
            if (props == null)
            {
                return false;
            }
            // The checks are ordered and any one of them is enough: colour 5 or above, a rare
            // ride, a non-original item, or SellType 1.
            if(props.Color >= 5)
            {
                return true;
            }
            if(HighQualityRide(props))
            {
                return true;
            }

            if (!props.IsOriginalItem)
            {
                return true;
            }

            if (props.SellType == 1)
            {
                return true;
            }

            return false;
        }

        private bool HighQualityRide(GameProps props)
        {
            if(props == null)
            {
                return false;
            }
            if(props.PropsType == EnmItemType.ITEM_TYPE_GOODS)
            {
                GamePropsItem propsItem = (GamePropsItem)props;
                // Only goods of the ride sub-type with colour 3 or above count as rare. The cast
                // relies on every goods-type props being a GamePropsItem.
                if(propsItem.PropsSubType == EnmPropsItemSubType.eItemRide && propsItem.Color >= 3)
                {
                    //稀有坐騎
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 放入出售銀幣欄是否為史詩、坐騎，彈出再次確認的窗口
        /// </summary>
        /// <returns></returns>
        public bool ContainHighQualityProps()
        {
            bool result = false;
            IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if(propsSys == null)
            {
                return result;
            }
            if(m_ToSellBindSilverList != null)
            {
                for (int i = 0; i < m_ToSellBindSilverList.Count; i++)
                {
                    // Every queued slot is looked up in the prop bag. The loop stops at the first
                    // high-quality item found.
                    GameProps props = propsSys.GetProps(EnmBagType.BAG_TYPE_PROP, m_ToSellBindSilverList[i]);
                    if (IsHighQualityProps(props))
                    {
                        // 坐騎和紫色以上裝備
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        // 物品是否需要二次確認
        public bool NeedBuyConfirm(GameProps gameProps)
        {
            return false;
        }

        /// <summary>
        /// 是否能放入寄售行界面出售
        /// </summary>
        public bool IsConsignableItem(GameProps gameProps)
        {
            if (gameProps == null)
            {
                return false;
            }
            // Only unbound items can be listed. Equipment is listed without any table check, while
            // other items need their consignment type to be something other than CANNOT.
            if (gameProps.BindStatus != (byte)EnmBindStatus.BIND_STATUS_NONE)
            {
                return false;
            }
            if(gameProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
            {
                return true;
            }

            // This returns false for non-equipment until the category dictionary exists.
            if(m_subCateIdConfigDic == null)
            {
                return false;
            }

            bool isConsignable = false;
            if(gameProps.ConsignmentType != (byte)EnmPropsConsignmentType.CANNOT)
            {
                isConsignable = true;
            }
            return isConsignable;
        }

        // 顯示已擺上的擺品信息
        public void ShowSaledItemDetail(int slot, GameProps gameProps)
        {
            // A slot past the server's listed count, or a missing reply, means there is nothing to
            // show. The tips UI is not opened in that case.
            if(m_resRoleConsignmentItem == null || m_resRoleConsignmentItem.astItemList == null || m_resRoleConsignmentItem.bItemNum <= 0 || 
                m_resRoleConsignmentItem.astItemList.Length <= 0 || slot >= m_resRoleConsignmentItem.bItemNum)
            {
                return;
            }
            // The slot and props are kept because the load callback reads m_saledSlot rather than
            // its own parameter.
            m_saledGameProps = gameProps;
            m_saledSlot = slot;
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if(uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_ConsignmentTips_UI, OnConsignmennTipsUILoadOKV2, m_saledGameProps, UILayer.UILayer_Dynamic);
            }

        }

        // 得到當前頁腳碼
        public int GetCurrentPageNo()
        {
            return m_filterInfo.pageNo;
        }

        /// <summary>
        /// 發布擺品需要支付的手續費
        /// </summary>
        public int GetAddItemFixedFee(int payType)
        {
            int price = 0;
            // payType indexes the fee table and must be below bFeeNum. If there is no reply yet,
            // or the index is out of range, the result is 0.
            if(m_resRoleConsignmentItem != null && payType < m_resRoleConsignmentItem.bFeeNum)
            {
                price = m_resRoleConsignmentItem.astConsFee[payType].iFee;
            }
            return price;
        }

        /// <summary>
        /// 增加銀寄售行擺賣時獲取擺賣時間
        /// </summary>
        public int GetConsignTime(int type)
        {
            int time = 0;
            // This uses the same bounds as GetAddItemFixedFee. Without a reply, the time is 0.
            if(m_resRoleConsignmentItem != null && type < m_resRoleConsignmentItem.bFeeNum)
            {
                time = m_resRoleConsignmentItem.astConsFee[type].iTime;
            }
            return time;
        }



        /// <summary>
        /// 得到購買金幣折扣手續費
        /// </summary>
        public void GetBuySilverFee(ref float percent)
        {
            // Without a reply, percent keeps whatever value the caller passed in.
            if(m_resRoleConsignmentItem == null)
            {
                return;
            }
            percent = m_resRoleConsignmentItem.fBuySilverFeePercent;
        }

        /// <summary>
        /// 手續費在拍品總額所佔百分比
        /// </summary>
        public void GetBuyItemFee(ref float percent)
        {
            if (m_resRoleConsignmentItem == null)
            {
                return;
            }
            percent = m_resRoleConsignmentItem.fBuyItemFeePercent;
        }

        /// <summary>
        /// 購入銀幣的手續費提成 
        /// </summary>
        public void GetAddGoldFee(ref float percent)
        {
            if (m_resRoleConsignmentItem == null)
            {
                return;
            }
            percent = m_resRoleConsignmentItem.fAddGoldFeePercent;
        }

        /// <summary>
        /// 寄售物品時的手續費比例
        /// </summary>
        public void GetAddItemFee(ref float percent)
        {
            if (m_resRoleConsignmentItem == null)
            {
                return;
            }
            percent = m_resRoleConsignmentItem.fAddItemFeePercent;
        }
        
        
        //------------------------------ (每页进行查询, pageNO 从0开始) -不用此接口---------------------
        public ClientConsignmentItemInfo[] GetConsignmentItemInfoList(EN_ConsignmentType type, EN_ConsignmentSubType subType,
                EnmColorQuality color, EnmItemPrefix quality, int startIxdefen, int endIxdefen,
                ENMSortType sortType, int pageNo)
        {
            return null;
        }

        public void ReqNextPageFilterConsignmentList()
        {
            // The page grows with no upper limit. It is up to the caller to check it against
            // TotalPageCount.
            m_filterInfo.pageNo += 1;
            if(ConsignorMenuToggle.IsInGoldSilver())
            {
                ReqFilterConsignmentMoneyList(m_currentCategoryId, m_currentSubcateId, m_filterInfo);
            }
            else
            {
                ReqFilterConsignmentList(m_currentCategoryId, m_currentSubcateId, m_filterInfo);
            }
        }

        public void ReqNextPageSearchConsignmentList()
        {
            m_filterInfo.pageNo += 1;
            ReqSearchItems(keyWords, m_filterInfo.pageNo);
        }

        public void ReqNextPageALLConsignmentList()
        {
            m_filterInfo.pageNo += 1;
            ReqAllItems(m_filterInfo.pageNo);
        }

        public void ReqLastPageFilterConsignmentList()
        {
            // Page 0 is the first page, so going back from it does nothing.
            if(m_filterInfo.pageNo == 0)
            {
                return;
            }
            m_filterInfo.pageNo -= 1;
            if (ConsignorMenuToggle.IsInGoldSilver())
            {
                ReqFilterConsignmentMoneyList(m_currentCategoryId, m_currentSubcateId, m_filterInfo);
            }
            else
            {
                ReqFilterConsignmentList(m_currentCategoryId, m_currentSubcateId, m_filterInfo);
            }
        }

        public void ReqLastPageSearchConsignmentList()
        {
            if(m_filterInfo.pageNo == 0)
            {
                return;
            }
            m_filterInfo.pageNo -= 1;
            ReqSearchItems(keyWords, m_filterInfo.pageNo);
        }

        public void ReqLastPageALLConsignmentList()
        {
            if (m_filterInfo.pageNo == 0)
            {
                return;
            }
            m_filterInfo.pageNo -= 1;
            ReqAllItems(m_filterInfo.pageNo);
        }

        /// <summary>
        /// 筛选(搜索)查看寄售物品列表
        /// </summary>
        public void ReqFilterConsignmentList(byte categoryId, byte subcateId, FilterInfo filterInfo)
        {
            // Category 0 means all items. In that case it sends the all-items request with the
            // current page, and leaves the stored filter and sub-category as they were.
            if(categoryId == 0)
            {
                ReqAllItems(m_filterInfo.pageNo);
                return;
            }
            m_currentCategoryId = categoryId;
            m_currentSubcateId = subcateId;
            m_filterInfo = filterInfo;
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_FILTER_CONSIGNMENT_LIST);
            pkg.stBody.stCSReqFilterConsignmentList.bColor = (byte)filterInfo.quality;
            pkg.stBody.stCSReqFilterConsignmentList.bQuality = (byte)filterInfo.subQuality;
            // The page number is cast to a byte, so pages above 255 wrap.
            pkg.stBody.stCSReqFilterConsignmentList.bPageNO = (byte)filterInfo.pageNo;
            pkg.stBody.stCSReqFilterConsignmentList.iStartLevel = filterInfo.minIxdefen;
            pkg.stBody.stCSReqFilterConsignmentList.iEndLevel = filterInfo.maxIxdefen;
            pkg.stBody.stCSReqFilterConsignmentList.bCategoryID = categoryId;
            pkg.stBody.stCSReqFilterConsignmentList.bSubCateID = subcateId;
            pkg.stBody.stCSReqFilterConsignmentList.bSortColumn = (byte)ConsignmentUI.sortIndex;
            pkg.stBody.stCSReqFilterConsignmentList.bSortType = (byte)filterInfo.sortType;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        // 筛选(搜索)查看寄售物品列表(金幣寄售行)
        public void ReqFilterConsignmentMoneyList(byte categoryId, byte subcateId, FilterInfo filterInfo)
        {
            m_currentCategoryId = categoryId;
            m_currentSubcateId = subcateId;
            m_filterInfo = filterInfo;
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_FILTER_MONEY_CONSIGNMENT);
            pkg.stBody.stCSReqFilterMoneyConsignment.bPageNO = (byte)filterInfo.pageNo;
            // Category 10 asks for money type 3. Every other category asks for money type 1.
            if (categoryId == 10)
            {
                pkg.stBody.stCSReqFilterMoneyConsignment.bMoneyType = 3;
            }
            else
            {
                pkg.stBody.stCSReqFilterMoneyConsignment.bMoneyType = 1;
            }
            if (subcateId != 0)
            {
                // Range index is the sub-category ID minus ten times the category ID, so
                // sub-category 23 under category 2 sends range 3. A sub-category of 0 sends range
                // 0. The byte cast wraps if the sub-category ID is below categoryId * 10.
                pkg.stBody.stCSReqFilterMoneyConsignment.bRangeIndex = (byte)(subcateId - categoryId * 10);
            }
            else
            {
                pkg.stBody.stCSReqFilterMoneyConsignment.bRangeIndex = 0;
            }
            pkg.stBody.stCSReqFilterMoneyConsignment.bSortColumn = (byte)ConsignmentUI.sortIndex;
            pkg.stBody.stCSReqFilterMoneyConsignment.bSortType = (byte)filterInfo.sortType;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        public void ReqRefreshConsignmentList()
        {
            if(ConsignorItemListView.consignListViewState == ConsignListViewState.SEARCH)
            {
                ReqSearchItems(keyWords, m_filterInfo.pageNo);
            }
            else if(ConsignorItemListView.consignListViewState == ConsignListViewState.ALL)
            {
                ReqAllItems(m_filterInfo.pageNo);
            }
            else
            {
                if(ConsignorMenuToggle.IsInGoldSilver())
                {
                    ReqFilterConsignmentMoneyList(m_currentCategoryId, m_currentSubcateId, m_filterInfo);
                }
                else
                {
                    ReqFilterConsignmentList(m_currentCategoryId, m_currentSubcateId, m_filterInfo);
                }
            }
            
        }


        /// <summary>
        /// 购买寄售物品
        /// </summary>
        public void ReqBuyConsignmentItem(ulong uid, int count)
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_BUY_CONSIGNMENT_ITEM);
            pkg.stBody.stCSReqBuyConsignmentItem.iBuyCnt = count;
            pkg.stBody.stCSReqBuyConsignmentItem.ullConsignmentGID = uid;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        // 购买寄售物品(金幣寄售行)
        public void ReqBuyConsignmentMoneyItem(ulong uid, int count)
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_BUY_MONEY_CONSIGNMENT);
            pkg.stBody.stCSReqBuyMoneyConsignment.iBuyCnt = count;
            pkg.stBody.stCSReqBuyMoneyConsignment.ullConsignmentGID = uid;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        public void ReqRoleConsignmentItemList()
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_ROLE_CONSIGNMENT_ITEM);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        public void ReqRoleConsignmentMoneyItemList()
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_ROLE_CONSIGNMENT_MONEY);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }
        

        //*---------------------------------------------------------------
        //* 擺放物品到寄售行
        //---------------------------------------------------------------
        public void ReqGetConsignmentAddInfo(EnmBagType bagType, int bagSlot, GameProps gameProps)
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_GET_CONSIGNMENT_ADD_INFO);
            pkg.stBody.stCSReqGetConsignmentAddInfo.stItemPos.iBag = (int)bagType;
            pkg.stBody.stCSReqGetConsignmentAddInfo.stItemPos.iSlot = bagSlot;
            // The props are cached because the reply carries no item. OnGetConsignmentAddInfoRsp
            // opens the tips UI with the last cached props, so if two clicks happen in a row, the
            // later one wins.
            this.m_gameProps = gameProps;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        public void ReqGetConsignmentAddMoneyInfo(EnmMoneyType type, int count)
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_GET_MONEY_CONSIGNMENT_ADD_INFO);
            pkg.stBody.stCSReqGetMoneyConsignmentAddInfo.bMoneyType = (byte)type;
            pkg.stBody.stCSReqGetMoneyConsignmentAddInfo.llMoneyCnt = count;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }
        public void ReqBuyBackItemInfo()
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_BUY_BACK_ITEM_INFO);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }


        /// <summary>
        /// 回购物品
        /// </summary> 
        public void ReqBuyBackItem(ulong itemGid)
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_BUY_BACK_ITEM);
            pkg.stBody.stCSReqBuyBackItem.ullItemGID = itemGid;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        public void ReqSellItemToBindSilver(EnmBagType bagType, int slot, int count)
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_SELL_ITEM_TO_BIND_SILVER);
            pkg.stBody.stCSReqSellItemToBindSilver.astItemPos[0].iBag = (int)bagType;
            pkg.stBody.stCSReqSellItemToBindSilver.astItemPos[0].iSlot = slot;
            // Only the one given slot is sent. The count argument is not used, and bCount is
            // always 1.
            pkg.stBody.stCSReqSellItemToBindSilver.bCount = 1;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        public void ReqSellItemToBindSilver()
        {
            if(m_ToSellBindSilverList == null || m_ToSellBindSilverList.Count <= 0)
            {
                return;
            }

            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_SELL_ITEM_TO_BIND_SILVER);
            
            // This writes one position per queued slot, all from the prop bag. The queue is capped
            // at maxSellNum only through the list overload of AddToSellList, while the single-slot
            // overload has no cap.
            for (int i = 0; i < m_ToSellBindSilverList.Count; i++)
            {
                pkg.stBody.stCSReqSellItemToBindSilver.astItemPos[i].iBag = (int)EnmBagType.BAG_TYPE_PROP;
                pkg.stBody.stCSReqSellItemToBindSilver.astItemPos[i].iSlot = m_ToSellBindSilverList[i];
            }
            // The count is cast to a byte and matches the number of positions written above.
            pkg.stBody.stCSReqSellItemToBindSilver.bCount = (byte)m_ToSellBindSilverList.Count;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        /// <summary>
        /// 全部上架
        /// </summary>
        public void ReqAllItems(int pageNO)
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_GET_ALL_CONSIGNMENT);
            pkg.stBody.stCSReqGetAllConsignment.bPageNO = (byte)pageNO;
            // Category 0 marks the all-items view, which ReqFilterConsignmentList also treats as
            // all.
            m_currentCategoryId = 0;
            m_filterInfo.pageNo = (byte)pageNO;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        // 物品名称搜索
        public void ReqSearchItems(string keyWords, int pageNO)
        {
            // An empty or null keyword sends nothing and leaves the page unchanged.
            if(!string.IsNullOrEmpty(keyWords))
            {
                CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_SEARCH_CONSIGNMENT_NAME);
                CSReqSearchConsignmentName body = pkg.stBody.stCSReqSearchConsignmentName;
                body.szSearchName = StringUtility.StringToUTF8Bytes(keyWords);
                body.bColor = (byte)EnmColorQuality.COLOR_INVALID;
                body.bQuality = (byte)EnmItemPrefix.ITEM_PREFIX_TYPE_INVALID;
                body.iStartLevel = 0;
                // A search covers levels 0 to 200 with no colour, quality or category filter,
                // sorted ascending on column 2.
                body.iEndLevel = 200;
                body.bCategoryID = 0;
                body.bSubCateID = 0;
                body.bPageNO = (byte)pageNO;
                body.bSortColumn = 2;
                body.bSortType = (byte)ENMSortType.ENM_SORT_TYPE_ASC;
                m_filterInfo.pageNo = (byte)pageNO;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
            }

        }

        /// <summary>
        /// 增加寄售物品
        /// </summary>
        public void ReqAddConsignmentItem(EnmBagType bagType, int bagSlot, int count, int price, int time)
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_ADD_CONSIGNMENT_ITEM);
            pkg.stBody.stCSReqAddConsignmentItem.iCount = count;
            pkg.stBody.stCSReqAddConsignmentItem.iUnitPrice = price;
            pkg.stBody.stCSReqAddConsignmentItem.stItemPos.iBag = (int)bagType;
            pkg.stBody.stCSReqAddConsignmentItem.stItemPos.iSlot = bagSlot;
            pkg.stBody.stCSReqAddConsignmentItem.iTime = time;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        // 增加寄售物品(金幣寄售行)
        public void ReqAddConsignmentMoneyItem(EnmMoneyType type, int llMoneyCnt, int llPrice, int iTime)
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_ADD_CONSIGNMENT_MONEY);
            pkg.stBody.stCSReqAddConsignmentMoney.bMoneyType = (byte)type;
            pkg.stBody.stCSReqAddConsignmentMoney.iTime = iTime;
            pkg.stBody.stCSReqAddConsignmentMoney.llMoneyCnt = llMoneyCnt;
            pkg.stBody.stCSReqAddConsignmentMoney.llPrice = llPrice;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

		/// <summary>
		/// 取消寄售物品
		/// </summary>
		public void ReqCancelConsignmentItem(ulong consignmentGID)
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_CANCEL_CONSIGNMENT_ITEM);
            pkg.stBody.stCSReqCancelConsignmentItem.ullConsignmentGID = consignmentGID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        // 取消寄售物品(金幣寄售行)
        public void ReqCancelConsignmentMoneyItem(ulong consignmentGID)
        {
            CSPKG pkg = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_CANCEL_CONSIGNMENT_MONEY);
            pkg.stBody.stCSReqCancelConsignmentMoney.ullConsignmentGID = consignmentGID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);
        }

        /// <summary>
        /// 打開寄售行界面
        /// </summary>
        public void OpenConsignor(EN_ConsignmentStatus status)
        {
            m_jumpToStatus = status;
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_ShopCenterUI, OnShopCenterUIOpen);
            }
        }
        

        //---------------------------------------------------------------
        //* Rsps  返回消息處理
        //---------------------------------------------------------------
        /// <summary>
        /// 获取增加寄售物品的分类信息回复
        /// </summary>
        private void OnGetConsignmentAddInfoRsp(CSMsgResult result, CSPKG msg)
        {
            if(result != CSMsgResult.NoError)
            {
                return;
            }
            
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                m_ResGetConsignmentAddInfo = SysUtl.Clone<CSResGetConsignmentAddInfo>(ref msg.stBody.stCSResGetConsignmentAddInfo, CSResGetConsignmentAddInfo.CURRVERSION);
                uiSys.ReqLoadUI(UIID.UIID_ConsignmentTips_UI, OnConsignmennTipsUILoadOK, m_gameProps, UILayer.UILayer_Dynamic);
            }
        }

        private void OnAddConsignmentItemRsp(CSMsgResult result, CSPKG msg)
        {
            if(result != CSMsgResult.NoError)
            {
                return;
            }
            if(msg.stBody.stCSResAddConsignmentItem.bResult == 0)
            {
                ConsignmentTipsUI ui = ConsignmentTipsUI.GetConsignmentTipsUI();
                if(ui != null)
                {
                    ui.CloseConsignmentTips();
                }
                // This dereferences m_consignmentUI before the null check further below.
                m_consignmentUI.DoEffect();
            }
            // The lists are refreshed whatever bResult is. The role lists are updated only when
            // bResult is 0.
            OnConsignmentPanelOpen();
            if (m_consignmentUI != null && msg.stBody.stCSResAddConsignmentItem.bResult == 0)
            {
                m_consignmentUI.UpdateRoleConsignableItemList();
                m_consignmentUI.UpdateItemInfoAfterSell();
            }
        }

        private void OnSearchConsignmentListRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSResSearchConsignmentName rsp = SysUtl.Clone<CSResSearchConsignmentName>(ref msg.stBody.stCSResSearchConsignmentName, CSResSearchConsignmentName.CURRVERSION);
            m_TotalPageCount = rsp.bTotalPage;
            if (m_consignmentUI != null)
            {
                m_consignmentUI.itemListView.UpdateTotalCount(m_TotalPageCount);
                m_consignmentUI.UpdateConsignmentItemList(rsp.bItemNum, rsp.astItemList);
            }
        }

        private void OnALLConsignmentListRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSResGetAllConsignment rsp = SysUtl.Clone<CSResGetAllConsignment>(ref msg.stBody.stCSResGetAllConsignment, CSResGetAllConsignment.CURRVERSION);
            m_TotalPageCount = rsp.bTotalPage;
            if (m_consignmentUI != null)
            {
                m_consignmentUI.itemListView.UpdateTotalCount(m_TotalPageCount);
                m_consignmentUI.UpdateConsignmentItemList(rsp.bItemNum, rsp.astItemList);
            }
        }

        /// <summary>
        /// 筛选查看寄售物品列表回复
        /// </summary>  
        private void OnFilterConsignmentListRsp(CSMsgResult result, CSPKG msg)
        {
            if(result != CSMsgResult.NoError)
            {
                return;
            }
            CSResFilterConsignmentList rsp = SysUtl.Clone<CSResFilterConsignmentList>(ref msg.stBody.stCSResFilterConsignmentList, CSResFilterConsignmentList.CURRVERSION);
            m_TotalPageCount = rsp.bTotalPage;
            if (m_consignmentUI != null)
            {
                m_consignmentUI.itemListView.UpdateTotalCount(m_TotalPageCount);
                m_consignmentUI.UpdateConsignmentItemList(rsp.bItemNum, rsp.astItemList);
            }
        }

        private void OnBuyConsignmentItemRsp(CSMsgResult result, CSPKG msg)
        {
            if(result != CSMsgResult.NoError)
            {
                return;
            }
            if(msg.stBody.stCSResBuyConsignmentItem.bResult == 0)
            {
                // 購買成功
                // 刷新界面
                ReqRefreshConsignmentList();
            }
        }

        private void OnRoleConsignmentItemRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // The role item reply is stored first, and only then is the money list requested.
            // OnRoleConsignmentMoneyItemRsp reads bItemNum from this stored reply, so it must not
            // be null when the money reply arrives.
            m_resRoleConsignmentItem = SysUtl.Clone<CSResRoleConsignmentItem>(ref msg.stBody.stCSResRoleConsignmentItem,CSResRoleConsignmentItem.CURRVERSION);
            if(m_resRoleConsignmentItem != null)
            {
                ReqRoleConsignmentMoneyItemList();
            }
            
        }

        private void OnCancelConsignmentItemRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // 删除寄售物品后重新请求刷新已寄售物品列表 
            ReqRoleConsignmentItemList();
        }

        private void OnNotifyBuyBackItemInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            if (m_consignmentUI == null)
            {
                return;
            }

            // The reply is cloned only after checking that the UI exists. With no UI open, the
            // notice is dropped.
            CSNotifyBuyBackItemInfo rsp = SysUtl.Clone<CSNotifyBuyBackItemInfo>(ref msg.stBody.stCSNotifyBuyBackItemInfo, CSNotifyBuyBackItemInfo.CURRVERSION);
            // 服務器通知可出售的背包物品列表
            m_consignmentUI.UpdateRoleConsignableItemList();
            // 能回購的物品列表
            m_consignmentUI.UpdateRoleConsignmentItemList(rsp.bItemNum, rsp.astItemList);
        }

        private void OnBuyBackItemRsp(CSMsgResult result, CSPKG msg)
        {
            if(result != CSMsgResult.NoError)
            {
                return;
            }
            if(msg.stBody.stCSResBuyBackItem.bResult != 0)
            {
                return; 
            }
        }

        private void OnSellItemToBindSilverRsp(CSMsgResult result, CSPKG msg)
        {
            if(result != CSMsgResult.NoError)
            {
                return;
            }
            // The queue is cleared on any transport-level success, even if the server went on to
            // refuse part of the sale.
            ClearToSellList();
            Hero hero = Hero.GetHeroUI();
            if(hero != null)
            {
                hero.UpdateToSellItemInfoAfterRsp();
            }
        }

        // 增加寄售物品信息
        private void OnGetConsignmentAddMoneyInfoRsp(CSMsgResult result, CSPKG msg)
        {
            if(result != CSMsgResult.NoError)
            {
                return;
            }
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                m_ResGetConsignmentAddMoneyInfo = SysUtl.Clone<CSRspGetMoneyConsignmentAddInfo>(ref msg.stBody.stCSRspGetMoneyConsignmentAddInfo, CSRspGetMoneyConsignmentAddInfo.CURRVERSION);
                GameObject uiGo = uiSys.GetUI(UIID.UIID_ConsignmentTips_UI);
                if (uiGo != null)
                {
                    // If the tips UI is already open, it is refreshed in place instead of being
                    // loaded a second time.
                    OnConsignmennTipsUILoadOK(m_gameProps, uiGo);
                }
                else
                {
                    uiSys.ReqLoadUI(UIID.UIID_ConsignmentTips_UI, OnConsignmennTipsUILoadOK, m_gameProps, UILayer.UILayer_Dynamic);
                }
                
            }
        }

        // 增加寄售物品(金幣寄售行)
        private void OnAddConsignmentMoneyItemRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            if(msg.stBody.stCSRspAddConsignmentMoney.bResult == 0)
            {
                ConsignmentTipsUI ui = ConsignmentTipsUI.GetConsignmentTipsUI();
                if (ui != null)
                {
                    ui.CloseConsignmentTips();
                }
                // This assumes m_consignmentUI is set, which OnConsignmentPanelOpen does.
                m_consignmentUI.UpdateItemInfoAfterSell();
                m_consignmentUI.DoEffect();
            }
        }

        // 筛选查看寄售物品列表回复(金幣寄售行)
        private void OnFilterConsignmentMoneyListRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSRspFilterMoneyConsignment rsp = SysUtl.Clone<CSRspFilterMoneyConsignment>(ref msg.stBody.stCSRspFilterMoneyConsignment, CSRspFilterMoneyConsignment.CURRVERSION);
            m_TotalPageCount = rsp.bTotalPage;
            if (m_consignmentUI != null)
            {
                m_consignmentUI.itemListView.UpdateTotalCount(m_TotalPageCount);
                m_consignmentUI.UpdateConsignmentItemList(rsp.bListSize, rsp.astList);
            }
           
        }

        private void OnBuyConsignmentMoneyItemRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            if (msg.stBody.stCSRspBuyMoneyConsignment.bResult == 0)
            {
                // 購買成功
                // 刷新界面
                ReqRefreshConsignmentList();
            }
        }

        // 获取已寄售物品列表(金幣寄售行)
        private void OnRoleConsignmentMoneyItemRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            m_resRoleConsignmentMoneyItem = SysUtl.Clone<CSRspRoleConsignmentMoney>(ref msg.stBody.stCSRspRoleConsignmentMoney, CSRspRoleConsignmentMoney.CURRVERSION);
            if (m_consignmentUI != null)
            {
                // This reads m_resRoleConsignmentItem without a null check. It relies on the item
                // list reply having arrived before this one.
                m_consignmentUI.UpdateRoleConsignmentItemList(m_resRoleConsignmentMoneyItem.bListSize, m_resRoleConsignmentMoneyItem.astList,
                    m_resRoleConsignmentItem.bItemNum, m_resRoleConsignmentItem.astItemList);
                m_consignmentUI.UpdateRoleConsignableItemList();
            }
        }

        // 取消寄售物品后的回复(金幣寄售行)
        private void OnCancelConsignmentMoneyItemRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // 删除寄售物品后重新请求刷新已寄售物品列表
            ReqRoleConsignmentItemList();
        }

        //----------------------------------------------------------------
        //ui create回掉
        //---------------------------------------------------------------- 
        private void OnConsignmennTipsUILoadOK(object para, GameObject go)
        {
            if(go == null)
            {
                return;
            }
            ConsignmentTipsUI consignmentTipsUI = go.GetComponentInChildren<ConsignmentTipsUI>();
            // The tab that is open decides which stored add-info reply is shown: the item reply or
            // the money reply.
            if(ConsignSellTab.CurSellTabID == EN_ConsignSell.ITEM)
            {
                consignmentTipsUI.UpdateConsignmentAddInfo(m_ResGetConsignmentAddInfo);
            }
            else
            {
                consignmentTipsUI.UpdateConsignmentAddInfo(m_ResGetConsignmentAddMoneyInfo);
            }
        }

        // 显示已摆上的拍品信息
        private void OnConsignmennTipsUILoadOKV2(object para,GameObject go)
        {
            if(go == null || para == null)
            {
                return;
            }

            GameProps props = para as GameProps;
            ConsignmentTipsUI consignmentTipsUI = go.GetComponentInChildren<ConsignmentTipsUI>();
            if (props == null || consignmentTipsUI == null)
            {
                return;
            }
            // The list may have been refreshed between the click and the UI load, so the slot is
            // checked again here.
            if(m_resRoleConsignmentItem == null || m_resRoleConsignmentItem.astItemList == null || m_resRoleConsignmentItem.astItemList.Length <= m_saledSlot || 
                m_resRoleConsignmentItem.bItemNum <= m_saledSlot)
            {
                return;
            }
            // The slot was checked against both the array length and bItemNum above. The GID
            // stored here is the one the tips UI uses later to withdraw this listing.
            var itemInfo = m_resRoleConsignmentItem.astItemList[m_saledSlot];
            // 用於後面的下架
            consignmentTipsUI.ConsignmentGid = itemInfo.ullConsignmentGID;
        }

        // 種類及子種類配置加載回調
        private void OnConsignmentCateIdLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
            {
                CyteTia.Debug.Error("讀取的寄售行標籤配置記錄條數為0");
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                C_ConsignmentCateIDConf cateconf = listLoadedBinData[i] as C_ConsignmentCateIDConf;
                if (cateconf == null) continue;
                int key = cateconf.ID;
                // The first row seen for an ID goes into the top-level list. Every row, that first
                // one included, is appended to the ID's list in the dictionary. So the dictionary
                // list for an ID holds its category row followed by its sub-category rows.
                if (!m_subCateIdConfigDic.ContainsKey(key))
                {
                    m_cateIdConfigList.Add(cateconf);
                }
                List<C_ConsignmentCateIDConf> value = null;
                if (m_subCateIdConfigDic.TryGetValue(key, out value))
                {
                    if (value != null)
                    {
                        value.Add(cateconf);
                    }
                }
                else
                {
                    value = new List<C_ConsignmentCateIDConf>();
                    value.Add(cateconf);
                    m_subCateIdConfigDic.Add(key, value);
                }
            }
            _OnBinLoaded();
        }

        // 金銀寄售行辨識配置
        private void OnConsignmentGoldSilverLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
            {
                CyteTia.Debug.Error("讀取的寄售行金銀配置條數為0");
                return;
            }
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                C_ConsignmentGoldSilverConf gs = listLoadedBinData[i] as C_ConsignmentGoldSilverConf;
                if (gs == null) continue;
                m_consignmentGoldConf.Add(gs.Gold);
                // The last row's Silver value is skipped, so the silver list always holds one
                // entry fewer than the gold list. A table of 5 rows gives 5 gold entries and 4
                // silver entries.
                if (i != listLoadedBinData.Count - 1)
                {
                    m_consignmentSilverConf.Add(gs.Silver);
                }
            }
            _OnBinLoaded();
        }

        // 坐騎等級配置辨識
        private void OnConsignmentRideConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {

            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
            {
                CyteTia.Debug.Error("讀取的寄售行坐騎等級條數為0");
                return;
            }
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                C_ConsignmentRideLevelConf t = listLoadedBinData[i] as C_ConsignmentRideLevelConf;
                if (t == null) continue;
                m_consignmentRideConf.Add(t.RideLevel);
            }
            _OnBinLoaded();
        }

        public List<int> GetRideList()
        {
            return m_consignmentRideConf;
        }
        public List<int> GetGoldList()
        {
            return m_consignmentGoldConf;
        }
        public List<int> GetSilverList()
        {
            return m_consignmentSilverConf;
        }
        //----------------------------------------------------------------
        //ui create回掉
        //---------------------------------------------------------------- 
        private void OnShopCenterUIOpen(object para,GameObject go)
        {
        }

        private void OnAllConsignnmentToggleInitialized()
        {
            // The toggles at index 1 and 2 must exist. SellAsSilver switches on index 1 first and
            // then index 2.
            if(m_consignmentUI == null || m_consignmentUI.FunctionToggleList == null || m_consignmentUI.FunctionToggleList.Length < 3)
            {
                return;
            }
            if(m_jumpToStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_Sell)
            {
                if(m_consignmentUI.FunctionToggleList[1] == null)
                {
                    return;
                }
                m_consignmentUI.FunctionToggleList[1].isOn = true;
            }
            else if(m_jumpToStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_SellAsSilver)
            {
                if (m_consignmentUI.FunctionToggleList[2] == null 
                   || m_consignmentUI.FunctionToggleList[1] == null)
                {
                    return;
                }
                m_consignmentUI.FunctionToggleList[1].isOn = true;
                m_consignmentUI.FunctionToggleList[2].isOn = true;
            }
        }
        //----------------------------------------------------------------
        //內部功能
        //---------------------------------------------------------------- 
        private void _RegisterMsgHandler()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_GET_CONSIGNMENT_ADD_INFO, OnGetConsignmentAddInfoRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_ADD_CONSIGNMENT_ITEM, OnAddConsignmentItemRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_FILTER_CONSIGNMENT_LIST, OnFilterConsignmentListRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_BUY_CONSIGNMENT_ITEM, OnBuyConsignmentItemRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_ROLE_CONSIGNMENT_ITEM, OnRoleConsignmentItemRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_CANCEL_CONSIGNMENT_ITEM, OnCancelConsignmentItemRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_NOTIFY_BUY_BACK_ITEM_INFO, OnNotifyBuyBackItemInfo);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_SELL_ITEM_TO_BIND_SILVER, OnSellItemToBindSilverRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_BUY_BACK_ITEM, OnBuyBackItemRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RSP_GET_MONEY_CONSIGNMENT_ADD_INFO, OnGetConsignmentAddMoneyInfoRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RSP_ADD_CONSIGNMENT_MONEY, OnAddConsignmentMoneyItemRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RSP_FILTER_MONEY_CONSIGNMENT, OnFilterConsignmentMoneyListRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RSP_BUY_MONEY_CONSIGNMENT, OnBuyConsignmentMoneyItemRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RSP_ROLE_CONSIGNMENT_MONEY, OnRoleConsignmentMoneyItemRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RSP_CANCEL_CONSIGNMENT_MONEY, OnCancelConsignmentMoneyItemRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_SEARCH_CONSIGNMENT_NAME, OnSearchConsignmentListRsp);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_GET_ALL_CONSIGNMENT, OnALLConsignmentListRsp);
        }
        /// <summary>
        /// Every handler registered in _RegisterMsgHandler is removed here. Keep the two lists in
        /// step.
        /// </summary>
        private void _UnRegisterMsgHandler()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_BUY_BACK_ITEM, OnBuyBackItemRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_SELL_ITEM_TO_BIND_SILVER, OnSellItemToBindSilverRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_NOTIFY_BUY_BACK_ITEM_INFO, OnNotifyBuyBackItemInfo);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_CANCEL_CONSIGNMENT_ITEM, OnCancelConsignmentItemRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_ROLE_CONSIGNMENT_ITEM, OnRoleConsignmentItemRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_BUY_CONSIGNMENT_ITEM, OnBuyConsignmentItemRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_FILTER_CONSIGNMENT_LIST, OnFilterConsignmentListRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_ADD_CONSIGNMENT_ITEM, OnAddConsignmentItemRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_GET_CONSIGNMENT_ADD_INFO, OnGetConsignmentAddInfoRsp);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RSP_GET_MONEY_CONSIGNMENT_ADD_INFO, OnGetConsignmentAddMoneyInfoRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RSP_ADD_CONSIGNMENT_MONEY, OnAddConsignmentMoneyItemRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RSP_FILTER_MONEY_CONSIGNMENT, OnFilterConsignmentMoneyListRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RSP_BUY_MONEY_CONSIGNMENT, OnBuyConsignmentMoneyItemRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RSP_ROLE_CONSIGNMENT_MONEY, OnRoleConsignmentMoneyItemRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RSP_CANCEL_CONSIGNMENT_MONEY, OnCancelConsignmentMoneyItemRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_SEARCH_CONSIGNMENT_NAME, OnSearchConsignmentListRsp);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_GET_ALL_CONSIGNMENT, OnALLConsignmentListRsp);
        }

        /// <summary>
        /// 表格加載成功
        /// </summary>
        /// <returns></returns>
        private void _OnBinLoaded()
        {
            // The service becomes Initialized only after the category, gold and ride tables have
            // all loaded rows. Each loader calls this, so the tables may finish in any order. The
            // silver list is not checked and may be empty.
            if(m_consignmentGoldConf == null || m_consignmentGoldConf.Count <= 0 ||
                m_cateIdConfigList == null    || m_cateIdConfigList.Count <= 0 ||
                m_subCateIdConfigDic == null  || m_subCateIdConfigDic.Count <= 0 ||
                m_consignmentRideConf == null || m_consignmentRideConf.Count <= 0 )
                return;
            m_eServiceState = eServiceState.Initialized;
        }
    }
}
