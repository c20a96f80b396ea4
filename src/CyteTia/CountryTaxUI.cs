/*
 * One city's row in the tax-rate window: a name and a combo box that lists each rate option as a
 * percentage. The chosen index is written straight into the shared TaxInfo. Showing or hiding the
 * drop-down is reported to the parent window with this row's comboBoxIndex.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class CountryTaxUI : MonoBehaviour
    {
        public ComboBox comboBox;
        public Text nameText;
        TaxInfo taxInfo = null;
        List<string> strArr = new List<string>();
        public int comboBoxIndex;

        public delegate void OnClickDownListDelegate(int index);
        public OnClickDownListDelegate OnClickDownListEvent;

        public delegate void OnSelectChangedDelegate(int index);
        public OnSelectChangedDelegate OnSelectChangedEvent;

        public void Init(TaxInfo _taxInfo)
        {
            this.taxInfo = _taxInfo;
            nameText.text = taxInfo.name;
            // Cleared so a repeated Init does not append a second copy of the options; the
            // handlers below are likewise removed before being added.
            strArr.Clear();
            for (int i = 0; i < taxInfo.taxList.Count; i++)
            {
                // Example: rate 10 is shown as "10%".
                string str = taxInfo.taxList[i].ToString()+"%";
                strArr.Add(str);
            }
            comboBox.InitComboBoxList(strArr);
            comboBox.SetComboxIndex((int)taxInfo.curSelectIndex);
            comboBox.ComboBoxClickEvent -= OnSelectChanged;
            comboBox.ComboBoxClickEvent += OnSelectChanged;
            comboBox.OnDownListShowHideEvent -= OnClickDownList;
            comboBox.OnDownListShowHideEvent += OnClickDownList;
        }

        public void OnSelectChanged(int index, string content)
        {
            // Written into the TaxInfo object that the parent window also holds, so the parent
            // sees the choice without handling the event.
            taxInfo.curSelectIndex = index;
            if (OnSelectChangedEvent != null)
            {
                OnSelectChangedEvent(index);
            }
        }

        /// <summary>
        /// bDownFlag is ignored, so showing and hiding raise the same event.
        /// </summary>
        public void OnClickDownList(bool bDownFlag)
        {
            if (OnClickDownListEvent != null)
            {
                OnClickDownListEvent(comboBoxIndex);
            }
        }



    }
}
