/*
 * Builds the king or official power panel from the powers the hero holds, and sends each button to
 * its service. Start picks the title from the hero's royal power. It closes the panel at once when
 * the power list is null or empty, and otherwise turns on one button per listed power. The auction
 * button depends only on IsKing. Most handlers destroy this panel first and then open another UI
 * or send a request.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class King : MonoBehaviour 
{
    public Text m_Title;
    public GameObject m_AllyBtnGo;
    public GameObject m_WarBtnGo;
    public GameObject m_OfficialBtnGo;
    public GameObject m_AnnounceBtnGo;
    public GameObject m_EscortBtnGo;
    public GameObject m_TreasureBtnGo;
    public GameObject m_AuctionBtnGo;

	// Use this for initialization
	void Start () 
    {
        ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);

        CountryOfficial official = countrySys.GetCountryOfficial();
        SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        // Only the KING result gives the king title; every other power type falls back to the
        // official title.
        if (official.HasRoyalPower(hero) == CountryOfficial.eRoyalPowerType.KING)
        {
            m_Title.text = "王權";       // king
        }
        else
        {
            m_Title.text = "官權";       // government official
        }

        var list = official.GetOfficialPowerList(null);
        // The list decides which buttons appear; with nothing to show, the panel destroys itself
        // before any button is touched.
        if (null == list || list.Count == 0)
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_KingUI);
            }

            return;
        }

        // Every button starts hidden so that only powers in the list turn one on.
        m_AllyBtnGo.SetActive(false);
        m_WarBtnGo.SetActive(false);
        m_OfficialBtnGo.SetActive(false);
        m_AnnounceBtnGo.SetActive(false);
        m_EscortBtnGo.SetActive(false);
        m_TreasureBtnGo.SetActive(false);
        m_AuctionBtnGo.SetActive(false);
        // Powers without a case are ignored, and a duplicate just turns on the same button again.
        for (int i = 0; i < list.Count; i++)
        {
            switch (list[i])
            {
                case net.ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_ALLY:
                    m_AllyBtnGo.SetActive(true);
                    break;
                case net.ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_WAR:
                    m_WarBtnGo.SetActive(true);
                    break;
                case net.ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_APPOINT:
                    m_OfficialBtnGo.SetActive(true);
                    break;
                case net.ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_ANNOUNCE:
                    m_AnnounceBtnGo.SetActive(true);
                    break;
                case net.ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_BIAOJU:
                    m_EscortBtnGo.SetActive(true);
                    break;
                case net.ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_FINANCE:
                    m_TreasureBtnGo.SetActive(true);
                    break;
            }
        }

        ICountrySys sys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
        // Auction visibility does not come from the power list; it is turned on only when
        // IsKing(null) is true.
        if (sys.IsKing(null))
        {
            m_AuctionBtnGo.SetActive(true);
        }
	}

    void OnDestroy()
    {
        m_Title = null;
        m_AllyBtnGo = null;
        m_WarBtnGo = null;
        m_OfficialBtnGo = null;
        m_AnnounceBtnGo = null;
        m_EscortBtnGo = null;
        m_TreasureBtnGo = null;
        m_AuctionBtnGo = null;
    }

    public void OnBtnAuction()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_KingUI);
        }

        ISavageAssaultSys sys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
        if (sys != null)
        {
            sys.OpenKingBIDUI();
        }
    }

    public void OnBtnAlliance()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_KingUI);
            uiSys.ReqLoadUI(UIID.UIID_AllyUI);
        }
    }

    public void OnBtnLauchWar()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            // Launching war loads no UI here; it asks the country war for state info and assumes
            // GetCountryWar is non-null.
            uiSys.DestroyUI(UIID.UIID_KingUI);
        }

        ICountrySys sys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
        if (sys != null)
        {
            sys.GetCountryWar().ReqWarCountryStateInfo();
        }
    }

    public void OnBtnApointOfficer()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_KingUI);
            uiSys.ReqLoadUI(UIID.UIID_AppointOfficialUI);
        }
    }

    public void OnBtnNotice()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_KingUI);
            uiSys.ReqLoadUI(UIID.UIID_AnnounceUI);
        }
    }

    // 镖行管理
    public void OnBtnEscortAgencManager()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_KingUI);
        }

        IEscortAgencySystem escortAgencySys = (IEscortAgencySystem)GameKernel.Get(EServiceType.EscortAgencySystem);
        if (escortAgencySys != null)
        {
            // Requests escort agency time after closing the panel; no UI is loaded here.
            escortAgencySys.OnRequestGetKingEscortAgencyTime();
        }
    }

    // 国库管理
    public void OnBtnCountryTreasury()
    {
        IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
        // Treasury management is blocked when the family service is missing, although nothing else
        // here uses that service.
        if (null == familySys)
        {
            return;
        }

        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            // Unlike the other handlers, this passes false to DestroyUI before loading the
            // treasury panel.
            uiSys.DestroyUI(UIID.UIID_KingUI, false);
            uiSys.ReqLoadUI(UIID.UIID_ManageCountryTreasuryUI);
        }
    }

    //关闭界面
    public void OnBtnCloseDlg()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_KingUI);
        }
    }
}
