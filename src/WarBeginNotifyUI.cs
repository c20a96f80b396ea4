/*
 * Shows the war-begin notice with the attacking and defending countries' images and lets the
 * player join the battle. SetCountryWarInfo must run before Start, because Start draws the images
 * once from the stored country values; later changes show only if SetTextInfo is called again.
 * Joining asks the country war to enter the battlefield for the target country, then closes the
 * panel whether or not a request was sent.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WarBeginNotifyUI : MonoBehaviour
{
    public Image m_ImgBkgLeft = null;
    public Image m_ImgBkgRight = null;
    public Image m_ImgVS = null;
    public Image m_ImgTitle = null;
    public Image m_ImgAttack = null;
    public Image m_ImgDefence = null;
    public Image m_ImgBtn = null;

    /// <summary>
    /// Indexed by country value minus one, so country 1 uses element 0.
    /// </summary>
    public Sprite[] m_SptCountry = null;//國家圖片

    #region 戰爭消息
    private byte bAttackCountry = 0;
    private byte bTargetCountry = 0;
    #endregion

    private void Awake()
    {
        // Kept hidden until SetTextInfo fills the images and shows it.
        m_ImgBkgLeft.gameObject.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {
        SetTextInfo();
    }

    private void OnDestroy()
    {
        m_ImgBkgLeft = null;
        m_ImgBkgRight = null;
        m_ImgVS = null;
        m_ImgTitle = null;
        m_ImgAttack = null;
        m_ImgDefence = null;
        m_ImgBtn = null;

        if (null != m_SptCountry)
        {
            for (int ii = 0; ii < m_SptCountry.Length; ++ii)
            {
                m_SptCountry[ii] = null;
            }
            m_SptCountry = null;
        }
    }

    //戰況類型
    public void SetCountryWarInfo(byte bAttackCountry, byte bTargetCountry)
    {
        this.bAttackCountry = bAttackCountry;
        this.bTargetCountry = bTargetCountry;
    }
    //設置顯示戰況
    public void SetTextInfo()
    {
        m_ImgBkgLeft.gameObject.SetActive(true);
        // Country 0 gives index -1, so the attack image is hidden instead of reading outside the
        // array; values past the array end are hidden the same way.
        int nIndex = bAttackCountry - 1;
        if (nIndex >= 0 && nIndex < m_SptCountry.Length)
        {
            m_ImgAttack.sprite = m_SptCountry[nIndex];
        }
        else
        {
            m_ImgAttack.gameObject.SetActive(false);
        }

        nIndex = bTargetCountry - 1;
        if (nIndex >= 0 && nIndex < m_SptCountry.Length)
        {
            m_ImgDefence.sprite = m_SptCountry[nIndex];
        }
        else
        {
            m_ImgDefence.gameObject.SetActive(false);
        }
    }

    //請求參戰
    public void OnReqEnterWarBattle()
    {
        CyteTia.ICountrySys countryService = (CyteTia.ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys);
        if (null != countryService)
        {
            CyteTia.CountryWar war = countryService.GetCountryWar();

            if (null != war)
            {
                // Only target values 1 to 5 send a request; any other value just closes the panel.
                if((bTargetCountry > 0) && (bTargetCountry < 6))
                {
                    war.OnReqEnterWarBattleField(0, (sbyte)bTargetCountry);
                }
                    
            }
        }

        OnClose();
    }

    //關閉當前UI
    public void OnClose()
    {
        CyteTia.IUISys uiServie = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
        uiServie.DestroyUI(CyteTia.UIID.UIID_WarBeginNotifyUI, false);
    }
}
