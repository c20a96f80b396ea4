/*
 * Drives a warehouse screen that shows the player's prop bag and bank as paged icon grids and
 * moves items between them through the props service. Awake gathers one icon grid per page for
 * each side. OnEnable hides the hero's own bag pages, subscribes to props service events and
 * redraws both sides, and OnDisable undoes both. Refreshes pack occupied slots to the front of
 * each grid while each box keeps its real slot in SlotIndex, so server replies about a slot are
 * matched with GetIconBoxLogicIndex rather than by position. Static selection fields let other
 * code preset a page target and the item name shown in move messages.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;
using net;
using CyteTia;
using bralevan;

public class Warehouse:MonoBehaviour {
	public enum EnmWareHouse{
        Bag = 0,
		Warehouse,
	}
	/// <summary>
	/// When nonzero on enable, this picks the warehouse page to open on: 91 looks for the first
	/// item of sub type 22, and any other value matches a config ID or channel. It is reset to 0
	/// after use.
	/// </summary>
	public static int Choose_itemType=0;
	private int cur_cellNum;
	/// <summary>
	/// Props IDs of the selected items; after a successful move, the destination grid scrolls to
	/// the last page holding one of them.
	/// </summary>
	public static List<UInt64> ls_gid = new List<UInt64>();
    /// <summary>
    /// Item name inserted into the moved-in and moved-out messages.
    /// </summary>
    public static string Choose_itemName=string.Empty;
    public static EnmuIconClickEventType Choose_clickType = EnmuIconClickEventType.IconClick_None;

	public GameObject m_kBagIconCellRoot;
	public GameObject m_kWareIconCellRoot;

	/// <summary>
	/// Indexed by page: entry i is the grid showing display positions from i*ms_iIconboxNumPerPage
	/// onward, which GetIconBoxFormSlotID relies on.
	/// </summary>
	private YLIconGrid[] m_bagIconGridList = new YLIconGrid[PackBag.ms_iNumPage];
	private YLIconGrid[] m_wareIconGridList = new YLIconGrid[PackBag.ms_iNumPage];
	public YLScrollView m_BagScrollView = null;
    public YLScrollView m_WareScrollView = null;

    public Hero heroscript;
    IGamePropsSys kGamePropsSys;

	#region MonoBehavior
	void Awake() {
		if (m_kBagIconCellRoot != null) {
            // Children without a YLIconGrid are skipped without using up a page index, and filling
            // stops at ms_iNumPage grids; unfilled entries stay null and lookups treat them as
            // missing.
            for (int i = 0, j = 0; j < m_kBagIconCellRoot.transform.childCount && i < PackBag.ms_iNumPage; j++) {
				Transform trans = m_kBagIconCellRoot.transform.GetChild(j);
				if (trans) {
                    YLIconGrid grid = trans.GetComponent<YLIconGrid>();
					if (grid) {
						m_bagIconGridList[i] = grid;
						i++;
					}
				}
            }
		}

		if (m_kWareIconCellRoot != null) {
            for (int i = 0, j = 0; j < m_kWareIconCellRoot.transform.childCount && i < PackBag.ms_iNumPage; j++) {
				Transform trans = m_kWareIconCellRoot.transform.GetChild(j);
				if (trans) {
                    YLIconGrid grid = trans.GetComponent<YLIconGrid>();
					if (grid) {
						m_wareIconGridList[i] = grid;
						i++;
					}
				}
            }
		}
	}

	void OnEnable() {
        //如果未找到，自己寻找。
        if (heroscript == null)
        {
            heroscript = Hero.GetHeroUI();
        }

        // Choose_itemType is not cleared here, so a preset page target survives to the search
        // below.
        ClearChooseInfo();

        if (heroscript != null)
        {
            // The hero's bag and equipment pages are hidden while this screen is open and shown
            // again in OnDisable.
            if (heroscript.m_bagObj != null)
            {
                heroscript.m_bagObj.SetActive(false);
            }
            if (heroscript.m_heroEquipPage != null)
            {
                heroscript.m_heroEquipPage.SetActive(false);
            }
        }
        kGamePropsSys = Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
		if (kGamePropsSys != null) {
			// OnRefreshBag is not subscribed here but only per sort request, through
			// OnClickSortBag and OnClickSortWarehouse.
			kGamePropsSys.OnBagSlotLockState += OnBagSlotLockState;
			kGamePropsSys.OnBagShowPageChange += OnBagShowPageChange;
			kGamePropsSys.OnWarehouseMove += OnItemMoved;
		}

        OnRefreshBag();

        IActorManager pActorManager = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;

        SceneActor pHeroActor = pActorManager.GetHero();
        PackBag pBag = (kGamePropsSys == null) ? null : kGamePropsSys.GetPack<PackBag>(EnmBagType.BAG_TYPE_PROP);
        // The bag scroll view gets one item per page to show; OnBagShowPageChange syncs the
        // warehouse view the same way.
        if (pBag != null) {
            //背包开放格子数改变也可能会影响页数
            int nShowNum = pBag.GetShowPageNum();
            if (m_BagScrollView.ItemCount != nShowNum)
            {
                m_BagScrollView.ItemCount = nShowNum;
            }
        }
        OnBagShowPageChange(EnmBagType.BAG_TYPE_BANK);

		if (Choose_itemType != 0) {
			int index = 0;
			int allNum = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;
			if (Choose_itemType == 91){
				for (int i = 0;i<allNum;i++){
					IconBox iconBox = GetIconBoxFormSlotID(i,m_wareIconGridList);
					if (iconBox != null && iconBox.Props !=null){
						GamePropsItem itemProp = iconBox.Props as GamePropsItem;
						if (itemProp !=null && itemProp.m_kGoodsBaseInfo.SubType == 22){
							// The page is the display position divided by boxes per page; with 25
							// boxes per page, a match at position 57 opens page 2.
							index = i/PackBag.ms_iIconboxNumPerPage;
							break;
						}
					}
				}
			}
			else{
				for (int i = 0;i<allNum;i++){
					IconBox iconBox = GetIconBoxFormSlotID(i,m_wareIconGridList);
					if (iconBox != null && iconBox.Props !=null){
						// 检测装备的ID
						if ((long)iconBox.Props.ItemConfigID == Choose_itemType) {
							index = i/PackBag.ms_iIconboxNumPerPage;
							break;
						} else {
							// 检测消耗品渠道外部
							GamePropsItem itemProps = iconBox.Props as GamePropsItem;
							if (itemProps != null && itemProps.m_kGoodsBaseInfo.Channel == Choose_itemType) {
								index = i / PackBag.ms_iIconboxNumPerPage;
								break;
							}
						}
					}
				}
			}

			JumpToBagPage(index,m_WareScrollView);
			Choose_itemType = 0;
			
        }
	}

	void OnDisable() {
        if (heroscript != null)
        {
            if (heroscript.m_bagObj != null)
            {
                heroscript.m_bagObj.SetActive(true);
            }
            if (heroscript.m_heroEquipPage != null)
            {
                heroscript.m_heroEquipPage.SetActive(true);
            }
        }
        if (kGamePropsSys != null) {
            // The two OnRefreshBag handlers may still be attached if a sort reply has not arrived;
            // removing them keeps a closed screen from redrawing.
            kGamePropsSys.OnRefreshBag -= RefreshWarehouse;
			kGamePropsSys.OnRefreshBag -= RefreshBag;	
			kGamePropsSys.OnWarehouseMove -= OnItemMoved;
        kGamePropsSys.OnBagSlotLockState -= OnBagSlotLockState;
        kGamePropsSys.OnBagShowPageChange -= OnBagShowPageChange;
		}
        ClearChooseInfo();
    }
    /// <summary>
    /// 更新界面所有图符。
    /// </summary>
    void Start() { 
        OnRefreshBag();
    }

	void OnDestroy() {
		if (m_bagIconGridList != null) {
			for (int i = 0; i < m_bagIconGridList.Length; i++) {
				m_bagIconGridList[i] = null;
			}
			m_bagIconGridList = null;
		}
		if (m_wareIconGridList != null) {
			for (int i = 0; i < m_wareIconGridList.Length; i++) {
				m_wareIconGridList[i] = null;
			}
			m_wareIconGridList = null;
		}
		m_kBagIconCellRoot = null;
		m_kWareIconCellRoot = null;
        m_BagScrollView = null;
        m_WareScrollView = null;
	}
	#endregion

	/// <summary>
	/// Handles the server reply to moving an item between bag and bank. msg.iSrcSlot is a real
	/// slot, so the box is found by SlotIndex, not by position.
	/// </summary>
	void OnItemMoved(CSResMoveItemOfBank msg) {
		EnmBagType srcBagIndex = (EnmBagType)msg.iSrcBag;
		int iSrcSlot = msg.iSrcSlot;

		// Code 330307 goes to onMoveFailed, which offers to buy more warehouse cells. 330312
		// clears the source box to release its pending state and shows the code's text. Any other
		// nonzero code only shows its text.
		if (msg.iRetCode == 330307) {
			onMoveFailed();
			return;
		} else if (msg.iRetCode == 330312) {
            // 特殊处理m_iRetCode=330312的情况
            // 取出之后之后往仓库里面放装备，如果装备状态已经变化，表示操作失败，解除锁定状态
            IconBox releaseMask=null;
            if (srcBagIndex == EnmBagType.BAG_TYPE_BANK) {
                releaseMask = GetIconBoxLogicIndex(iSrcSlot, m_wareIconGridList);
            } else {
                releaseMask = GetIconBoxLogicIndex(iSrcSlot, m_bagIconGridList);
            }
            if (releaseMask != null) {
                releaseMask.Clear();
            }
            Framework.Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)msg.iRetCode);
            return;
		} else if (msg.iRetCode != 0) {
            Framework.Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)msg.iRetCode);
            return;
		}

		if (srcBagIndex == EnmBagType.BAG_TYPE_BANK) {
            Framework.Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.WAREHOUSE_MOVE_OUT,Choose_itemName);
		} else {
            Framework.Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.WAREHOUSE_MOVE_IN, Choose_itemName);
		}

        // Only the destination side is redrawn. The source box is looked up first and cleared at
        // the end, which removes the moved item and its locked look without redrawing the source
        // grid. Gold masks on the source grid are removed, and the destination scrolls to the page
        // holding the selected items.
        IconBox updateBox = null;
        if (srcBagIndex == EnmBagType.BAG_TYPE_BANK) {
			updateBox = GetIconBoxLogicIndex(iSrcSlot, m_wareIconGridList);
			RefreshBag();
			ResetAllIconBoxsNoMask(m_wareIconGridList);
			int index = SearchIconPage(ls_gid,m_bagIconGridList);
			m_BagScrollView.ScrollToPage(index);  
        } else {
            updateBox = GetIconBoxLogicIndex(iSrcSlot, m_bagIconGridList);
			RefreshWarehouse();
			ResetAllIconBoxsNoMask(m_bagIconGridList);
			int index = SearchIconPage(ls_gid,m_wareIconGridList);
			m_WareScrollView.ScrollToPage(index);
        }
		//解除锁定状态
		if (updateBox != null) {
            updateBox.Clear();
		}
	}
	/// <summary>
	/// With no unlock cost or no cells left to unlock, only a no-space message appears. Otherwise
	/// custom text slots 1 to 3 get the price, an empty string and the unlockable count, and an
	/// OK/Cancel box runs BuySpace on OK.
	/// </summary>
	void onMoveFailed() {
        GameTextManager t = Framework.Singleton<GameTextManager>.Instance;
		
		C_BankSlotOpenConf kCost = kGamePropsSys.GetWarehouseUnlockCost();
		int nCan = kGamePropsSys.GetWarehouseCanUnlockCellNum();
		if (kCost == null || nCan == 0) {
			t.ShowGameText(ENMGameTextID.WAREHOUSE_NOMORE_SPACE_NEGATIVE);
		} else {
            string strMessage = string.Empty;

            string strMoney = TextUtility.GetPriceStr((EnmMoneyType)kCost.MoneyType, kCost.MoneyCount, true);
			t.SetCustomStringData (1, strMoney);
			t.SetCustomStringData (2, string.Empty);
			t.SetCustomStringData (3, nCan.ToString ());
			
			strMessage = t.GetGameText (ENMGameTextID.WAREHOUSE_BUY_SPACE_NEGATIVE);

			Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.WAREHOUSE_BUY_SPACE_NEGATIVE, true, 
				new MessageboxCallBack(BuySpace), null, null, null);
		}
	}
	void BuySpace(object o) {
		Framework.Singleton<GamePropsSys>.Instance.OnReqUnlockWarehouseSlot ();
	}
	#region 功能操作
	/// <summary>
	/// RefreshBag removes itself from OnRefreshBag when it runs, so this subscription redraws the
	/// bag once on the next refresh after the sort request.
	/// </summary>
	public void OnClickSortBag() {
        ClearChooseInfo();

		if (kGamePropsSys != null) {
            kGamePropsSys.OnReqSortBag(EnmBagType.BAG_TYPE_PROP);
			kGamePropsSys.OnRefreshBag += RefreshBag;	
		}
	}
	public void OnClickSortWarehouse() {
        ClearChooseInfo();

		if (kGamePropsSys != null) {
            kGamePropsSys.OnReqSortBag(EnmBagType.BAG_TYPE_BANK);
			kGamePropsSys.OnRefreshBag += RefreshWarehouse;
		}
	}
	public void OnClickBack() {
        if (heroscript !=null)
            heroscript.m_objWarehouse.SetActive(false);
    }
    /// <summary>
    /// Choose_itemType is left untouched here.
    /// </summary>
    private void ClearChooseInfo() {
		ls_gid.Clear();
        Choose_itemName = string.Empty;
        Choose_clickType = EnmuIconClickEventType.IconClick_None;
    }
    #endregion

    #region 图符操作
    /// <summary>
    /// Only bank events are handled. Positions below totalNum lose their lock and the box at
    /// position totalNum shows the unlock label; for example, totalNum 30 unlocks 0 to 29 and marks
    /// 30. Positions are looked up directly, not by SlotIndex.
    /// </summary>
    void OnBagSlotLockState(EnmBagType enmBagType,int totalNum,bool bLock) 
    {
        if (enmBagType != EnmBagType.BAG_TYPE_BANK) 
            return;
        
        IconBox iconBox = null; 
        // 去掉开启
        for (int i = 0; i < totalNum; i++)
        {
            iconBox = GetIconBoxFormSlotID(i,m_wareIconGridList);
            if (iconBox != null)
            {
                iconBox.SetLockInfo(false, null);
            }
        }
        // 增加开启
        iconBox = GetIconBoxFormSlotID(totalNum, m_wareIconGridList);
        if (iconBox != null)
        {
            iconBox.SetLockInfo(true, "開啓");
        }
    }
    	
    void OnRefreshBag() {
        RefreshWarehouse();
		RefreshBag();
    }

    /// <summary>
    /// Redraws the bag grid. It removes itself from OnRefreshBag first, so a sort-triggered
    /// subscription fires only once; removing an absent handler does nothing when this is called
    /// directly.
    /// </summary>
    void RefreshBag() {
        if (kGamePropsSys == null) {
			return;
		}
        kGamePropsSys.OnRefreshBag -= RefreshBag;
         
        GamePropsMgr kPropsMgr = kGamePropsSys.PropsMgr;

        PackBase pBag = kGamePropsSys.GetPack(EnmBagType.BAG_TYPE_PROP);
        if (pBag == null) {
            return;
        }

        int nPlayerLevel = 0;
            
        IActorManager pActorManager = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager) as IActorManager;

        SceneActor pHeroActor = pActorManager == null ? null : pActorManager.GetHero();
        if (pHeroActor != null) {
            nPlayerLevel = pHeroActor.Attribute.GetIntAttribute(net.EnumActorAttributeType.ROLE_ATT_LEVEL);
        }

        // packPropsIndex is the next display box to fill, so items are packed to the front while
        // SlotIndex keeps the real slot. For example, if slot 0 is empty and slots 1 and 2 hold A
        // and B, box 0 shows A with SlotIndex 1, box 1 shows B with SlotIndex 2, and box 2 is left
        // cleared. packPropsIndex never exceeds j, so clearing box j cannot erase a box already
        // filled in this pass.
        int packPropsIndex = 0;
        int allNum = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;
        for (int j = 0; j < allNum; j++) {
            IconBox iconBox = GetIconBoxFormSlotID(j,m_bagIconGridList);
			// A null box means the grids ran out, so remaining slots are not drawn.
			if (iconBox == null) {
				break;
			}
            if (pBag.IsCellLocked(j)) {
                // Locked cells get unlock tips from the props manager for the hero's level, which
                // stays 0 if no hero is found.
                string unlockTips = kPropsMgr == null ? null : kPropsMgr.GetCellUnlockTips(EnmBagType.BAG_TYPE_PROP, j, nPlayerLevel);
                iconBox.BagType = EnmBagType.BAG_TYPE_PROP;
                iconBox.m_eTipsType = EnmuTipsType.IconTips_Warehouse_In;
                iconBox.SlotIndex = j;
                iconBox.SetLockInfo(true, unlockTips);
                continue;
            } else {
                iconBox.Clear();
                GameProps pProps = kGamePropsSys.GetProps(EnmBagType.BAG_TYPE_PROP, j);
                IconBox packedBox = GetIconBoxFormSlotID(packPropsIndex, m_bagIconGridList);
                if (packedBox != null && pProps != null) {
                    packedBox.BagType = EnmBagType.BAG_TYPE_PROP;
                    packedBox.m_eTipsType = EnmuTipsType.IconTips_Warehouse_In;
                    packedBox.SlotIndex = j;
                    SetIconBoxProps(packedBox, pProps);
                    packPropsIndex++;
                    continue;
                }
            } 
        }              
    }
    /// <summary>
    /// Packs the bank the same way RefreshBag packs the bag, but locked cells carry no level tips.
    /// Only the first locked cell shows the unlock label, marking it as the next cell to buy.
    /// </summary>
    void RefreshWarehouse() {
        if (kGamePropsSys == null) {
            return;
        }
        kGamePropsSys.OnRefreshBag -= RefreshWarehouse;
         
        GamePropsMgr kPropsMgr = kGamePropsSys.PropsMgr;

        PackBase pWarehouse = kGamePropsSys.GetPack(EnmBagType.BAG_TYPE_BANK);
        if (pWarehouse == null) {
			return;
		}
        
        int nPlayerLevel = 0;
            
        IActorManager pActorManager = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager) as IActorManager;

        SceneActor pHeroActor = pActorManager == null ? null : pActorManager.GetHero();
        if (pHeroActor != null) {
            nPlayerLevel = pHeroActor.Attribute.GetIntAttribute(net.EnumActorAttributeType.ROLE_ATT_LEVEL);
        }

        int packPropsIndex = 0;
        int allNum = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;
        bool bFirstLocked = true;
        for (int j = 0; j < allNum; j++) {
            IconBox iconBox = GetIconBoxFormSlotID(j,m_wareIconGridList);
			if (iconBox == null) {
				break;
			}
            if (pWarehouse.IsCellLocked(j)) {
                iconBox.BagType = EnmBagType.BAG_TYPE_BANK;
                iconBox.m_eTipsType = EnmuTipsType.IconTips_Warehouse_Out;
                iconBox.SlotIndex = j;
                if (bFirstLocked) {
                    iconBox.SetLockInfo(true, "開啓");
                    bFirstLocked = false;
                } else {                    
                    iconBox.SetLockInfo(true, null);
                }
                continue;
            } else {
                iconBox.Clear();
                GameProps pProps = kGamePropsSys.GetProps(EnmBagType.BAG_TYPE_BANK, j);
                IconBox packedBox = GetIconBoxFormSlotID(packPropsIndex, m_wareIconGridList);
                if (packedBox != null && pProps != null) {
                    packedBox.BagType = EnmBagType.BAG_TYPE_BANK;
                    packedBox.SlotIndex = j;
                    packedBox.m_eTipsType = EnmuTipsType.IconTips_Warehouse_Out;
                    SetIconBoxProps(packedBox, pProps);
                    packPropsIndex++;
                    continue;
                }
            } 
        }
    }
    /// <summary>
    /// The warehouse scroll view gets as many pages as the bank currently shows; bag-type events
    /// are ignored.
    /// </summary>
    void OnBagShowPageChange(EnmBagType enmBagType) {
        if (enmBagType != EnmBagType.BAG_TYPE_BANK) {
            return;
        }
        PackWarehouse pWarehouse = kGamePropsSys == null ? null : kGamePropsSys.GetPack<PackWarehouse>(enmBagType);
        if (pWarehouse != null) {
            //背包开放格子数改变也可能会影响页数
            int nShowNum = pWarehouse.GetShowPageNum();
            if (m_WareScrollView.ItemCount != nShowNum) {
                m_WareScrollView.ItemCount = nShowNum;
            }
        }
    }

    /// <summary>
    /// 设置Icon的内容
    /// </summary>
    /// <param name="kIconBox">ICON</param>
    /// <param name="kProps">物品</param>
    private void SetIconBoxProps(IconBox kIconBox,GameProps kProps)
    {
        if(kIconBox != null){
			// Items in both grids show only the type, icon name and count layers.
			int mask = (int)EnumIconBoxLayer.ItemType_Layer | 
					   (int)EnumIconBoxLayer.ItemIconName_Layer | 
					   (int)EnumIconBoxLayer.ItemNum_Layer;

			kIconBox.SetProps(kProps, mask);
		}
    }
    #endregion
    #region 查找物品方法
    /// <summary>
    /// Returns every box on any page whose item config ID equals itemGid and whose bind status
    /// equals bindState; returns an empty list when none match.
    /// </summary>
    public List<IconBox> SearchIconBox(uint itemGid,byte bindState, YLIconGrid[] m_kIconGridList){
		List<IconBox> outBoxList = new List<IconBox>();
        for (int i = 0; i < m_kIconGridList.Length; i++) {
			YLIconGrid grid = m_kIconGridList[i];
			if (grid != null) {
				int boxNum = grid.GetIconBoxNum();
				for (int j = 0; j < boxNum; j++) {
					IconBox iconBox = grid.GetIconBox(j);
					if (iconBox == null) {
						continue;
					}
                    if (iconBox.Props == null)
                    {
                        continue;
                    }
					if(iconBox.Props.ItemConfigID == itemGid && iconBox.Props.BindStatus == bindState){
						outBoxList.Add(iconBox);
					}
				}
			}
        }
		return outBoxList;
    }

    /// <summary>
    /// Returns the page of the last grid holding any props ID in gidList, because later matches
    /// overwrite index. It returns 0 when nothing matches or the list is empty, which looks the
    /// same as a match on page 0.
    /// </summary>
    public int SearchIconPage(List<UInt64> gidList, YLIconGrid[] m_kIconGridList) {
        //判断gid是否包含当前背包的物品，如果包含就跳转到当前页        
        int index = 0;
        for (int i = 0; i < m_kIconGridList.Length; i++)
        {
            YLIconGrid grid = m_kIconGridList[i];
            if (grid != null)
            {
                int boxNum = grid.GetIconBoxNum();
                for (int j = 0; j < boxNum; j++)
                {
                    IconBox iconBox = grid.GetIconBox(j);
                    if (iconBox == null)
                    {
                        continue;
                    }

                    if (iconBox.Props == null)
                    {
                        continue;
                    }

                    if (gidList.Contains(iconBox.Props.PropsID))
                    {
                        index = i;
                    }
                }
            }
        }
        return index;
    }
    #endregion
    /// <summary>
    /// 重设当前背包中所有图符 （无遮罩状态）
    /// </summary>
    public void ResetAllIconBoxsNoMask(YLIconGrid[] m_kIconGridList)
    {
		// Clears only the gold mask layer on each box, leaving its item shown.
		int allNum = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;
        for (int i = 0; i < allNum; i++)
        {
            IconBox iconbox = GetIconBoxFormSlotID(i,m_kIconGridList);
            if (iconbox != null)
            {
                iconbox.ClearLayer(EnumIconBoxLayer.GoldMask_Layer, false);
            }
        }
    }

    /// <summary>
    /// Finds a box by its real slot with a linear search, needed because packing moves items away
    /// from their slot position; returns null when no box has that slot.
    /// </summary>
    public IconBox GetIconBoxLogicIndex(int iIndex,YLIconGrid[] m_kIconGridList) {
		int allNum = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;
        for (int i = 0; i < allNum; i++) {
			IconBox iconBox = GetIconBoxFormSlotID(i,m_kIconGridList);
			if (iconBox != null && iIndex == iconBox.SlotIndex) {
				return iconBox;
			}
        }
        return null;
    }

    /// <summary>
    /// Same search, returning the box's display page, or -1 when not found.
    /// </summary>
    public int GetIconBoxPageBySlotIndex(int iSlot, YLIconGrid[] m_kIconGridList) {
		int allNum = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;
        for (int i = 0; i < allNum; i++) {
			IconBox iconBox = GetIconBoxFormSlotID(i,m_kIconGridList);
			if (iconBox != null && iSlot == iconBox.SlotIndex) {
				return i/PackBag.ms_iIconboxNumPerPage;
			}
        }
        return -1;
    }

	public int GetTotalIconBoxInBag () {
		return PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;
	}

	public void JumpToBagPage(int index,YLScrollView m_YLScrollView){
        if (m_YLScrollView != null)
        {
            m_YLScrollView.ScrollToPage(index);            
        }
	}

	/// <summary>
	/// Maps a display position to a box: the grid is the position divided by boxes per page and the
	/// box the remainder, so with 25 per page position 57 gives grid 2, box 7. Positions past the
	/// last grid or on a null grid give null.
	/// </summary>
	public IconBox GetIconBoxFormSlotID(int iGrid, YLIconGrid[] m_kIconGridList){
		int listIndex = iGrid/PackBag.ms_iIconboxNumPerPage;
		if (listIndex < m_kIconGridList.Length) {
			YLIconGrid iconGrid = m_kIconGridList[listIndex];
			if (iconGrid !=null){
				int childIndex = iGrid%PackBag.ms_iIconboxNumPerPage;

				return iconGrid.GetIconBox(childIndex);
			}
		}
		return null;
	}
}
