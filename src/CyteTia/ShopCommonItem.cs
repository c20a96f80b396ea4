/*
 * Fills one row of a shop listing from a ShopItemInfo: icon and name from a built props object, a
 * countdown, a corner flag, currency icons, the original and actual prices with a discount label,
 * and a short brief. SetItem works out the time left by taking the seconds elapsed since the
 * item's server timestamp off its end times. It then starts the TimeLeftCountdown coroutine by
 * name, so a repeat call restarts it. The purchase button opens ShopBuyUI for this item, and a
 * click on the row forwards the item by SendMessage to m_MsgRcv.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CyteTia;
using net;

namespace CyteTia
{
    public class ShopCommonItem : MonoBehaviour
    {
        public Text m_ItemName;
        public Text m_OriPrice;
		public GameObject m_OriPriceTip;
        public Image m_OriPriceCurrency;
        public Text m_ActualPrice;
        public Text m_Countdown;
        public Text m_Discount;
        public Image m_Flag;
        public Image m_Currency;
        public IconBox m_Icon;
        public GameObject m_DiscountLine;
        /// <summary>
        /// Indexed by GetFlag: slots 0 to 5 hold the sprites for six flag types, in switch order.
        /// </summary>
        public Sprite[] m_FlagPool;
        public Text m_Brief;
        /// <summary>
        /// Receives OnClickItem through SendMessage; clicks are dropped when it is null.
        /// </summary>
        public GameObject m_MsgRcv;
        
        private ShopItemInfo m_Item;


        public void SetItem(ShopItemInfo itemInfo)
        {
			IGamePropsSys m_PropsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            m_Item = itemInfo;
            GameProps game_props = m_PropsSys.BuildGamePropsForMallUI((uint)m_Item.iItemID);
			if (game_props == null)
			{
				Debug.Error("m_Item.iItemID: " + m_Item.iItemID + " 不存在， 商城配置錯誤！");
				return;
			}

            game_props.SetBindStatus(0); //设置为商品绑定属性
            game_props.SetBindAttr(m_Item.bIsBind);
            int iconSize = (int)GlobalSetting.ItemIconSize.ITEM_ICON_SIZE_100100;
            m_Icon.SetProps(game_props, iconSize);
            m_ItemName.text = game_props.PropsName;
            
            int currTime = (int)NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            // Seconds since the item info's server time, taken off both end times. Example: limit
            // end 3600 with 600 elapsed leaves 3000 seconds.
            int diffTime = (int)(currTime - itemInfo.iServerSecond);
            int originalTimeLeft = m_Item.iLimitEndTime - diffTime;
            if (originalTimeLeft < 0)
                originalTimeLeft = 0;
            int discountTimeLeft = m_Item.iDiscountEndTime - diffTime;
            if (discountTimeLeft < 0)
                discountTimeLeft = 0;

            // The discount countdown takes priority over the limit countdown, and the discount
            // badge is shown only in that case.
            if (discountTimeLeft != 0)
            {
                m_Discount.transform.parent.gameObject.SetActive(true);
                // Starting by string name lets StopCoroutine with the same name cancel a countdown
                // left from an earlier SetItem.
                StopCoroutine("TimeLeftCountdown");
                StartCoroutine("TimeLeftCountdown", (uint)discountTimeLeft);
            }
            else if (originalTimeLeft != 0)
            {
                m_Discount.transform.parent.gameObject.SetActive(false);
                StopCoroutine("TimeLeftCountdown");
                StartCoroutine("TimeLeftCountdown", (uint)originalTimeLeft);
            }
            else
            {
                // With no time left at all, both the countdown and the discount badge are hidden.
                m_Countdown.gameObject.SetActive(false);

                // 没有折扣
                m_Discount.transform.parent.gameObject.SetActive(false);
            }

            // 设置角标
            int flagId = m_Item.iFlag;
            if (flagId > 0)
            {
                m_Flag.sprite = GetFlag(flagId);
                m_Flag.gameObject.SetActive(true);
            }
            else
            {
                m_Flag.gameObject.SetActive(false);
            }

            ICurrencySys csys = CyteTia.Framework.GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
            if (csys != null)
            {
                m_Currency.sprite = csys.GetCurrencyIcon((EnmMoneyType)m_Item.bMoneyType);
                // The original price reuses the same currency sprite.
                m_OriPriceCurrency.sprite = m_Currency.sprite;
            }

			// 原价
			if (m_Item.bMoneyType == (int)EnmMoneyType.ENM_MONEY_TYPE_SILVER ||
				m_Item.bMoneyType == (int)EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER)
			{
				m_OriPrice.text = TextUtility.GetSilverStr(m_Item.iOriPrice);
			}
			else
			{
	            m_OriPrice.text = m_Item.iOriPrice.ToString();
			}
            // The strike line is off by default and turns on only when the two prices differ.
            m_DiscountLine.SetActive(false);

            // 无折扣
            if (m_Item.iActualPrice == 0)
            {
                m_Discount.transform.parent.gameObject.SetActive(false);
                m_OriPriceCurrency.gameObject.SetActive(false);
				m_OriPriceTip.SetActive(false);
                m_OriPrice.gameObject.SetActive(false);
				if (m_Item.bMoneyType == (int)EnmMoneyType.ENM_MONEY_TYPE_SILVER ||
					m_Item.bMoneyType == (int)EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER)
				{
					m_ActualPrice.text = TextUtility.GetSilverStr(m_Item.iOriPrice);
				}
				else
				{
					m_ActualPrice.text = m_Item.iOriPrice.ToString();
				}
            }
            // 有折扣
            else
            {
				if (m_Item.bMoneyType == (int)EnmMoneyType.ENM_MONEY_TYPE_SILVER ||
					m_Item.bMoneyType == (int)EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER)
				{
					m_ActualPrice.text = TextUtility.GetSilverStr(m_Item.iActualPrice);
				}
				else
				{
					m_ActualPrice.text = m_Item.iActualPrice.ToString();
				}
                if (m_Item.iOriPrice != 0)
                {
                    bool bDiscountNeedShow = false;
                    if (m_Item.iOriPrice != m_Item.iActualPrice)
                    {
                        bDiscountNeedShow = true;
                        // Actual price as tenths of the original, rounded up to one decimal.
                        // Example: actual 85, original 120 gives 7.083, then 70.83, ceil 71, so
                        // 7.1.
                        float _discount = Mathf.Ceil(10.0f * ((float)(10 * m_Item.iActualPrice) / m_Item.iOriPrice)) / 10.0f;
                        m_Discount.text = string.Format("{0}折", _discount);
                        m_DiscountLine.SetActive(true);
                    }

                    m_Discount.transform.parent.gameObject.SetActive(bDiscountNeedShow);
                    m_OriPriceCurrency.gameObject.SetActive(true);
					m_OriPriceTip.SetActive(true);
                    m_OriPrice.gameObject.SetActive(true);
                }
                else
                {
                    Debug.Error("商品怎麼可是免費：" + m_Item.iProductID);
                }
            }

            // 简介
            if (m_Item.iDiscountEndTime == 0 && m_Item.iLimitEndTime == 0 && 
                (m_Item.iActualPrice == 0 || m_Item.iOriPrice == m_Item.iActualPrice))
            {
                if (string.IsNullOrEmpty(m_Item.strBriefBrief))
                {
                    m_Brief.gameObject.SetActive(false);
                }
                else
                {
                    m_Brief.text = m_Item.strBriefBrief;
                    m_Brief.gameObject.SetActive(true);
                }
            }
            else
            {
                m_Brief.gameObject.SetActive(false);
            }
        }

        public void OnClickPurchaseButton()
        {
            ShopBuyUI.Show(m_Item);
        }

        public void OnClickItem()
        {
            if (m_MsgRcv != null)
            {
                m_MsgRcv.SendMessage("OnClickItem", m_Item);
            }
        }

        void OnDestroy()
        {
            m_ItemName = null;
            m_OriPrice = null;
			m_OriPriceTip = null;
            m_OriPriceCurrency = null;
            m_ActualPrice = null;
            m_Countdown = null;
            m_Discount = null;
            m_Flag = null;
            m_Currency = null;
            m_Icon = null;
            m_DiscountLine = null;
            if (m_FlagPool != null)
            {
                for (int i = 0; i < m_FlagPool.Length; ++i)
                {
                    m_FlagPool[i] = null;
                }
            }

            m_Brief = null;
			m_MsgRcv = null;
        }

        private Sprite GetFlag(int id)
        {
            if (id <= 0)
            {
                return null;
            }

            // Unknown or unmapped ids get a null sprite.
            switch ((ShopItemFlagType)id)
            {
                case ShopItemFlagType.SIF_COUNT_LIMIT:
                    return m_FlagPool[0];
                case ShopItemFlagType.SIF_TIME_LIMIT:   
                    return m_FlagPool[1];
                case ShopItemFlagType.SIF_CU_XIAO:      
                    return m_FlagPool[2];
                case ShopItemFlagType.SIF_NEW:
                    return m_FlagPool[3];
                case ShopItemFlagType.SIF_HOT:
                    return m_FlagPool[4];
                case ShopItemFlagType.SIF_INDIVIDUAL:
                    return m_FlagPool[5];
                default:
                    return null;
            }
        }

        /// <summary>
        /// Counts down in one-second waits and hides the label when it reaches zero. A start of
        /// zero hides it at once.
        /// </summary>
        IEnumerator TimeLeftCountdown(uint uiLeftTime)
        {
            uint uiTime = uiLeftTime;
            if (uiLeftTime > 0)
            {
                m_Countdown.gameObject.SetActive(true);
                while (uiTime > 0)
                {
                    m_Countdown.text = string.Format("剩餘時間:{0}", StringUtility.GetFormatTimeStringEx((int)uiTime));
                    yield return new WaitForSeconds(1);
                    uiTime -= 1;
                }
            }
            m_Countdown.gameObject.SetActive(false);
        }
    }
}
