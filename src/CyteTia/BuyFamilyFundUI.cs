/*
 * Drives a panel where the player picks a count and either buys personal salary or, as family
 * master, deposits into the family treasury. Start loads the price configuration from a binary
 * file, and _OnBinLoaded stores it in m_conf and draws the first preview. The add, minus, max and
 * end-edit handlers change the count in BuyNumInputField. All except end-edit then call UpdateUI,
 * which parses the count and lets _SetMoney show fund, salary and cost scaled by it. Buying goes
 * through a confirmation dialog, a money check and a network request, then closes the enclosing
 * fund-management panel.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using net;
using System;
using System.Collections.Generic;
using tsf4g_tdr_csharp;
using bralevan;

namespace CyteTia
{
    public class BuyFamilyFundUI : MonoBehaviour
    {
        /// <summary>
        /// Upper bound for the count. The add, max and end-edit handlers clamp to it, while the
        /// minus button keeps the count at 1 or more.
        /// </summary>
        const int MAX_BUY_NUM = 1000;

        [SerializeField]
        Text FamilyFundText;
        [SerializeField]
        Text PersonalSalaryText;
        [SerializeField]
        GameObject PersonalSalaryGO;
        [SerializeField]
        Text LimitStringText;
        [SerializeField]
        InputField BuyNumInputField;
        [SerializeField]
        Image CostMoneyIcon;
        [SerializeField]
        Text CostText;

        BuyFamilyFundConf m_conf;

        /// <summary>
        /// Salary already gained today, compared against MAX_DAY_SALARY in _SetMoney. It stays 0
        /// until SetSalary is called.
        /// </summary>
        int m_iDaySalary;
        /// <summary>
        /// These defaults apply until SetSalary supplies other limits.
        /// </summary>
        int MAX_DAY_SALARY = 500;
        int MAX_SALARY = 9999;

        void Start()
        {
            BinFileLoader.LoadBinFileData<BuyFamilyFundConf>("BinFile/family/c_buy_family_fund_conf.bytes", _OnBinLoaded);
        }

        void OnDestroy()
        {
            FamilyFundText = null;
            PersonalSalaryText = null;
            PersonalSalaryGO = null;
            LimitStringText = null;
            BuyNumInputField = null;
            CostMoneyIcon = null;
            CostText = null;

            m_conf = null;
        }

        void OnEnable()
        {
            // Runs each time the panel is enabled, so salary info is requested on every reopen,
            // while the configuration is loaded only once in Start.
            FamilyMsgSender.RequestPersonSalaryInfo();
        }

        void _OnBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On a load error m_conf stays unset and no preview is drawn.
            if (error != null)
            {
                Debug.Error(error);

                return;
            }

            if (listLoadedBinData != null)
            {
                // Only the first loaded record is used as the configuration.
                m_conf = listLoadedBinData[0] as BuyFamilyFundConf;

                UpdateUI();
            }
        }

        /// <summary>
        /// Finds the live instance by searching the children of the fund-management UI. Returns
        /// null when the UI system or that UI is not present.
        /// </summary>
        public static BuyFamilyFundUI GetBuyFamilyFundUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject go = uiSys.GetUI(UIID.UIID_FamilyManageFundUI);
                if (go != null)
                {
                    return go.GetComponentInChildren<BuyFamilyFundUI>();
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces the stored limits but does not redraw, so the new values take effect on the
        /// next UpdateUI.
        /// </summary>
        public void SetSalary(int iDaySalary, int iMaxDaySalary, int iMaxSalary)
        {
            this.m_iDaySalary = iDaySalary;
            MAX_DAY_SALARY = iMaxDaySalary;
            MAX_SALARY = iMaxSalary;
        }

        public void UpdateUI()
        {
            if (BuyNumInputField != null)
            {
                // Expects the field to hold a decimal integer. The parsed count drives every
                // figure in _SetMoney.
                int currget = int.Parse(BuyNumInputField.text);
                _SetMoney(currget);
            }
        }

        /// <summary>
        /// 设置花费金额
        /// </summary>
        void _SetMoney(int count)
        {
            if (FamilyFundText != null)
            {
                // Example: iGetFamilyFund 50 and count 3 show the formatted value of 150.
                FamilyFundText.text = TextUtility.GetFamilyFundString(m_conf.iGetFamilyFund * count);
            }

            if (PersonalSalaryText != null && LimitStringText != null && PersonalSalaryGO != null)
            {
                IGameTextManager TextMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                int wage = m_conf.iGetPersonalSalary * count;
                // The total cap is checked before the daily cap, so when both are exceeded only
                // the total-limit message shows. Example: iGetPersonalSalary 5 and count 20 give
                // wage 100. With a hero salary of 9950 the sum is 10050, which is above 9999.
                if (wage + ActorUtility.GetHeroSalary() > MAX_SALARY)
                {
                    PersonalSalaryGO.SetActive(false);
                    LimitStringText.gameObject.SetActive(true);
                    LimitStringText.text = TextMgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_SALARY_TOTAL_LIMIT,MAX_SALARY.ToString());
                }
                else if (wage + m_iDaySalary > MAX_DAY_SALARY)
                {
                    // Daily cap example: wage 100 with m_iDaySalary 450 gives 550, which is above
                    // 500. The salary row is hidden and the daily-limit text is shown instead.
                    PersonalSalaryGO.SetActive(false);
                    LimitStringText.gameObject.SetActive(true);
                    LimitStringText.text = TextMgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_SALARY_DAILY_LIMIT,MAX_DAY_SALARY.ToString());
                }
                else
                {
                    // When the wage is within both caps, the salary row shows the raw wage and the
                    // limit text is hidden.
                    PersonalSalaryGO.SetActive(true);
                    LimitStringText.gameObject.SetActive(false);
                    PersonalSalaryText.text = wage.ToString();
                }
            }

            if (CostMoneyIcon != null)
            {
                ICurrencySys currencySys = GameKernel.Get(EServiceType.CurrencySys) as ICurrencySys;
                // The icon comes from the configured cost currency, and SetNativeSize then resizes
                // the image to that sprite.
                CostMoneyIcon.sprite = currencySys.GetCurrencyIcon((EnmMoneyType)m_conf.bCostMoneyType);
                CostMoneyIcon.SetNativeSize();
            }

            if (CostText != null)
            {
                // The cost shown is iCostMoneyNum times the count, e.g. 200 × 3 = 600 before
                // formatting.
                CostText.text = TextUtility.GetSilverStr(m_conf.iCostMoneyNum * count);
            }
        }

        #region InspectorView
        public void OnClickAddBtn()
        {
            if (BuyNumInputField != null)
            {
                int currget = int.Parse(BuyNumInputField.text);
                // Stops at MAX_BUY_NUM, so a click at 1000 leaves the field unchanged.
                if (currget < MAX_BUY_NUM)
                {
                    BuyNumInputField.text = (++currget).ToString();

                    UpdateUI();
                }
            }
        }

        public void OnClickMinusBtn()
        {
            if (BuyNumInputField != null)
            {
                int currget = int.Parse(BuyNumInputField.text);
                // Keeps the count at 1 or more.
                if (currget > 1)
                {
                    BuyNumInputField.text = (--currget).ToString();

                    UpdateUI();
                }
            }
        }

        public void OnClickMaxBtn()
        {
            if (BuyNumInputField != null)
            {
                // Integer division truncates. For example, 35000 silver gives 3, and 12000000
                // gives 1200, which the next line caps to 1000.
                int money = (int)(ActorUtility.GetActorMoneyByType(EnmMoneyType.ENM_MONEY_TYPE_SILVER) / 10000);
                BuyNumInputField.text = Math.Min(money, MAX_BUY_NUM).ToString();

                UpdateUI();
            }
        }

        public void OnClickShowDetail()
        {
            FamilyMsgSender.RequestGetFamilyTreasuryDetails();
        }

        public void OnClickShowBuyRecord()
        {
            FamilyMsgSender.RequestGetFamilyBuyFundRecord();
        }

        public void OnClickBuyBtn()
        {
           IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
           IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
           // Both branches show the same confirmation text, built from the displayed cost and fund
           // strings. Only the callback differs: the master gets a treasury deposit, and everyone
           // else gets a salary purchase.
           if (familySys.GetHeroOfficialPos() == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER)
           {
               IGameTextManager mgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
               string text = mgr.GetGameText(ENMGameTextID.TEXTID_BUY_FAMILY_FUND, CostText.text, FamilyFundText.text);
               if (uiSys != null)
               {
                   uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, text, false, _EnsureBuyFamilyCallback);
               }
           }
           else
           {
                IGameTextManager mgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                string text = mgr.GetGameText(ENMGameTextID.TEXTID_BUY_FAMILY_FUND, CostText.text, FamilyFundText.text);
                if (uiSys != null)
                {
                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, text, false, _EnsureBuyCallback);
                }
            }
                
        }

        public void InputEndCheck()
        {
            if (BuyNumInputField != null)
            {
                // Typed counts above MAX_BUY_NUM are reset to it. The preview is not redrawn here.
                uint count = uint.Parse(BuyNumInputField.text);
                if (count > MAX_BUY_NUM)
                {
                    BuyNumInputField.text = MAX_BUY_NUM.ToString();
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs when the dialog is confirmed. The required amount is recomputed from the field
        /// rather than read from CostText, e.g. 200 × 3 = 600.
        /// </summary>
        void _EnsureBuyCallback(object para)
        {
            long needMoney = m_conf.iCostMoneyNum * uint.Parse(BuyNumInputField.text);
            MoneyManager.Instance.CheckMoneyIsEnough((EnmMoneyType)m_conf.bCostMoneyType, needMoney, _MoneyEnoughCallback);
        }

        void _EnsureBuyFamilyCallback(object para)
        {
            long needMoney = m_conf.iCostMoneyNum * uint.Parse(BuyNumInputField.text);
            MoneyManager.Instance.CheckMoneyIsEnough((EnmMoneyType)m_conf.bCostMoneyType, needMoney, _MoneyBuyFamilyEnoughCallback);
        }

        /// <summary>
        /// Deposits the count multiplied by 10000 (a count of 3 sends 30000), then closes the
        /// fund-management panel.
        /// </summary>
        void _MoneyBuyFamilyEnoughCallback()
        {
            if (BuyNumInputField != null)
            {
                FamilyMsgSender.RequestDepositFamilyTreasury((int.Parse(BuyNumInputField.text)) * 10000);
            }
            // 关闭界面
            FamilyManageFundUI ui = FamilyManageFundUI.GetFamilyManageFundUI();
            if (ui != null)
            {
                ui.ClosePanel();
            }
        }

        /// <summary>
        /// The salary purchase sends the raw count, unlike the deposit path, and closes the same
        /// panel.
        /// </summary>
        void _MoneyEnoughCallback()
        {
            if (BuyNumInputField != null)
            {
                FamilyMsgSender.RequestBuyFamilySalary(int.Parse(BuyNumInputField.text));
            }
            // 关闭界面
            FamilyManageFundUI ui = FamilyManageFundUI.GetFamilyManageFundUI();
            if (ui != null)
            {
                ui.ClosePanel();
            }
        }
    }
}
