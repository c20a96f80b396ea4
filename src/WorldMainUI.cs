/*
 * Drives the world war panel. It gathers forecast wars, war history and alliances into WarInfoData
 * lists, feeds the chosen list to a dynamic scroll view, and feeds the forecast list to the
 * WarGraph. Awake reads the player's country and the emperor country and subscribes to the history
 * event. Init then applies the current war state, requests history and builds the alliance list.
 * The three toggle handlers switch which list the scroll view shows.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using net;
using System;
using CyteTia.LuaInterface;

public class WorldMainUI : MonoBehaviour
{
    public UnityEngine.UI.Text m_SelfCountryText;

    public WarGraph m_WarGraph;

    /// <summary>
    /// Stays at its default when no hero exists in Awake; the forecast and history handlers read
    /// the hero's country themselves.
    /// </summary>
    ENMCountryID m_SelfCountryId;

    ENMCountryID m_EmperorCountryId;

    DynamicScrollContent m_ScrollContent;

    List<WarInfoData> m_ForecastWarInfoList = new List<WarInfoData>();
    List<WarInfoData> m_HistroyWarInfoList = new List<WarInfoData>();

    /// <summary>
    /// Tripod count per country from the last war-state data, passed on to the graph.
    /// </summary>
    Dictionary<ENMCountryID, byte> m_DicWarGetTripOpNum = new Dictionary<ENMCountryID, byte>();

    List<WarInfoData> m_AllyList = new List<WarInfoData>();

    void Awake()
    {
        //设置自身国家
        SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        if (hero != null)
        {
            m_SelfCountryId = (ENMCountryID)hero.Attribute.GetByteAttribute((int)PropertyTypes.CountryID);
            m_SelfCountryText.text = CountrySys.GetCountryNameByID(m_SelfCountryId);
        }

        //系统需要
        ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        if (countrySys != null)
        {
            CountryWar countryWar = countrySys.GetCountryWar();
            if (countryWar != null)
            {
                // Removing before adding keeps the handler attached at most once to this event
                // source.
                countryWar.OnGetWarHistroy -= _OnGetWarHistroy;
                countryWar.OnGetWarHistroy += _OnGetWarHistroy;
            }

            // Read only here, so the graph uses the emperor country current at Awake.
            m_EmperorCountryId = countrySys.GetCountryBase().GetHeroCountryBaseData().enmEmperoCountryId;
        }
        Transform contentTrans = transform.FindChild("InfoPanel/ViewPort/Content");
        if(contentTrans != null)
        {
            m_ScrollContent = contentTrans.GetComponent<DynamicScrollContent>();
        }
    }

    void OnDestroy()
    {
        //系统需要
        ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        if (countrySys != null)
        {
            CountryWar countryWar = countrySys.GetCountryWar();
            if (countryWar != null)
            {
                countryWar.OnGetWarHistroy -= _OnGetWarHistroy;
            }
        }

        m_SelfCountryText = null;
        m_WarGraph = null;
        m_ScrollContent = null;
    }

    /// <summary>
    /// Rebuilds the forecast list and tripod counts, then resets the scroll view to the forecast
    /// list and redraws the graph.
    /// </summary>
    protected void _OnGetAllWarState(CSResAllWarState allWarState)
    {
        m_ForecastWarInfoList.Clear();
        m_DicWarGetTripOpNum.Clear();
        WarInfoData emperorWarInfo = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys).foreCastWarInfo;
        if (emperorWarInfo != null)
        {
            // The emperor system's forecast, when present, goes first, ahead of the country wars.
            m_ForecastWarInfoList.Add(emperorWarInfo);
        }
        if (allWarState != null)
        {
            //协议分支
            SimpleWarInfo simpleWarInfo = null;
            TripodStatInfo tripodStatInfo = allWarState.stTripodStatInfo;
            // Requires a hero to exist, because GetHero's result is used directly.
            ENMCountryID selfCountryId = (ENMCountryID)GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().Attribute.GetByteAttribute((int)PropertyTypes.CountryID);

            for (int i = 0; i < allWarState.iCnt; ++i)
            {
                simpleWarInfo = allWarState.stSimpleWarInfo[i];
                WarInfoData warInfo = new WarInfoData();
                warInfo.m_Atker = (ENMCountryID)simpleWarInfo.bAttack;
                warInfo.m_Defer = (ENMCountryID)simpleWarInfo.bDefence;
                warInfo.m_SelfCountryId = selfCountryId;
                warInfo.m_Type = WarInfoData.eDataType.CountryWar;
                warInfo.m_DateTime = TimeUtility.GetDateTime((int)simpleWarInfo.iStartTime);
                warInfo.m_DisplayRes = false;
                // Only a flag value of exactly 1 counts as a tripod being applied.
                warInfo.m_TripodApplied = simpleWarInfo.bIsTripodApplied == 1;
                m_ForecastWarInfoList.Add(warInfo);
            }

            TripodNumInfo tripodNumInfo = null;
            for (int i = 0; i < allWarState.stTripodStatInfo.bCountryNum; i++)
            {
                tripodNumInfo = allWarState.stTripodStatInfo.astTripodNumInfo[i];
                // Dictionary.Add throws if the same country appears twice; the map was cleared at
                // the start of this method.
                m_DicWarGetTripOpNum.Add((ENMCountryID)tripodNumInfo.bCountryID, tripodNumInfo.bTripodNum);
            }
        }
        SetUpWarForecast();
        SetUpWarGraph();
    }

    /// <summary>
    /// Only rebuilds the history list, so the scroll view shows it the next time the history toggle
    /// turns on.
    /// </summary>
    protected void _OnGetWarHistroy(CSResGetWarHistory warHistroyInfo)
    {
        m_HistroyWarInfoList.Clear();
        if (warHistroyInfo != null && warHistroyInfo.nRecNum > 0)
        {
            CSWarHistoryRec simpleHistroyInfo = null;
            ENMCountryID selfCountryId = (ENMCountryID)GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().Attribute.GetByteAttribute((int)PropertyTypes.CountryID);

            for (int i = 0; i < warHistroyInfo.nRecNum; ++i)
            {
                simpleHistroyInfo = warHistroyInfo.astRecList[i];
                WarInfoData warInfo = new WarInfoData();
                warInfo.m_Atker = (ENMCountryID)simpleHistroyInfo.bAttCountry;
                warInfo.m_Defer = (ENMCountryID)simpleHistroyInfo.bDefCountry;
                warInfo.m_SelfCountryId = selfCountryId;

                // Type 1 is a country war and type 2 an emperor war. Any other code leaves m_Type
                // as None, which the scroll row does not style.
                if (simpleHistroyInfo.bWarType == 1)
                {
                    warInfo.m_Type = WarInfoData.eDataType.CountryWar;
                }
                else if(simpleHistroyInfo.bWarType == 2)
                {
                    warInfo.m_Type = WarInfoData.eDataType.EmperorWar;
                }

                warInfo.m_DateTime = TimeUtility.GetDateTime((int)simpleHistroyInfo.dwStartTime);

                //胜方
                if (simpleHistroyInfo.bWinCountry == simpleHistroyInfo.bAttCountry)
                {
                    warInfo.m_Result = true;
                }
                else if (simpleHistroyInfo.bWinCountry == simpleHistroyInfo.bDefCountry)
                {
                    warInfo.m_Result = false;
                }

                // History rows always show the outcome, unlike forecast rows.
                warInfo.m_DisplayRes = true;
                warInfo.m_TripodApplied = warHistroyInfo.astRecList[i].bIsTripodApplied == 1;

                m_HistroyWarInfoList.Add(warInfo);
            }
        }
    }

    /// <summary>
    /// Lists each alliance once. For countries A and B with A below B, the pair is added while
    /// visiting A, because B &gt; A. It is skipped while visiting B, so the attacker field holds
    /// the lower ID.
    /// </summary>
    private void GetAllyInfoList()
    {
        m_AllyList.Clear();
        CountryRelation relation = GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryRelation();
        for (int i = (int)ENMCountryID.ENM_CountryID_Liang, j = (int)ENMCountryID.ENM_CountryID_Max; i < j; i++)
        {
            ENMCountryID enmCountryId = (ENMCountryID)i;
            List<AllyInfo> list = relation.GetCountryAllies(enmCountryId);

            if(list!=null && list.Count>0)
            {
                for(int k = 0;k<list.Count;k++)
                {
                    if(list[k].m_AllyCountryId>enmCountryId)
                    {
                        WarInfoData warInfo = new WarInfoData();
                        warInfo.m_Atker = enmCountryId;
                        warInfo.m_Defer = list[k].m_AllyCountryId;
                        warInfo.m_SelfCountryId = m_SelfCountryId;
                        warInfo.m_Type = WarInfoData.eDataType.Ally;
                        m_AllyList.Add(warInfo);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The war state is applied at once from the cached value. History is only requested here and
    /// is handled by _OnGetWarHistroy when its event fires.
    /// </summary>
    public void Init()
    {
        ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        if (countrySys != null)
        {
            CountryWar countryWar = countrySys.GetCountryWar();
            if (countryWar != null)
            {
                _OnGetAllWarState(countryWar.allWarState);
                countryWar.ReqGetWarHistroy();
            }
        }

        GetAllyInfoList();
    }

    /// <summary>
    /// onvaluechange
    /// </summary>
    public void OnForecastToggleValueChanged(bool value)
    {
        // Only the toggle being switched on reloads the scroll view; a call with false is ignored.
        if (value == true)
        {
            SetUpWarForecast();
        }
    }

    /// <summary>
    /// onvaluechange
    /// </summary>
    public void OnHistroyToggleValueChanged(bool value)
    {
        if (value == true)
        {
            SetUpWarHistroy();
        }
    }

	public void OnAllyToggleValueChanged(bool value)
	{
		if(value == true)
		{
			SetUpAlly();
		}
	}

    void SetUpWarGraph()
    {
        m_WarGraph.SetUpGraph(m_SelfCountryId, m_EmperorCountryId, m_ForecastWarInfoList, m_DicWarGetTripOpNum);
    }

    void SetUpWarForecast()
    {
        m_ScrollContent.ResetData<WarInfoData>(m_ForecastWarInfoList);
    }

    void SetUpWarHistroy()
    {
        m_ScrollContent.ResetData<WarInfoData>(m_HistroyWarInfoList);
    }

	void SetUpAlly()
	{
		m_ScrollContent.ResetData<WarInfoData>(m_AllyList);
	}
}
