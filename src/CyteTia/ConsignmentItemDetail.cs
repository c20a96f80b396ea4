/*
 * Runs the purchase panel for one selected listing. UpdateBuyInfo loads the listing's unit price
 * and maximum count, and the count buttons and input field keep m_currentCount within
 * 1..m_maxCount. Every change runs CalcuTotalCost and then UpdateBuyInfoText to refresh the cost
 * and its affordability colour. Items and gold lots are paid in silver, silver lots are paid in
 * gold, and this mapping is repeated in UpdateBuyInfoText, OnClickConfirmBuy and
 * GetPurchaseMaximizeCount, so those methods must change together. OnClickConfirmBuy hands DoBuy
 * to MoneyManager, and DoBuy sends the request that matches detaiStatue and closes the panel.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class ConsignmentItemDetail : MonoBehaviour
    {
        public PropsCommonAttrDescInfo propsCommAttr;

        public Text tx_Name;
        public InputField countInput;
        public CurrencyUnit costCurrency;
        public Text feeText;

        /// <summary>
        /// Upper bound for the count: the stack size for items, the ding count for silver, and 1
        /// for a gold lot.
        /// </summary>
        private int m_maxCount;
        private int m_currentCount;
        private int m_currentCost;
        /// <summary>
        /// Price of one unit (one item, one ding, or a whole gold lot). m_currentCost is the last
        /// total computed from it.
        /// </summary>
        private int m_currentPrice;
        private UInt64 m_currentConsignmetGid;
        public GameObject itemInfoRoot;
        //是否是金券或银子
        public EN_ConsignSell detaiStatue;

        void Start()
        {
            if (countInput != null)
            {
                // RemoveAllListeners clears only listeners added at runtime, so listeners set in
                // the inspector stay, and clearing first keeps this handler from being added
                // twice.
                countInput.onValueChange.RemoveAllListeners();
                countInput.onValueChange.AddListener(OnCountInputFieldValueChange);
            }
    }

        void OnDestroy()
        {
            if (countInput != null)
            {
                countInput.onValueChange.RemoveAllListeners();
            }

            propsCommAttr = null;
            tx_Name = null;
            countInput = null;
            costCurrency = null;
            feeText = null;
            itemInfoRoot = null;
        }


        public void SetGamePropsInfo(EnmBagType bagType, int iBagSlot, GameProps kGameProps)
        {
            // The panel is shown before the null check, so a null props object still opens an
            // empty panel.
            SwitchPanelActivatedObject(true);

            if (kGameProps == null)
            {
                return;
            }
            
            if (propsCommAttr != null)
            {
                propsCommAttr.Show(kGameProps,false);
            }
        }

        public void UpdateBuyInfo(ClientConsignmentItemInfo info)
        {
            if (info == null)
            {
                return;
            }
            detaiStatue = EN_ConsignSell.ITEM;
            float fee=0.0f;
            IConsignmentSys consignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
            // The fee fraction is shown as a percentage through custom string slot 1 of the fee
            // text. For example, 0.05 becomes "5%".
            consignmentSys.GetBuyItemFee(ref fee);
            if(Singleton<GameTextManager>.Instance!=null)
            {
                Singleton<GameTextManager>.Instance.SetCustomStringData(1,(fee*100)+"%");
                string str= Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_FEE);
                feeText.text = str;
                
            }

            m_maxCount = info.stCSItemInfo.iCount;
            // The count starts at the full stack.
            m_currentCount = m_maxCount;
            m_currentConsignmetGid = info.ullConsignmentGID;
            m_currentPrice = info.iUnitPrice;

            CalcuTotalCost();
            UpdateBuyInfoText();
        }
        public void UpdateBuyInfo(ClientConsignmentMoneyInfo info)
        {
            if (info == null)
            {
                return;
            }
            
            float fee = 0.0f;
            IConsignmentSys consignmentSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
            // A gold lot is bought whole: the maximum is 1, so m_currentPrice equals llPrice. fee
            // stays 0 here.
            if (info.bMoneyType == 1)
            {
                GameProps gp = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).BuildGameProps(ConsignmentCommDef.ICON_BINDGOLD);
                if (propsCommAttr != null && gp != null)
                {
                    propsCommAttr.Show(gp, false);
                }

                m_maxCount = 1;
                tx_Name.text = info.llMoneyCount + "金";
                detaiStatue = EN_ConsignSell.GOLD;
            }
            else                  // 银子类型的 --> 物品显示需要特殊处理
            {
                GameProps gp = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).BuildGameProps(ConsignmentCommDef.ICON_SILVER);
                if (propsCommAttr != null && gp != null)
                {
                    propsCommAttr.Show(gp, false);
                }

                tx_Name.text = (info.llMoneyCount / 10000) + "錠銀子";
                detaiStatue = EN_ConsignSell.SILVER;
                m_maxCount = (int)info.llMoneyCount / 10000;
                // This silver fee only feeds the displayed percentage, because CalcuTotalCost adds
                // a fee to the cost only for items.
                consignmentSys.GetBuySilverFee(ref fee);
            }

            if (Singleton<GameTextManager>.Instance != null)
            {
                Singleton<GameTextManager>.Instance.SetCustomStringData(1, (fee * 100) + "%");
                string str = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_FEE);
                feeText.text = str;

            }

            m_currentCount = m_maxCount;
            m_currentConsignmetGid = info.ullConsignmentGID;
            // Example: 30000 silver (3 ding) for 600 gives 200 per ding.
            m_currentPrice = (int)info.llPrice / m_maxCount;//m_maxCount是一单一买的数量个数,求的是一单物品的单价info.llPrice是一单的价格

            CalcuTotalCost(); 
            UpdateBuyInfoText();

            // The money overload opens the panel itself. The item overload leaves the panel as it
            // is.
            SwitchPanelActivatedObject(true);
        }
        public void SwitchPanelActivatedObject(bool active,bool isRide = false)
        {
            if (itemInfoRoot != null)
            {
                itemInfoRoot.SetActive(active);
            }
        }

        public void OnClickOuter()
        {
        }

        public void OnClickIncreaseCountBtn()
        {
            // The count stops at m_maxCount and a message is shown instead of going higher.
            if (m_currentCount >= m_maxCount)
            {
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MAX_COUNT);
                return;
            }

            m_currentCount += 1;
            CalcuTotalCost();
            UpdateBuyInfoText();
        }

        public void OnClickDecreaseCountBtn()
        {
            // The count never drops below 1 through this button.
            if (m_currentCount <= 1)
            {
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MIN_COUNT);
                return;
            }

            m_currentCount -= 1;
            CalcuTotalCost();
            UpdateBuyInfoText();
        }

        public void OnClickBuyItemBtn()
        {
            SwitchPanelActivatedObject(true);
        }

        public void OnClickGetGoldBtn()
        {
            IAchieveChannelSys channelSys = (GameKernel.Get(EServiceType.AchieveChannelSys) as IAchieveChannelSys);
            if (channelSys != null)
            {
                channelSys.ShowAchieveChannel((int)ConsignmentCommDef.CONSIGNMENT_CURRENCY_TYPE, 0);
            }
        }

        void UpdateBuyInfoText()
        {
            if (costCurrency != null)
            {
                int oweMoney = 0;
                // Items and gold lots are priced in silver, and silver lots are priced in gold.
                if (detaiStatue != EN_ConsignSell.SILVER)
                {
                    costCurrency.UpdateCurrencyUnit(EnmMoneyType.ENM_MONEY_TYPE_SILVER, m_currentCost);
                    oweMoney = GetHeroOweMoney(EnmMoneyType.ENM_MONEY_TYPE_SILVER);
                }
                else
                {
                    costCurrency.UpdateCurrencyUnit(EnmMoneyType.ENM_MONEY_TYPE_GOLD, m_currentCost);
                    oweMoney = GetHeroOweMoney(EnmMoneyType.ENM_MONEY_TYPE_GOLD);
                }

                // A red cost means the hero's balance is below the total. A missing hero counts as
                // a balance of 0.
                if (oweMoney < m_currentCost)
                {
                    costCurrency.moneyValue.color = Color.red;
                }
                else
                {
                    costCurrency.moneyValue.color = Color.white;
                }
            }
            if (countInput != null)
            {
                // Writing the count back can raise the input's change handler, which clamps the
                // count and recomputes it again.
                countInput.text = m_currentCount.ToString();
            }
        }

        public void OnClickCancelBuy()
        {
            SwitchPanelActivatedObject(false);
        }

        private void DoBuy()
        {
            IConsignmentSys IConSys = (IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys);
            if (null != IConSys )
            {
                // Silver is requested in raw units, count × 10000 (2 ding gives 20000). A gold lot
                // always requests 1, and an item requests the chosen count.
                if (detaiStatue == EN_ConsignSell.SILVER)
                    IConSys.ReqBuyConsignmentMoneyItem(m_currentConsignmetGid, m_currentCount * 10000);
                else if(detaiStatue == EN_ConsignSell.GOLD)
                    IConSys.ReqBuyConsignmentMoneyItem(m_currentConsignmetGid, 1);
                else
                    IConSys.ReqBuyConsignmentItem(m_currentConsignmetGid, m_currentCount);
            }
            // The panel closes even if the consignment system is missing.
            SwitchPanelActivatedObject(false);
        }
        //购买点击
        public void OnClickConfirmBuy()
        {
			// Uses the same currency choice as UpdateBuyInfoText. DoBuy is passed as the callback,
			// so the request is sent from there.
			if(detaiStatue == EN_ConsignSell.SILVER)
				Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(EnmMoneyType.ENM_MONEY_TYPE_GOLD, m_currentCost, DoBuy);
			else
				Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(EnmMoneyType.ENM_MONEY_TYPE_SILVER, m_currentCost, DoBuy);
        }

        /// <summary>
        /// Leaves m_currentCost unchanged when the system is missing. Example for an item: 3 × 200
        /// × 1.05 = 630, and the result is truncated to int.
        /// </summary>
        private void CalcuTotalCost()
        {
            IConsignmentSys IConSys = GameKernel.Get<IConsignmentSys>(EServiceType.ConsignmentSys);
            if (null != IConSys)
            {
                float fee = 0.0f;
                if (detaiStatue == EN_ConsignSell.SILVER)
                {
                    // Silver shows the fee text but adds no fee to the cost, and gold hides the
                    // fee text.
                    feeText.gameObject.SetActive(true);
                }
                else if (detaiStatue == EN_ConsignSell.ITEM)
                {
                    IConSys.GetBuyItemFee(ref fee);
                    feeText.gameObject.SetActive(true);
                }
                else
                    feeText.gameObject.SetActive(false);

                m_currentCost = (int)(m_currentCount * m_currentPrice * (1.0f + fee));
            }
        }

        void OnCountInputFieldValueChange(String value)
        {
            // Empty input keeps the previous count, so the field can be cleared while typing.
            if (String.IsNullOrEmpty(value))
            {
                return;
            }

            try
            {
                m_currentCount = Int32.Parse(value);
            }
            catch (FormatException)
            {
                // Non-numeric input becomes 0, which the check below raises to 1 and follows with
                // the minimum-count message.
                m_currentCount = 0;
            }

            // The maximum is applied before the minimum, so the minimum check runs last.
            if (m_maxCount < m_currentCount)
            {
                m_currentCount = m_maxCount;
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MAX_COUNT);
            }

            if (m_currentCount < 1)
            {
                m_currentCount = 1;
                ConsignmentCommDef.ShowGameText(ENMGameTextID.TEXTID_CONSIGNMENT_ALREAD_MIN_COUNT);
            }

            CalcuTotalCost();
            UpdateBuyInfoText();
        }

        int GetHeroOweMoney(EnmMoneyType type)
        {
            // Returns 0 when there is no actor manager or no hero.
            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (null == actorManager)
            {
                return 0;
            }

            SceneActor hero = actorManager.GetHero();
            if (null == hero)
            {
                return 0; 
            }

            if(type == EnmMoneyType.ENM_MONEY_TYPE_SILVER)
            {
                // The long attribute is cast to int.
                return (int)hero.Attribute.GetLongAttribute((int)CommonAttribute.ATTRIBUTE_IBINSOERSILVER);
            }

            if (type == EnmMoneyType.ENM_MONEY_TYPE_GOLD)
            {
                return (int)hero.Attribute.GetLongAttribute((int)CommonAttribute.ATTRIBUTE_IGOLD);
            }

            return 0;
        }

        public void OnClickPurchaseMaximizeCount()
        {
            // Nothing happens when the count is already at the maximum.
            if (m_currentCount == m_maxCount)
            {
                return;
            }

            m_currentCount = GetPurchaseMaximizeCount();
            CalcuTotalCost();
            UpdateBuyInfoText();
        }
        

        /// <summary>
        /// The count affordable from the balance of the paying currency, limited to 1..m_maxCount, with the fee
        /// left out. For example, a balance of 1050 at a price of 200 gives 5.
        /// </summary>
        private int GetPurchaseMaximizeCount()
        {
            int iCount = 1;
            // Uses the same paying-currency choice as UpdateBuyInfoText, while leaving the fee
            // out.
            int heroOweMoney = GetHeroOweMoney(detaiStatue == EN_ConsignSell.SILVER ? EnmMoneyType.ENM_MONEY_TYPE_GOLD : EnmMoneyType.ENM_MONEY_TYPE_SILVER);
            iCount = (int)(heroOweMoney / m_currentPrice);
            if (iCount <= 0)
            {
                iCount = 1;
            }
            iCount = (iCount <= m_maxCount) ? iCount : m_maxCount;
            return iCount;
        }
    }
}
