/*
 * Displays one currency amount: UpdateCurrencyUnit sets the icon from the currency service and the
 * text from the formatted price string.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class CurrencyUnit : MonoBehaviour
    {

        #region fields
        public Image moneyIcon;
        /// <summary>
        /// 货币数值的文本
        /// </summary>
        public Text moneyValue;
        #endregion

        #region fuction
        void OnDestroy()
        {
            moneyIcon = null;
		    moneyValue = null;
        }

        /// <summary>
        /// Does nothing when either UI reference is unset, as after OnDestroy, or when the currency
        /// service is unavailable.
        /// </summary>
        public void UpdateCurrencyUnit(net.EnmMoneyType type, int value)
        {
            if (moneyIcon == null || moneyValue == null)
            {
                return;
            }
            var currencySys = CyteTia.Framework.GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
            if (currencySys == null)
            {
                return;
            }

            moneyIcon.sprite = currencySys.GetCurrencyIcon(type);
            moneyValue.text = TextUtility.GetPriceStr(type, value, false);
        }
        #endregion
    }
}
