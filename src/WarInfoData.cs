/*
 * Holds one row of war or alliance information. It stores the two countries, the viewer's own
 * country, the record type, a time, whether and how to show the outcome, and whether a tripod was
 * applied. WorldMainUI builds these records; the scroll rows and the war graph read them.
 */
using net;
using System;

public class WarInfoData
{
    public ENMCountryID m_Atker;

    public ENMCountryID m_Defer;

    public ENMCountryID m_SelfCountryId;

    public eDataType m_Type;

    public DateTime m_DateTime;

    public bool m_DisplayRes;

    /// <summary>
    /// True when the attacker won; the defender's side is shown with the negation.
    /// </summary>
    public bool m_Result;

    public bool m_TripodApplied;

    public WarInfoData()
    {
    }

    /// <summary>
    /// Stamps the current local time and hides the result. No constructor sets m_TripodApplied, so
    /// it starts false.
    /// </summary>
    public WarInfoData(ENMCountryID atker, ENMCountryID defer, ENMCountryID selfCountryId, eDataType warType)
    {
        m_Atker = atker;
        m_Defer = defer;
        m_SelfCountryId = selfCountryId;
        m_Type = warType;
        m_DateTime = DateTime.Now;
        m_DisplayRes = false;
        m_Result = false;
    }

    public WarInfoData(ENMCountryID atker, ENMCountryID defer, ENMCountryID selfCountryId, eDataType warType, DateTime dateTime)
    {
        m_Atker = atker;
        m_Defer = defer;
        m_SelfCountryId = selfCountryId;
        m_Type = warType;
        m_DateTime = dateTime;
        m_DisplayRes = false;
        m_Result = false;
    }

    public WarInfoData(ENMCountryID atker, ENMCountryID defer, ENMCountryID selfCountryId, eDataType warType, DateTime dateTime, bool displayRes, bool result)
    {
        m_Atker = atker;
        m_Defer = defer;
        m_SelfCountryId = selfCountryId;
        m_Type = warType;
        m_DateTime = dateTime;
        m_DisplayRes = displayRes;
        m_Result = result;
    }

    #region Nested type: eDataType

    public enum eDataType
    {
        None,
        CountryWar,
        EmperorWar,
        Ally
    }

    #endregion
}
