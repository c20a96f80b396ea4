/*
 * Fills one row of the consignment list for either a listed item or a listed lot of gold or
 * silver. The UpdateInfo overloads and the simple variants fill the row and record itemStatue,
 * which later decides whether a buy click goes to OnClickConsignmentItem or
 * OnClickConsignmentMoney and whether a withdrawal cancels an item or a money lot. Each text
 * column reads its meaning from ConsignmentUI.allColumn, indexed by the current column type, and
 * the shared IConsignmentSys status switches to the sold-list layout and turns price colouring off
 * there. GetSpecUniPriceString turns prices into "per 100 gold" or "per ding of silver" strings.
 */
using System;

using UnityEngine;

using UnityEngine.UI;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class ConsignmentItem : MonoBehaviour
    {
        /// <summary>
        /// Confirmation text ("Withdraw this item?") that OnClickDrawBack shows in an OK/Cancel
        /// box.
        /// </summary>
        private const string strNotify = "確定下架該物品嗎？";

        public delegate void OnClickConsighmentItem(ClientConsignmentItemInfo itemInfo);
        public delegate void OnClickConsighmentMoney(ClientConsignmentMoneyInfo itemInfo);

        public PropsCommonAttrDescInfo propsCommAttr;
        public CurrencyUnit unitPrcie;
        public Text priceText;
        public Text nameTxt;
        public Text countTxt;
        public Text countTitle;

        public Text[] columnText;
        public CurrencyUnit[] columnCurrency;
        private ClientConsignmentItemInfo m_consignmentItem;
        private ClientConsignmentMoneyInfo m_consignmentMoney;

        public OnClickConsighmentItem OnClickConsignmentItem;
        public OnClickConsighmentMoney OnClickConsignmentMoney;

        public Image Icon;
        public Sprite SilverIcon;
        public Sprite GoldIcon;
        /// <summary>
        /// Set by the fill methods and read by OnClickBuy, OnClickShowTip and DoDrawBack to choose
        /// between item handling and money handling.
        /// </summary>
        public EN_ConsignSell itemStatue;

        /// <summary>
        /// Paired index by index with silverColorsID: 1,000,000 and above is green, 100,000 and
        /// above is yellow, 0 and above is white. SetSilverColor scans from the highest threshold
        /// down, so the first match wins.
        /// </summary>
        private int[] silverLevel = { (int)1e6, (int)1e5, 0 };
        private EnmPropsColorType[] silverColorsID = { EnmPropsColorType.COLOR_GREEN, EnmPropsColorType.COLOR_YELLOW, EnmPropsColorType.COLOR_WHITE };

        /// <summary>
        /// GID of the listing shown in this row, sent by DoDrawBack. Only the two UpdateInfo
        /// overloads set it.
        /// </summary>
        private UInt64 m_consignmentGid;
        /// <summary>
        /// Drops the references to components and listing data, clearing each array slot before the
        /// array reference itself.
        /// </summary>
        void OnDestroy()
        {
            propsCommAttr = null;
            unitPrcie = null;
            priceText = null;
            nameTxt = null;
            countTxt = null;
            countTitle = null;

            m_consignmentItem = null;
            m_consignmentMoney = null;

            if (columnText != null)
            {
                for (int i = 0; i < columnText.Length; i++)
                {
                    columnText[i] = null;
                }
            }
            columnText = null;

            if (columnCurrency != null)
            {
                for (int i = 0; i < columnCurrency.Length; i++)
                {
                    columnCurrency[i] = null;
                }
            }
            columnCurrency = null;
            
            Icon = null;
            SilverIcon = null;
            GoldIcon = null;
        }

        public void OnClickDrawBack()
        {
            // DoDrawBack is passed as the message box callback, so the cancel request is sent from
            // there rather than here.
            Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strNotify, true, DoDrawBack);
        }

        private void DoDrawBack(System.Object go)
        {
            IConsignmentSys IConSys = GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (null != IConSys)
            {
                // GOLD and SILVER rows both take the money-cancel request, and only ITEM rows take
                // the item-cancel request.
                if (itemStatue != EN_ConsignSell.ITEM)
                    IConSys.ReqCancelConsignmentMoneyItem(m_consignmentGid);
                else
                    IConSys.ReqCancelConsignmentItem(m_consignmentGid);
            }
        }

        public void OnClickBuy()
        {
            // Hands the cached listing to the delegate that matches the row kind.
            if (itemStatue == EN_ConsignSell.ITEM)
            {
                OnClickConsignmentItem(m_consignmentItem);
            }
            else
            {
                OnClickConsignmentMoney(m_consignmentMoney);
            }
        }

        public void OnClickShowTip()
        {
            // Only item rows have tips. The click is passed to the icon with a null event, which
            // opens the tips set up in UpdateInfo.
            if (itemStatue == EN_ConsignSell.ITEM)
            {
                propsCommAttr.propsIcon.OnPointerClick(null);
            }
        }

        // 物品寄售
        public void UpdateInfo(ClientConsignmentItemInfo item)
        {
            // itemStatue is set before the null check, so a null item still marks the row as an
            // item.
            itemStatue = EN_ConsignSell.ITEM;
            if (item == null)
            {
                return;
            }
            

            m_consignmentItem = item;
            m_consignmentGid = item.ullConsignmentGID;

            int iType = ConsignmentUI.GetColumnType();
            IConsignmentSys IConSys = (IConsignmentSys) GameKernel.Get(EServiceType.ConsignmentSys);
            if (null != IConSys)
            {
                // The sold-list tab always uses column type 2, whatever ConsignmentUI reports.
                if ( IConSys.ConsignmentStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_SelledList)
                    iType = 2;
            }
            // Each column type owns a block of four allColumn entries, and the first entry of the
            // block is skipped. For example, type 2 with three labels reads allColumn[9], [10] and
            // [11].
            int iIndex = iType * 4;

            if (columnText != null)
            {
                // columnCurrency is indexed with the same i, so it must be at least as long as
                // columnText.
                for (int i = 0; i < columnText.Length; ++i)
                {
                    Text label = columnText[i];
                    // Colours are reset on every fill, so a colour set by an earlier call does not
                    // stay on the row.
                    label.color = Color.white;
                    columnCurrency[i].moneyValue.color = Color.white;
                    
                    label.alignment = TextAnchor.MiddleLeft;

                    int type = (int)ConsignmentUI.allColumn[iIndex + i + 1];
                    
                    switch ((ConsignColumnType)type)
                    {
                        case ConsignColumnType.ITEM_LEVEL_COLUMN:
                            label.text = item.iLevel.ToString();
                            label.gameObject.SetActive(true);
                            columnCurrency[i].gameObject.SetActive(false);
                            label.alignment = TextAnchor.MiddleCenter;
                            break;
                        case ConsignColumnType.ITEM_UNIT_PRICE_COLUMN:
                            // Column type 1 shows the unit price as a "100金=..." text string.
                            // Other types show it through the CurrencyUnit with money type 3.
                            if (1 == iType)
                            {
                                // 在售类型的
                                label.text = GetSpecUniPriceString( item.iUnitPrice );
                                label.gameObject.SetActive(true);
                                columnCurrency[i].gameObject.SetActive(false);
                                SetSilverColor(label,item.iUnitPrice);
                            }
                            else
                            {
                                SetCommonUniPrice(columnCurrency[i], item.iUnitPrice);
                                label.gameObject.SetActive(false);
                                columnCurrency[i].gameObject.SetActive(true);
                                SetSilverColor(columnCurrency[i].moneyValue,item.iUnitPrice);
                            }
                            break;
                        case ConsignColumnType.REMAIN_TIME_COLUMN:
                            label.text = GetTimeString(item.iExpireTime);
                            label.gameObject.SetActive(true);
                            columnCurrency[i].gameObject.SetActive(false);
                            break;
                        case ConsignColumnType.RESERVED_RELATIVE_PRICE_COLUMN:
                            // The total is the unit price times the stack count, and the colour
                            // thresholds are tested against that same product.
                            SetTotalPrice(columnCurrency[i], item.iUnitPrice, item.stCSItemInfo.iCount);
                            columnCurrency[i].gameObject.SetActive(true);
                            label.gameObject.SetActive(false);
                            SetSilverColor(columnCurrency[i].moneyValue,item.iUnitPrice* item.stCSItemInfo.iCount);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (unitPrcie != null)
            {
                SetCommonUniPrice(unitPrcie, item.iUnitPrice);
            }

            IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            // Builds a props object from the listing's item data. Its icon is set to show tips on
            // click, which is the path OnClickShowTip triggers.
            GameProps gp = gamePropsSys.BuildGameProps(item.stCSItemInfo);
            if (propsCommAttr != null && gp != null)
            {
                propsCommAttr.Show(gp, true);
                propsCommAttr.propsIcon.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
            }
        }

        // 金币
        public void UpdateInfo(ClientConsignmentMoneyInfo item)
        {
            if(item==null)
            {
            return;
            }
            m_consignmentMoney = item;
            m_consignmentGid = item.ullConsignmentGID;

            int iType = ConsignmentUI.GetColumnType();
            // Unlike the item overload, this overload stops early when the consignment system is
            // missing, so the row is left unfilled.
            IConsignmentSys IConSys = (IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys);
            if (null != IConSys)
            {
                if (IConSys.ConsignmentStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_SelledList)
                    iType = 2;
            }
            else
                return;
            int iIndex = iType * 4;

            // 设置名字、icon/货币类型
            int bType = 1;
            int nCount = 1;

            // Only bMoneyType 1 is treated as gold, and every other value is shown as silver.
            // UpdateSimpleMoneyInfo instead requires 3 for silver.
            if (item.bMoneyType == 1 )            //金币单独显示
            {
                itemStatue = EN_ConsignSell.GOLD;
                bType = 3;
                GameProps gp;
                if (IConSys.ConsignmentStatus==EN_ConsignmentStatus.EN_ConsignmentStatus_Buy)
                {
                    gp = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).BuildGameProps(ConsignmentCommDef.ICON_BINDGOLD);
                }
                else
                {
                    gp = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).BuildGameProps(ConsignmentCommDef.ICON_GOLD);
                }
                if (propsCommAttr != null && gp != null)
                {
                    propsCommAttr.Show(gp,false);
                }
                nameTxt.text = item.llMoneyCount + "金券";
                // nCount is the number of 100-gold units: 500 gold gives 5, so the unit price
                // shown is llPrice / 5. The cast applies to llMoneyCount before the division.
                nCount = (int)item.llMoneyCount / 100;
            }
            else                                  //银子单独显示
            {
                itemStatue = EN_ConsignSell.SILVER;
                if (IConSys.ConsignmentStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_Buy)
                        bType = 1;
                else
                    bType = 2;
                GameProps gp = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).BuildGameProps(ConsignmentCommDef.ICON_SILVER);
                if (propsCommAttr != null && gp != null)
                {
                    propsCommAttr.Show(gp, false);
                }
                nameTxt.text = (item.llMoneyCount / 10000) + "錠銀子";    
                // One ding is 10000 of llMoneyCount: 50000 gives a count of 5.
                nCount = (int)item.llMoneyCount / 10000;
            }

            if (columnText != null && columnText.Length != 0)
            {
                for (int i = 0; i < columnText.Length; ++i)
                {
                    Text label = columnText[i];
                    label.color = Color.white;
                    columnCurrency[i].moneyValue.color = Color.white;
                    
                    label.alignment = TextAnchor.MiddleLeft;

                    int type = (int)ConsignmentUI.allColumn[iIndex + i + 1];

                    switch ((ConsignColumnType)type)
                    {
                        case ConsignColumnType.ITEM_UNIT_PRICE_COLUMN:
                            // Example: a silver lot of 50000 priced at 300 gives 300 / 5 = 60,
                            // shown as "1錠銀=60金".
                            label.text = GetSpecUniPriceString((int)item.llPrice / nCount, bType);
                            label.gameObject.SetActive(true);
                            columnCurrency[i].gameObject.SetActive(false);
                            // Only gold rows get threshold colours. Silver rows stay white.
                            if (bType == 3)
                            {
                                SetSilverColor(label, (int)item.llPrice / nCount);
                            }
                            else
                                label.color = Color.white;
                            break;
                        case ConsignColumnType.REMAIN_TIME_COLUMN:
                            label.text = GetTimeString(item.iExpireTime);
                            label.gameObject.SetActive(true);
                            columnCurrency[i].gameObject.SetActive(false);
                            break;
                        case ConsignColumnType.RESERVED_RELATIVE_PRICE_COLUMN:
                            // llPrice is already the whole lot's price, so it is shown without
                            // multiplying.
                            SetSpecTotalPrice(columnCurrency[i], (int)item.llPrice, bType);
                            columnCurrency[i].gameObject.SetActive(true);
                            label.gameObject.SetActive(false);
                            if (bType == 3)
                            {
                                SetSilverColor(columnCurrency[i].moneyValue, (int)item.llPrice);
                            }
                            else
                                columnCurrency[i].moneyValue.color = Color.white;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Leaves the colour untouched on the sold list. A negative count matches no threshold and
        /// also leaves it untouched.
        /// </summary>
        void SetSilverColor(Text tx, int count)
        {
            IConsignmentSys IConSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
            if (null != IConSys)
            {
                if (IConSys.ConsignmentStatus == EN_ConsignmentStatus.EN_ConsignmentStatus_SelledList)
                    return;
            }

            for (int i = 0; i < 3;i++ )
            {
                if (count >= silverLevel[i])
                {
                    tx.color = GamePropsTipsHepler.GetTipsColor(silverColorsID[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// Fills only the icon and the unit price. m_consignmentItem and m_consignmentGid keep
        /// whatever an earlier UpdateInfo stored.
        /// </summary>
        public void UpdateSimpleItemInfo(ClientConsignmentItemInfo item)
        {
            itemStatue = EN_ConsignSell.ITEM;
            IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
			GameProps gp = gamePropsSys.BuildGameProps(item.stCSItemInfo);
			if (propsCommAttr != null && gp != null)
			{
				propsCommAttr.Show(gp,false);
			}

            if (unitPrcie != null)
            {
                // Swaps the plain text price for the CurrencyUnit, which shows the unit price in
                // silver.
                priceText.gameObject.SetActive(false);
                unitPrcie.gameObject.SetActive(true);
                unitPrcie.UpdateCurrencyUnit(EnmMoneyType.ENM_MONEY_TYPE_SILVER, item.iUnitPrice);
            }
        }

        public void UpdateSimpleMoneyInfo(ClientConsignmentMoneyInfo item)
        {
            // 3 means silver and 1 means gold. Any other value leaves both the row and itemStatue
            // as they were.
            if (item.bMoneyType == 3)
            {
                itemStatue = EN_ConsignSell.SILVER;
                GameProps gp = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).BuildGameProps(ConsignmentCommDef.ICON_SILVER);
                if (propsCommAttr != null && gp != null)
                {
                    propsCommAttr.Show(gp,false);
                }

                priceText.gameObject.SetActive(true);
                unitPrcie.gameObject.SetActive(false);
                int dingCount = (int)item.llMoneyCount / 10000;
                // Example: 30000 silver priced at 600 gives 3 ding at 200 each.
                int price = (int)item.llPrice / dingCount;
                priceText.text = GetSpecUniPriceString(price, 1);
                nameTxt.text = (item.llMoneyCount / 10000) + "錠銀子";
            }
            else if (item.bMoneyType == 1)
            {
                itemStatue = EN_ConsignSell.GOLD;
                GameProps gp = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).BuildGameProps(ConsignmentCommDef.ICON_GOLD);
                if (propsCommAttr != null && gp != null)
                {
                    propsCommAttr.Show(gp,false);
                }

                priceText.gameObject.SetActive(true);
                unitPrcie.gameObject.SetActive(false);
                // Example: 200 gold priced at 1000 gives 2 units of 100 gold at 500 each.
                int hundredCount = (int)item.llMoneyCount / 100;
                int price = (int)item.llPrice / hundredCount;
                priceText.text = GetSpecUniPriceString(price, 3);
                nameTxt.text = item.llMoneyCount + "金券";
            }
        }

        /// <summary>
        /// Multiplies price by count in int before display. With the defaults, priceType 3 is cast
        /// straight to EnmMoneyType.
        /// </summary>
        void SetTotalPrice(CurrencyUnit cu, int price, int count, int priceType = 3)
        {
            // The product is computed in int before it is shown.
            int totalPrice = price * count;

            cu.UpdateCurrencyUnit((EnmMoneyType)priceType, totalPrice);
        }

        void SetSpecTotalPrice(CurrencyUnit cu, int price, int priceType = 3)
        {
            cu.UpdateCurrencyUnit((EnmMoneyType)priceType, price);
        }

        void SetCommonUniPrice(CurrencyUnit cu, int price, int priceType = 3)
        {
            cu.UpdateCurrencyUnit((EnmMoneyType)priceType, price);
        }

        /// <summary>
        /// priceType 3 gives "100金=" followed by TextUtility's silver string. Any other value gives
        /// "1錠銀=" followed by the price and "金".
        /// </summary>
        string GetSpecUniPriceString(int price, int priceType = 3)
        {
            String strSilverShow = String.Empty;
            if (priceType != 3)
            {
                strSilverShow = "1錠銀=";
                strSilverShow += price + "金";
            }
            else
            {
                strSilverShow = "100金=";
                strSilverShow += TextUtility.GetSilverStr(price);
            }
            
            return strSilverShow; 
        }

        string GetTimeString(int scs)
        {
            string result = string.Empty;
            // The expiry time plus the server time offset (divided by 1000), minus the local stamp
            // time, gives the remaining time passed to GetLeftTimeStringMin.
            int leftTime = scs + (int)(Singleton<NetworkSys>.Instance.GetTimeOffsetmSec(eYlmConnectorType.GameSvr)/1000) - (int)(TimeUtility.GetStampTime());

            result = TimeUtility.GetLeftTimeStringMin(leftTime);

            return result;
        }
    }
}
