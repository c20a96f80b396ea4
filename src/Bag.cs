/*
 * Shows the player's prop bag as a paged grid of icon boxes and switches it between a normal view
 * and several working modes: selling for bound silver, dismantling, compositing, stone fusing,
 * goods splitting and equipment upgrading. Awake binds the page grids and subscribes to the
 * props-system events, and OnDestroy removes those subscriptions and the ones made in Start. Every
 * refresh goes through ClassifyShowProps, which walks the bag slots, filters them with
 * IsValidClassify and packs the matches into consecutive boxes, so a box's position and the bag
 * slot it shows (IconBox.SlotIndex) can differ. The mode flags decide click types and which boxes
 * get disabled. Each mode's button handler sets its flag before it re-runs the classification, and
 * the cancel handler clears it. In sell mode the consignment service's to-sell slot list is
 * mirrored in m_selectedToSellBoxDic, which drives the disabled boxes, the separate to-sell grid
 * and the summed sell value.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine.UI;

public class Bag : MonoBehaviour
{
    /// <summary>
    /// Handler signature for classify clicks; the int it receives is the EnmPropsClassify value
    /// passed to OnBtnClickClassify.
    /// </summary>
    public delegate void OnClickClassifyHandler(int iClassifyType);
    /// <summary>
    /// Raised by OnBtnClickClassify after the grid has been refilled and scrolled to the first
    /// page; OnDestroy sets it to null.
    /// </summary>
    public FastEvent<OnClickClassifyHandler> m_OnClickClassifyEventHandler = new FastEvent<OnClickClassifyHandler>();
	/// <summary>
	/// Binds the page grids and subscribes to bag events; it runs before Start, so the grids are in
	/// place when Start calls ClassifyShowProps.
	/// </summary>
	void Awake()
	{
        if (m_kIconCellRoot != null)
        {
            // n counts bound pages separately from i, so a child without a YLIconGrid is skipped
            // without leaving a hole. For example, children [grid, label, grid] fill entries 0 and
            // 1, and the loop stops once ms_iNumPage grids are bound.
            int n = 0;
            for (int i = 0; i < m_kIconCellRoot.transform.childCount && n < PackBag.ms_iNumPage; ++i)
            {
                Transform child = m_kIconCellRoot.transform.GetChild(i);
                if (child)
                {
                    YLIconGrid iconGrid = child.GetComponent<YLIconGrid>();
                    if (iconGrid)
                    {
                        m_kIconGridList[n] = iconGrid;
                        ++n;
                    }
                }
            }
        }

        // May find nothing; the page-count and page-label code checks m_YLScrollView for null
        // before using it.
        m_YLScrollView = gameObject.GetComponentInChildren<YLScrollView>();

        // These three subscriptions are removed in OnDestroy; adding them again without removing
        // them would make each event refresh the bag twice.
        IGamePropsSys itPropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        if (itPropsSys != null)
        {
            itPropsSys.OnBagSlotLockState += OnBagSlotLockState;
            itPropsSys.OnRefreshBag += OnRefreshBag;
            itPropsSys.OnBagShowPageChange += OnBagShowPageChange;
        }
	}

    /// <summary>
    /// The numeric values matter: buttons pass them as ints through OnBtnClickClassify and
    /// m_OnClickClassifyEventHandler, and IsValidClassify switches on them. A value with no case
    /// there matches no item.
    /// </summary>
    public enum EnmPropsClassify { PROPS_SHOW_ALL = 0, PROPS_SHOW_EQUIP = 1, PROPS_SHOW_STONE = 2, PROPS_SHOW_MATERIAL = 3, PROPS_SHOW_FUJIANG = 4, PROPS_SHOW_UPGRADEEQUIP = 5, PROPS_SHOW_DISMANTLE = 6, PROPS_SHOW_MINGJIANG = 7, PROP_SHOW_TRANSFER=8, PROPS_SHOW_ITEMHC = 9, PROPS_SHOW_EQUIPUP = 10, PROPS_SHOW_STONEFUSE = 11, PROPS_SHOW_GOODS_DISPART = 12, PROP_SHOW_HERO_EQUIP = 13 }

    /// <summary>
    /// Criteria used by isNeedSelect during one-click selection; ORDER accepts every item, so a
    /// pass using it simply takes items in list order.
    /// </summary>
    private enum EnmOptSelectCon { AttakType = 1, SubWeapon = 2, PartLevel = 3, NoRecommend = 4, ORDER = 5 }

    /// <summary>
    /// Returns the classification that ClassifyShowProps applied most recently.
    /// </summary>
    public EnmPropsClassify GetBagType()
    {
        return m_ePropsShowType;
    }

    /// <summary>
    /// Leaves the sell, dismantle, fuse and compose modes when the bag is hidden, so the next time
    /// it is shown it starts in normal mode. Each handler clears its own flag and refills the grid.
    /// </summary>
    void OnDisable()
    {
        if (m_bSellAsBindSilverUI)
        {
            // Called only while the flag is true, so this call takes the branch that switches back
            // to the normal bag.
            OnBtnClickSellAsBindSilver();
        }
        if (m_bIsDismantle)
        {
            OnBtnCancelDismantle();
        }
        if (m_bIsFuse)
        {
            OnBtnCancelStoneFuse();
        }
        if (m_bIsHeCheng)
        {
            OnBtnCancelHeCheng();
        }
    }

	//=============ui======================
	[HideInInspector]
	public bool				        m_bSellAsBindSilverUI;							//出售绑银界面
    /// <summary>
    /// When set, Start shows only upgradable equipment, Update skips the cooldown refresh, and the
    /// upgrade helpers (DisableUnuseEquipProps, TransferDisableForSrc, OneClickDone) become active.
    /// </summary>
    public bool                     m_bIsEquipUpgradeUI;
    /// <summary>
    /// Set by OnBtnClickHeCheng. Wherever the mode flags pick a click type, they are tested in the
    /// order compose, fuse, dismantle, goods split, then equipment upgrade, and the first flag that
    /// is set wins.
    /// </summary>
    public bool                     m_bIsHeCheng;
    public bool                     m_bIsDismantle;
    public bool                     m_bIsFuse;
    /// <summary>
    /// Set while goods splitting is open. It is read by ResetAllIconBoxGoodsDispart and
    /// EnableIBByCfgIDAndBindStatus, and in ClassifyShowProps and EnableAllProps only inside
    /// branches already guarded by the other mode flags.
    /// </summary>
    public bool                     m_bIsGoodsDispart; 
    public Text						m_kGoldValue;									//金币值
    public Text			            m_kBindGoldValue;								//绑定金币值
    public Text				        m_kMoneyValue;									//人民币值
    public Text			            m_kBindMoneyValue;								//绑定人民币值
    public Text					    m_kSellBindSilverBtnValue;						//出售绑银界面要卖出的值
    /// <summary>
    /// Hero window that hosts the bag. Sell mode calls its SwitchToSellBindSilver,
    /// SwitchToNormalBag and ResetToggles, and writes toggleEqupip[0..3] from b_StartSelect.
    /// </summary>
    public Hero					    m_heroScript;	
    /// <summary>
    /// Child 0 is the "all" tab. The mode handlers hide children from index 1 upward on entry and
    /// show them again on cancel.
    /// </summary>
    public GameObject toggleRoot;
    public GameObject btnRoot;
    public GameObject btnCancelHeCheng;
    public GameObject btnCancelDismantle;
    public GameObject btnCancelStoneFuse;
    public GameObject btnCancelSell;
    public GameObject btnCancelGoodsDispart;
    public GameObject m_objItemHC;
    public ItemHCUI m_kItemHCUI;
    public GameObject m_objFuse;
    public StoneFuseUI m_kStoneFuseUI; 
    public GameObject m_objDismantle;
    public DismantleUI m_kEquipDismantleUI;
    public GameObject m_objGoodsDispart;
    public GameObject m_kGoodsDispartUI;
	//=============loade prefab data=======
    public GameObject                     m_kIconCellRoot;					//ui master
    /// <summary>
    /// Its first child's YLIconGrid becomes m_kToSellItemGrid, which Start binds only outside the
    /// equipment upgrade UI.
    /// </summary>
    public GameObject                     m_kTosSellIconCellRoot;			//ui
    /// <summary>
    /// Template cloned once for each filled to-sell box as a close button that cancels that
    /// selection.
    /// </summary>
    public GameObject                     m_kIconCloseBtnObj;				//ui
    public Text                         m_kSellBindSilverValue;			//ui

	//====================================
	private CyteTia.YLIconGrid[]	        m_kIconGridList		    = new CyteTia.YLIconGrid[CyteTia.PackBag.ms_iNumPage];					//背包物品网格
	/// <summary>
	/// Grid of boxes listing the items picked for sale; position i shows the i-th entry of the
	/// consignment to-sell list.
	/// </summary>
	private CyteTia.YLIconGrid             m_kToSellItemGrid;				//待出售物品网格
	/// <summary>
	/// Zero (PROPS_SHOW_ALL) until ClassifyShowProps stores a value; OnRefreshBag and the sell
	/// toggle re-apply whatever is stored.
	/// </summary>
	private EnmPropsClassify			    m_ePropsShowType;
	private CyteTia.YLScrollView           m_YLScrollView;					//当前背包的滑动
	/// <summary>
	/// Bag slot to the bag-grid box showing it, for items picked for sale. It is rebuilt from the
	/// service list after bulk changes and feeds UpdateSellBindSilverValue.
	/// </summary>
	private Dictionary<int, CyteTia.IconBox>        m_selectedToSellBoxDic = new Dictionary<int, CyteTia.IconBox>();			//已经选中待出售的物品iconbox
	public Text                 m_kPageText;

    /// <summary>
    /// Close buttons keyed by to-sell grid position; UpdateToSellItemList destroys and rebuilds
    /// them on each refresh.
    /// </summary>
    private Dictionary<int, GameObject>     m_closeBtnDic = new Dictionary<int, GameObject>();

    /// <summary>
    /// Bag slots of visible equipment by colour, refilled by RefreshEquipList before each colour
    /// selection. The four lists are disjoint because each item has exactly one colour.
    /// </summary>
    private List<int> lstWhite = new List<int>();
    private List<int> lstBlue = new List<int>();
    private List<int> lstYellow = new List<int>();
    private List<int> lstGreen = new List<int>();

	/// <summary>
	/// Set through OPENTYPE before Start runs. The chat and friend values make each page grid's
	/// default click generate a chat link.
	/// </summary>
	private CyteTia.EnmOpenHeroUIType      eOpenType;

    public CyteTia.EnmOpenHeroUIType OPENTYPE
    {
        get { return eOpenType; }
        set{eOpenType = value;}
    }
    /// <summary>
    /// Opens the warehouse when the WareHouseLevel byte attribute equals 1 or the value read into
    /// vipLevel, the Level attribute, is at least 70. Otherwise it shows an OK/Cancel message whose
    /// cancel button leads to recharging. Nothing happens if there is no hero actor.
    /// </summary>
    public void OnWarehouseBtn()
    {
        IActorManager trdMgr = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        SceneActor hero = trdMgr.GetHero();
        if (null != hero)
        {
            int vipLevel = hero.Attribute.GetIntAttribute(EnmAttribute.Level);
            if (hero.Attribute.GetByteAttribute((int)(PackBag.EnmOffAttribute.WareHouseLevel)) == 1 || vipLevel >= 70)
            {
                Hero heroUI = Hero.GetHeroUI();
                if (heroUI != null)
                {
                    heroUI.m_objWarehouse.SetActive(true);
                }
            }
            else
            {
                string str = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.WAREHOUSE_LIMITED);
                MessageBoxUI msgbox = new MessageBoxUI();
                msgbox.notification = str;
                msgbox.CancelText = "前往充值";
                msgbox.msgboxType = ENMMessageBoxType.OK_CANCEL;
                // The cancel button, not OK, carries the recharge action; OK only closes the
                // message.
                msgbox.CancelCallBack = OnWareHouseOK;
                Singleton<UISys>.Instance.NotifyMessage(msgbox);
            }
        }
    }
    /// <summary>
    /// Cancel callback of the warehouse message: loads the recharge UI with no load callback.
    /// </summary>
    private void OnWareHouseOK(object o)
    { 
        UISys uisys = Singleton<UISys>.Instance;
        if (uisys != null)
        {
            uisys.ReqLoadUI(UIID.UIID_RechargeUI, null, null, UILayer.UILayer_Illegal);
        }
    }
    /// <summary>
    /// Shows a one-based page label; for example, scroll index 0 with 3 pages gives "1 / 3". It
    /// does nothing until both the scroll view and the text exist.
    /// </summary>
    public void OnPageChange()
    {
        if (m_YLScrollView != null && m_kPageText != null)
        {
            string str = string.Empty;
            str += (m_YLScrollView.m_iCurScrollIndex + 1).ToString() + " / " + m_YLScrollView.ItemCount.ToString();
            m_kPageText.text = str;
        }
    }
    /// <summary>
    /// Puts every bag box back to the sell-select click type after the server answers a sale; it
    /// has no effect outside sell mode.
    /// </summary>
    public void UpdateAfterSellRsp()
    {
        SetAllIconBoxSellAsSilverClickType();
    }

	/// <summary>
	/// Redraws the to-sell grid from the consignment list in two passes and returns early if either
	/// service is missing. The first pass clears every to-sell box on the page and destroys its
	/// close button. The second pass fills box i from list entry i and gives it a close button.
	/// </summary>
	private void UpdateToSellItemList()
	{
        IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
        IGamePropsSys itPropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        if (itPropsSys == null || itConsignmentSys == null)
        {
            return;
        }

        // The first pass covers every box, not just the used ones, so an entry removed from the
        // list leaves no stale icon or button behind.
        for (int i = 0; i < PackBag.ms_iIconboxNumPerPage; ++i)
        {
            CyteTia.IconBox iconBox = GetToSellIconBoxFromSlotID(i);
            if (iconBox != null)
            {
                iconBox.Clear(false);
                GameObject obj = null;
                m_closeBtnDic.TryGetValue(i, out obj);
                if (obj != null)
                {
                    GameObject.Destroy(obj);
                }
                m_closeBtnDic.Remove(i);
            }
        }

        // Entries are bag slots: each is passed to GetProps as a slot and stored as SlotIndex. For
        // example, list [7, 12] puts slot 7 in to-sell box 0 and slot 12 in box 1.
        var list = itConsignmentSys.GetToSellList();
        for (int i = 0; i < list.Count; ++i)
        {
            CyteTia.IconBox iconBox = GetToSellIconBoxFromSlotID(i);
            GameProps props = itPropsSys.GetProps(EnmBagType.BAG_TYPE_PROP, list[i]);
            if (iconBox != null)
            {
                iconBox.SlotIndex = list[i];
                // To-sell boxes only show tips without buttons; clicks never act on the item
                // itself.
                iconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_ShowTips;
                iconBox.m_eTipsType = CyteTia.EnmuTipsType.IconTips_NoBtn;
                SetIconBoxProps(iconBox, props);
            }
			if (m_kIconCloseBtnObj != null && iconBox != null)
			{
				GameObject obj = null;
                m_closeBtnDic.TryGetValue(i, out obj);
                if (obj != null)
				{
					obj.SetActive(true);
				}
				else
				{
					// Local copy captured by the lambda, so each close button cancels the box it
					// sits on rather than a shared loop variable.
					CyteTia.IconBox tempIconBox = iconBox;
					GameObject item = MonoBehaviour.Instantiate(m_kIconCloseBtnObj) as GameObject;
					item.transform.SetParent(iconBox.transform);
					RectTransform rt = item.GetComponent<RectTransform>();
					rt.anchorMax = Vector2.one;
					rt.anchorMin = Vector2.one;
					rt.pivot = Vector2.one / 2;
					rt.anchoredPosition = Vector2.one;
					// localPosition is assigned after anchoredPosition, so it decides where the
					// button sits: (35, 35) from the parent's origin.
					rt.localPosition = new Vector3(35, 35, 0);
                    rt.localScale = Vector3.one;
                    Button btn = item.GetComponent<Button>();
                    if (btn != null)
                    { 
                        btn.onClick.AddListener(() =>
                        {
                            // The to-sell box's SlotIndex is the bag slot, which is what
                            // CancelSelected uses to find the bag box.
                            CancelSelected(tempIconBox);
                        }
                            );
                    }
                    m_closeBtnDic.Add(i, item);
				}
			}
        }
	}
	/// <summary>
	/// Removes one item from the sale selection. Order matters here: EnableBagIconBox finds the bag
	/// box through m_selectedToSellBoxDic, so it must run before RemoveFromToSellList deletes that
	/// entry. A null box is ignored.
	/// </summary>
	public void CancelSelected(CyteTia.IconBox iconBox)
	{
        if (iconBox == null)
        {
            return;
        }
		EnableBagIconBox(iconBox.SlotIndex, CyteTia.EnmuIconClickEventType.IconClick_SelectToSellBindSilver);
		RemoveFromToSellList(iconBox.SlotIndex);
		UpdateToSellItemList();
		UpdateSellBindSilverValue();
	}
	/// <summary>
	/// Removes the slot from both the service list and the local dictionary; Dictionary.Remove on a
	/// missing key just returns false.
	/// </summary>
	private void RemoveFromToSellList(int slot)
	{
        IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
        if (itConsignmentSys != null)
        {
            itConsignmentSys.RemoveFromToSellList(slot);
        }
        if (m_selectedToSellBoxDic != null)
        {
            m_selectedToSellBoxDic.Remove(slot);
        }
	}
	/// <summary>
	/// Initial states for m_heroScript.toggleEqupip[0..3] in sell mode, where 1 means on; here the
	/// first two toggles start on. It is read with the array's own length, so toggleEqupip needs at
	/// least four entries.
	/// </summary>
	int[] b_StartSelect = new int[]{ 1, 1, 0, 0 };
	
	/// <summary>
	/// Applies the first classification, binds the to-sell grid outside the upgrade UI, sets
	/// chat-link clicks for chat and friend opens, fills the currency texts and subscribes to money
	/// and page changes. Awake must have bound the page grids already.
	/// </summary>
	void Start() {
		if( m_bIsEquipUpgradeUI)
		{
			//装备养成界面加载背包时，只显示装备
			ClassifyShowProps(EnmPropsClassify.PROPS_SHOW_UPGRADEEQUIP);
		}
		else
		{
			// Without a prior ClassifyShowProps call this is PROPS_SHOW_ALL. The to-sell grid is
			// bound only after this call, so a sell-mode refill here finds no to-sell boxes.
			ClassifyShowProps(m_ePropsShowType);
			if (m_kTosSellIconCellRoot != null && m_kTosSellIconCellRoot.transform.childCount >= 1)
			{
				Transform child = m_kTosSellIconCellRoot.transform.GetChild(0);
				if (child != null)
				{
					m_kToSellItemGrid = child.GetComponent<CyteTia.YLIconGrid>();
				}
			}
		}
	    if (eOpenType == CyteTia.EnmOpenHeroUIType.eOpenHeroUIType_ChatUI)
	    {
            if (m_kIconCellRoot != null)
            {
                for (int i = 0; i < m_kIconGridList.Length; i++)
                {
                    // Changes the grid-level default rather than each box;
                    // ResetAllIconBoxClickType later copies the grid value into every box.
                    if (m_kIconGridList[i] != null) m_kIconGridList[i].m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_GenChatLink;
                }
            }
	    }
	    else if (eOpenType == CyteTia.EnmOpenHeroUIType.eOpenHeroUIType_FriendUI)
	    {
            if (m_kIconCellRoot != null)
            {
                for (int i = 0; i < m_kIconGridList.Length; i++)
                {
                    if (m_kIconGridList[i] != null) m_kIconGridList[i].m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_GenChatLink;
                }
            }
	    }
	// Reads the hero's attributes with no null check, so Start expects the actor manager to have a
	// hero already.
	IActorManager itActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        SceneActor heroActor = itActorMgr.GetHero();
        if (m_kGoldValue != null)
        {
            m_kGoldValue.text = heroActor.Attribute.GetLongAttribute(EnmAttribute.EnumGoldPaper).ToString();
        }
        if (m_kBindGoldValue != null)
        {
            m_kBindGoldValue.text = heroActor.Attribute.GetLongAttribute(EnmAttribute.EnumGoldPaper_Bind).ToString();
        }
        if (m_kMoneyValue != null)
        {
            // Silver attributes are longs but GetSilverStr takes an int; in the default unchecked
            // context, a value above int.MaxValue wraps.
            m_kMoneyValue.text = TextUtility.GetSilverStr((int)(heroActor.Attribute.GetLongAttribute(EnmAttribute.EnumSilver)));
        }
        if (m_kBindMoneyValue != null)
        {
            m_kBindMoneyValue.text = TextUtility.GetSilverStr((int)(heroActor.Attribute.GetLongAttribute(EnmAttribute.EnumSilver_Bind)));
        }
        // Paired with UnregisterHandler in OnDestroy; the handler updates only the four currency
        // texts.
        heroActor.Attribute.OnModifyLongAttributeEvent.RegisterHandler(OnMoneyValueChange);

        if (m_YLScrollView != null)
        {
            m_YLScrollView.PageChangeCallBack += OnPageChange;
            // Syncs the page count with the pack, then OnPageChange writes the label even when the
            // count did not change.
            OnBagShowPageChange(EnmBagType.BAG_TYPE_PROP);
            OnPageChange();
        }
	}
	/// <summary>
	/// Removes every subscription made in Awake and Start, then drops the references. The grid
	/// array becomes null, so no slot-walking method may run on this component afterwards.
	/// </summary>
	void OnDestroy()
	{
        IGamePropsSys itPropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        if (itPropsSys != null)
        {
            itPropsSys.OnBagSlotLockState -= OnBagSlotLockState;
            itPropsSys.OnRefreshBag -= OnRefreshBag;
            itPropsSys.OnBagShowPageChange -= OnBagShowPageChange;
        }

        IActorManager itActorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
        if (itActorMgr != null)
        {
            SceneActor actor = itActorMgr.GetHero();
            if (actor != null)
            {
                actor.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(OnMoneyValueChange);
            }
        }

        if (m_YLScrollView != null)
        {
            m_YLScrollView.PageChangeCallBack -= OnPageChange;
        }
        // Dropping the event object also releases every handler that other components attached to
        // it.
        m_OnClickClassifyEventHandler = null;

        m_kGoldValue = null;
        m_kBindGoldValue = null;
        m_kMoneyValue = null;
        m_kBindMoneyValue = null;
        m_kSellBindSilverBtnValue = null;
        m_heroScript = null;
        toggleRoot = null;
        btnRoot = null;
        btnCancelHeCheng = null;
        btnCancelDismantle = null;
        btnCancelStoneFuse = null;
        btnCancelSell = null;
        m_objItemHC = null;
        m_kItemHCUI = null;
        m_objFuse = null;
        m_kStoneFuseUI = null;
        m_objDismantle = null;
        m_kEquipDismantleUI = null;
        m_kIconCellRoot = null;
        m_kTosSellIconCellRoot = null;
        m_kIconCloseBtnObj = null;
        m_kSellBindSilverValue = null;
        m_objGoodsDispart = null;
        m_kGoodsDispartUI = null;
        btnCancelGoodsDispart = null;

        if (m_kIconGridList != null)
        {
            for (int i = 0; i < m_kIconGridList.Length; ++i)
            {
                m_kIconGridList[i] = null;
            }
            m_kIconGridList = null;
        }
        m_kToSellItemGrid = null;
        m_YLScrollView = null;
        m_kPageText = null;
        if (m_selectedToSellBoxDic != null)
        {
            m_selectedToSellBoxDic.Clear();
            m_selectedToSellBoxDic = null;
        }
        if (m_closeBtnDic != null)
        {
            m_closeBtnDic.Clear();
            m_closeBtnDic = null;
        }
	}
    /// <summary>
    /// Handles only unlocks in the prop bag; locking is shown by ClassifyShowProps on the next
    /// refresh. iGrid is treated as a grid position, and only the lock overlay is cleared here.
    /// </summary>
    private void OnBagSlotLockState(EnmBagType enmBagType, int iGrid, bool bLock)
    {
        if (enmBagType != EnmBagType.BAG_TYPE_PROP || bLock)
        {
            return;
        }

        CyteTia.IconBox iconBox = GetIconBoxFormSlotID(iGrid);
        if (iconBox == null)
        {
            return;
        }
        iconBox.SetLockInfo(false, null);
    }
    /// <summary>
    /// Props-system refresh event: re-applies the stored classification, so the filter and the mode
    /// click types survive the refresh.
    /// </summary>
    private void OnRefreshBag()
    {
        ClassifyShowProps(m_ePropsShowType);
    }
	/// <summary>
	/// Maps each of the four currency attributes to its text. Silver values go through
	/// GetSilverStr, gold values are printed as plain numbers, and other attribute types are
	/// ignored.
	/// </summary>
	void OnMoneyValueChange(int iAttrType, long iOldValue, long iNewValue)
	{
		if (iAttrType == (int)EnmAttribute.EnumGoldPaper)
		{
			if (m_kGoldValue != null)
			{
				m_kGoldValue.text = iNewValue.ToString();
			}
		}
		else if (iAttrType == (int)EnmAttribute.EnumGoldPaper_Bind)
		{
			if (m_kBindGoldValue != null)
			{
				m_kBindGoldValue.text = iNewValue.ToString();
			}
		}
		else if (iAttrType == (int)EnmAttribute.EnumSilver)
		{
			if (m_kMoneyValue != null)
			{
				m_kMoneyValue.text = TextUtility.GetSilverStr((int)iNewValue);
			}
		}
		else if (iAttrType == (int)EnmAttribute.EnumSilver_Bind)
		{
			if (m_kBindMoneyValue != null)
			{
				m_kBindMoneyValue.text = TextUtility.GetSilverStr((int)iNewValue);
			}
		}
	}
	/// <summary>
	/// Resizes the scroll view to the pack's shown page count. The label is rewritten only when the
	/// count changes, and events for other bag types are ignored.
	/// </summary>
	void OnBagShowPageChange(EnmBagType enmBagType)
	{
		if (enmBagType != EnmBagType.BAG_TYPE_PROP)
		{
			return;
		}

		if (m_YLScrollView == null)
		{
			return;
		}

        IGamePropsSys itPropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        PackBag itPack = itPropsSys == null ? null : itPropsSys.GetPack<PackBag>(EnmBagType.BAG_TYPE_PROP);
        if (itPack != null)
        {
            int iShowPageNum = itPack.GetShowPageNum();
            if (m_YLScrollView.ItemCount != iShowPageNum)
            {
                m_YLScrollView.ItemCount = iShowPageNum;
                OnPageChange();
            }
        }
	}
	/// <summary>
	/// Builds the show-flag mask and hands box and item to IconBox.SetProps. A null kProps still
	/// goes through with the base mask. For example, equipment with a cooldown gets 29263 | 256 |
	/// 512 | 1024 = 30543.
	/// </summary>
	void SetIconBoxProps(CyteTia.IconBox kIconBox, CyteTia.GameProps kProps)
	{
        if (kIconBox != null)
        {
			// Base bit mask of the parts the icon shows. 256 is added for items with a cooldown,
			// and 512 and 1024 for equipment. What each bit means is defined by
			// IconBox.SetProps.
			int iShowFlags = 29263;
			if (kProps != null && (kProps.CooldownType > 0))
			{
				iShowFlags |= 256;
			}

			if (kProps != null && kProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
			{
				iShowFlags |= 512;
				iShowFlags |= 1024;
			}
        	kIconBox.SetProps(kProps, iShowFlags);
        }
	}
    /// <summary>
    /// Maps a grid position to a box: page = iGrid / ms_iIconboxNumPerPage, box = iGrid %
    /// ms_iIconboxNumPerPage. With N boxes per page, position 2N+3 is box 3 on page 2. It returns
    /// null past the last page or when that page has no bound grid.
    /// </summary>
    public CyteTia.IconBox GetIconBoxFormSlotID(int iGrid)
    {
        int row = iGrid / CyteTia.PackBag.ms_iIconboxNumPerPage;
        if (row >= m_kIconGridList.Length)
        {
            return null;
        }
        CyteTia.YLIconGrid gridObj = m_kIconGridList[row];
        if (gridObj == null)
        {
            return null;
        }
        int iIndex = iGrid % CyteTia.PackBag.ms_iIconboxNumPerPage;
        return gridObj.GetIconBox(iIndex);    
    }
    /// <summary>
    /// Linear scan over every bound page for the first box whose item's PropsID equals itemGid; it
    /// returns null if no box matches, including empty boxes.
    /// </summary>
    public CyteTia.IconBox SearchIconBox(ulong itemGid)
    {
        for (int i = 0; i < m_kIconGridList.Length; ++i)
        {
            CyteTia.YLIconGrid gridObj = m_kIconGridList[i];
            if (gridObj != null)
            {
                int count = gridObj.GetIconBoxNum();
                for (int j = 0; j < count; ++j)
                {
                    CyteTia.IconBox box = gridObj.GetIconBox(j);
                    if (box == null)
                    {
                        continue;
                    }
                    if (box.Props == null)
                    {
                        continue;
                    }

                    if (box.Props.PropsID == itemGid)
                    {
                        return box;
                    }
                }
            }
        }
        return null;
    }
	/// <summary>
	/// Position in the to-sell grid, or null while that grid is unbound (for example, in the
	/// upgrade UI).
	/// </summary>
	private CyteTia.IconBox GetToSellIconBoxFromSlotID(int grid)
	{
		if (m_kToSellItemGrid != null)
		{
			return m_kToSellItemGrid.GetIconBox(grid);
		}
		return null;
	}
	/// <summary>
	/// Clears the item info of every bound page grid; unbound pages are skipped.
	/// </summary>
	void ClearAllIconData()
	{
	    for (int i = 0; i < m_kIconGridList.Length; ++i)
	    {
	        CyteTia.YLIconGrid gridObj = m_kIconGridList[i];
	        if (gridObj != null)
	        {
				gridObj.ClearALlIconBoxInfo();
	        }
	    }
	}
	/// <summary>
	/// Decides whether an item belongs to a classification. A null item never matches, and when the
	/// item type does not fit a case, control reaches break and the method returns false. A
	/// classification with no case, such as PROPS_SHOW_STONE, reaches default and also returns
	/// false.
	/// </summary>
	bool IsValidClassify(EnmPropsClassify enmPropsClassfiy, CyteTia.GameProps kGameProps)
	{
		if (kGameProps == null)
		{
			return false;
		}
        EnmItemType enmItemType = kGameProps.PropsType;
		switch (enmPropsClassfiy)
		{
			case EnmPropsClassify.PROPS_SHOW_ALL:
			{
				return true;
			}
			case EnmPropsClassify.PROPS_SHOW_EQUIP:
			{
				if (enmItemType == EnmItemType.ITEM_TYPE_EQUIP)
				{
					return true;
				}
			}
			break;
			case EnmPropsClassify.PROPS_SHOW_STONEFUSE:
			{
				if (enmItemType == EnmItemType.ITEM_TYPE_GOODS)
				{
                    IGamePropsSys itPropsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                        // Among goods, only stones, as judged by the props system, qualify for
                        // stone fusing.
                        return itPropsSys.IsStone(kGameProps);
				}
			}
			break;
            case EnmPropsClassify.PROPS_SHOW_GOODS_DISPART:
                {
                    if (enmItemType == EnmItemType.ITEM_TYPE_GOODS)
                    {
                        // The cast yields null for goods that are not GamePropsItem, and that null
                        // is passed to ItemHasFunID unchanged.
                        return ItemCommonUtl.ItemHasFunID(kGameProps as GamePropsItem, 70);
                    }
                }
                break;
			case EnmPropsClassify.PROPS_SHOW_MATERIAL:
			{
				if (enmItemType == EnmItemType.ITEM_TYPE_GOODS)
				{
					CyteTia.GamePropsItem itemProps = (CyteTia.GamePropsItem)kGameProps;
					if (itemProps != null && (itemProps.PropsMainType == CyteTia.EnmPropsItemMainType.ITEM_PROPS_MATERIAL ||
						itemProps.PropsMainType == CyteTia.EnmPropsItemMainType.ITEM_PROPS_STONE))
					{
						return true;
					}
				}
			}
			break;
			case EnmPropsClassify.PROPS_SHOW_FUJIANG:
			{
				if (enmItemType == EnmItemType.ITEM_TYPE_GOODS)
				{
					CyteTia.GamePropsItem itemProps = (CyteTia.GamePropsItem)kGameProps;
                    if (itemProps != null && itemProps.PropsSubType == CyteTia.EnmPropsItemSubType.eItemFuJiang)
					{
						return true;
					}
				}
			}
			break;
			// Equipment qualifies unless IsFashionCloth, IsRideFashionCloth, IsBloodWen or
			// IsRideQianNeng is set.
			case EnmPropsClassify.PROPS_SHOW_UPGRADEEQUIP://可升级的装备不显示时装和座骑衣装！
			{
				if (enmItemType == EnmItemType.ITEM_TYPE_EQUIP)
				{
					CyteTia.GamePropsEquip equipProps = kGameProps as CyteTia.GamePropsEquip;
                    if(!equipProps.IsFashionCloth && !equipProps.IsRideFashionCloth&&!equipProps.IsBloodWen && !equipProps.IsRideQianNeng)
                    {
                        return true;
                    }
				}
			}
			break;
			// Star transfer accepts equipment with the same exclusions as upgrading except
			// IsBloodWen, plus goods that are star-transfer items; other item types return false.
			case EnmPropsClassify.PROP_SHOW_TRANSFER://星数转移
				{
					if (enmItemType == EnmItemType.ITEM_TYPE_EQUIP)
					{
						CyteTia.GamePropsEquip equipProps = kGameProps as CyteTia.GamePropsEquip;
						if(!equipProps.IsFashionCloth && !equipProps.IsRideFashionCloth&&!equipProps.IsRideQianNeng)
						{
							return true;
						}
					}

					else if (enmItemType == EnmItemType.ITEM_TYPE_GOODS)
					{
						//道具
						return kGameProps.IsEquipStarTranItem();
					}
				}
				break;
			// Dismantling compares colour numerically, so it depends on the order of EnmItemColor.
			// Only equipment at ITEM_COLOR_LIGHT_YELLOW or above passes, with the four upgrade
			// exclusions.
			case EnmPropsClassify.PROPS_SHOW_DISMANTLE:
				{
					if (enmItemType == EnmItemType.ITEM_TYPE_EQUIP && kGameProps.Color >= (int)CyteTia.EnmItemColor.ITEM_COLOR_LIGHT_YELLOW)
					{
						CyteTia.GamePropsEquip equipProps = kGameProps as CyteTia.GamePropsEquip;
						if (!equipProps.IsFashionCloth && !equipProps.IsRideFashionCloth && !equipProps.IsBloodWen && !equipProps.IsRideQianNeng)
						{
							return true;
						}
					}
				}
				break;
			// Same idea as dismantling with a GREEN threshold, and it also rejects ride equipment.
			case EnmPropsClassify.PROPS_SHOW_MINGJIANG:
				{
					if (enmItemType == EnmItemType.ITEM_TYPE_EQUIP && kGameProps.Color >= (int)CyteTia.EnmItemColor.ITEM_COLOR_GREEN)
					{
						CyteTia.GamePropsEquip equipProps = kGameProps as CyteTia.GamePropsEquip;
						if (!equipProps.IsFashionCloth && !equipProps.IsRideEquip && !equipProps.IsRideFashionCloth
							&& !equipProps.IsBloodWen && !equipProps.IsRideQianNeng)
						{
							return true;
						}
					}
				}
				break;
            // Goods pass when their base info's ComposeFlag equals COMPOSE.
            case EnmPropsClassify.PROPS_SHOW_ITEMHC:
                {
                    if (enmItemType == EnmItemType.ITEM_TYPE_GOODS)
                    {
                        CyteTia.GamePropsItem itemProps = kGameProps as CyteTia.GamePropsItem;
                        if (itemProps != null && itemProps.m_kGoodsBaseInfo.ComposeFlag == (byte)(EnmItemCompose.COMPOSE))
                        {
                            return true;
                        }
                    }
                }
                break;
            // Same colour threshold and exclusions as PROPS_SHOW_DISMANTLE.
            case EnmPropsClassify.PROPS_SHOW_EQUIPUP: //降阶
                {
                    if (enmItemType == EnmItemType.ITEM_TYPE_EQUIP && kGameProps.Color >= (int)EnmItemColor.ITEM_COLOR_LIGHT_YELLOW)
                    {
                        CyteTia.GamePropsEquip equipProps = kGameProps as CyteTia.GamePropsEquip;
                        if (!equipProps.IsFashionCloth && !equipProps.IsRideFashionCloth && !equipProps.IsBloodWen && !equipProps.IsRideQianNeng)
                        {
                            return true;
                        }
                    }
                }
                break;
            // Checks the runtime class instead of PropsType: any GamePropsEquip that is not ride
            // equipment passes.
            case EnmPropsClassify.PROP_SHOW_HERO_EQUIP:
                {
                    CyteTia.GamePropsEquip equipProps = kGameProps as CyteTia.GamePropsEquip;
                    if (equipProps != null && !equipProps.IsRideEquip)
                    {
                        return true;
                    }
                }
                break;
			default:
			break;
		}
		return false;
	}
	/// <summary>
	/// Returns false when the consignment service is missing, and in sell mode that hides every
	/// item.
	/// </summary>
	bool IsCanSellAsBindSilver(CyteTia.GameProps kGameProps)
	{
		IConsignmentSys itConsignmentSys = (IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys);
		if (itConsignmentSys == null)
		{
			return false;
		}
		return itConsignmentSys.CanSoldAsBindSiler(kGameProps);
	}
	/// <summary>
	/// Refills the bag grid for a classification. Item i is read from bag slot i, but a match is
	/// written to the next free box (iIndexShow), so matches are packed forward. Example with an
	/// equipment filter, slots 0..3 holding equipment, material, empty, equipment: box 0 gets slot
	/// 0, box 1 is cleared, box 2 is cleared, then box 3 is cleared and slot 3 is written into box
	/// 1. Boxes 2 and 3 end empty.
	/// </summary>
	private void ClassifyShowProps(EnmPropsClassify enmPropsClassfiy)
	{
		m_ePropsShowType = enmPropsClassfiy;
		if (m_bSellAsBindSilverUI)
		{
			if (m_heroScript != null)
			{
				m_heroScript.ResetToggles(m_ePropsShowType);
			}
			// A classification change in sell mode drops all picks, both locally and in the
			// service.
			m_selectedToSellBoxDic.Clear();
            IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
            if (itConsignmentSys != null)
            {
                itConsignmentSys.ClearToSellList();
            }
			SetAllIconBoxSellAsSilverClickType();
			UpdateToSellItemList();
		}
		IGamePropsSys itPropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
		if (itPropsSys == null)
		{
			return;
		}
		
		GamePropsMgr propsMgr = itPropsSys.PropsMgr;
		var itPack = itPropsSys.GetPack(EnmBagType.BAG_TYPE_PROP);
		if (itPack == null)
		{
			return;
		}

		int iPlayerLevel = 0;
        IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        SceneActor heroActor = actorMgr == null ? null : actorMgr.GetHero();
		if (heroActor != null)
		{
			iPlayerLevel = heroActor.Attribute.GetIntAttribute(EnmAttribute.Level);
		}
		List<int> listIndex = new List<int>();

		int iIndexShow = 0;
		// i is both the bag slot read and the grid position cleared. iIndexShow never exceeds i,
		// so a packed write lands in a box that was already cleared.
		for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
		{
			CyteTia.IconBox kIconBox = GetIconBoxFormSlotID(i);
			if (kIconBox == null)
			{
				// The walk stops at the first missing box, so slots past the last bound page are
				// not read.
				break;
			}
			if (itPack.IsCellLocked(i))
			{
				// A locked slot keeps its own position, gets the unlock tips for the hero's level
				// (0 when there is no hero), and is not packed.
				string unlockTips = propsMgr == null ? null : propsMgr.GetCellUnlockTips(EnmBagType.BAG_TYPE_PROP, i, iPlayerLevel);
				kIconBox.BagType = EnmBagType.BAG_TYPE_PROP;
				kIconBox.SlotIndex = i;
				kIconBox.SetLockInfo(true, unlockTips);
			}
			else
			{
                // In a mode, the click type is assigned before Clear. A box that is disabled and
                // still holds an item records the slot it showed before this refill, so the
                // disabled state can follow that item after repacking.
                if (m_bIsEquipUpgradeUI || m_bIsHeCheng || m_bIsFuse || m_bIsDismantle)
                {
					if (m_bIsHeCheng)
					{
						//合成
                        kIconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_BagHeCheng;						
					}
					else if (m_bIsFuse)
					{
						//宝石镶嵌
                        kIconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_Fuse;
					}
					else if (m_bIsDismantle)
					{
						//装备分解
                        kIconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_Dismantle;
					}
                    else if (m_bIsGoodsDispart)
                    {
                        kIconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_GoodsDispart;
                    }
					else
					{
                        kIconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_EquipUpgrade;
					}
					if (kIconBox.IsDisableIconBox() && kIconBox.Props != null)
					{
						// 如果设置了不可点击，那么相应的在给容器设置了，给IconBox设置一个无效常量
						listIndex.Add(kIconBox.SlotIndex);
					}
                }
                // Clearing each position before filling keeps boxes past the last match empty.
                kIconBox.Clear(false);
				CyteTia.GameProps kGameProps = itPropsSys.GetProps(EnmBagType.BAG_TYPE_PROP, i);
				bool bCheckCondition = IsValidClassify(enmPropsClassfiy, kGameProps);
                
				if (m_bSellAsBindSilverUI)
				{
					/*不可卖的道具，不显示出来*/
					bCheckCondition &= IsCanSellAsBindSilver(kGameProps);		
				}				
				if (bCheckCondition)
				{
					CyteTia.IconBox kIconShowBox = GetIconBoxFormSlotID(iIndexShow);
					if (kIconShowBox != null)
					{
						kIconShowBox.BagType = EnmBagType.BAG_TYPE_PROP;
						kIconShowBox.SlotIndex = i;
						SetIconBoxProps(kIconShowBox, kGameProps);
						iIndexShow++;
						if (m_bSellAsBindSilverUI && m_selectedToSellBoxDic != null)
						{
							// Items already picked for sale stay disabled after a refill.
							if (m_selectedToSellBoxDic.ContainsKey(kIconShowBox.SlotIndex))
							{
								kIconShowBox.DisableIconBox();
							}
						}
					}
				}
			}
		}
		// Re-disables the boxes whose slot was recorded before the refill, found by SlotIndex
		// because the item may now sit at a different position.
		if (m_bIsEquipUpgradeUI || m_bIsHeCheng || m_bIsFuse || m_bIsDismantle)
		{
			for (int i = 0; i < listIndex.Count; ++i)
			{
				CyteTia.IconBox box = GetIconBoxLogicIndex(listIndex[i]);
				if (box != null && box.Props != null)
				{
					box.DisableIconBox();
				}
			}
		}

		// The fuse panel filters the boxes after they have been refilled, so its filter is not
		// overwritten.
		if (m_bIsFuse)
		{
			if (m_kStoneFuseUI != null)
				m_kStoneFuseUI.FilterIcons();
		}

		//刷新装备养成界面，有icon显示
		if ( m_bIsEquipUpgradeUI)
		{
			// After a refill in the upgrade UI, the EquipUpgrade window is told to refresh, or the
			// family star window if the former is not loaded.
			var itUISys = Singleton<UISys>.Instance;
			GameObject objEquipUpgradeUI = null;
			objEquipUpgradeUI = itUISys == null ? null : itUISys.GetUI(UIID.UIID_EquipUpgrade);
			if(objEquipUpgradeUI != null)
			{
				CyteTia.EquipUpgrade equipUpgrade = objEquipUpgradeUI.GetComponent<CyteTia.EquipUpgrade>();
				equipUpgrade.OnBagRefresh();
			}
			else 
			{
				GameObject kFamilyStarMainUIObj = null;
				kFamilyStarMainUIObj = itUISys == null ? null : itUISys.GetUI(UIID.UIID_FamilyStarMainUI);
				if(kFamilyStarMainUIObj != null)
				{
					FamilyStarMainUI kFamilyStarMainUI = kFamilyStarMainUIObj.GetComponent<FamilyStarMainUI>();
					if(kFamilyStarMainUI != null )
						kFamilyStarMainUI.OnBagRefresh();
				}
			}
		}
		// Re-applies the starting toggle states because ResetToggles at the top of sell mode
		// changed them.
		if (m_bSellAsBindSilverUI)
		{
			if (m_heroScript != null)
			{
				for (int i = 0; i < b_StartSelect.Length; i++)
				{
					m_heroScript.toggleEqupip[i].isOn = (b_StartSelect[i] == 1 ? true : false);
				}
			}
		}
	}
	//所有类型显示
	public void OnBtnClickClassify(int iClassifyType)
	{
		// The int is cast straight to the enum, and a value with no case shows no items. The grid
		// is refilled before scrolling back to the first page, and listeners hear about it last.
		ClassifyShowProps((EnmPropsClassify)iClassifyType);
		if (m_YLScrollView != null)
		{
			m_YLScrollView.ScrollToFirstPage();
		}
        m_OnClickClassifyEventHandler.Invoke(iClassifyType);
	}
	//显示所有
	public void OnBtnClickClassfyAll()
	{
		// The four tab handlers below are shortcuts that pass a fixed classification.
		OnBtnClickClassify((int)EnmPropsClassify.PROPS_SHOW_ALL);
	}
	//显示装备
	public void OnBtnClickClassfyEquip()
	{
		OnBtnClickClassify((int)EnmPropsClassify.PROPS_SHOW_EQUIP);
	}
	//显示材料
	public void OnBtnClickClassfyMaterial()
	{
		OnBtnClickClassify((int)EnmPropsClassify.PROPS_SHOW_MATERIAL);
	}
	//显示符将
	public void OnBtnClickClassfyFuJiang()
	{
		OnBtnClickClassify((int)EnmPropsClassify.PROPS_SHOW_FUJIANG);
	}

	/// <summary>
	///  背包中背包物品设置
	/// </summary>
	public void OnBtnClickSellAsBindSilver()
	{
		// Toggles sell mode. Leaving it restores the buttons and default click types and clears
		// the service list and the dictionary. Entering it hides the other buttons, sets sell
		// click types, redraws the to-sell grid and applies b_StartSelect. Both paths end by
		// re-running the current classification, which in sell mode clears the picks again and
		// hides items that cannot be sold.
		if (m_bSellAsBindSilverUI)
		{
			//切换到普通背包模式
			btnRoot.SetActive(true);
			btnCancelSell.SetActive(false);

			if (m_heroScript != null)
			{
				m_heroScript.SwitchToNormalBag();
				m_heroScript.ResetToggles(m_ePropsShowType);
			}

			m_bSellAsBindSilverUI = false;

			// Copies each page grid's default click type into its boxes, which also brings back
			// the chat-link clicks set in Start.
			ResetAllIconBoxClickType();

            IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
            if (itConsignmentSys != null)
            {
                itConsignmentSys.ClearToSellList();
            }
			m_selectedToSellBoxDic.Clear();
		}
		else
		{
			//进入出售绑银模式
			btnRoot.SetActive(false);
			btnCancelSell.SetActive(true);

			if (m_heroScript != null)
			{
				m_heroScript.SwitchToSellBindSilver();
				m_heroScript.ResetToggles(m_ePropsShowType);
			}

			m_bSellAsBindSilverUI = true;

			SetAllIconBoxSellAsSilverClickType();
			UpdateToSellItemList();

            if (m_heroScript != null)
            {
                for (int i = 0; i < b_StartSelect.Length; i++)
                {
                    m_heroScript.toggleEqupip[i].isOn = (b_StartSelect[i] == 1 ? true : false);
                }
            }
		}
		OnBtnClickClassify((int)this.m_ePropsShowType);
	}
	//整理
	public void OnBtnClickSortBag()
	{
        // Asks the props system to sort the bag; the grid updates later through the OnRefreshBag
        // event.
        IGamePropsSys itPropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        if (itPropsSys != null)
        {
            itPropsSys.OnReqSortBag(EnmBagType.BAG_TYPE_PROP);
        }
	}

	/// <summary>
	/// Enters dismantling. The flag is set before classifying so that ClassifyShowProps gives boxes
	/// the dismantle click type. Tabs from index 1 are hidden, leaving only child 0.
	/// </summary>
	public void OnBtnClickDismantle()
	{
        this.m_bIsDismantle = true;
        btnRoot.SetActive(false);
        btnCancelDismantle.SetActive(true);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).gameObject.SetActive(false);
        }
		OnBtnClickClassify((int)EnmPropsClassify.PROPS_SHOW_DISMANTLE);
        m_objDismantle.SetActive(true);
        
	}

    /// <summary>
    /// Leaves dismantling. The flag is cleared before the refill so that boxes are no longer
    /// treated as dismantle boxes. Then the tabs are shown, every tab except child 0 is switched
    /// off, child 0 is switched on, and the hero equipment page is shown again.
    /// </summary>
    public void OnBtnCancelDismantle()
    {
        this.m_bIsDismantle = false;
        btnRoot.SetActive(true);
        btnCancelDismantle.SetActive(false);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).gameObject.SetActive(true);
        }
		OnBtnClickClassfyAll();
        m_objDismantle.SetActive(false);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).GetComponent<Toggle>().isOn = false;
        }
        toggleRoot.transform.GetChild(0).GetComponent<Toggle>().isOn = true;
        Hero heroUI = Hero.GetHeroUI();
        if (heroUI != null && heroUI.m_heroEquipPage != null)
        {
            heroUI.m_heroEquipPage.SetActive(true);
        }
    }
    //货物拆分
    public void OnBtnClickGoodsDispart()
    {
        // Enters goods splitting with the same steps as the other modes, filtering to goods that
        // PROPS_SHOW_GOODS_DISPART accepts.
        this.m_bIsGoodsDispart = true;
        btnRoot.SetActive(false);
        btnCancelGoodsDispart.SetActive(true);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).gameObject.SetActive(false);
        }
        OnBtnClickClassify((int)EnmPropsClassify.PROPS_SHOW_GOODS_DISPART);
        m_objGoodsDispart.SetActive(true);

    }

    /// <summary>
    /// Leaves goods splitting by the same steps as OnBtnCancelDismantle, hiding the split panel.
    /// </summary>
    public void OnBtnCancelGoodsDispart()
    {
        this.m_bIsGoodsDispart = false;
        btnRoot.SetActive(true);
        btnCancelGoodsDispart.SetActive(false);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).gameObject.SetActive(true);
        }
        OnBtnClickClassfyAll();
        m_objGoodsDispart.SetActive(false);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).GetComponent<Toggle>().isOn = false;
        }
        toggleRoot.transform.GetChild(0).GetComponent<Toggle>().isOn = true;
        Hero heroUI = Hero.GetHeroUI();
        if (heroUI != null && heroUI.m_heroEquipPage != null)
        {
            heroUI.m_heroEquipPage.SetActive(true);
        }
    }

    /// <summary>
    /// Enters compose mode and filters to items that PROPS_SHOW_ITEMHC accepts; the flag gives
    /// boxes the IconClick_BagHeCheng click type.
    /// </summary>
    public void OnBtnClickHeCheng()
    {
        this.m_bIsHeCheng = true;
        btnRoot.SetActive(false);
        btnCancelHeCheng.SetActive(true);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).gameObject.SetActive(false);
        }
        OnBtnClickClassify((int)EnmPropsClassify.PROPS_SHOW_ITEMHC);
        m_objItemHC.SetActive(true);
       
    }

    /// <summary>
    /// Leaves compose mode by the same steps as OnBtnCancelDismantle, hiding the compose panel.
    /// </summary>
    public void OnBtnCancelHeCheng()
    {
        this.m_bIsHeCheng = false;
        btnRoot.SetActive(true);
        btnCancelHeCheng.SetActive(false);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).gameObject.SetActive(true);
        }
        OnBtnClickClassfyAll();
        m_objItemHC.SetActive(false);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).GetComponent<Toggle>().isOn = false;
        }
        toggleRoot.transform.GetChild(0).GetComponent<Toggle>().isOn = true;
        Hero heroUI = Hero.GetHeroUI();
        if (heroUI != null && heroUI.m_heroEquipPage != null)
        {
            heroUI.m_heroEquipPage.SetActive(true);
        }
    }

    /// <summary>
    /// Enters stone fusing; the refill also runs m_kStoneFuseUI.FilterIcons because m_bIsFuse is
    /// set first.
    /// </summary>
    public void OnBtnClickStoneFuse()
    {
        this.m_bIsFuse = true;
        btnRoot.SetActive(false);
        btnCancelStoneFuse.SetActive(true);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).gameObject.SetActive(false);
        }
        OnBtnClickClassify((int)EnmPropsClassify.PROPS_SHOW_STONEFUSE);
        m_objFuse.SetActive(true);
        
    }

    /// <summary>
    /// Leaves stone fusing by the same steps as OnBtnCancelDismantle, hiding the fuse panel.
    /// </summary>
    public void OnBtnCancelStoneFuse()
    {
        this.m_bIsFuse = false;
        btnRoot.SetActive(true);
        btnCancelStoneFuse.SetActive(false);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).gameObject.SetActive(true);
        }
        OnBtnClickClassfyAll();
        m_objFuse.SetActive(false);
        for (int i = 1; i < toggleRoot.transform.childCount; i++)
        {
            toggleRoot.transform.GetChild(i).GetComponent<Toggle>().isOn = false;
        }
        toggleRoot.transform.GetChild(0).GetComponent<Toggle>().isOn = true;
        Hero heroUI = Hero.GetHeroUI();
        if (heroUI != null && heroUI.m_heroEquipPage != null)
        {
            heroUI.m_heroEquipPage.SetActive(true);
        }
    }

	//进行寄售
	public void OnBtnOpenSellShop()
	{
        // Opens the consignment window in sell state; nothing happens if the service is missing.
        IConsignmentSys itConsignmentSys = (IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys);
        if (itConsignmentSys != null)
        {
            itConsignmentSys.OpenConsignor(EN_ConsignmentStatus.EN_ConsignmentStatus_Sell);
        }
	}


	public void OnBtnOpenMall()
	{
		// Shows the fast shop, then destroys the hero UI. OnSmallShopClose reloads the hero UI
		// when the shop closes.
		IShop shop = GameKernel.Get<CyteTia.IShopSys>(EServiceType.ShopSystem).GetShop(ShopType.eFastShop);
        shop.ShowShop(OnSmallShopClose);
		IUISys itUISys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
		if (itUISys != null)
		{
			itUISys.DestroyUI( UIID.UIID_Hero, false );
        }
    }
    /// <summary>
    /// Static and free of instance state. When the shop closes it reloads the hero UI and selects
    /// the bag tab, and a null loaded object is ignored.
    /// </summary>
    protected static void OnSmallShopClose()
    { 
         IUISys itUISys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
         if (itUISys != null)
         {
             itUISys.ReqLoadUI(UIID.UIID_Hero, delegate(object para, GameObject go)
             {
                 if (go == null)
                 {
                     return;
                 }
                 var heroUI = go.GetComponent<Hero>();
                 if (heroUI != null)
                 {
                    heroUI.ToggleBagType(EnmBagTabType.Bag);
                 }

             });
         }
    }
	void _OnShopCenterUILoaded(object para, GameObject go)
	{
		ShopCenterMainUI kShopCenterMainUIJS = ShopCenterMainUI.GetShopCenterMainUI();
		if (kShopCenterMainUIJS != null)
		{
		}
	}

    /// <summary>
    /// Refreshes item cooldowns every frame, outside the mode flags it checks, by scanning every
    /// grid position and refreshing boxes whose item has a cooldown type above zero.
    /// </summary>
    void Update()
    {
        if (m_bIsEquipUpgradeUI || m_bIsHeCheng || m_bIsFuse || m_bIsDismantle)
        {
            return;
        }

        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox kIconBox = GetIconBoxFormSlotID(i);
            if (kIconBox != null && kIconBox.Props != null && kIconBox.Props.CooldownType > 0)
            {
                kIconBox.RefreshCooldownTime();
            }
        }
    }

	#region UpGrade

    /// <summary>
    /// 逆推可显示的icon，剔除掉不满足可合成条件的装备
    /// </summary>
    /// <param name="equipProp"></param>
	public void DisableUnuseEquipProps(GamePropsEquip equipProp)
	{
		//用于装备养成界面
		if (!m_bIsEquipUpgradeUI)
		{
			return;
		}

        // Upgrade UI only: disables every enabled box whose item is not equipment or does not fit
        // the compose condition with equipProp. Boxes already disabled are skipped, and every grid
        // position must have a box because kIconBox is used without a null check.
        IEquipmentSys itEquipmentSys = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);
        if (itEquipmentSys == null)
        {
            return;
        }
        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox kIconBox = GetIconBoxFormSlotID(i);
            GameProps kHasProps = kIconBox.Props;
            if (kHasProps != null && !kIconBox.IsDisableIconBox())//已经禁用了的不用重复设置 
            {
                if (kHasProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
                {
                    GamePropsEquip equip = kHasProps as GamePropsEquip;
                    //符合条件的装备保留
                    if (!itEquipmentSys.IsFitHeChengCondition(equipProp, equip))
                    {
                        kIconBox.DisableIconBox();
                    }
                }
                else
                {
                    kIconBox.DisableIconBox();
                }
            }
        }
	}

    /// <summary>
    /// 根据传进来的装备，将不符合的装备disable
    /// </summary>
    /// <param name="PropSrc">主装备，为null时，从左边选择(相当于从右边往左边拖拽)</param>
	public void TransferDisableForSrc(GameProps PropSrc, bool isToggleTransferStarOn = false, bool isToggleTransferStoneOn = false)
	{
		// Upgrade UI only: disables boxes that cannot take part in a transfer from PropSrc, and
		// returns at once for a null source. Non-equipment boxes are always disabled. If the
		// source is neither equipment nor a star-transfer item, equipment boxes stay as they are.
		if (m_bIsEquipUpgradeUI == false || PropSrc == null)
        { 
            return;
        }

        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox kIconBox = GetIconBoxFormSlotID(i);
            GameProps kHasProps = kIconBox.Props;
            //已经禁用了的不用重复设置 
            if (kHasProps != null && !kIconBox.IsDisableIconBox())
            { 
                //1.装备(单品装备不显示道具) 
                if (kHasProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
                {
                    GamePropsEquip equip = kHasProps as GamePropsEquip;

                    //a.被转移装备 - 非单品 (至少会逆推一种符合的装备供被转移)
                    if (PropSrc.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
                    {
                        GamePropsEquip propEquip = PropSrc as GamePropsEquip;
                        // A candidate is disabled if its ride flag differs from the source's. With
                        // the star toggle on, it is disabled when the source's current star is not
                        // above the candidate's, for example source 5 against candidate 5. With
                        // the stone toggle on, it is disabled when it has no holes or sits on a
                        // different side.
                        if (propEquip.IsRideEquip != equip.IsRideEquip
                            //1.星数不高则显示
                            //2.等级不相等
                            //3.家族不一致也显示
                            || (isToggleTransferStarOn && propEquip.m_kCSEquipAddStarAttr != null
                                && equip.m_kCSEquipAddStarAttr != null &&
                                propEquip.m_kCSEquipAddStarAttr.bCurrStar <= equip.m_kCSEquipAddStarAttr.bCurrStar) ||
                                (isToggleTransferStoneOn &&
                                (EquipInlaidUI.GetEquipHoleNum(kHasProps) == 0 ||
                                EquipInlaidUI.GetEquipSide(propEquip) != EquipInlaidUI.GetEquipSide(equip))))
                        {
                            kIconBox.DisableIconBox();
                        }
                    }
                    //b.转移道具
                    else if (PropSrc.PropsType == EnmItemType.ITEM_TYPE_GOODS && PropSrc.IsEquipStarTranItem())//转移道具不需要判断是否符合10级，可以装备30级时使用
                    {
                        GamePropsItem propItem = PropSrc as GamePropsItem;
                        // For a transfer item, the candidate is disabled if the item's ride type
                        // differs from the candidate's ride flag, or if the item's function value
                        // is not above the candidate's current star; for example, value 6 against
                        // star 6 disables it.
                        if (propItem.IsRideEquipStarTranItem() != equip.IsRideEquip
                            //转移道具类型与自动类型不符合的冻结
                            //与获取升级道具不一样，没有10级限制
                            || (equip.m_kCSEquipAddStarAttr != null && propItem.GetFuncVal() <= equip.m_kCSEquipAddStarAttr.bCurrStar)
                            )
                        {
                            kIconBox.DisableIconBox();
                        }
                    }
                }
                else
                {
                    kIconBox.DisableIconBox();
                }
            }
        }
	}

	//重新启用所有的可用装备
	public void EnableAllProps()
	{
		// Re-enables every disabled box holding an item, giving it the click type of the active
		// mode; it does nothing outside the four guarded modes.
		if (!m_bIsEquipUpgradeUI && !m_bIsHeCheng && !m_bIsFuse && !m_bIsDismantle)
		{
			return;
		}

        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox kIconBox = GetIconBoxFormSlotID(i);
            GameProps kHasProps = kIconBox.Props;
            if (kHasProps != null && kIconBox.IsDisableIconBox())
            {
				if (m_bIsHeCheng)
				{
                    kIconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_BagHeCheng);
				}
				else if (m_bIsFuse)
				{
                    kIconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_Fuse);
				}
				else if (m_bIsDismantle)
				{
                    kIconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_Dismantle);
				}
                else if (m_bIsGoodsDispart)
                {
                    kIconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_GoodsDispart);
                }
				else
				{
                    kIconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_EquipUpgrade);
				}
            }
        }
	}
    //设置为默认物品点击事件（装备养成事件）
    public void ResetAllIconBoxsEquipUpgrade()
    {
        // The reset methods below each overwrite the click type of every grid position when their
        // own flag is set. They expect a box at every position.
        if (m_bIsEquipUpgradeUI == false)
        {
            return;
        }
        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox kIconBox = GetIconBoxFormSlotID(i);
            kIconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_EquipUpgrade;
        }
    }
	public void ResetAllIconBoxsHeCheng()
	{
		if (m_bIsHeCheng == false)
		{
			return;
		}
        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox kIconBox = GetIconBoxFormSlotID(i);
            kIconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_BagHeCheng;
        }
	}
	public void ResetAllIconBoxsDismantle()
	{
		if(m_bIsDismantle == false)
		{
			return ;
		}
        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox kIconBox = GetIconBoxFormSlotID(i);
            kIconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_Dismantle;
        }
	}
    public void ResetAllIconBoxGoodsDispart()
    {
        if (m_bIsGoodsDispart == false)
        {
            return;
        }
        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox kIconBox = GetIconBoxFormSlotID(i);
            kIconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_GoodsDispart;
        }
    }
	public void ResetAllIconBoxsFuse()
	{
		if(m_bIsFuse == false)
		{
			return ;
		}
        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox kIconBox = GetIconBoxFormSlotID(i);
            kIconBox.m_eClickEventType = CyteTia.EnmuIconClickEventType.IconClick_Fuse;
        }
	}
	/// <summary>
	/// Only checks the sell flag; it changes no boxes.
	/// </summary>
	public void ResetAllIconBoxSell()
	{
		if (m_bSellAsBindSilverUI == false)
		{
			return;
		}
	}
	/// <summary>
	/// Adds one colour of equipment to the sale list (1 white, 2 blue, 3 yellow, 4 green; other
	/// values add nothing). It then rebuilds the dictionary from the whole service list, disables
	/// those boxes and redraws the to-sell grid and total.
	/// </summary>
	public void SelectColor(int index)
	{
        RefreshEquipList();
        IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
		switch (index)
		{
            case 1: itConsignmentSys.AddToSellList(lstWhite); break;
            case 2: itConsignmentSys.AddToSellList(lstBlue); break;
            case 3: itConsignmentSys.AddToSellList(lstYellow); break;
            case 4: itConsignmentSys.AddToSellList(lstGreen); break;
		}

        List<int> selectList = itConsignmentSys.GetToSellList();
        m_selectedToSellBoxDic.Clear();
        for (int i = 0; i < selectList.Count; ++i)
        {
            // Found by SlotIndex, since the slot in the list need not match a grid position after
            // filtering.
            CyteTia.IconBox iconBox = GetIconBoxLogicIndex(selectList[i]);
            if (iconBox != null)
            {
                m_selectedToSellBoxDic.Add(selectList[i], iconBox);
                iconBox.DisableIconBox();
            }
        }

        UpdateToSellItemList();
        UpdateSellBindSilverValue();
	}
    /// <summary>
    /// Expects at least four flags, in the order white, blue, yellow, green. For example, {true,
    /// false, true, false} gives the white slots followed by the yellow ones.
    /// </summary>
    List<int> GetColorList(bool[] selects)
    {
        List<int> selectList = new List<int>();
        if (selects[0])
        {
            selectList.AddRange(lstWhite);
        }
        if (selects[1])
        {
            selectList.AddRange(lstBlue);
        }
        if (selects[2])
        {
            selectList.AddRange(lstYellow);
        }
        if (selects[3])
        {
            selectList.AddRange(lstGreen);
        }
        return selectList;
    }
	/// <summary>
	/// Removes one colour from the sale list, then adds back every colour still ticked in selects.
	/// Boxes in the dictionary that are no longer listed are re-enabled with the sell click type,
	/// and the dictionary is rebuilt from the new list. For example, with white and blue ticked and
	/// blue then unticked (index 2), blue slots are dropped and their boxes re-enabled.
	/// </summary>
	public void UnSelectColor(bool[] selects, int index)
	{
        RefreshEquipList();
        IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
        if (itConsignmentSys == null)
        {
            return;
        }
        List<int> selectList = GetColorList(selects);

		switch (index)
		{
			case 1: itConsignmentSys.RemoveFromSellList(lstWhite); break;
			case 2: itConsignmentSys.RemoveFromSellList(lstBlue); break;
			case 3: itConsignmentSys.RemoveFromSellList(lstYellow); break;
			case 4: itConsignmentSys.RemoveFromSellList(lstGreen); break;
		}

        itConsignmentSys.AddToSellList(selectList);
        var list = itConsignmentSys.GetToSellList();
		// The enumeration reads m_selectedToSellBoxDic before it is cleared below, so it still
		// holds the previous picks.
		for (int j = 0; j < m_selectedToSellBoxDic.Count; ++j)
		{
            var dicEnumerator = m_selectedToSellBoxDic.GetEnumerator();
            while (dicEnumerator.MoveNext())
            {
                if (!list.Contains(dicEnumerator.Current.Key))
                {
                    CyteTia.IconBox iconBox = GetIconBoxLogicIndex(dicEnumerator.Current.Key);
                    if (iconBox != null)
                    {
                        iconBox.EnableIconBox(EnmuIconClickEventType.IconClick_SelectToSellBindSilver);
                    }
                }
            }
		}

        m_selectedToSellBoxDic.Clear();
        for (int i = 0, count = list.Count; i < count; ++i)
        {
            CyteTia.IconBox iconBox = GetIconBoxLogicIndex(list[i]);
            if (iconBox != null )
            {
                m_selectedToSellBoxDic.Add(list[i], iconBox);
                iconBox.DisableIconBox();
            }
        }
        UpdateToSellItemList();
		UpdateSellBindSilverValue();
	}
    /// <summary>
    /// Rebuilds the four colour lists from what the grid shows now. Items hidden by the current
    /// filter are left out, only equipment counts, other colours are ignored, and a box is expected
    /// at every position.
    /// </summary>
    private void RefreshEquipList()
    {
        lstBlue.Clear();
        lstWhite.Clear();
        lstYellow.Clear();
        lstGreen.Clear();

        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox iconBox = GetIconBoxFormSlotID(i);
            GameProps prop = iconBox.Props;
            if (prop == null)
            {
                continue;
            }
            if (prop.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
            {
                switch (prop.Color)
                {
                    case (int)EnmItemColor.ITEM_COLOR_WHITE:
                        {
                            lstWhite.Add(iconBox.SlotIndex);
                        }
                        break;
                    case (int)EnmItemColor.ITEM_COLOR_BLUE:
                        {

                            lstBlue.Add(iconBox.SlotIndex);
                        }
                        break;
                    case (int)EnmItemColor.ITEM_COLOR_YELLOW:
                        {
                            lstYellow.Add(iconBox.SlotIndex);
                        }
                        break;
                    case (int)EnmItemColor.ITEM_COLOR_GREEN:
                        {

                            lstGreen.Add(iconBox.SlotIndex);
                        }
                        break;
                }
            }
        }
    }
	/// <summary>
	/// Replaces the whole sale selection with the equipment of the ticked colours, then disables
	/// those boxes and redraws the to-sell grid and total.
	/// </summary>
	public void AutoSelectLeft(bool[] selects)
	{
        RefreshEquipList();
        IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
		// trade service clear cached selected gid
		itConsignmentSys.ClearToSellList();
        m_selectedToSellBoxDic.Clear();
        
        List<int> selectList = GetColorList(selects);
        itConsignmentSys.AddToSellList(selectList);

        var list = itConsignmentSys.GetToSellList();
        for (int i = 0; i < list.Count; i++)
        {
            CyteTia.IconBox iconBox = GetIconBoxLogicIndex(list[i]);
            if (iconBox != null)
            {
                m_selectedToSellBoxDic.Add(list[i], iconBox);
                iconBox.DisableIconBox();
            }
        }
        UpdateToSellItemList();
        UpdateSellBindSilverValue();
	}
	/// <summary>
	/// Sets the sell-select click type on every box, but only while sell mode is on.
	/// </summary>
	public void SetAllIconBoxSellAsSilverClickType()
	{
        if (m_bSellAsBindSilverUI == false)
        {
            return;
        }

        SetAllIconBoxClickType(CyteTia.EnmuIconClickEventType.IconClick_SelectToSellBindSilver);
	}
    /// <summary>
    /// Sets one click type on every box of every page. Each page grid must be bound, because
    /// iconGrid is used without a null check.
    /// </summary>
    public void SetAllIconBoxClickType(CyteTia.EnmuIconClickEventType clickType)
    {
        for (int i = 0; i < PackBag.ms_iNumPage; ++i)
        {
            //获取每页格子中物品的icon
            CyteTia.YLIconGrid iconGrid = m_kIconGridList[i];
            for (int j = 0; j < PackBag.ms_iIconboxNumPerPage; ++j)
            {
                CyteTia.IconBox iconBox = iconGrid.GetIconBox(j);
                if (iconBox != null)
                {
                    iconBox.m_eClickEventType = clickType;
                }
            }
        }
    }
	//设置为默认物品点击事件
	public void ResetAllIconBoxClickType()
	{
		// Copies each page grid's own click type into its boxes, restoring the default, or the
		// chat link set in Start.
		for (int i = 0; i < PackBag.ms_iNumPage; ++i)
		{
			CyteTia.YLIconGrid iconGrid = m_kIconGridList[i];
			for (int j = 0; j < PackBag.ms_iIconboxNumPerPage; ++j)
			{
				CyteTia.IconBox iconBox = iconGrid.GetIconBox(j);
				if (iconBox != null)
				{
					iconBox.m_eClickEventType = iconGrid.m_eClickEventType;
				}
			}
		}
	}

    /// <summary>
    /// Fuse filter by stone level, applied to every box that holds an item. A level of 100 or more
    /// enables them all. Otherwise a box is enabled when its stone level equals level and disabled
    /// when it is a different nonzero level; items whose stone level is 0 are left unchanged. For
    /// example, with level 3 a level-3 stone is enabled and a level-5 stone is disabled.
    /// </summary>
    public void FilterStoneLevel(byte level)
    {
        GamePropsSys itPropsSys = Singleton<GamePropsSys>.Instance;
        byte iStoneLevel = 0;

        for (int i = 0; i < PackBag.ms_iNumPage; ++i)
        {
            CyteTia.YLIconGrid iconGrid = m_kIconGridList[i];
            for (int j = 0; j < PackBag.ms_iIconboxNumPerPage; ++j)
            {
                CyteTia.IconBox iconBox = iconGrid.GetIconBox(j);
                if (iconBox != null && iconBox.Props != null)
                {
                    if (level >= 100)
                    {
                        iconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_Fuse);
                    }
                    else
                    {
                        iStoneLevel = itPropsSys.GetStoneLevelById(iconBox.Props.ItemConfigID);
                        if (iStoneLevel != 0)
                        {
                            if (iStoneLevel == level)
                            {
                                iconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_Fuse);
                            }
                            else
                            {
                                iconBox.DisableIconBox();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the first box, in page order, whose stone level equals prop's; boxes with prop's
    /// config ID and bind status are skipped. It returns null if no box matches.
    /// </summary>
    public CyteTia.IconBox GetStoneAuto(GameProps prop)
    {
        GamePropsSys itPropsSys = Singleton<GamePropsSys>.Instance;
        byte mainLevel = itPropsSys.GetStoneLevelById(prop.ItemConfigID);
        byte stoneLevel = 0;

        for (int i = 0; i < PackBag.ms_iNumPage; ++i)
        {
            CyteTia.YLIconGrid iconGrid = m_kIconGridList[i];
            for (int j = 0; j < PackBag.ms_iIconboxNumPerPage; ++j)
            {
                CyteTia.IconBox iconBox = iconGrid.GetIconBox(j);
                if (iconBox != null && iconBox.Props != null)
                {
                    if (prop.ItemConfigID == iconBox.Props.ItemConfigID && prop.BindStatus == iconBox.Props.BindStatus)
                    {
                        continue;
                    }
                    stoneLevel = itPropsSys.GetStoneLevelById(iconBox.Props.ItemConfigID);
                    if (stoneLevel == mainLevel)
                    {
                        return iconBox;
                    }
                }
            }
        }

        return null;
    }

    //一键完成本体的最小数据
    public void OneClickDone(GamePropsEquip equipProp)
    {
        // Upgrade UI only: auto-picks up to four materials for equipProp through
        // EquipUpgrade.ClickEquipIcon. Enabled boxes whose equipment fits the compose condition
        // are split into lstGrenderEquip, where the item's gender equals the hero's or is 3, and
        // lstOppositeEquip. Every grid box is expected to exist and hold either nothing or
        // equipment.
        if (m_bIsEquipUpgradeUI == false)
        {
            return;
        }

        IEquipmentSys itEquipmentSys = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);

        int count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;
        List<CyteTia.IconBox> lstGrenderEquip = new List<CyteTia.IconBox>();
        List<CyteTia.IconBox> lstOppositeEquip = new List<CyteTia.IconBox>();
        byte gender = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().Attribute.GetByteAttribute((int)EnmAttribute.EnumGender);
        for (int i = 0; i < count; ++i)
        {
            CyteTia.IconBox iconBox = GetIconBoxFormSlotID(i);
            if (iconBox.Props == null || iconBox.IsDisableIconBox())
            {
                continue;
            }

            GamePropsEquip bagEquip = iconBox.Props as GamePropsEquip;
            if (itEquipmentSys.IsFitHeChengCondition(equipProp, bagEquip))
            {
                if (gender == bagEquip.m_kEquipBaseInfo.Gender || bagEquip.m_kEquipBaseInfo.Gender == 3)
                {
                    lstGrenderEquip.Add(iconBox);
                }
                else
                {
                    lstOppositeEquip.Add(iconBox);
                }
            }
        }

        // Opposite-gender items are clicked first, up to four. For example, 1 opposite and 6
        // matching items leave condSelect = 3, and since 6 > 3 the matching items go through
        // CondSelectEquip with a limit of 3.
        int selectCount = SelectQeuip(ref lstOppositeEquip);
        if (selectCount < 4)
        {
            int condSelect = 4 - selectCount;
            // When the matching items fit in the remaining count they are all clicked without the
            // condition passes.
            if (lstGrenderEquip.Count <= condSelect)
            {
                SelectQeuip(ref lstGrenderEquip, condSelect);
            }
            else
            {
                CondSelectEquip(equipProp, ref lstGrenderEquip, condSelect);
            }
        }
    }
    /// <summary>
    /// 一键合成的条件逻辑选择装备
    /// </summary>
    /// <param name="mainEquip">主装备</param>
    /// <param name="bagEquip">当前装备背包中的装备</param>
    /// <param name="conType"></param>
    /// <returns></returns>
    private bool isNeedSelect(GamePropsEquip mainEquip, GamePropsEquip bagEquip, EnmOptSelectCon conType)
    {
        // Tells whether bagEquip should be picked under one criterion; a null item on either side
        // returns false.
        if (mainEquip == null || bagEquip == null)
        {
            return false;
        }
        switch (conType)
        {
            case EnmOptSelectCon.AttakType:
                {
                    // For AttakType, only physical, magic and their suite types can be picked, and
                    // only when their type differs from the main item's. A suite counts as the
                    // same type only when the main item is the plain type. For example, main
                    // PHYSICAL_ATTACK with bag PhysicalSuiteEquip gives false, while main
                    // PhysicalSuiteEquip with bag PHYSICAL_ATTACK gives true.
                    byte bagType = bagEquip.m_kEquipBaseInfo.Attribute;
                    switch (bagType)
                    {
                        case (byte)EnmEquipAttributeType.PHYSICAL_ATTACK:
                        case (byte)EnmEquipAttributeType.PhysicalSuiteEquip:
                        case (byte)EnmEquipAttributeType.MAGIC:
                        case (byte)EnmEquipAttributeType.MagicSuiteEquip:
                            {
                                byte mainType = mainEquip.m_kEquipBaseInfo.Attribute;
                                if (mainType == bagType)
                                {
                                    return false;
                                }
                                if (mainType == (byte)EnmEquipAttributeType.PHYSICAL_ATTACK &&
                                    bagType == (byte)EnmEquipAttributeType.PhysicalSuiteEquip)
                                {
                                    return false;
                                }
                                if (mainType == (byte)EnmEquipAttributeType.MAGIC &&
                                    bagType == (byte)EnmEquipAttributeType.MagicSuiteEquip)
                                {
                                    return false;
                                }
                                return true;
                            }
                        default:
                            return false;
                    }

                }
            case EnmOptSelectCon.SubWeapon:
                {
                    IGamePropsSys itPropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                    // Picks the item when the props system reports it as a different sub weapon
                    // from the hero's current gear.
                    if (itPropsSys.CompareWithCurEquip(bagEquip) == CyteTia.eCompareResult.DiffSubweapon)
                    {
                        return true;
                    }
                    return false;
                }

            case EnmOptSelectCon.PartLevel:
                {
                    // Picks the item when its LevelSec is no higher than the main item's.
                    return bagEquip.LevelSec <= mainEquip.LevelSec;
                }
            case EnmOptSelectCon.NoRecommend:
                {
                    IGamePropsSys itPropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                    if (itPropsSys != null && itPropsSys.CompareWithCurEquip(bagEquip) == CyteTia.eCompareResult.NotRecommend)
                    {
                        return true;
                    }
                    return false;
                }
            case EnmOptSelectCon.ORDER:
                {
                    return true;
                }
            default:
                {
                    return false;
                }
        }
    }
	//约束
    private int ConSelect(GamePropsEquip mainEquip, ref List<CyteTia.IconBox> equList,EnmOptSelectCon con, int maxCount = 4)
    {
        // One selection pass over equList in order. An item is clicked if it meets con, or
        // whenever the list holds no more than maxCount items, and the pass stops at maxCount.
        // Picked items are removed from the list so later passes cannot pick them again. It
        // expects the EquipUpgrade UI to be loaded.
        int iCount = 0;

		CyteTia.IUISys itUISys = (CyteTia.IUISys)GameKernel.Get(EServiceType.UISys);

		GameObject objEquipUpgrade = null;
		objEquipUpgrade = itUISys == null ? null : itUISys.GetUI(UIID.UIID_EquipUpgrade);

		CyteTia.EquipUpgrade equipUpgrade = objEquipUpgrade.GetComponent<CyteTia.EquipUpgrade>();

        List < CyteTia.IconBox > lstSelected = new List<CyteTia.IconBox>();
        for (int i = 0; i < equList.Count; ++i)
        {
            GamePropsEquip bagEquip = equList[i].Props as GamePropsEquip;
           
            if (isNeedSelect(mainEquip, bagEquip, con) || equList.Count <= maxCount)
            {
                lstSelected.Add(equList[i]);
                    equipUpgrade.ClickEquipIcon(equList[i]);
                    iCount++;
                    if (iCount >= maxCount)
                    {
                        break;
                    }
            }
        }

        for (int i = 0; i < lstSelected.Count; i++)
        {
            equList.Remove(lstSelected[i]);
        }
        return iCount;
    }
    //每个位置保留一件装备，
    List<CyteTia.IconBox> KeepOneEquipEveryType(ref List<CyteTia.IconBox> equList)
    {
        // For each equip bag slot value 0 to 9, moves the best item out of equList into the
        // returned reserve list. An item with higher LevelSec wins. On equal LevelSec, higher
        // Quality wins, and otherwise higher FightPower wins even when its Quality is lower. Items
        // mapping to other slot values stay in equList.
        IGamePropsSys itPropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);

        int maxEquip = 10;
        List<CyteTia.IconBox> lstExpect = new List<CyteTia.IconBox>();
        for (int i = 0; i < maxEquip; ++i)
        {
            CyteTia.IconBox iconBox = null;
            //find
            for (int j = 0; j < equList.Count; ++j)
            {
                GamePropsEquip equipProps = equList[j].Props as GamePropsEquip;
                if ((int)(itPropsSys.GetEquipBagSlot(equipProps)) != i)
                {
                    continue;
                }

                if (iconBox == null)
                {
                    iconBox = equList[j];
                }
                else
                {
                    GamePropsEquip bestEquipProps = iconBox.Props as GamePropsEquip;
                    if (equipProps.LevelSec > bestEquipProps.LevelSec)
                    {
                        iconBox = equList[j];
                    }
                    else if (equipProps.LevelSec == bestEquipProps.LevelSec)
                    {
                        if (bestEquipProps.Quality < equipProps.Quality)
                        {
                            iconBox = equList[j];
                        }
                        else if (bestEquipProps.FightPower < equipProps.FightPower)
                        {
                            iconBox = equList[j];
                        }
                    }
                }
            }
            if (iconBox != null)
            {
                lstExpect.Add(iconBox);
                equList.Remove(iconBox);
            }
        }

        return lstExpect;
    }
    //有条件的选择装备，剩余的按照等级品级评分这种
    private int CondSelectEquip(GamePropsEquip mainEquip, ref List<CyteTia.IconBox> equList, int maxCount = 4)
    {
        // Condition-driven selection. One item per slot is held back in reserve, and the rest is
        // sorted ascending by LevelSec, Quality, FightPower, then WearPos, so the weakest come
        // first. The passes then run in order: SubWeapon, AttakType, NoRecommend, ORDER over the
        // rest, and finally ORDER over the reserve, each using the remaining budget. For example,
        // with a limit of 3, passes yielding 1, 0, 1 and 1 reach 3 and leave the reserve
        // untouched.
        List<CyteTia.IconBox> lstExpect = KeepOneEquipEveryType(ref equList);

        equList.Sort(delegate(CyteTia.IconBox A, CyteTia.IconBox B)
            {
                GamePropsEquip equipA = A.Props as GamePropsEquip;
                GamePropsEquip equipB = B.Props as GamePropsEquip;
                if (equipA.LevelSec != equipB.LevelSec)
                {
                    return equipA.LevelSec - equipB.LevelSec;
                }
                if (equipA.Quality != equipB.Quality)
                {
                    return equipA.Quality - equipB.Quality;
                }
                if (equipA.FightPower != equipB.FightPower)
                {
                    return equipA.FightPower - equipB.FightPower;
                }
				if (equipA.m_kEquipBaseInfo.WearPos != equipB.m_kEquipBaseInfo.WearPos)
				{
					return equipA.m_kEquipBaseInfo.WearPos - equipB.m_kEquipBaseInfo.WearPos;
				}
                return 0;
            }
        );

        // totalCnt starts at 0, so the first pass always runs when maxCount is positive.
        int totalCnt = 0;

        //每个部位技能等级自己进行筛选
        if (totalCnt < maxCount)
        {
            totalCnt += ConSelect(mainEquip, ref equList, EnmOptSelectCon.SubWeapon, maxCount - totalCnt);
        }
        //优先选择攻击类型符合的
        if(totalCnt < maxCount)
		{
			// 合成对比装备做系别判断
			IGamePropsSys kGmpropsSys = (IGamePropsSys)GameKernel.Get( EServiceType.GamePropsSys );
			GamePropsEquip kHeChengEquip = null;
			if ( kGmpropsSys != null )
				kHeChengEquip = kGmpropsSys.GetProps(EnmBagType.BAG_TYPE_EQUIP,  (int)EnmWearPack.WEAR_PACK_ARMS ) as GamePropsEquip ;
			if ( kHeChengEquip != null )
			{
				totalCnt += ConSelect(kHeChengEquip, ref equList, EnmOptSelectCon.AttakType, maxCount - totalCnt);
			}
			else
			{
				totalCnt += ConSelect(mainEquip, ref equList, EnmOptSelectCon.AttakType, maxCount - totalCnt);
			}			
		}

        if (totalCnt < maxCount)
        {
            totalCnt += ConSelect(mainEquip, ref equList, EnmOptSelectCon.NoRecommend, maxCount - totalCnt);
        }
        //首先判断是否有符合职业值得，
        if (totalCnt < maxCount)
        {
            totalCnt += ConSelect(mainEquip, ref equList, EnmOptSelectCon.ORDER, maxCount - totalCnt);
        }


        //从剩余的装备中在每个位置选择出了一件剩下的装备外，从高品阶高星级开始选择
        if (totalCnt < maxCount)
        {
            totalCnt += ConSelect(mainEquip, ref lstExpect, EnmOptSelectCon.ORDER, maxCount - totalCnt);
        }
        return totalCnt;
    }

    //直接选择装备
    private int SelectQeuip(ref List<CyteTia.IconBox> equList, int maxCount = 4)
    {
        // Clicks the first maxCount items in list order and returns the count clicked. It returns
        // 0 when the EquipUpgrade UI is not loaded, and it does not remove items from the list.
        int iCount = 0;
		var itUISys = (CyteTia.IUISys)GameKernel.Get(EServiceType.UISys);

		GameObject objEquipUpgrade = null;
		objEquipUpgrade = itUISys == null ? null : itUISys.GetUI(UIID.UIID_EquipUpgrade);
        for (int i = 0; i < equList.Count; ++i)
        {
            if (objEquipUpgrade != null)
            {
                CyteTia.EquipUpgrade equipUpgrade = objEquipUpgrade.GetComponent<CyteTia.EquipUpgrade>();
                equipUpgrade.ClickEquipIcon(equList[i]);
                iCount++;
                if (iCount >= maxCount)
                {
                    break;
                }
            }
        }
        return iCount;
    }

    /// <summary>
    /// 根据indx索引找到slot不为默认值的物品
    /// </summary>
    /// <param name="iIndex"></param>
    public CyteTia.IconBox GetIconBoxLogicIndex(int iIndex)
    {
        // Finds a box by the bag slot it shows, not by grid position; a linear scan returns the
        // first match, or null. Every grid position must have a box.
        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox iconBox = GetIconBoxFormSlotID(i);
            if (iIndex == iconBox.SlotIndex)
            {
                return iconBox;
            }
        }
        return null;
    }
    //获取对应的索引所在的page，-1代表没有找到！
    public int GetIconBoxPage(int iSlot)
    {
        // Returns the page holding the box that shows iSlot, computed as grid position /
        // ms_iIconboxNumPerPage, or -1 if no box shows it.
        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox iconBox = GetIconBoxFormSlotID(i);
            if (iSlot == iconBox.SlotIndex)
            {
                return i / CyteTia.PackBag.ms_iIconboxNumPerPage;
            }
        }
        return -1;
    }

    /// <summary>
    /// For every box whose item has config ID cfgId, and the same bind status unless ignorBind is
    /// set, the box is either enabled with the active mode's click type or disabled.
    /// </summary>
    public void EnableIBByCfgIDAndBindStatus(uint cfgId, int bindStatus, bool ignorBind, bool enable)
    {
        for (int i = 0, count = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage; i < count; ++i)
        {
            CyteTia.IconBox iconBox = GetIconBoxFormSlotID(i);
            if (iconBox != null && iconBox.Props != null && iconBox.Props.ItemConfigID == cfgId)
            {
                if (ignorBind || iconBox.Props.BindStatus == bindStatus)
                {
                    if (enable)
                    {
                        if (m_bIsHeCheng)
                        {
                            iconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_BagHeCheng);
                        }
                        else if (m_bIsFuse)
                        {
                            iconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_Fuse);
                        }
                        else if (m_bIsDismantle)
                        {
                            iconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_Dismantle);
                        }
                        else if (m_bIsGoodsDispart)
                        {
                            iconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_GoodsDispart);
                        }
                        else
                        {
                            iconBox.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_EquipUpgrade);
                        }

                    }
                    else
                    {
                        iconBox.DisableIconBox();
                    }
                }
                
            }
        }
    }


    /// <summary>
    /// Total grid positions: pages times boxes per page, the same bound that the slot walks use.
    /// </summary>
    public int GetTotalIconBoxInBag()
    {
        return PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;
    }

    /// <summary>
    /// Picks a bag item for sale. A high-quality item first gets an OK/Cancel confirmation, which
    /// passes the box to DoSelect; other items go straight to DoSelect. An empty box or a missing
    /// service is ignored.
    /// </summary>
    public void SelectIconBoxToSellAsBindSilver(CyteTia.IconBox iconBox)
	{
        if (iconBox == null || iconBox.Props == null)
        {
            return;
        }

        IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
        if (itConsignmentSys == null)
        {
            return;
        }


        IGameTextManager itGameText = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
        if (itConsignmentSys.IsHighQualityProps(iconBox.Props))
		{
			string sGameText = string.Empty;
			itGameText.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_SELL_BIND_SILVER_CONFIRM, out sGameText);

            var itMbSys = GameKernel.Get<UISys>(EServiceType.UISys);
            if (itMbSys != null)
            {
				itMbSys.NotifyMessage(
					ENMMessageBoxType.OK_CANCEL,
					sGameText,
					true,
					DoSelect,
					iconBox,
					null,
					null,
					false,
					true, 30, null, null, false, null, true, 0);
            }
		}
		else
		{
			DoSelect(iconBox);
		}
	}
    /// <summary>
    /// Adds the box's slot to the sale selection unless the list already holds one to-sell page of
    /// entries, ms_iIconboxNumPerPage, in which case a count message is shown. The dictionary gets
    /// each slot once; then the box is disabled and the to-sell grid and total are redrawn.
    /// </summary>
    private void DoSelect(object o)
    {
        IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
        if (itConsignmentSys == null)
        {
            return;
        }
        IGameTextManager itGameText = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
        
        CyteTia.IconBox iconBox = (CyteTia.IconBox)o;
        var toSellList = itConsignmentSys.GetToSellList();
        if (toSellList != null && toSellList.Count >= PackBag.ms_iIconboxNumPerPage)
        {
            if (itGameText != null)
                {
                    itGameText.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_SELL_BIND_SILVER_COUNT);
                }
                return;
        }
        if (m_selectedToSellBoxDic != null && !m_selectedToSellBoxDic.ContainsKey(iconBox.SlotIndex))
        {
            m_selectedToSellBoxDic.Add(iconBox.SlotIndex, iconBox);
        }
        itConsignmentSys.AddToSellList(iconBox.SlotIndex);
        iconBox.DisableIconBox();
        UpdateToSellItemList();
        UpdateSellBindSilverValue();
    }
	public void CloseBag()
	{

	}
	/// <summary>
	///  点击出售按钮
	/// </summary>
	public void OnConfirmSell()
	{
        // Sends the sale. An empty list shows a message, a list holding high-quality items asks
        // for confirmation first, and any other list is requested at once.
        IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
        IGameTextManager itGameText = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
        if (itConsignmentSys != null && itGameText != null)
        {
            var itemGidList = itConsignmentSys.GetToSellList();
            if (itemGidList == null || itemGidList.Count <= 0)
            {
                if (itGameText != null)
                {

                    itGameText.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_SELL_AS_SILVER);
                }
                return;
            }
            if (itConsignmentSys.ContainHighQualityProps())
            {
                string sGameText = string.Empty;
                itGameText.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_SELL_BIND_SILVER_CONFIRM, out sGameText);

                var itMbSys = GameKernel.Get<UISys>(EServiceType.UISys);
                if (itMbSys != null)
                {
                    itMbSys.NotifyMessage(
                        ENMMessageBoxType.OK_CANCEL,
                        sGameText,
                        true,
                        OnConfirmSellAsBindSilver,
                        null,
                        null,
                        null,
                        false,
                        true, 30, null, null, false, null, true, 0);
                }
            }
            else
            {
                itConsignmentSys.ReqSellItemToBindSilver();
            }
        }
	}
	/// <summary>
	/// OK callback of the sale confirmation; sends the sell request.
	/// </summary>
	private void OnConfirmSellAsBindSilver(object o)
	{
        IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
        if (itConsignmentSys != null)
        {
            itConsignmentSys.ReqSellItemToBindSilver();
        }
	}
	/// <summary>
	/// Re-enables the bag box of every listed slot with the select-and-show-tips click type; slots
	/// missing from the dictionary are skipped by EnableBagIconBox.
	/// </summary>
	private void EnableAllBagIconBox()
	{
        IConsignmentSys itConsignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
		if (itConsignmentSys != null)
		{
            var itemGidList = itConsignmentSys.GetToSellList();
            for (int i = 0; i < itemGidList.Count; ++i)
            {
                EnableBagIconBox(itemGidList[i], CyteTia.EnmuIconClickEventType.IconClick_SelectAndShowTips);
            }
		}
	}
	/// <summary>
	/// Re-enables the bag box recorded for slot; a slot that was never picked, or a cleared
	/// dictionary, is ignored.
	/// </summary>
	private void EnableBagIconBox(int slot, CyteTia.EnmuIconClickEventType clickType)
	{
		if (m_selectedToSellBoxDic == null)
		{
			return;
		}
		CyteTia.IconBox kIconBox = null;
		m_selectedToSellBoxDic.TryGetValue(slot, out kIconBox);

		if (kIconBox == null)
		{
			return;
		}

		kIconBox.EnableIconBox(clickType);
	}
	/// <summary>
	/// Sums sell money times stack count over the picked slots, skipping slots that are now empty;
	/// for example, stacks of 10×3 and 25×1 give 55. The text is hidden when the sum is zero or
	/// less.
	/// </summary>
	private void UpdateSellBindSilverValue()
	{
        IGamePropsSys itPropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if (itPropsSys == null)
        {
            return;
        }
        int sellSilver = 0;
		if (m_selectedToSellBoxDic != null)
		{
			var gidEnumerator = m_selectedToSellBoxDic.GetEnumerator();
			while (gidEnumerator.MoveNext())
			{
                CyteTia.GameProps kGameProps = itPropsSys.GetProps(EnmBagType.BAG_TYPE_PROP, gidEnumerator.Current.Key);
                if (kGameProps != null)
				{
					sellSilver += kGameProps.PropsSellMoney * kGameProps.Count;
				}
			}
		}
		if (m_kSellBindSilverValue != null)
		{
            if (sellSilver <= 0)
            {
                m_kSellBindSilverValue.gameObject.SetActive(false);
            }
            else
            {
                m_kSellBindSilverValue.gameObject.SetActive(true);
                m_kSellBindSilverValue.text = CyteTia.TextUtility.GetSilverStr(sellSilver);
            }
		}
	}
    /// <summary>
    /// Scrolls to a page index, such as one returned by GetIconBoxPage; it does nothing without a
    /// scroll view.
    /// </summary>
    public void JumpToBagPage(int index)
    {
        if (m_YLScrollView != null)
        {
            m_YLScrollView.ScrollToPage(index);
        }
    }
	#endregion
}
