/*
 * One official's row in the salary-share editor: a digits-only number field with add and subtract
 * buttons. Every change goes to the owning CountryTaxDivisionUI through GetCheckedValue, which
 * keeps the value in range and the total of all rows at or below 100. The owner's UpdateUIs then
 * refreshes every row. id is the row's position in the owner's list and lets the owner leave this
 * row out of the sum.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class CountryTaxDivisionRateUI : MonoBehaviour
    {
        public Text nameText;
        DivisionTaxInfo taxInfo = null;

        public InputField inputField;
        /// <summary>
        /// The accepted value. The field's text can differ from it until UpdateUI runs, and the
        /// owner sums this field, not the text.
        /// </summary>
        public int inputNumber;
        public Button addButton;
        public Button subButton;
        private int id = 0;
        private CountryTaxDivisionUI countryTaxDivisionUI = null;

        void Start()
        {
            // Removing the handler before adding it keeps it from being registered twice.
            this.inputField.onValidateInput -= ValidateInput;
            this.inputField.onValidateInput += ValidateInput;
        }

        public void Init(DivisionTaxInfo _taxInfo, CountryTaxDivisionUI _countryTaxDivisionUI, int _id)
        {
            inputNumber = _taxInfo.rate;
            this.taxInfo = _taxInfo;
            nameText.text = taxInfo.name;
            this.inputField.text = inputNumber.ToString();
            countryTaxDivisionUI = _countryTaxDivisionUI;
            id = _id;
        }

        /// <summary>
        /// Allows only the characters 0 to 9. Returning the zero char makes the input field drop
        /// the typed character, so signs and letters cannot be entered.
        /// </summary>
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

        public void UpdateUI()
        {
            // A row that Init has not yet given an owner does nothing.
            if (countryTaxDivisionUI == null)
            {
                return;
            }

            // An empty field keeps the previous value, and the text is then rewritten to that
            // value, so clearing the field restores the old number.
            if (!string.IsNullOrEmpty(this.inputField.text))
            {
                inputNumber = countryTaxDivisionUI.GetCheckedValue(inputNumber, System.Convert.ToInt32(this.inputField.text), id);
            }
            inputField.text = inputNumber.ToString();

            UI_Utl.SetButtonGrey(subButton.gameObject, false);
            UI_Utl.SetButtonGrey(addButton.gameObject, false);
            // Subtract is greyed at the minimum and add at the maximum. Add is also greyed once
            // all rows total exactly 100, because any increase would then be refused.
            if (inputNumber == CountryTaxDivisionUI.minValue)
            {
                UI_Utl.SetButtonGrey(subButton.gameObject, true);
            }
            else if (inputNumber == CountryTaxDivisionUI.maxValue)
            {
                UI_Utl.SetButtonGrey(addButton.gameObject, true);
            }

            if (this.countryTaxDivisionUI.CheckLimit() == true)
            {
                UI_Utl.SetButtonGrey(addButton.gameObject, true);
            }
        }

        public void OnValueChanged()
        {
            if (this.countryTaxDivisionUI != null)
            {
                this.countryTaxDivisionUI.UpdateUIs();
            }
        }

        public void OnEditEnd()
        {
            if (this.countryTaxDivisionUI != null)
            {
                this.countryTaxDivisionUI.UpdateUIs();
            }
        }

        /// <summary>
        /// Steps by one. A step that would leave the range or push the total past 100 is refused,
        /// and the value stays as it was.
        /// </summary>
        public void OnAdd()
        {
            inputNumber = countryTaxDivisionUI.GetCheckedValue(inputNumber, inputNumber + 1, id);
            this.inputField.text = inputNumber.ToString();
        }

        public void OnSub()
        {
            inputNumber = countryTaxDivisionUI.GetCheckedValue(inputNumber, inputNumber - 1, id);
            this.inputField.text = inputNumber.ToString();
        }
    }
}
