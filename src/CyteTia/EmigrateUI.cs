/*
 * Shows the emigration panel, with one slot per country taken from the country system's emigration
 * cost list. Each slot shows the country's power type, logo, name, and today's intake against its
 * limit. ShowEmigratePanel asks the UI system to load the panel, and the load callback calls
 * InitEmigratePanel. The hero's own country gets his head icon and no button, while every other
 * slot shows its price and opens a confirm tip through ShowTips. Confirming checks the player's
 * money, then requests the move and closes the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using net;
using CyteTia.Framework;
using CyteTia;
using System;
using UnityEngine.UI;

namespace CyteTia
{
public class EmigrateUI : MonoBehaviour
{
    /// <summary>
    /// Each slot's references are set on the component; m_countryID is filled by InitEmigratePanel
    /// and read by ShowTips.
    /// </summary>
    [System.Serializable]
    public class EmigrateCountryItem
    {
        public Transform  m_ItemRoot;
        public Image      m_PowerType;
        public GameObject m_CountryLogo;
        public Text       m_LimitText;
        public Text       m_SelectText;
        public GameObject m_Hero;
        public bool       m_bOccupy;
        public GameObject m_SelectBtn;
        public int        m_countryID;
    }

    public Sprite[] m_HeroHeadSprite;
    /// <summary>
    /// Indexed by the hero's country ID minus 1.
    /// </summary>
    public Sprite[] m_HeroCountrySprite;
    /// <summary>
    /// Indexed by bCountryPowerType minus 1.
    /// </summary>
    public Sprite[] m_CountryPowerType;
    /// <summary>
    /// This array and m_CountryLogoText are indexed by country ID minus 1.
    /// </summary>
    public Sprite[] m_CountryLogoSprite;
    public string[] m_CountryLogoText;

    /// <summary>
    /// Filled by list position in InitEmigratePanel but looked up by country ID minus 1 in
    /// ShowTips, so the cost list's i-th entry is expected to be country i + 1.
    /// </summary>
    public EmigrateCountryItem[] m_EmigrateArr;

    public GameObject m_HeroIcon;
    public Text m_AccountText;
    public GameObject m_Tips;
    public Text m_DoEmigrateText;
    public Button m_Think;
    public Button m_DoEmigrate;

    /// <summary>
    /// Help page ID passed to IHelpSys.ActiveHelpPage.
    /// </summary>
    private uint m_uCurrentHelpID = 204;

    public void CloseEmigratePanel()
    {
        IUISys kUISystem = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (kUISystem != null)
        {
            kUISystem.DestroyUI(UIID.UIID_EmigrateUI);
        }
    }

    /// <summary>
    /// Clears the panel's references and the sprite and text arrays when the panel is destroyed.
    /// </summary>
    void OnDestroy()
    {
        m_HeroIcon = null;
        m_AccountText = null;
        m_Tips = null;
        m_DoEmigrateText = null;
        m_Think = null;
        m_DoEmigrate = null;

        if (m_HeroHeadSprite != null)
        {
            for (int index = 0; index < m_HeroHeadSprite.Length; ++index)
            {
                m_HeroHeadSprite[index] = null;
            }
            m_HeroHeadSprite = null;
        }

        if (m_HeroCountrySprite != null)
        {
            for (int index = 0; index < m_HeroCountrySprite.Length; ++index)
            {
                m_HeroCountrySprite[index] = null;
            }
            m_HeroCountrySprite = null;
        }

        if (m_CountryPowerType != null)
        {
            for (int index = 0; index < m_CountryPowerType.Length; ++index)
            {
                m_CountryPowerType[index] = null;
            }
            m_CountryPowerType = null;
        }

        if (m_CountryLogoSprite != null)
        {
            for (int index = 0; index < m_CountryLogoSprite.Length; ++index)
            {
                m_CountryLogoSprite[index] = null;
            }
            m_CountryLogoSprite = null;
        }

        if (m_CountryLogoText != null)
        {
            for (int index = 0; index < m_CountryLogoText.Length; ++index)
            {
                m_CountryLogoText[index] = null;
            }
            m_CountryLogoText = null;
        }
    }

    public static void ShowEmigratePanel()
    {
        IUISys kUISystem = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (kUISystem == null)
        {
            return;
        }

        kUISystem.ReqLoadUI(UIID.UIID_EmigrateUI, _OnEmigrateUILoaded);
    }

    /// <summary>
    /// Load callback: a null object ends here, and a loaded object without EmigrateUI is left
    /// uninitialised.
    /// </summary>
    public static void _OnEmigrateUILoaded(object para, GameObject go)
    {
        if (go == null)
        {
            return;
        }

        EmigrateUI ui = go.GetComponent<EmigrateUI>();
        if (ui != null)
        {
            ui.InitEmigratePanel();
        }
    }

    /// <summary>
    /// The country system and the hero are used without null checks, so both must exist when the
    /// panel opens. The cost list must also have no more entries than m_EmigrateArr has slots.
    /// </summary>
    public void InitEmigratePanel()
    {
        ICountrySys kCountrySys = Framework.GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        SceneActor Target = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        int heroCountryID = Target.Attribute.GetByteAttribute((int)eActorAttribute.ACTOR_ATT_COUNTRY_ID);
        int heroLvID = Target.Attribute.GetIntAttribute((int)eActorAttribute.ACTOR_ATT_LEVEL);

        listCost.Clear();
        listCost = kCountrySys.GetCountryEmigrateCostList();
        for (int i = 0; i < listCost.Count; i++)
        {
            CountryEmigrateCost CountryEmigrateCost = listCost[i];
            EmigrateCountryItem CountryItem = m_EmigrateArr[i];
            // Country IDs and power types start at 1, so a value of 1 maps to index 0.
            CountryItem.m_PowerType.sprite = m_CountryPowerType[CountryEmigrateCost.bCountryPowerType - 1];
            CountryItem.m_CountryLogo.transform.Find("Image").GetComponent<Image>().sprite = m_CountryLogoSprite[CountryEmigrateCost.bCountry - 1];
            CountryItem.m_CountryLogo.transform.Find("Name").GetComponent<Text>().text = m_CountryLogoText[CountryEmigrateCost.bCountry - 1];
            CountryItem.m_bOccupy = true;
            CountryItem.m_countryID = CountryEmigrateCost.bCountry;
            // For example, 3 moved in today with a maximum of 50 shows 3/50 followed by 人.
            string limit = CountryEmigrateCost.iEmigrateInNumToday.ToString() + "/" + CountryEmigrateCost.iEmigrateInNumMax.ToString() + "人";
            CountryItem.m_LimitText.text = limit;

            if (heroCountryID != CountryEmigrateCost.bCountry)
            {
                                    CountryItem.m_SelectText.text = TextUtility.GetPriceStr((EnmMoneyType)CountryEmigrateCost.bConsumeType,
                                        CountryEmigrateCost.iConsumeNum, false);
                    Button button = CountryItem.m_SelectBtn.GetComponent<Button>();
                    // CountryItem and CountryEmigrateCost are declared inside the loop, so each
                    // listener captures its own slot's country and cost.
                    button.onClick.AddListener(() => {
                        ShowTips(CountryItem.m_countryID, CountryEmigrateCost.iConsumeNum, (EnmMoneyType)CountryEmigrateCost.bConsumeType);
                    });
                            
                    
            }
            else
            {
                CountryItem.m_SelectBtn.SetActive(false);

                GameObject obj = Instantiate(this.m_HeroIcon) as GameObject;
                HeroHeadIcon HeroIcon = obj.GetComponent<HeroHeadIcon>();

                HeroIcon.transform.SetParent(CountryItem.m_Hero.transform);
                // Placed 10 units below the slot's hero anchor.
                HeroIcon.transform.localPosition = Vector3.zero - new Vector3(0f, 10f, 0f);
                HeroIcon.transform.localScale = Vector3.one;

                HeroIcon.CountryImage.sprite = m_HeroCountrySprite[heroCountryID - 1];
                HeroIcon.LevelText.text = heroLvID.ToString();

                int iMainJob = Target.Attribute.GetIntAttribute((int)eActorAttribute.ACTOR_ATT_MAIN_PROFESSION);
                HeroIcon.HeadImage.sprite = ActorUtility.GetPortrait(iMainJob);
            }

        }

    }

    public void OnClickEmigrateBtn(byte Index, int cost, EnmMoneyType cointype)
    {
        // The request and the close only run inside the callback given to CheckMoneyIsEnough.
        Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(cointype, cost, () =>
        {
            ICountrySys kCountrySys = Framework.GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
            if (kCountrySys != null)
            {
                // Cast to the concrete CountrySys to reach ReqDoEmigrate, so the registered
                // service must be that class.
                CountrySys CountrySystem = (CountrySys)kCountrySys;
                CountrySystem.ReqDoEmigrate(Index);
                CloseEmigratePanel();
            }
        });
    }

    public void OnClickHelpButton()
    {
        IHelpSys kHelpSys = Framework.GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
        if (kHelpSys != null)
        {
            kHelpSys.ActiveHelpPage(m_uCurrentHelpID);
        }
    }

    /// <summary>
    /// Replaced by the country system's list in InitEmigratePanel.
    /// </summary>
    List<CountryEmigrateCost> listCost = new List<CountryEmigrateCost>();
    /// <summary>
    /// index is a country ID. The message is the slot's price text, then 轉至, the country name and a
    /// question mark.
    /// </summary>
    public void ShowTips(int index, int cost, EnmMoneyType cointype)
    {
        EmigrateCountryItem CountryItem = m_EmigrateArr[index - 1];
        m_Tips.SetActive(true);
        string str = CountryItem.m_SelectText.text + "轉至" 
            + ActorUtility.GetCountryName((ENMCountryID)CountryItem.m_countryID)
            + "?";
        m_DoEmigrateText.text = str;
        // The country ID is passed to the request as a byte.
        byte IndexId = (byte)CountryItem.m_countryID;
        // Earlier listeners are removed before the new one is added, so only the country shown
        // here is requested. OnClickThinkAgain removes them all as well.
        m_DoEmigrate.onClick.RemoveAllListeners();
        m_DoEmigrate.onClick.AddListener(() =>
        {
            OnClickEmigrateBtn(IndexId, cost, cointype);
        });
    }
    /// <summary>
    /// Hides the tip and drops the pending confirm listener, so a later confirm click does nothing
    /// until ShowTips runs again.
    /// </summary>
    public void OnClickThinkAgain()
    {
        m_Tips.SetActive(false);
        m_DoEmigrate.onClick.RemoveAllListeners();
    }
}
}
