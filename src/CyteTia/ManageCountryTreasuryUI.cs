/*
 * Panel that shows the silver in the hero's country treasury and sends its button clicks to the
 * country, emperor and UI services. Each handler fetches its service from GameKernel when it runs.
 * Start fills the silver text and shows each tax button only for the matching rank. OnEnable and
 * OnDisable add and remove the country-data subscription, so the text refreshes while the panel is
 * active. Button handlers do nothing when the service they need is absent.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    public class ManageCountryTreasuryUI : MonoBehaviour
    {
        public Text moneyText;          // to show how much money left in the country treasury
        public GameObject changeCountryTaxBtn;          // button for change country tax rate
        public GameObject changeCityTaxBtn;             // button for change city tax rate

        void Start()
        {
            // Reads the silver once on open; later changes arrive through OnDataChanged.
            UpdateMoneyText();
            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);

            // 只有国王和皇帝才有权限修改税率
            changeCityTaxBtn.SetActive(countrySys.IsKing());
            // Visibility is set only here, so a rank change while the panel stays open does not
            // update these buttons.
            changeCountryTaxBtn.SetActive(countrySys.IsEmperor());
        }

        void OnEnable()
        {
            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                // OnEnable runs before Start, so the subscription is in place before the first
                // read; OnDisable removes it, so a hidden panel is not refreshed.
                countrySys.eventHeroCountryDataChanged += OnDataChanged;
            }
        }

        void OnDisable()
        {
            // unregister handler for OnHeroCountryDataChanged events
            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                countrySys.eventHeroCountryDataChanged -= OnDataChanged;
            }
        }

        // called after opening the UI or money changed, to display the amount of money left in the country treasury
        void UpdateMoneyText()
        {
            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                // Assumes the country base and its hero data are non-null once the country service
                // exists.
                CountryBase countryBase = countrySys.GetCountryBase();
                CountryBaseData baseData = countryBase.GetHeroCountryBaseData();
                moneyText.text = TextUtility.GetSilverStr(baseData.iCountrySilver);        // it's the national treasury which hero belongs to
            }
        }

        void OnDataChanged(int dataType, net.CountryBaseAttrValue data)
        {
            // The same event carries other attribute types; only a silver change rewrites the
            // text.
            if (dataType == (int)net.CountryBaseAttrValue.AttrValue.Silver)
            {
                // update money
                UpdateMoneyText();
            }
        }

        // 查看国库明细
        public void OnShowDetails()
        {
            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                // Only sends the request; this panel has no handler for the reply.
                countrySys.RequestGetCountryTreasuryDetails();
            }
        }

        // 发放
        public void OnDistributeTreasury()
        {
            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                countrySys.RequestGetAvailabeCountrySilver();
            }
        }

        // 充值国库
        public void OnChargeTreasury()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (null == uiSys)
            {
                return;
            }

            // Opens the invest UI without destroying this panel.
            uiSys.ReqLoadUI(UIID.UIID_CountryTreasuryInvestUI);
        }

        // 调整城市税收
        public void OnChangeCityTax()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (null == uiSys)
            {
                return;
            }

            // The UI service must be present even though only the country service is called;
            // without it the click is ignored.
            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                countrySys.ReqCityTaxRate();
            }
        }

        // 调整国家税收
        public void OnChangeCountryTax()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (null == uiSys)
            {
                return;
            }

            // Country tax goes through the emperor service rather than the country service, and it
            // also needs the UI service to be present.
            IEmperorSys emperorSys = (IEmperorSys)GameKernel.Get(EServiceType.EmperorSys);
            if (emperorSys != null)
            {
                emperorSys.ReqEmperorTaxRate();
            }
        }

        public void OnClickClose()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (null == uiSys)
            {
                return;
            }

            // Closes the panel through the UI service by its own UI ID.
            uiSys.DestroyUI(UIID.UIID_ManageCountryTreasuryUI);
        }
    }
}
