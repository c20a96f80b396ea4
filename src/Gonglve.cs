/*
 * Keeps a strategy button in the HUD in step with the battle or event the player is in. Start
 * subscribes to state events from the game-state, country-war, emperor, city-war, crowd-battle,
 * family-PK and savage-assault services, and OnDestroy removes the same handlers. Every one of
 * those handlers calls UpdateStrategyType, which picks one EnmStrategyType and then calls
 * UpdateBtnPos to show, place or hide the button. OnClickStrategyBtn turns the stored type into a
 * help page id and opens that page.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class Gonglve : MonoBehaviour
{
    public RectTransform RectBtn;
    private EnmStrategyType eStrategyType;
    private EnmStrategyType StrategyType
    {
        get { return eStrategyType; }
        set { eStrategyType = value; }    
    }
    void Start()
	{

        // A change of game state, such as entering another scene, is the main trigger for
        // recomputing the type.
        GameState.Instance.EndGameStateChangeEvent.RegisterHandler(OnEndGameStateChange);

        ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        // 国战事件
        if (countrySys != null)
        {
            CountryWar countryWar = countrySys.GetCountryWar();
            if (countryWar != null)
            {
                // Removing before adding keeps the handler to a single subscription if Start runs
                // again on the same war object.
                countryWar.OnCountryWarStateEvent -= OnCountryWarStateChange;
                countryWar.OnCountryWarStateEvent += OnCountryWarStateChange;
            }
        }

        // 皇宫BOSS事件
        IEmperorSys emperorSys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
        if (emperorSys != null)
        {
            emperorSys.m_OnEmperorBattleStart += _OnEmperorBattleStart;
            emperorSys.m_OnEmperorBattleEnd += _OnEmperorBattleEnd;
        }

        // 攻城,灵地战事件
        ICityWarMgr cityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
        if (cityWarMgr != null)
        {
            cityWarMgr.onCityWarStart += _OnCityWarStart;
            cityWarMgr.onCityWarEnd += _OnCityWarEnd;
        }

        //群英战事件
        WarBattleSystem.Instance.OnEnterQunYingMapEvent.RegisterHandler(OnEnterQunYingMap);
        WarBattleSystem.Instance.OnLeaveQunYingMapEvent.RegisterHandler(OnLeaveQunYingMap);

        // 门派战事件
        IFamilyPKSys familyPKSys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;
        if (familyPKSys != null)
        {
            familyPKSys.onFamilyPKBegin.RegisterHandler(OnFamilyPKBegin);
            familyPKSys.onFamilyPKEnd.RegisterHandler(OnFamilyPKEnd);
        }

        // 南征状态改变
        ISavageAssaultSys savageAssaultSys = GameKernel.Get(EServiceType.SavageAssault) as ISavageAssaultSys;
        if (savageAssaultSys != null)
        {
            savageAssaultSys.NanManStateChangeEvent.RegisterHandler(OnNanManStateChangeEvent);
        }

		// Lets the button be placed again whenever the small map panel is opened.
		UISys.Instance.UIOpenEventHander.RegisterHandler(OnUIOpen);
        
	}
    
    /// <summary>
    /// Removes the handlers added in Start; this happens only here, so they stay registered while
    /// the button is hidden by SetActive(false).
    /// </summary>
    void OnDestroy()
    {
        GameState.Instance.EndGameStateChangeEvent.UnregisterHandler(OnEndGameStateChange);

        ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        if (countrySys != null)
        {
            CountryWar countryWar = countrySys.GetCountryWar();
            if (countryWar != null)
            {
                countryWar.OnCountryWarStateEvent -= OnCountryWarStateChange;
            }
        }

        IEmperorSys emperorSys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
        if (emperorSys != null)
        {
            emperorSys.m_OnEmperorBattleStart -= _OnEmperorBattleStart;
            emperorSys.m_OnEmperorBattleEnd -= _OnEmperorBattleEnd;
        }

        ICityWarMgr cityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
        if (cityWarMgr != null)
        {
            cityWarMgr.onCityWarStart -= _OnCityWarStart;
            cityWarMgr.onCityWarEnd -= _OnCityWarEnd;
        }

        IFamilyPKSys familyPKSys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;
        if (familyPKSys != null)
        {
            familyPKSys.onFamilyPKBegin.UnregisterHandler(OnFamilyPKBegin);
            familyPKSys.onFamilyPKEnd.UnregisterHandler(OnFamilyPKEnd);
        }

        ISavageAssaultSys savageAssaultSys = GameKernel.Get(EServiceType.SavageAssault) as ISavageAssaultSys;
        if (savageAssaultSys != null)
        {
            savageAssaultSys.NanManStateChangeEvent.UnregisterHandler(OnNanManStateChangeEvent);
        }

        UISys.Instance.UIOpenEventHander.UnregisterHandler(OnUIOpen);

        WarBattleSystem.Instance.OnEnterQunYingMapEvent.UnregisterHandler(OnEnterQunYingMap);
        WarBattleSystem.Instance.OnLeaveQunYingMapEvent.UnregisterHandler(OnLeaveQunYingMap);
    } 

    /// <summary>
    /// Opening the small map can change sibling order, so the button is moved back above it.
    /// </summary>
    void OnUIOpen(UIID panelId)
    {
        if (panelId == UIID.UIID_SmallMapUI)
        {
            UpdateBtnPos();
        }
    }

    void OnEndGameStateChange( ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
    {
        UpdateStrategyType();
    } 

    //更新活动类型
    void UpdateStrategyType()
    {
        // The type is recomputed only when all six services and the country war exist; otherwise
        // eStrategyType keeps its previous value and UpdateBtnPos still runs with it.
        ICountrySys countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
        CountryWar countryWar = null;
        if (countrySys != null)
        {
           countryWar = countrySys.GetCountryWar();
        }
        ICityWarMgr citywarmgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;       
        IEmperorSys emperorsys = GameKernel.Get(EServiceType.EmperorSys) as IEmperorSys;

        IQunyingSys qunyingsys = GameKernel.Get(EServiceType.QunyingSys) as IQunyingSys;

        IFamilyPKSys familypkSys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;

        if (countrySys != null && countryWar != null && citywarmgr != null && emperorsys != null && qunyingsys != null && familypkSys != null)
        {
            // Reset first, so leaving every battle ends in None unless a check below matches.
            eStrategyType = EnmStrategyType.None;

            // The first match wins, in this order: country war, ally country war, city war,
            // emperor battle, crowd battle, family PK.
            if (countryWar.InCountryWarMap())
            {
                eStrategyType = EnmStrategyType.CountryWar;
            }
            else if( countryWar.InAllyCountryWarMap() )
            {
                eStrategyType = EnmStrategyType.AllyCountryWar;
            }
            else if (citywarmgr.isInCityWarMap) //攻城战
            {
                // A city war type other than WangChengWar or LingDiWar leaves the type at None,
                // which lets the savage-assault check below run.
                ENMCityWarType type = citywarmgr.cityWarType;
                switch (type)
                {
                    case ENMCityWarType.WangChengWar:
                        eStrategyType = EnmStrategyType.CityWar;
                        break;
                    case ENMCityWarType.LingDiWar:
                        eStrategyType = EnmStrategyType.LingdiWar;
                        break;
                }                
            }
            else if(emperorsys.isInEmperorWar)// 皇宫boss
            {
                eStrategyType = EnmStrategyType.EmeperorWar;
            }
            else if (WarBattleSystem.IsInQunYingBattle())//群英战
            {
                eStrategyType = EnmStrategyType.QunYingWar ;
            }
            else if (familypkSys.isInFamilyPK)
            {
                eStrategyType = EnmStrategyType.FamilyDotaWar;
            }
            // The savage-assault state is consulted only when no other battle matched, so it has
            // the lowest priority.
            if (eStrategyType == EnmStrategyType.None)
            {
                ISavageAssaultSys savageAssaultSys = GameKernel.Get(EServiceType.SavageAssault) as ISavageAssaultSys;
                if (savageAssaultSys != null)
                {
                    // Any savage-assault state except CLOSE and STOP counts as active.
                    if (savageAssaultSys.CurNanmanStat != net.EnmNanmanStat.ENM_NANMAN_STAT_CLOSE
                        && savageAssaultSys.CurNanmanStat != net.EnmNanmanStat.ENM_NANMAN_STAT_STOP)
                    {
                        eStrategyType = EnmStrategyType.NanManWar;
                    }
                }
            }
        }

        UpdateBtnPos();//更新按钮位置

    }

    //根据2dUI的父节点，调整按钮位置
    void UpdateBtnPos()
    {
        // A known battle type always shows the button; for None the visibility comes from a Lua
        // call.
        if (eStrategyType != EnmStrategyType.None)
        {
            gameObject.SetActive(true);
            
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                RectTransform rtSamllMapUI = uiSys.GetUI<RectTransform>(UIID.UIID_SmallMapUI);

                if (rtSamllMapUI != null)
                {
                    // In a UI hierarchy later siblings are drawn on top, so index + 1 puts the
                    // button just above the small map; for example, if the map is at index 3 the
                    // button moves to 4.
                    int nSiblingIndex = rtSamllMapUI.GetSiblingIndex();
                    gameObject.GetComponent<RectTransform>().SetSiblingIndex(nSiblingIndex + 1);
                }
            }

            // The crowd battle uses its own anchored offset; every other type shares the second
            // one.
            if (eStrategyType == EnmStrategyType.QunYingWar)
            {
                RectBtn.anchoredPosition = new Vector2(-46f, -256f);
            }
            else
            {
                RectBtn.anchoredPosition = new Vector2(-197f, -150f);
            }
            
        }
        else
        {
            // Passes the current type (None here) to the Lua side and uses the bool it returns as
            // the button's visibility.
            bool bShow = LuaScriptMgr.Instance.InvokeFunc<bool,string,string,int>("YlmCallSysFunc", false,"YlmWarBattleSystem", "IsShowStrategyBtn", (int)eStrategyType);
            this.gameObject.SetActive(bShow);
        }

    }

    /// <summary>
    /// Each event handler ignores its arguments and recomputes the whole type from the services'
    /// current state.
    /// </summary>
    void OnFamilyPKBegin( eFamilyPKStage eStage)
    {
        UpdateStrategyType();
    }

    void OnNanManStateChangeEvent(net.EnmNanmanStat curnanmanstate)
    {
        UpdateStrategyType();
    }

    void OnFamilyPKEnd()
    {
        UpdateStrategyType();
    }

    void OnCountryWarStateChange(EnmCountryWarState eState, EnmCountryWarType eWarType, ENMGameState eGameState)
    {
        UpdateStrategyType();
    }    
    
    void _OnEmperorBattleStart()
    {
        UpdateStrategyType();
    }

    void _OnEmperorBattleEnd()
    {
        UpdateStrategyType();
    }

    void _OnCityWarStart( ENMCityWarType type )
    {
        UpdateStrategyType();
    }

    void _OnCityWarEnd(ENMCityWarType type)
    {
        UpdateStrategyType();
    }

    void OnEnterQunYingMap()
    {
        UpdateStrategyType();
    }

    void OnLeaveQunYingMap()
    {
        UpdateStrategyType();
    }


    /// <summary>
    /// Does nothing if the help service is missing.
    /// </summary>
    public void OnClickStrategyBtn()
    {

        IHelpSys iHelpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
        if (iHelpSys != null)
        {
            uint nHelpID = 0;
            // Fixed ids per type; the two country war types share page 201, and NanManWar, for
            // example, opens page 1101.
            switch (eStrategyType)
            {
                case EnmStrategyType.CountryWar:
                    nHelpID = 201;
                    break;
                case EnmStrategyType.AllyCountryWar:
                    nHelpID = 201;
                    break;
                case EnmStrategyType.LingdiWar:
                    nHelpID = 705;
                    break;
                case EnmStrategyType.CityWar:
                    nHelpID = 801;
                    break;
                case EnmStrategyType.EmeperorWar:
                    nHelpID = 203;
                    break;
                case EnmStrategyType.QunYingWar:
                    nHelpID = 803;
                    break;
                case EnmStrategyType.NanManWar:
                    nHelpID = 1101;
                    break;
                default:
                    // Any type without a fixed id, including FamilyDotaWar and None, gets its id
                    // from Lua as a double that is cast to uint.
                    nHelpID = (uint)LuaScriptMgr.Instance.InvokeFunc<double,string,string,int>("YlmCallSysFunc", false, "YlmWarBattleSystem", "GetHelpIDByStrategyType", (int)eStrategyType);
                    break;
            }

            iHelpSys.ActiveHelpPage(nHelpID);

        }

    }
}
