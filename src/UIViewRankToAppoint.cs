/*
 * Dialog for appointing a country official by typing a name while browsing family-leader or
 * combat-power rankings. Setting officialIdToAppoint stores the office and writes the header
 * label. Start subscribes to CountryOfficial's rank-changed event and requests the family ranking.
 * OnRankDataChanged routes whichever ranking changed into the scroll list, and the toggles switch
 * lists. The appoint button sends the typed name and closes the dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;

public class UIViewRankToAppoint : MonoBehaviour
{
    public DynamicScrollContent m_ScrollContent;
    public Text m_OfficialText;
    public InputField m_InputField;

    private ENMCountryOfficialID m_OfficialIdToAppoint;
    public ENMCountryOfficialID officialIdToAppoint
    {
        get
        {
            return m_OfficialIdToAppoint;
        }
        set
        {
            m_OfficialIdToAppoint = value;
            // The office name uses the gender opposite the king's: a female king gives the male
            // form, and any other value gives the female form.
            var gender = GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryBase().GetHeroCountryBaseData().enmKingGender;
            var genderS = ENMGender.ENM_GENDER_FEMALE;
            if (gender == ENMGender.ENM_GENDER_FEMALE) genderS = ENMGender.ENM_GENDER_MALE;
            m_OfficialText.text = "任命" + CountryOfficial.GetOfficialName(m_OfficialIdToAppoint, genderS) + ":";
        }
    }

    CountryOfficial m_CountryOfficial;
    // Use this for initialization
    void Start()
    {
        m_CountryOfficial = GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryOfficial();
        // Removing the handler before adding it keeps it from being attached twice to the same
        // CountryOfficial.
        m_CountryOfficial.onMilitaryRankDataChanged -= OnRankDataChanged;
        m_CountryOfficial.onMilitaryRankDataChanged += OnRankDataChanged;

        // When the request call returns false, the list is filled straight from the data
        // CountryOfficial already holds. Otherwise the panel waits for onMilitaryRankDataChanged
        // to fill it.
        if (!m_CountryOfficial.ReqMilitaryRank(ENMMilitaryRankType.ENM_MILITARY_RANK_TYPE_FAMILY))
            SetFamilyRankContent();
    }

    void OnDestroy()
    {
        if (m_CountryOfficial != null)
            m_CountryOfficial.onMilitaryRankDataChanged -= OnRankDataChanged;

        m_ScrollContent = null;
        m_OfficialText = null;
        m_InputField = null;
    }

    void SetFamilyRankContent()
    {
        // A new List is handed to the scroll content, so later adds or removes on
        // lstFamilyLeaderRank do not change the list it received.
        var data = new System.Collections.Generic.List<RankItemData>(m_CountryOfficial.lstFamilyLeaderRank);
        m_ScrollContent.ResetData(data);
    }

    void SetPowerRankContent()
    {
        var data = new System.Collections.Generic.List<RankItemData>(m_CountryOfficial.lstPowerRank);
        m_ScrollContent.ResetData(data);
    }

    public void OnRankDataChanged(ENMMilitaryRankType rankType)
    {
        if (rankType == ENMMilitaryRankType.ENM_MILITARY_RANK_TYPE_FAMILY)
        {
            SetFamilyRankContent();
        }
        else if (rankType == ENMMilitaryRankType.ENM_MILITARY_RANK_TYPE_COMBAT_POWER)
        {
            SetPowerRankContent();
        }
    }

    /// <summary>
    /// Shows the cached family ranking at once. A later rank-changed event redraws it once new data
    /// arrives.
    /// </summary>
    public void OnFamilyToggleChanged(bool toggled)
    {
        if (toggled)
        {
            m_CountryOfficial.ReqMilitaryRank(ENMMilitaryRankType.ENM_MILITARY_RANK_TYPE_FAMILY);
            SetFamilyRankContent();
        }
    }

    public void OnPowerRankToggleChanged(bool toggled)
    {
        if (toggled)
        {
            m_CountryOfficial.ReqMilitaryRank(ENMMilitaryRankType.ENM_MILITARY_RANK_TYPE_COMBAT_POWER);
            SetPowerRankContent();
        }
    }

    public void OnBtnCloseClick()
    {
        var uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
            uiSys.DestroyUI(UIID.UIID_COUNTRY_VIEWRANK_TO_APPOINT, false);
    }

    public void OnAppointBtnClick()
    {
        var text = m_InputField.text;
        // A blank or whitespace-only name is rejected and the dialog stays open. An accepted name
        // is passed on untrimmed.
        if (text != null && !text.Trim().Equals(string.Empty))
        {
            m_CountryOfficial.AppointOfficial(m_OfficialIdToAppoint, text);

            var uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
                uiSys.DestroyUI(UIID.UIID_COUNTRY_VIEWRANK_TO_APPOINT, false);
        }
    }
}
