/*
 * Window for splitting the treasury between the officials and the king with a slider. The slider
 * value is the officials' percentage, and 100 minus it is the king's; both labels follow the
 * slider. OnClickOK asks for confirmation, and its callback sends the slider value and closes the
 * window.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
namespace CyteTia
{
    public class CountryTreasuryDivisionUI : MonoBehaviour
    {
        public Slider slider;

        public Text totalMoney;
        public Text drawableMoney;

        public Text officialRate;
        public Text kingRate;

        void Start()
        {
            UpdateMoneyText();
        }

        void UpdateMoneyText()
        {
            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            CountryBase countryBase = countrySys.GetCountryBase();
            CountryBaseData heroData = countryBase.GetHeroCountryBaseData();
            totalMoney.text = TextUtility.GetSilverStr(heroData.iCountrySilver);
            // Shows the available silver followed by its rate in percent, both taken from the
            // hero's country data.
            drawableMoney.text = string.Format("{0} ({1} %)", TextUtility.GetSilverStr(heroData.iAvailableCountrySilver), heroData.iAvailableCountrySilverRate);
            officialRate.text = string.Format("{0} %", slider.value);
            // Example: a slider value of 40 shows 40 % for the officials and 60 % for the king.
            kingRate.text = string.Format("{0} %", 100-slider.value);
        }

        public void OnClickOK()
        {
            var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);

            // The request and the close happen only inside the callback, so the window stays open
            // while the confirmation is shown.
            uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "是否確認分配國庫資金", true, new CyteTia.MessageboxCallBack(
            delegate (object obj)
                {
                    var countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);

                    if (countrySys != null)
                    {
                        // The slider value is truncated to an int, so 40.7 would be sent as 40.
                        countrySys.RequestAssignCountryTreasury((int)slider.value);
                    }
                    this.Close();

                }), null, null, null);
        }

        void Close()
        {
            var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_CountryTreasuryDivisionUI);
            }
        }

        public void OnSliderChanged()
        {
            officialRate.text = string.Format("{0} %", slider.value);
            kingRate.text = string.Format("{0} %", 100-slider.value);
        }

        public void OnClickCancel()
        {
            Close();
        }

        /// <summary>
        /// Asks the server for the officials' salary rates and leaves this window open.
        /// </summary>
        public void OnClickChangeTax()
        {
            var countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                countrySys.ReqGetOfficialSalaryRate();
            }
        }
    }
}
