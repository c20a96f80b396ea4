/*
 * Hosts the society window, a row of toggles indexed by eSocietyTab values. Each tab's handler
 * loads its panel prefab under m_PanelRootTrans the first time the tab is switched on, then shows
 * or hides that panel. Static helpers open the window through the UI system, loading it first if
 * needed, and select a tab by setting its toggle. Each tab handler also switches the title money
 * display and records which help page the help button opens. Start fetches the resource manager
 * every loader uses, hides tabs the hero cannot use yet and subscribes to hero level changes;
 * OnDestroy removes that subscription.
 */
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class SocietyMainUI : MonoBehaviour
{
    #region static
    /// <summary>
    /// Tab identifiers double as indices into m_ToggleList. eTabStart and eTabEnd are exclusive
    /// bounds for range checks, e.g. eJuntuanTab is 5 and eTabEnd is 6.
    /// </summary>
    public enum eSocietyTab
    {
        eTabStart = -1,
        eCountryTab = 0,
        eWarTab,
        eEscortTab,
        eWorldTab,
        eSavageAssaultTab,
        eJuntuanTab,
        eTabEnd,
    }
    /// <summary>
    /// Returns the open instance from the UI service, or null when the service is missing.
    /// </summary>
    public static SocietyMainUI GetSocietyMainUI()
    {
        IUISys pUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if ( null == pUISys )
            return null;
        return pUISys.GetUI<SocietyMainUI>(UIID.UIID_SocietyMainUI);
    }
    
    private static void SetSocietyMainUIPageShow( GameObject goCurrentUI , eSocietyTab emPageTab )
    {
        if( goCurrentUI != null )
        {
            SocietyMainUI pMainUIComponent = goCurrentUI.GetComponent<SocietyMainUI>();
            if( pMainUIComponent != null )
            {
                pMainUIComponent.ToggleToTab( emPageTab );
            }
        }
    }
    
    /// <summary>
    /// The integer overload casts straight to the enum; ToggleToTab later ignores values outside
    /// the range.
    /// </summary>
    public static void ShowSocietyMainUIPage( int emPageTab )
    {
        ShowSocietyMainUIPage( (eSocietyTab)emPageTab );
    }
    public static void ShowSocietyMainUIPage( eSocietyTab emPageTab )
    {
        if ( Singleton<UISys>.Instance == null )
            return;
        // If the window already exists, the tab switches at once. Otherwise the load request's
        // callback switches it once the object is ready, using the tab captured by the lambda.
        GameObject goCurrentUI = Singleton<UISys>.Instance.GetUI( (UIID)UIID.UIID_SocietyMainUI );
        if ( goCurrentUI != null )
        {
            SetSocietyMainUIPageShow( goCurrentUI , emPageTab);
        }
        else
        {
            Singleton<UISys>.Instance.ReqLoadUI( (UIID)UIID.UIID_SocietyMainUI , null , null , UILayer.UILayer_Dynamic , delegate( object para , GameObject go ){
                SetSocietyMainUIPageShow( go, emPageTab );
            } , null );
        }
    }

    #endregion
    /// <summary>
    /// Prefab paths, one per tab panel. The savage-assault panel is attached through UI_Utl, and
    /// the others go through the resource manager.
    /// </summary>
    private const string m_CountryPanelGoPath = @"Resources/UI/Prefabs/Society/CountryPanel.prefab";
    private const string m_WarPanelGoPath = @"Resources/UI/Prefabs/Society/WarPanel.prefab";
    private const string m_EscortAgencyPanelGoPath = @"Resources/UI/Prefabs/Society/EscortAgencyDetailPanel.prefab";
    private const string m_WorldPanelPath = @"Resources/UI/Prefabs/Society/WorldPanel.prefab";
    private const string m_SavageAssaultPanelPath = @"Resources/UI/Prefabs/Society/SavageAssaultRecordPanel.prefab";
    private const string m_JunTuanPanelPath = @"Resources/UI/Prefabs/SGZ/Juntuan/JunTuanMainUI.prefab";

    /// <summary>
    /// Parent under which every tab panel is instantiated.
    /// </summary>
    public Transform m_PanelRootTrans;

    private GameObject m_CountryPanelPrefabGo = null;
    private GameObject m_WorldPanelPrefabGo = null;
    private GameObject m_EscortAgencyPanelPrefabGo = null;
    private GameObject m_WorldTabUIPrefab = null;
    /// <summary>
    /// Holds the instantiated Juntuan panel object itself rather than a component, and it is the
    /// only panel destroyed in OnDestroy.
    /// </summary>
    private GameObject m_JunTuanUIPrefab = null;
    private CountryOfficialMainUI m_OfficialMainUI = null;
    private WorldMainUI m_WarMainUI = null;
    private EscortAgencyDetailUI m_EscortAgencyDetailUI = null;
    private WorldTabUI m_WorldTabUI = null;
    private SavageAssaultRecordPanel m_SavageAssaultRecordUI = null;

    public YLMoneyItemOnTitle m_YlMoneyItemOnTitle;

	public Toggle[] m_ToggleList;

    /// <summary>
    /// Help page ids per tab, passed to the help system. m_uCurrentHelpID is the one
    /// OnClickHelpButton opens, and the tab last switched on sets it.
    /// </summary>
    private uint m_uCountryHelpID = 202;
    private uint m_uWorldHelpID = 201;
    private uint m_uEscortAgencyHelpID = 601;
    private uint m_uWorldTabHelpId = 205;
    private uint m_uSATabHelpId = 205;
    private uint m_uCurrentHelpID;
	private IResourceManager m_ResourceMgr;

	/// <summary>
	/// Loads, instantiates and parents the Juntuan panel. A null resource leaves the field null, so
	/// the next switch-on tries again.
	/// </summary>
	private void LoadJuntuanPanel()
	{
		m_ResourceMgr.LoadResource(m_JunTuanPanelPath,typeof(GameObject), delegate(UnityEngine.Object resource, string error, string resourcePath, object customParam)
		{
			if (resource != null)
			{
				GameObject countryUIGo = GameObject.Instantiate(resource as GameObject) as GameObject;
				countryUIGo.transform.SetParent(m_PanelRootTrans,false);
				m_JunTuanUIPrefab = countryUIGo;
            }
        }, null, true, false);
    }

    public void SetJuntuanTabRedPoint(bool ShowRedPoint)
    {
        // Keeps the enum index inside the serialized toggle array before it is used.
        if (m_ToggleList.Length <= (int)eSocietyTab.eJuntuanTab)
            return;

        if (m_ToggleList[(int)eSocietyTab.eJuntuanTab] == null)
            return;

        CyteTia.UI_Utl.ShowRedPoint(m_ToggleList[(int)eSocietyTab.eJuntuanTab].gameObject, ShowRedPoint,10,13);
    }

	/// <summary>
	/// SetParent with false keeps the prefab's local layout under the root instead of its world
	/// position.
	/// </summary>
	private void LoadOfficialPanel()
    {
        m_ResourceMgr.LoadResource(m_CountryPanelGoPath,typeof(GameObject), delegate(UnityEngine.Object resource, string error, string resourcePath, object customParam)
            {
                if (resource != null)
                {
					GameObject countryUIGo = GameObject.Instantiate(resource as GameObject) as GameObject;
					countryUIGo.transform.SetParent(m_PanelRootTrans,false);
					m_OfficialMainUI = countryUIGo.GetComponent<CountryOfficialMainUI>();
                }
            }, null, true, false);
    }

	private void LoadWarPanel()
    {
        m_ResourceMgr.LoadResource(m_WarPanelGoPath,typeof(GameObject), delegate(UnityEngine.Object resource, string error, string resourcePath, object customParam)
            {
                if (resource != null)
                {
					GameObject worldGo = GameObject.Instantiate(resource as GameObject) as GameObject;
					worldGo.transform.SetParent(m_PanelRootTrans,false);
					m_WarMainUI = worldGo.GetComponent<WorldMainUI>();
                }
            }, null, true, false);
    }

	private void LoadEscortPanel()
    {
        m_ResourceMgr.LoadResource(m_EscortAgencyPanelGoPath, typeof(GameObject), delegate(UnityEngine.Object resource, string error, string resourcePath, object customParam)
            {
                if (resource != null)
                {
					GameObject countryUIGo = GameObject.Instantiate(resource as GameObject) as GameObject;
					countryUIGo.transform.SetParent(m_PanelRootTrans,false);
					m_EscortAgencyDetailUI = countryUIGo.GetComponent<EscortAgencyDetailUI>();
                }
            }, null, true, false);
    }

	private void LoadWorldTabUI()
    {
        m_ResourceMgr.LoadResource(m_WorldPanelPath, typeof(GameObject), delegate(UnityEngine.Object resource,string error, string resourcePath, object customParam)
            {
                if (resource != null)
                {
					GameObject worldUIGo = GameObject.Instantiate(resource as GameObject) as GameObject;
					worldUIGo.transform.SetParent(m_PanelRootTrans,false);
					m_WorldTabUI = worldUIGo.GetComponent<WorldTabUI>();
                }
            }, null, true, false);
    }

    private void LoadSavageAssaultTabUI()
    {
        // Attaches through UI_Utl instead of the resource manager and moves the panel to the
        // root's local origin.
        UI_Utl.AttachPrefabToUIObj(m_SavageAssaultPanelPath, m_PanelRootTrans.gameObject, delegate(GameObject attachedObj) 
        {
            if (attachedObj != null)
            {
                attachedObj.transform.localPosition = new Vector3(0f, 0f, 0f);
                m_SavageAssaultRecordUI = attachedObj.GetComponent<SavageAssaultRecordPanel>();
            }
        });
    }

	private void Start()
	{
		// Must be assigned before any Load* call, since each one uses it.
		m_ResourceMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
        _RefreshCountrySilver();
        m_uCurrentHelpID = m_uCountryHelpID;

        // The country tab is the default, so its panel is loaded up front. Init runs here only if
        // the loader's callback has already set the component by the time LoadOfficialPanel
        // returns.
        if (null == m_OfficialMainUI)
        {
            LoadOfficialPanel();
            if (null != m_OfficialMainUI)
                m_OfficialMainUI.Init();
        }

        LuaScriptMgr.Instance.InvokeFuncEx<CyteTia.LuaInterface.LuaTable>("YlmFamilySystem.reqGetTaiChgFamilyOfficialInfo", false, null);
        // Below hero level 70, the toggle at index 3 (the eWorldTab slot) is hidden;
        // _HeroAttrChange shows it again when the level reaches 70.
        if (ActorUtility.GetHeroLevel() < 70)
        {

            if (m_ToggleList != null && m_ToggleList.Length > 3 && m_ToggleList[3] != null)
            {
                m_ToggleList[3].gameObject.SetActive(false);
            }
        }

        if(m_ToggleList != null)
        {
            // Lua decides whether the Juntuan feature is open. If it is not, its toggle is hidden;
            // if it is, the red point follows a second Lua flag.
            bool bFunctionIsOpen = LuaScriptMgr.Instance.InvokeFunc<bool, string, string>("YlmCallSysFunc", false, "YlmSGZSystem", "SGZFunctionIsOpen");
            if (!bFunctionIsOpen)
            {
                if (m_ToggleList.Length > (int)eSocietyTab.eJuntuanTab && m_ToggleList[(int)eSocietyTab.eJuntuanTab] != null)
                {
                    m_ToggleList[(int)eSocietyTab.eJuntuanTab].gameObject.SetActive(false);
                }
            }
            else
            {
                bool bShowRedPoint = LuaScriptMgr.Instance.InvokeFunc<bool, string, string>("YlmCallSysFunc", false, "YlmSGZSystem", "IsShowRedPoint");
                SetJuntuanTabRedPoint(bShowRedPoint);
            }
        }

		// Subscribes to hero attribute changes. OnDestroy removes the same handler so the hero
		// stops calling into a destroyed window.
		SceneActor perhero = ActorUtility.GetHeroSceneActor();
		if (perhero != null) {
			perhero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(_HeroAttrChange);
		}
    }

	private void OnDestroy()
    {
		SceneActor perhero = ActorUtility.GetHeroSceneActor();
		if (perhero != null)
		{
			perhero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(_HeroAttrChange);
		}
        m_PanelRootTrans = null;
        m_CountryPanelPrefabGo = null;
        m_WorldPanelPrefabGo = null;
        m_EscortAgencyPanelPrefabGo = null;
        m_WorldTabUIPrefab = null;
        m_OfficialMainUI = null;
        m_WarMainUI = null;
        m_EscortAgencyDetailUI = null;
        m_WorldTabUI = null;
        // Only the Juntuan panel is destroyed here; the other panel references are just cleared.
        if (m_JunTuanUIPrefab != null)
        {
            GameObject.Destroy(m_JunTuanUIPrefab);
            m_JunTuanUIPrefab = null;
        }
        
        m_YlMoneyItemOnTitle = null;
        if (m_ToggleList != null && m_ToggleList.Length > 0)
        {
            for (int i = 0; i < m_ToggleList.Length; i++)
            {
                m_ToggleList[i] = null;
            }
        }
        m_ToggleList = null;
    }

    public void ToggleToTab(int tabId)
    {
        ToggleToTab((eSocietyTab)tabId);
    }

    /// <summary>
    /// Setting isOn raises the toggle's value-changed event. This method only checks the range and
    /// the slot and leaves panel work to whatever listens to that event, so tab 7 or a null slot is
    /// ignored.
    /// </summary>
    public void ToggleToTab(eSocietyTab tab)
    {
       if (tab > eSocietyTab.eTabStart && tab < eSocietyTab.eTabEnd && m_ToggleList != null && (int)tab < m_ToggleList.Length && m_ToggleList[(int)tab] != null)
        {
            m_ToggleList[(int)tab].isOn = true;
        }
    }

	/// <summary>
	/// On switch-on it loads the panel if absent, shows it and re-initialises it, then points the
	/// title money and help id at this tab. Switch-off only hides the panel and keeps it for reuse.
	/// </summary>
	public void OnCountryToggleValueChanged(bool value)
	{
		if (value == true)
		{
			if (null == m_OfficialMainUI)
				LoadOfficialPanel();
			if (null != m_OfficialMainUI) {
				m_OfficialMainUI.gameObject.SetActive(true);
				m_OfficialMainUI.Init();
			}
			_RefreshCountrySilver();
			m_uCurrentHelpID = m_uCountryHelpID;
		}
		else
		{
			if (null != m_OfficialMainUI)
				m_OfficialMainUI.gameObject.SetActive(false);
		}
	}

    public void OnJuntuanMoneyChange()
    {
        // The fund text comes from Lua as a ready-made string and is written straight to the title
        // money item.
        string strFund = LuaScriptMgr.Instance.InvokeFunc<string, string, string>("YlmCallSysFunc", false, "YlmSGZSystem", "GetJuntuanFund");
        m_YlMoneyItemOnTitle.SetMoneyText(strFund);
    }

	public void OnJuntuanToggleValueChanged(bool value)
	{
		if (value == true)
		{
			if (null == m_JunTuanUIPrefab)
				LoadJuntuanPanel();
			if (null != m_JunTuanUIPrefab) {
				m_JunTuanUIPrefab.SetActive(true);
			}
            OnJuntuanMoneyChange();

            // The help id is fetched from Lua as a double and cast to uint.
            m_uCurrentHelpID = (uint)LuaScriptMgr.Instance.InvokeFunc<double, string, string>("YlmCallSysFunc", false, "YlmSGZSystem", "GetJuntuanHelpID");
		}
		else
		{
			if (null != m_JunTuanUIPrefab)
				m_JunTuanUIPrefab.SetActive(false);
		}
	}

	public void OnWarToggleValueChanged(bool value)
	{
		if (value == true)
		{
			if (null == m_WarMainUI)
				LoadWarPanel();
			if (null != m_WarMainUI) {
				m_WarMainUI.gameObject.SetActive(true);
				m_WarMainUI.Init();
			}
			_RefreshCountrySilver();
			m_uCurrentHelpID = m_uWorldHelpID;
		}
		else
		{
			if (null != m_WarMainUI)
				m_WarMainUI.gameObject.SetActive(false);
		}
	}

	public void OnEscortAgencyDetailToggleValueChanged(bool value)
	{
		if (value == true)
		{
			if (null == m_EscortAgencyDetailUI)
				LoadEscortPanel();
			if (null != m_EscortAgencyDetailUI) {
				m_EscortAgencyDetailUI.gameObject.SetActive(true);
				m_EscortAgencyDetailUI.Init();
			}
			// The escort tab shows the family treasury on the title instead of country silver.
			_RefreshFamilyTreasuryMoney();
			m_uCurrentHelpID = m_uEscortAgencyHelpID;
		}
		else
		{
			if (null != m_EscortAgencyDetailUI)
				m_EscortAgencyDetailUI.gameObject.SetActive(false);
		}
    }

	public void OnWorldToggleValueChange(bool value)
	{
		if (value == true)
		{
			if (null == m_WorldTabUI)
				LoadWorldTabUI();
			// Country silver and a fresh statue status request happen only when the world panel
			// instance exists.
			if (null != m_WorldTabUI) {
				m_WorldTabUI.gameObject.SetActive(true);
                _RefreshCountrySilver();
				if (Singleton<StatuarySys>.Instance != null)
				{
					Singleton<StatuarySys>.Instance.ReqStatuaryStatus();
				}
			}
			m_uCurrentHelpID = m_uWorldTabHelpId;
		}
		else
		{
			if (null != m_WorldTabUI)
				m_WorldTabUI.gameObject.SetActive(false);
		}
    }

    public void OnSavageAssaultToggleValueChange(bool value)
    {
        if (value == true)
        {
            if (null == m_SavageAssaultRecordUI)
                LoadSavageAssaultTabUI();
            if (null != m_SavageAssaultRecordUI)
            {
                m_SavageAssaultRecordUI.gameObject.SetActive(true);
            }
            m_uCurrentHelpID = m_uSATabHelpId;
        }
        else
        {
            if (null != m_SavageAssaultRecordUI)
                m_SavageAssaultRecordUI.gameObject.SetActive(false);
        }
    }

	/// <summary>
	/// Opens the help page of the tab last switched on, or the country page set in Start.
	/// </summary>
	public void OnClickHelpButton()
	{
		IHelpSys iHelpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
		if (iHelpSys != null)
			iHelpSys.ActiveHelpPage(m_uCurrentHelpID);
	}

	/// <summary>
	/// Destroys the official, war and escort panel instances, then asks the UI system to destroy
	/// this window.
	/// </summary>
	public void OnBtnCloseClick()
	{
		if (null != m_OfficialMainUI)
		{
			GameObject.Destroy(m_OfficialMainUI.gameObject);
		}
		if (null != m_WarMainUI)
		{
			GameObject.Destroy(m_WarMainUI.gameObject);
		}
		if (null != m_EscortAgencyDetailUI)
		{
			GameObject.Destroy(m_EscortAgencyDetailUI.gameObject);
		}
		IUISys iuiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
		if (iuiSys != null) {
			iuiSys.DestroyUI(UIID.UIID_SocietyMainUI,false);
		}
	}

    /// <summary>
    /// Switches the title money item to country silver only when the hero's country data is
    /// available; otherwise the display keeps its current type.
    /// </summary>
    private void _RefreshCountrySilver()
    {
        ICountrySys iCountrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        if (iCountrySys != null)
        {
            CountryBase countryBase = iCountrySys.GetCountryBase();
            CountryBaseData countryBaseData = countryBase.GetHeroCountryBaseData();

            if (countryBaseData != null)
            {
				m_YlMoneyItemOnTitle.ChangeType(enmClientMoneyType.CountrySilver);
            }
        }
	}

	private void _RefreshFamilyTreasuryMoney()
	{
		m_YlMoneyItemOnTitle.ChangeType(enmClientMoneyType.FamilyTreasury);
	}

	//刷新 家族宝库押镖页面 中的 家族金库
	public void RefreshFamilyFundDisplay()
	{
		// Refreshes only while toggle 2 (the eEscortTab slot) is on, since that tab is the one
		// showing the family treasury.
		if(m_ToggleList != null && m_ToggleList.Length >= 3 && m_ToggleList[2] != null && m_ToggleList[2].isOn == true)
		{
			_RefreshFamilyTreasuryMoney();
		}
	}

	/// <summary>
	/// A level attribute reaching 70 or more shows the toggle that Start hid; other attributes and
	/// lower levels are ignored.
	/// </summary>
	private void _HeroAttrChange(int attrId, int iold , int inew)
	{
		if (attrId == MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL && inew >= 70)
		{
			if (m_ToggleList != null && m_ToggleList.Length > 3 && m_ToggleList[3] != null)
			{
				m_ToggleList[3].gameObject.SetActive(true);
			}
		}
	}
}
