/*
 * Drives a Unity panel for putting a bag item, a gold amount or a silver amount up for
 * consignment. Start fills the gold and silver rows and the bag item grid, reads durations and
 * fees from IConsignmentSys, freezes the inputs with ResetInfo(true), and then subscribes to item
 * selection and hero money changes through Initialize. OnDestroy undoes those subscriptions
 * through UnInitialize. Choosing a bag item (SetGamePropsInfo) or a money row (OnClickGoldItem,
 * OnClickSilverItem) sets m_count and m_maxCount and unfreezes the inputs. Buttons and input
 * fields then edit the count and price, and each of these paths ends in UpdateToSellInfoText.
 * Confirming opens an OK/Cancel box whose OK callback sends a request chosen by
 * ConsignSellTab.CurSellTabID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    /// <summary>
    /// Unity calls Awake before Start, so the icon grids that Awake collects are ready when Start
    /// fills the bag list through ShowConsignableItemList.
    /// </summary>
    public class ConsignmentSelectItemView : MonoBehaviour
    {
        /// <summary>
        /// Shown in place of itemToSellObject when no bag prop passes CanBeShown.
        /// </summary>
        public Text noItemToSellTxt;

        /// <summary>
        /// Selected bag item. UpdateItemInfoAfterSell subtracts the sold count from its Count
        /// directly.
        /// </summary>
        GameProps gameprop;

        /// <summary>
        /// Bag slot and bag type of the selected item, sent back unchanged in
        /// ReqAddConsignmentItem.
        /// </summary>
        int m_bagSlot;
        net.EnmBagType m_bagType;

        public GameObject itemToSellObject = null;

        public GameObject ToSellIconCellRoot = null;
        /// <summary>
        /// The static m_toSellIconGridNum is initialised before any instance exists, so this array
        /// has 9 entries. Awake fills them, and entries stay null when the root has fewer grid
        /// children.
        /// </summary>
        YLIconGrid[] m_ToSellIconGridList = new YLIconGrid[m_toSellIconGridNum];

        //翻页
        public YLScrollView toSellScrollView = null;
        public Text toSellItemPageTxt;

		/// <summary>
		/// 16 boxes per grid times 9 grids gives the 144 bag slots scanned by
		/// ShowConsignableItemList.
		/// </summary>
		static readonly int m_IconboxNumPerPage = 16;
		static readonly int m_toSellIconGridNum = 9;

		public GameObject goItemRight;
		public GameObject goGoldRight;
		public GameObject goSilverRight;

        /// <summary>
        /// Static, so the value is shared by every instance and kept after the panel is destroyed.
        /// It is -1 until a gold or silver row is clicked, and then holds that row's index from
        /// GetClickIndex.
        /// </summary>
        static int curMoneyIndex = -1;
        public static int GetMoneyIndex()
        {
            return curMoneyIndex;
        }

        /// <summary>
        /// Amount lists taken from IConsignmentSys by InitGoldnSilverList. They decide how many
        /// gold and silver rows are active.
        /// </summary>
        List<int> m_SilverConf = new List<int>();
        List<int> m_GoldConf = new List<int>();

        /// <summary>
        /// goldList needs at least as many entries as the gold list. silverList needs one more than
        /// the silver list, because InitGoldnSilverList adds an extra "other amount" row after the
        /// configured ones.
        /// </summary>
        public ConsignSimpleItem[] goldList;
        public ConsignSimpleItem[] silverList;

        /// <summary>
        /// True for a white item whose consignment type falls in the ride-equip group. It raises
        /// the price cap to 999999 and the first price field cap to 9999.
        /// </summary>
        bool m_bIsRideItem;

        public Button increaseCountBtn;
        public Button decreaseCountBtn;
        public Button maxCountBtn;
        public Button ConfirmSellBtn;

        public InputField countItemInputField;
        public InputField countSilverInputField;
        public InputField priceItemInputField0;
        public InputField priceItemInputField1;
        public InputField priceGoldInputField0;
        public InputField priceGoldInputField1;
        public InputField priceSilverInputField0;

        public CurrencyUnit totalPriceCurrency;
        public CurrencyUnit taxCurrency;

        /// <summary>
        /// m_price is the working price. The item and gold fields split it into m_price0 and
        /// m_price1, recombined as m_price0 * 100 + m_price1; for example 3 and 25 give 325.
        /// </summary>
        int m_price;
        int m_price0;
        int m_price1;
        int m_count = 1;
        int m_maxCount;
        /// <summary>
        /// Not assigned in this class, so the lower price bound stays at 0.
        /// </summary>
        int m_minPrice;
        int m_maxPrice = ConsignmentCommDef.PRE_DEFINED_MAX_PRICE;
        /// <summary>
        /// Fixed fee for the chosen duration, from GetAddItemFixedFee. It is shown as the tax as it
        /// is, without scaling by price or count.
        /// </summary>
        int m_taxAbsValue;

        public Text goTime0;
        public Text goTime1;
        public Text goTime2;
        public Text taxTip;

        /// <summary>
        /// Duration sent with every request. It defaults to 12 and changes only through
        /// OnToggleTime.
        /// </summary>
        int time = 12;
        /// <summary>
        /// Start overwrites these defaults with GetConsignTime(0..2) when the consignment system
        /// exists.
        /// </summary>
        int[] times = new int[] { 12, 24, 36 };

        public GameObject goItemLeft;
        public GameObject goGoldLeft;
        public GameObject goSilverLeft;

        public Text Name;
        public Text tx_Own;
        public PropsCommonAttrDescInfo propsCommAttr;
        public GameObject others;
        public GameObject startPos;
        public GameObject endPos;
        public GameObject goEffect;
        public Text noItemTips;

        /// <summary>
        /// UnInitialize runs first because it still needs the input fields to remove their
        /// listeners. The references are nulled only after that.
        /// </summary>
        void OnDestroy()
        {
            UnInitialize();
            noItemToSellTxt = null;
            gameprop = null;

            itemToSellObject = null;
            ToSellIconCellRoot = null;
            if (m_ToSellIconGridList != null)
            {
                for (int i = 0; i < m_ToSellIconGridList.Length; i++)
                {
                    m_ToSellIconGridList[i] = null;
                }
            }
            m_ToSellIconGridList = null;
            toSellScrollView = null;
            toSellItemPageTxt = null;

            goItemRight = null;
            goGoldRight = null;
            goSilverRight = null;

            if (goldList != null)
            {
                for (int i = 0; i < goldList.Length; i++)
                {
                    goldList[i] = null;
                }
            }
            goldList = null;

            if (silverList != null)
            {
                for (int i = 0; i < silverList.Length; i++)
                {
                    silverList[i] = null;
                }
            }
            silverList = null;
            increaseCountBtn = null;
            decreaseCountBtn = null;
            maxCountBtn = null;
            ConfirmSellBtn = null;
            countItemInputField = null;
            countSilverInputField = null;
            priceItemInputField0 = null;
            priceItemInputField1 = null;
            priceGoldInputField0 = null;
            priceGoldInputField1 = null;
            priceSilverInputField0 = null;
            totalPriceCurrency = null;
            taxCurrency = null;
            goTime0 = null;
            goTime1 = null;
            goTime2 = null;
            taxTip = null;
            goItemLeft = null;
            goGoldLeft = null;
            goSilverLeft = null;
            Name = null;
            tx_Own = null;
            propsCommAttr = null;
            others = null;
            startPos = null;
            endPos = null;
            goEffect = null;
            noItemTips = null;

        }

        /// <summary>
        /// bFreeze true disables every button and input field and greys the four buttons. bFreeze
        /// false re-enables them and hides noItemTips. Both modes reset prices to 0 and count and
        /// max to 1, clear the name and owned text, optionally clear the icon, and redraw the
        /// fields.
        /// </summary>
        public void ResetInfo(bool bFreeze = false, bool bClearIcon = true)
        {
            IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);

            if (bFreeze)
            {
                increaseCountBtn.interactable = false;
                decreaseCountBtn.interactable = false;
                ConfirmSellBtn.interactable = false;
                maxCountBtn.interactable = false;
                countItemInputField.interactable = false;
                countSilverInputField.interactable = false;
                priceItemInputField0.interactable = false;
                priceItemInputField1.interactable = false;
                priceGoldInputField0.interactable = false;
                priceGoldInputField1.interactable = false;
                priceSilverInputField0.interactable = false;

                // The grey tint is applied only when the UI system service is available;
                // interactable is set either way.
                if (pUISys != null)
                {
                    UI_Utl.SetButtonGrey(increaseCountBtn.gameObject, true);
                    UI_Utl.SetButtonGrey(decreaseCountBtn.gameObject, true);
                    UI_Utl.SetButtonGrey(ConfirmSellBtn.gameObject, true);
                    UI_Utl.SetButtonGrey(maxCountBtn.gameObject, true);

                }
            }
            else
            {
                increaseCountBtn.interactable = true;
                decreaseCountBtn.interactable = true;
                ConfirmSellBtn.interactable = true;
                maxCountBtn.interactable = true;
                countItemInputField.interactable = true;
                countSilverInputField.interactable = true;
                priceItemInputField0.interactable = true;
                priceItemInputField1.interactable = true;
                priceGoldInputField0.interactable = true;
                priceGoldInputField1.interactable = true;
                priceSilverInputField0.interactable = true;
                noItemTips.gameObject.SetActive(false);

                if (pUISys != null)
                {
                    UI_Utl.SetButtonGrey(increaseCountBtn.gameObject, false);
                    UI_Utl.SetButtonGrey(decreaseCountBtn.gameObject, false);
                    UI_Utl.SetButtonGrey(ConfirmSellBtn.gameObject, false);
                    UI_Utl.SetButtonGrey(maxCountBtn.gameObject, false);

                }
            }

            // Resetting all three price parts together keeps m_price equal to m_price0 * 100 +
            // m_price1 again.
            m_price = 0;
            m_price0 = 0;
            m_price1 = 0;
            m_count = 1;
            m_maxCount = 1;
            Name.text = string.Empty;
            tx_Own.text = string.Empty;
            if (bClearIcon)
            {
                propsCommAttr.propsIcon.Clear();
            }

            UpdateToSellInfoText();
        }

        // Use this for initialization
        void Start()
        {
            // Money rows are built before the icons are set, and the bag grid is filled before the
            // item tab becomes current. tipType is made to match the shared tab ID so that the
            // first totals use the item formula.
            InitGoldnSilverList();
            InitGoldnSilverIcon();
            UpdateRoleConsignableItemList();
            ConsignSellTab.CurSellTabID = EN_ConsignSell.ITEM;
            tipType = ConsignSellTab.CurSellTabID;
            InitItemInfo();

            IConsignmentSys pSys = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pSys != null)
            {
                times[0] = pSys.GetConsignTime(0);
                times[1] = pSys.GetConsignTime(1);
                times[2] = pSys.GetConsignTime(2);
                goTime0.text = times[0] + "小時";
                goTime1.text = times[1] + "小時";
                goTime2.text = times[2] + "小時";
                // Index 0 matches the first duration, which is the default value of time.
                m_taxAbsValue = pSys.GetAddItemFixedFee(0);

                float _tax = 0;
                // This overwrites the tip text that InitItemInfo set a few lines earlier, so after
                // Start the tip shows the GetBuyItemFee rate. The fraction is shown as a
                // percentage; for example 0.05 becomes "5%".
                pSys.GetBuyItemFee(ref _tax);
                if (Singleton<GameTextManager>.Instance != null)
                {
                    Singleton<GameTextManager>.Instance.SetCustomStringData(1, _tax * 100 + "%");
                    string _tip = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_CONSIGN_TAX_TIP);
                    taxTip.text = _tip;
                }
            }
            // Inputs stay frozen until an item or a money row is chosen.
            ResetInfo(true);
            Initialize();

            // DoEffect flies its effect from the item icon towards endPos, so endPos is placed on
            // the sold-list button.
            endPos.transform.position = ShopCenterMainUI.GetShopCenterMainUI().consignmentUI.btnSaledList.transform.position;
        }

        /// <summary>
        /// Shows the item panel on the left and fills the tax tip from the item listing fee rate.
        /// </summary>
        void InitItemInfo()
        {
            goItemLeft.SetActive(true);
            goGoldLeft.SetActive(false);
            goSilverLeft.SetActive(false);

            IConsignmentSys pSys = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pSys != null)
            {
                float _tax = 0;
                pSys.GetAddItemFee(ref _tax);
                if (Singleton<GameTextManager>.Instance != null)
                {
                    Singleton<GameTextManager>.Instance.SetCustomStringData(1, _tax * 100 + "%");
                    string _tip = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_CONSIGN_TAX_TIP);
                    taxTip.text = _tip;
                    taxTip.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Keeps the name hidden until a gold row is clicked. Count and max are reset to 1 before
        /// the gold fee rate is written into the tip.
        /// </summary>
        void InitGoldInfo() 
        {
            goItemLeft.SetActive(false);
            goGoldLeft.SetActive(true);
            goSilverLeft.SetActive(false);

            Name.gameObject.SetActive(false);
            m_count = 1;
            m_maxCount = 1;

            IConsignmentSys pSys = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pSys != null)
            {
                float _tax = 0;
                pSys.GetAddGoldFee(ref _tax);
                if (Singleton<GameTextManager>.Instance != null)
                {
                    Singleton<GameTextManager>.Instance.SetCustomStringData(1, _tax * 100 + "%");
                    string _tip = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_CONSIGN_TAX_TIP);
                    taxTip.text = _tip;
                    taxTip.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Silver listings show no tax tip, so both the tip and the name are hidden.
        /// </summary>
        void InitSilverInfo() 
        {
            goItemLeft.SetActive(false);
            goGoldLeft.SetActive(false);
            goSilverLeft.SetActive(true);

            Name.gameObject.SetActive(false);
            taxTip.gameObject.SetActive(false);
        }


        /// <summary>
        /// Handler for IConsignmentSys.OnSelectItem, subscribed in Initialize. A null prop is
        /// ignored, and all the previous state is kept in that case.
        /// </summary>
        public void SetGamePropsInfo(net.EnmBagType bagType, int slot, GameProps gameProps)
        {
            if (gameProps == null) return;
		
            m_bagType = bagType;
            m_bagSlot = slot;
            var gamePropsItem = gameProps as GamePropsItem;
            // ConsignmentType / 10 uses integer division to group types by tens; for example 53
            // and 57 both give 5 and are compared with the ride-equip type.
            m_bIsRideItem = gamePropsItem != null ? gamePropsItem.Color == (sbyte)ItemBodyDef.ITEM_COLOR.ITEM_COLOR_WHITE
                && gamePropsItem.ConsignmentType / 10 == (int)EN_CONSIGNMENT_TYPE.EN_CONSIGNMENT_TYPE_RideEquip : false;
            // ResetInfo(false) unlocks the inputs but sets the count to 1. The full stack count is
            // applied right after it.
            ResetInfo(false);
		
            gameprop = gameProps;
        
            m_maxCount = gameProps.Count;

            IGameTextManager pManager = Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (pManager != null)
            {
                pManager.SetCustomStringData(1, m_maxCount.ToString());
                tx_Own.text = pManager.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_PROPERTY);

			}


            // The count starts at the whole stack. Count controls stay enabled only when the stack
            // holds more than one, so a single item keeps count 1 with its buttons greyed.
            m_count = m_maxCount;
            UpdateCountStatusByCount(m_maxCount > 1);
        
            Name.gameObject.SetActive(true);

            if (propsCommAttr != null)
            {
                propsCommAttr.Show(gameProps, false);
                propsCommAttr.propsIcon.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
            }

		
            UpdateToSellInfoText();
        }

        #region Click
        /// <summary>
        /// At the limit the count is clamped and a "max reached" message is shown instead of a
        /// redraw.
        /// </summary>
        public void OnClickIncreaseCountBtn()
        {
            if (m_count >= m_maxCount)
            {
                m_count = m_maxCount;
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MAX_COUNT);
                return;
            }

            m_count = Mathf.Min(m_count + 1, m_maxCount);
            UpdateToSellInfoText();
        }

        /// <summary>
        /// Mirror of the increase handler with a floor of 1.
        /// </summary>
        public void OnClickDecreaseCountBtn()
        {
            if (m_count <= 1)
            {
                m_count = 1;
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MIN_COUNT);
                return;
            }

            m_count = Mathf.Max(1, m_count - 1);
            UpdateToSellInfoText();
        }

        /// <summary>
        /// Steps m_price by 1 without touching m_price0 or m_price1. Only the silver price field
        /// and the totals show the change.
        /// </summary>
        public void OnClickIncreasePriceBtn()
        {
            int maxPrice = m_bIsRideItem ? 999999 : m_maxPrice;
            if (m_price >= maxPrice)
            {
                m_price = maxPrice;
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MAX_PRICE);
                return;
            }

            m_price += 1;
            UpdateToSellInfoText();
        }

        public void OnClickDecreasePriceBtn()
        {
            if (m_price <= m_minPrice)
            {
                m_price = m_minPrice;
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MIN_PRICE);
                return;
            }

            m_price -= 1;
            UpdateToSellInfoText();
        }
        /// <summary>
        /// Leaves everything as it is when m_count is exactly 99. Otherwise it jumps the count to
        /// m_maxCount.
        /// </summary>
        public void OnClickMaxBtn()
        {
            if (m_count == 99)
                return;
            m_count = m_maxCount;
            UpdateToSellInfoText();
        }

		/// <summary>
		/// Builds the confirm text and opens an OK/Cancel box. OK calls OnConfirmBuy, and no cancel
		/// callback is passed.
		/// </summary>
		public void OnClickConfirmSellBtn()
		{	
			IUISys pUISys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
			IGameTextManager pManager = Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
			if (pUISys == null || pManager == null)
				return;

			string _tip = string.Empty;
			//0元和0金上架物品请求已被服务器屏蔽。
			if (m_price == 0)
			{
				pManager.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_NO_PRICE, out _tip);
				pUISys.PopupMessage(_tip);
				return;
			}

			// Item and gold totals are m_price * 100 * m_count in silver units; for example price
			// 325 and count 2 give 65000. Silver totals are m_price * m_count in bound-gold units.
			// Money listings always report a count of 1.
			string price;
			int shownCount = 0;
			// item
			if (ConsignSellTab.CurSellTabID == EN_ConsignSell.ITEM)
			{
				price = TextUtility.GetPriceNumStr(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER, (int)m_price * 100 * m_count) + TextUtility.GetCurrencyTypeStr(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER);
				shownCount = m_count;
			}
			// gold
			else if (ConsignSellTab.CurSellTabID == EN_ConsignSell.GOLD)
			{
				price = TextUtility.GetPriceNumStr(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER,(int)m_price * 100 * m_count) + TextUtility.GetCurrencyTypeStr(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER);
				shownCount = 1;
			}
			else
			{
				// silver
				price = TextUtility.GetPriceNumStr(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD, (int)m_price  * m_count) + TextUtility.GetCurrencyTypeStr(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD);
				shownCount = 1;
			}
			// Slots 1 to 3 fill the price, count and name placeholders of the confirm template.
			pManager.SetCustomStringData(1, price);
			pManager.SetCustomStringData(2, shownCount.ToString());
			pManager.SetCustomStringData(3, Name.text);
			pManager.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_CONSIGN_CONFIRM, out _tip);
			pUISys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, _tip, true, OnConfirmBuy);
		}

        /// <summary>
        /// Reads the tab ID again at confirm time, so the request follows the current tab. The
        /// message box argument is ignored.
        /// </summary>
        void OnConfirmBuy(object o)
        {
            IConsignmentSys pSys = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pSys != null)
            {
                // item
                if (ConsignSellTab.CurSellTabID == EN_ConsignSell.ITEM)
                {
                    // Items send the per-unit price scaled by 100, not the total.
                    pSys.ReqAddConsignmentItem(m_bagType, m_bagSlot, m_count, (int)m_price * 100, time);
                }
                // gold
                else if (ConsignSellTab.CurSellTabID == EN_ConsignSell.GOLD)
                {
                    // A gold row set m_count to amount / 100, so m_count * 100 restores the
                    // amount; for example 500 gold gives count 5 and then amount 500. The price
                    // sent is the full total.
                    pSys.ReqAddConsignmentMoneyItem(net.EnmMoneyType.ENM_MONEY_TYPE_GOLD, m_count * 100, m_price * 100 * m_count, time);
                }
                else
                {
                    // silver
                    pSys.ReqAddConsignmentMoneyItem(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER, (int)m_count * 10000, (int)m_price * m_count, time);
                }
            }
        }

        /// <summary>
        /// Starts the flying effect at the current item icon position. The callback is removed
        /// before it is added, so repeated calls leave only one DoTweenSize subscription.
        /// </summary>
        public void DoEffect()
        {
            startPos.transform.position = propsCommAttr.propsIcon.gameObject.transform.position;

            goEffect.SetActive(true);
            PosTween _pos = goEffect.GetComponent<PosTween>();
            _pos.Startpos = startPos.transform.localPosition;
            _pos.Endpos = endPos.transform.localPosition;
            _pos.m_DelayCallBack -= DoTweenSize;
            _pos.m_DelayCallBack += DoTweenSize;
            _pos.BeginTween();
        }

        /// <summary>
        /// Invoked through PosTween.m_DelayCallBack when the flying effect ends. It plays the scale
        /// tween on the sold-list button.
        /// </summary>
        void DoTweenSize()
        {
            //do big once
            ShopCenterMainUI pShopCenterMainUI = ShopCenterMainUI.GetShopCenterMainUI();
            if (pShopCenterMainUI!= null)
            {
                pShopCenterMainUI.consignmentUI.btnSaledList.GetComponent<ScaleTween>().BeginTween();
            }
        }

        /// <summary>
        /// Closes the message box UI through the UI system.
        /// </summary>
        void OnCancelBuy(object o)
        {
            IUISys pSys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (pSys != null)
            {
                pSys.DestroyUI(UIID.UIID_MessageBox, false);
            }
        }

        /// <summary>
        /// The toggle is identified by comparing it with the parents of the duration labels, and
        /// any other object counts as the third duration. Duration and fee change only when the
        /// toggle turns on, but the fields are redrawn on every call.
        /// </summary>
        public void OnToggleTime(GameObject go)
        {
            IConsignmentSys pSys = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pSys == null)
                return;
            Toggle selected = go.GetComponent<Toggle>();
            if (selected != null)
            {
                if (selected.isOn)
                {
                    if (go == goTime0.transform.parent.gameObject)
                    {
                        
                        time = (int)times[0];
                        m_taxAbsValue = pSys.GetAddItemFixedFee((int)ConsignTime.e_ConsignTime_12);
                    }
                    else if (go == goTime1.transform.parent.gameObject)
                    {
                        time = (int)times[1];
                        m_taxAbsValue = pSys.GetAddItemFixedFee((int)ConsignTime.e_ConsignTime_24);
                    }
                    else
                    {
         
                        time = (int)times[2];
                        m_taxAbsValue = pSys.GetAddItemFixedFee((int)ConsignTime.e_ConsignTime_36);
                    }
                }
                UpdateToSellInfoText();
            }
        }

        /// <summary>
        /// Writes the current state into every count and price field, whichever panel is visible.
        /// It then sets the total and the fixed fee.
        /// </summary>
        void UpdateToSellInfoText()
        {
            countItemInputField.text = m_count.ToString();
            countSilverInputField.text = m_count.ToString();
            priceItemInputField0.text = m_price0.ToString();
            priceItemInputField1.text = m_price1.ToString();
            //添加金条的修改
            priceGoldInputField0.text = m_price0.ToString();
            priceGoldInputField1.text = m_price1.ToString();
            priceSilverInputField0.text = m_price.ToString();
            priceItemInputField0.text = m_price0.ToString();

            if (totalPriceCurrency != null)
            {
                // 银两->金条
                int totalPrice = m_price * m_count;
                if (tipType == EN_ConsignSell.GOLD)
                {
                    totalPriceCurrency.UpdateCurrencyUnit(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER, totalPrice * 100);
                }
                else if (tipType == EN_ConsignSell.SILVER)
                {
                    totalPriceCurrency.UpdateCurrencyUnit(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD, totalPrice);
                }
                else
                {
                    totalPriceCurrency.UpdateCurrencyUnit(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER, totalPrice * 100);
                }
            }
            if (taxCurrency != null)
            {
                int tax = m_taxAbsValue;
                taxCurrency.UpdateCurrencyUnit(ConsignmentCommDef.CONSIGNMENT_CURRENCY_TYPE, tax);
            }
        }

        #endregion

        #region InputField

        /// <summary>
        /// Every listener list is cleared before adding, so calling this again does not stack
        /// handlers. The presence of the whole set is judged only from countItemInputField.
        /// </summary>
        void RegisterInputSubmitCallback()
        {
            if (countItemInputField != null)
            {
                countItemInputField.onValueChange.RemoveAllListeners();
                countItemInputField.onValueChange.AddListener(OnCountInputFieldValueChange);
                // Both count fields share one handler, so editing either one updates m_count.
                countSilverInputField.onValueChange.RemoveAllListeners();
                countSilverInputField.onValueChange.AddListener(OnCountInputFieldValueChange);

                // Gold and item price fields share the split-price handlers. Only the silver field
                // writes m_price directly.
                priceGoldInputField0.onValueChange.RemoveAllListeners();
                priceGoldInputField0.onValueChange.AddListener(OnPriceInputField0ValueChange);
                priceGoldInputField1.onValueChange.RemoveAllListeners();
                priceGoldInputField1.onValueChange.AddListener(OnPriceInputField1ValueChange);

                priceItemInputField0.onValueChange.RemoveAllListeners();
                priceItemInputField0.onValueChange.AddListener(OnPriceInputField0ValueChange);

                priceItemInputField1.onValueChange.RemoveAllListeners();
                priceItemInputField1.onValueChange.AddListener(OnPriceInputField1ValueChange);

                priceSilverInputField0.onValueChange.RemoveAllListeners();
                priceSilverInputField0.onValueChange.AddListener(OnPriceInputFieldValueChange);

            }
        }

        /// <summary>
        /// Clears every listener on these fields, including any that were added outside this class.
        /// </summary>
        void UnRegisterInputSubmitCallback()
        {
            if (countItemInputField != null)
            {
                countSilverInputField.onValueChange.RemoveAllListeners();
                countItemInputField.onValueChange.RemoveAllListeners();

                priceGoldInputField0.onValueChange.RemoveAllListeners();
                priceGoldInputField1.onValueChange.RemoveAllListeners();

                priceItemInputField0.onValueChange.RemoveAllListeners();
                priceItemInputField1.onValueChange.RemoveAllListeners();
                priceSilverInputField0.onValueChange.RemoveAllListeners();
            }
        }

        /// <summary>
        /// An empty string is ignored, so clearing the field keeps the previous count.
        /// </summary>
        void OnCountInputFieldValueChange(string value)
        {
            if (string.IsNullOrEmpty(value))
                return;

            try
            {
                m_count = int.Parse(value);
            }
            catch (FormatException)
            {
                // Non-numeric text becomes 0 and is then raised to 1 by the minimum check below.
                m_count = 0;
            }


            // The maximum is checked first and the minimum second, so the result always ends in
            // the range [1, m_maxCount] while m_maxCount is at least 1.
            if (m_maxCount < m_count)
            {
                m_count = m_maxCount;
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MAX_COUNT);
            }

            if (m_count < 1)
            {
                m_count = 1;
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MIN_COUNT);
            }

            // In silver mode with an editable field, the server is asked for listing info on
            // m_count * 10000; for example 3 becomes 30000.
            if (tipType == EN_ConsignSell.SILVER && countSilverInputField.interactable)
            {
                IConsignmentSys pSys = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
                if (pSys != null)
                {
                    pSys.ReqGetConsignmentAddMoneyInfo(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER, m_count * 10000);
                }

            }

            UpdateToSellInfoText();
        }

        /// <summary>
        /// Sets the whole price from the silver field. It clamps to 999999 for ride items or
        /// m_maxPrice otherwise, then to m_minPrice, with a message in each case.
        /// </summary>
        void OnPriceInputFieldValueChange(string value)
        {
            if (string.IsNullOrEmpty(value))
                return;

            try
            {
                m_price = int.Parse(value);
            }
            catch (FormatException)
            {
                m_price = 0;
            }


            int maxPrice = m_bIsRideItem ? 999999 : m_maxPrice;
            if (m_price > maxPrice)
            {
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MAX_PRICE);
                m_price = maxPrice;
            }

            if (m_price < m_minPrice)
            {
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MIN_PRICE);
                m_price = m_minPrice;
            }


            UpdateToSellInfoText();
        }

        /// <summary>
        /// Handles the first price part, capped at 9999 for ride items or
        /// PRE_DEFINED_MAX_PRICE_DING otherwise. The total is rebuilt as m_price0 * 100 + m_price1.
        /// </summary>
        void OnPriceInputField0ValueChange(string value)
        {
            if (string.IsNullOrEmpty(value))
                return;

            var maxPriceDing = m_bIsRideItem ? 9999 : ConsignmentCommDef.PRE_DEFINED_MAX_PRICE_DING;

            try
            {
                m_price0 = int.Parse(value);
                if (m_price0 > maxPriceDing)
                {
                    m_price0 = maxPriceDing;
                }
                else if (m_price < m_minPrice)
                {
                    m_price0 = m_minPrice;
                }

                m_price = (m_price0 * 100) + m_price1;
            }
            catch (FormatException)
            {
                // On unparsable text m_price0 keeps its previous value, while the total is set to
                // m_price1 alone.
                m_price = m_price1;
            }

            UpdateToSellInfoText();
        }

        /// <summary>
        /// Handles the second price part, capped at PRE_DEFINED_MAX_PRICE_LIANG. It recombines the
        /// total the same way as the first part; for example 3 and 25 give 325.
        /// </summary>
        void OnPriceInputField1ValueChange(string value)
        {
            if (string.IsNullOrEmpty(value))
                return;

            try
            {
                m_price1 = int.Parse(value);
                if (m_price1 > ConsignmentCommDef.PRE_DEFINED_MAX_PRICE_LIANG)
                {
                    m_price1 = ConsignmentCommDef.PRE_DEFINED_MAX_PRICE_LIANG;
                }
                else if (m_price < m_minPrice)
                {
                    m_price1 = m_minPrice;
                }

                m_price = (m_price0 * 100) + m_price1;
            }
            catch (FormatException)
            {
                // On unparsable text the total keeps only the first part; for example 3 gives 300.
                m_price = m_price0 * 100;
            }

            UpdateToSellInfoText();
        }

        /// <summary>
        /// Enables or greys the increase and decrease buttons and the item count field together. It
        /// leaves the max button and the silver count field untouched.
        /// </summary>
        void UpdateCountStatusByCount(bool enable)
        {

            if (countItemInputField == null || increaseCountBtn == null || decreaseCountBtn == null)
                return;

            increaseCountBtn.interactable = enable;
            decreaseCountBtn.interactable = enable;
            countItemInputField.interactable = enable;
            countItemInputField.text = m_count.ToString();

            UI_Utl.SetButtonGrey(increaseCountBtn.gameObject, !enable);
            UI_Utl.SetButtonGrey(decreaseCountBtn.gameObject, !enable);
        }
        #endregion

        /// <summary>
        /// Display mode read by UpdateToSellInfoText and the count handler. Start and ChangeState
        /// set it.
        /// </summary>
        EN_ConsignSell tipType;
        /// <summary>
        /// Each branch shows its own right panel, records the mode, freezes inputs and clears the
        /// icon, shows a prompt and then sets up the left panel. The silver branch also hides the
        /// custom amount controls.
        /// </summary>
        public void ChangeState(EN_ConsignSell SellTabID)
        {
            if (SellTabID == EN_ConsignSell.ITEM)
            {
                goItemRight.SetActive(true);
                goGoldRight.SetActive(false);
                goSilverRight.SetActive(false);
                tipType = EN_ConsignSell.ITEM;
                ResetInfo(true, true);
                noItemTips.gameObject.SetActive(true);
                noItemTips.text = "請從右側選擇物品";
                InitItemInfo();
            }
            else if (SellTabID == EN_ConsignSell.GOLD)
            {
                goItemRight.SetActive(false);
                goGoldRight.SetActive(true);
                goSilverRight.SetActive(false);
                tipType = EN_ConsignSell.GOLD;
                ResetInfo(true, true);
                noItemTips.gameObject.SetActive(true);
                noItemTips.text = "請從右側選擇金額";
                InitGoldInfo();
            }
            else
            {
                goItemRight.SetActive(false);
                goGoldRight.SetActive(false);
                goSilverRight.SetActive(true);

                others.SetActive(false);
                tipType = EN_ConsignSell.SILVER;
                ResetInfo(true, true);
                noItemTips.gameObject.SetActive(true);
                noItemTips.text = "請從右側選擇金額";
                InitSilverInfo();
            }
        }

        public void OnClickSellAsSilverBtn()
        {
        }

        /// <summary>
        /// Rows are stacked downward with equal height h, row i centred at -(i + 0.5) * h. For
        /// example y = -150 with h = 100 gives 1.5 + 0.5 = 2, minus 1 is index 1.
        /// </summary>
        int GetClickIndex(GameObject go)
        {
            int index = Mathf.RoundToInt(-go.transform.localPosition.y / go.GetComponent<RectTransform>().rect.height + 0.5f) - 1;
            return index;
        }

        /// <summary>
        /// Unlocks inputs, shows the gold icon and asks the server about the clicked amount. Count
        /// and max are both set to amount / 100, so the count cannot move; for example 500 gets
        /// count 5.
        /// </summary>
        public void OnClickGoldItem(GameObject go)
        {
            ResetInfo(false);
            curMoneyIndex = GetClickIndex(go);

            IGamePropsSys pSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            GameProps gameProps = pSys.BuildGameProps(ConsignmentCommDef.ICON_GOLD);
            if (propsCommAttr != null && gameProps != null)
            {
                propsCommAttr.Show(gameProps, false);
            }

            IConsignmentSys pPrice = CyteTia.Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pPrice != null)
            {
                var _gold = pPrice.GetGoldList();
                // The list is indexed with curMoneyIndex before the -1 check below runs.
                pPrice.ReqGetConsignmentAddMoneyInfo(net.EnmMoneyType.ENM_MONEY_TYPE_GOLD, _gold[curMoneyIndex]);
                if (curMoneyIndex != -1)
                {
                    Name.gameObject.SetActive(true);
                    Name.text = _gold[curMoneyIndex] + "金";
                    m_count = _gold[curMoneyIndex] / 100;
                    m_maxCount = m_count;
                }
            }
        }

        /// <summary>
        /// A configured row fixes the count at amount / 10000; for example 50000 gives 5. The extra
        /// "other amount" row instead shows the custom controls, starts from the first configured
        /// amount and allows counts up to the ding cap.
        /// </summary>
        public void OnClickSilverItem(GameObject go)
        {
            ResetInfo(false);
            curMoneyIndex = GetClickIndex(go);

            IGamePropsSys pSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            GameProps gameProps = pSys.BuildGameProps(ConsignmentCommDef.ICON_SILVER);
            if (propsCommAttr != null && gameProps != null)
            {
                propsCommAttr.Show(gameProps, false);
            }

            IConsignmentSys pPrice = CyteTia.Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pPrice != null)
            {
                var _silver = pPrice.GetSilverList();
                // Indexes equal to or beyond the list size come from the "other amount" row that
                // InitGoldnSilverList appends.
                if (curMoneyIndex < (int)_silver.Count)
                {
                    pPrice.ReqGetConsignmentAddMoneyInfo(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER, _silver[curMoneyIndex]);

                    m_count = _silver[curMoneyIndex] / 10000;
                    m_maxCount = m_count;
                    Name.gameObject.SetActive(true);
                    Name.text = m_count + "錠銀子";
                    others.SetActive(false);
                }
                else
                {
                    pPrice.ReqGetConsignmentAddMoneyInfo(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER, _silver[0]);
                    Name.gameObject.SetActive(false);
                    others.SetActive(true);

                    m_count = (int)_silver[0] / 10000;
                    m_maxCount = m_bIsRideItem ? 9999 : ConsignmentCommDef.PRE_DEFINED_MAX_PRICE_DING;
                }
            }
        }

        #region ToSell Items

        /// <summary>
        /// Public entry point that rebuilds the bag item grid.
        /// </summary>
        public void UpdateRoleConsignableItemList()
        {
            ShowConsignableItemList();
        }

        /// <summary>
        /// After a sale, it subtracts the sold count from the stack. Max is kept at least 1 and the
        /// count no greater than max. For example 10 minus 4 leaves max 6 and count 4; selling all
        /// leaves max 1 and count 1, while the owned text shows the real 0.
        /// </summary>
        public void UpdateItemInfoAfterSell()
        {
            if (gameprop != null)
            {
                gameprop.Count -= m_count;
                m_maxCount = gameprop.Count;
                if (m_maxCount < 1)
                {
                    m_maxCount = 1;
                }
                if (m_maxCount < m_count)
                {
                    m_count = m_maxCount;
                }

                IGameTextManager iGameTextMgr = CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (iGameTextMgr != null)
                {
                    iGameTextMgr.SetCustomStringData(1, gameprop.Count.ToString());
                    tx_Own.text = iGameTextMgr.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_PROPERTY);
                }
                UpdateCountStatusByCount(m_maxCount > 1);
                UpdateToSellInfoText();
            }
        }

        /// <summary>
        /// Builds one gold and one silver prop and gives the same instance to every row icon.
        /// </summary>
        void InitGoldnSilverIcon()
        {
            IGamePropsSys pSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;

            GameProps _siliver = pSys.BuildGameProps(ConsignmentCommDef.ICON_SILVER);
            GameProps _gloden = pSys.BuildGameProps(ConsignmentCommDef.ICON_GOLD);
            for (int i = 0; i < goldList.Length; i++)
            {
                goldList[i].Icon.SetProps(_gloden, 67);
            }

            for (int i = 0; i < silverList.Length; i++)
            {
                silverList[i].Icon.SetProps(_siliver, 67);
            }
        }

        /// <summary>
        /// Pairs with UnInitialize, which undoes each step. Hero money changes re-run
        /// InitGoldnSilverList so that row affordability stays current.
        /// </summary>
        void Initialize()
        {
            RegisterInputSubmitCallback();
            IConsignmentSys pConsignmentSys = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pConsignmentSys != null)
            {
                pConsignmentSys.OnSelectItem += SetGamePropsInfo;
            }

            IActorManager pActorManager = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (pActorManager != null)
            {
                SceneActor pTempActor = pActorManager.GetHero();
                if (pTempActor != null)
                {
                    //监测元宝改变
                    pTempActor.Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnChangeBalanceLongAttribute);
                }
            }
        }

        /// <summary>
        /// Looks up the services and the hero again rather than keeping references, so each part is
        /// skipped when its service or hero is missing.
        /// </summary>
        void UnInitialize()
        {
            UnRegisterInputSubmitCallback();
            IConsignmentSys pConsignmentSys = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pConsignmentSys != null)
            {
                pConsignmentSys.OnSelectItem -= SetGamePropsInfo;
            }

            IActorManager pActorManager = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (pActorManager != null)
            {
                SceneActor pTempActor = pActorManager.GetHero();
                if (pTempActor != null)
                {
                    //监测元宝改变
                    pTempActor.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnChangeBalanceLongAttribute);
                }
            }
        }

        /// <summary>
        /// Any other attribute change is ignored.
        /// </summary>
        public void _OnChangeBalanceLongAttribute(int iType, long iOld, long iNew)
        {
            if (iType == (int)net.AttributeType.MONEY_GOLD || iType == (int)net.AttributeType.MONEY_SILVER)
            {
                InitGoldnSilverList();
            }
        }

        /// <summary>
        /// 银两item初始化
        /// </summary>
        void InitGoldnSilverList()
        {
            // Activates one gold row per configured amount and hides the rest. It does the same
            // for silver, plus one "other amount" row at index silverList[count]. Each configured
            // row is greyed when the hero cannot afford it.
            IConsignmentSys pPriceConf = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pPriceConf == null)
                return;
            m_GoldConf = pPriceConf.GetGoldList();
            m_SilverConf = pPriceConf.GetSilverList();
            int i = 0;
            for (i = 0; i < m_GoldConf.Count; i++)
            {
                goldList[i].gameObject.SetActive(true);
                goldList[i].Name.text = m_GoldConf[i] + "金";
                JudgeEnough(goldList[i], m_GoldConf[i], (int)net.EnmMoneyType.ENM_MONEY_TYPE_GOLD);
            }
            for (i = m_GoldConf.Count; i < goldList.Length; i++)
            {
                goldList[i].gameObject.SetActive(false);
            }
            //silver
            for (i = 0; i < m_SilverConf.Count; i++)
            {
                silverList[i].gameObject.SetActive(true);
                silverList[i].Name.text = TextUtility.GetSilverStr(m_SilverConf[i]);
                JudgeEnough(silverList[i], m_SilverConf[i], (int)net.EnmMoneyType.ENM_MONEY_TYPE_SILVER);
            }
            // This row is not passed through JudgeEnough, so it keeps whatever interactable state
            // it last had.
            var item = silverList[m_SilverConf.Count];
            item.gameObject.SetActive(true);
            item.Name.text = "其他金額";
            for (int ii = m_SilverConf.Count + 1; ii < silverList.Length; ii++)
            {
                silverList[ii].gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// A row is disabled, greyed and tinted red when its amount exceeds the hero's money of
        /// that type. Otherwise it is re-enabled and shown in white.
        /// </summary>
        void JudgeEnough(ConsignSimpleItem item, int max, int type)
        {
            int heroMoney = GetHeroOweMoney((net.EnmMoneyType)type);
            if (max > heroMoney)
            {
                item.GetComponent<Button>().interactable = false;
                UI_Utl.SetButtonGrey(item.gameObject, true);
                item.Name.color = Color.red;
            }
            else
            {
                item.GetComponent<Button>().interactable = true;
                UI_Utl.SetButtonGrey(item.gameObject, false);
                item.Name.color = Color.white;
            }
        }

        /// <summary>
        /// Returns 0 when there is no actor manager or hero, so every positive row is treated as
        /// unaffordable. The long attribute is narrowed to int.
        /// </summary>
        int GetHeroOweMoney(net.EnmMoneyType type)
        {
            IActorManager pActorManager = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (pActorManager == null)
                return 0;
            SceneActor hero = pActorManager.GetHero();
            if (hero == null)
                return 0;
            if (type == net.EnmMoneyType.ENM_MONEY_TYPE_SILVER)
            {
                return (int)hero.Attribute.GetLongAttribute((int)AttributeType.MONEY_SILVER);
            }
            else if (type == net.EnmMoneyType.ENM_MONEY_TYPE_GOLD)
            {
                return (int)hero.Attribute.GetLongAttribute((int)AttributeType.MONEY_GOLD);
            }
            return 0;
        }

        /// <summary>
        /// Collects up to 9 YLIconGrid children in order, skipping children without one, so the
        /// array is packed from index 0. The page callback is removed before it is added to avoid
        /// doubling.
        /// </summary>
        void Awake()
        {
            if (null != ToSellIconCellRoot)
            {
                int count = 0;
                int childCount = ToSellIconCellRoot.transform.childCount;
                for (int i = 0; i < childCount && count < m_toSellIconGridNum; i++)
                {
                    Transform grid = ToSellIconCellRoot.transform.GetChild(i);
                    if (!grid)
                        continue;
                    YLIconGrid pGrid = grid.GetComponent<YLIconGrid>();
                    if (!pGrid)
                        continue;
                    m_ToSellIconGridList[count] = pGrid;
                    ++count;
                }
            }
            //翻頁綁定
            if (null != toSellScrollView)
            {
                toSellScrollView.PageChangeCallBack -= OnPageChanged;
                toSellScrollView.PageChangeCallBack += OnPageChanged;
            }
        }

        /// <summary>
        /// The first pass only counts eligible props. With none, and with the text and container
        /// present, it shows the empty message and stops. The second pass clears box i and places
        /// each eligible prop at the next packed position.
        /// </summary>
        void ShowConsignableItemList()
        {
            IGamePropsSys pPropsSys = Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            IConsignmentSys pConsignmentSys = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pPropsSys == null || pConsignmentSys == null)
                return;

            int slot = 0;
            // 9 grids * 16 boxes = 144 bag slots are checked.
            int maxSlotCount = m_toSellIconGridNum * m_IconboxNumPerPage;
            int validPropsCount = 0;

            for (int i = 0; i < maxSlotCount; i++)
            {
                var pProps = pPropsSys.GetProps(net.EnmBagType.BAG_TYPE_PROP, i);
                if (pProps != null && CanBeShown(pProps))
                {
                    validPropsCount++;
                }
            }

            if (null != noItemToSellTxt && null != noItemToSellTxt.gameObject && null != itemToSellObject)
            {
                bool bShowNoItem = validPropsCount <= 0;
                noItemToSellTxt.gameObject.SetActive(bShowNoItem);
                itemToSellObject.SetActive(false == bShowNoItem);
                if (bShowNoItem)
                {
                    UpdateNoItemText();
                    return;
                }
            }

            // Since slot never exceeds i, the target box has already been cleared in this pass
            // before it is filled. The loop stops at the first index with no box.
            for (int i = 0; i < maxSlotCount; i++)
            {
                IconBox pIconBox = GetToSellIconBoxFormSlotID(i);
                if (null == pIconBox)
                    break;
                pIconBox.Clear();
                GameProps pProps = null;
                pProps = pPropsSys.GetProps(net.EnmBagType.BAG_TYPE_PROP, i);

                if (pProps != null && CanBeShown(pProps))
                {
                    IconBox pViewIconBox = GetToSellIconBoxFormSlotID(slot);
                    if (null != pViewIconBox)
                    {
                        pViewIconBox.BagType = net.EnmBagType.BAG_TYPE_PROP;
                        // The box keeps the real bag slot, so a click on it still refers to the
                        // correct bag entry even though the display is packed.
                        pViewIconBox.SlotIndex = i;
                        SetIconBoxProps(pViewIconBox, pProps);
                        pViewIconBox.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowConsignToSellTips;
                        slot++;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a flat index to a grid and a box inside it; for example 37 gives grid 37 / 16 = 2
        /// and box 37 % 16 = 5. It returns null when the grid index is past the array or the grid
        /// is missing.
        /// </summary>
        IconBox GetToSellIconBoxFormSlotID(int iGrid)
        {

            int gridIndex = (int)(iGrid / m_IconboxNumPerPage);
            if (gridIndex < m_ToSellIconGridList.Length)
            {
                YLIconGrid pIconGrid = m_ToSellIconGridList[gridIndex];
                if (null != pIconGrid)
                {
                    int iconIndex = iGrid % m_IconboxNumPerPage;
                    return pIconGrid.GetIconBox(iconIndex);
                }
            }

            return null;
        }

        /// <summary>
        /// Applies the standard preview flags and adds the 16-pixel lock flag for props with
        /// CooldownType above 0.
        /// </summary>
        void SetIconBoxProps(IconBox kIconBox, GameProps kProps)
        {

            if (null != kIconBox)
            {
                int iconFlag = ((int)IEnumIconFlag.ICONFLAG_PREVIEW | (int)IEnumIconFlag.ICONFLAG_ITEM_BASE | (int)IEnumIconFlag.ICONFLAG_EFFECT_1
                        | (int)IEnumIconFlag.ICONFLAG_HOT_KEY | (int)IEnumIconFlag.ICONFLAG_TIP);
                if (null != kProps)
                {
                    //如果是装备或任务栏上的东西，要显示锁的图标
                    if (kProps.CooldownType > 0)
                        iconFlag |= (int)IEnumIconFlag.ICONFLAG_LOCK_16;
                }
                kIconBox.SetProps(kProps, iconFlag);
            }

        }
        /// <summary>
        /// Fills the empty-bag message only when both the text manager and the consignment system
        /// are available.
        /// </summary>
        void UpdateNoItemText()
        {
            IConsignmentSys pConsignmentSys = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            IGameTextManager pGameTextSys = Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (pGameTextSys == null || pConsignmentSys == null)
                return;

            if (null != noItemToSellTxt)
            {
                string noItemString = string.Empty;
                pGameTextSys.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_NO_ITEM_TO_SELL, out noItemString);
                noItemToSellTxt.text = noItemString;
            }
        }


        /// <summary>
        /// Browse mode and unknown states show nothing. Sell and sold-list modes use the
        /// consignable test, and sell-as-silver uses the bound-silver test.
        /// </summary>
        bool CanBeShown(GameProps gameProps)
        {
            IConsignmentSys pConsignmentSys = Framework.GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (pConsignmentSys == null)
                return false;

            bool shownResult = false;
            switch (pConsignmentSys.ConsignmentStatus)
            {
                case EN_ConsignmentStatus.EN_ConsignmentStatus_Browse:
                    break;
                case EN_ConsignmentStatus.EN_ConsignmentStatus_Sell:
                    shownResult = pConsignmentSys.IsConsignableItem(gameProps);
                    break;
                case EN_ConsignmentStatus.EN_ConsignmentStatus_SelledList:
                    shownResult = pConsignmentSys.IsConsignableItem(gameProps);
                    break;
                case EN_ConsignmentStatus.EN_ConsignmentStatus_SellAsSilver:
                    shownResult = pConsignmentSys.CanSoldAsBindSiler(gameProps);
                    break;
                default:
                    break;
            }
            return shownResult;
        }


        /// <summary>
        /// Shows the 1-based page; for example scroll index 0 with 3 pages gives "1 / 3".
        /// </summary>
        void OnPageChanged()
        {
            //更新页面显示
            if (null != toSellScrollView && null != toSellItemPageTxt)
            {
                string strAttr = string.Empty;

                strAttr += (toSellScrollView.m_iCurScrollIndex + 1).ToString() + " / " +
                                    toSellScrollView.ItemCount.ToString();

                toSellItemPageTxt.text = strAttr;
            }
        }
        #endregion

    }
}
