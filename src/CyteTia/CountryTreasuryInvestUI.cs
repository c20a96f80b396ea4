/*
 * Window for depositing silver into the country treasury. The field accepts digits only, and the
 * number entered counts in units of 10000. OK sends the amount and closes the window; Cancel
 * closes it without sending.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
namespace CyteTia
{
    public class CountryTreasuryInvestUI : MonoBehaviour
    {
        public InputField inputField;
        /// <summary>
        /// Starts at 1, which Start writes into the field.
        /// </summary>
        public int inputNumber = 1;

        void Start()
        {
            this.inputField.text = inputNumber.ToString();
            this.inputField.onValidateInput -= ValidateInput;
            this.inputField.onValidateInput += ValidateInput;
        }

        public char ValidateInput(string text, int charIndex, char addedChar)
        {
            if (('0' <= addedChar) && (addedChar <= '9'))
            {
                return addedChar;
            }
            return (char)0;
        }

        void OnDestroy()
        {
            this.inputField.onValidateInput -= ValidateInput;
        }

        void _UpdateUI()
        {
            // An empty field is treated as 0 and the text is rewritten, so clearing the field
            // shows 0.
            if (!string.IsNullOrEmpty(this.inputField.text))
            {
                inputNumber = System.Convert.ToInt32(this.inputField.text);
                // Digit-only input cannot produce a negative number; this clamp keeps the value at
                // zero or more regardless.
                if (inputNumber < 0)
                {
                    inputNumber = 0;
                }
               
            }
           else
            {
                inputNumber = 0;
            }
            inputField.text = inputNumber.ToString();
        }

        public void OnValueChanged()
        {
            _UpdateUI();
        }

        public void OnEditEnd()
        {
            _UpdateUI();
        }

        public void OnOK()
        {
            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                // The product is plain int arithmetic, so an entry too large for it is not sent.
                if (inputNumber <= int.MaxValue / 10000)
                {
                    // Example: entering 5 deposits 50000. The largest entry that is sent is
                    // 214748, which gives 2147480000.
                    countrySys.RequestDepositCountryTreasury(inputNumber*10000);
                }
            }
            // The window closes whether or not a request was sent.
            CloseUI();
        }
        void CloseUI()
        {
            var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_CountryTreasuryInvestUI);
            }
        }

        public void OnCancel()
        {
            CloseUI();
        }
    }
}
