/*
 * Builds a three-level exchange category menu from the exchange service's configuration, asks the
 * server for a category's goods and lists the returned items, then shows or hides them by quality
 * and level ranges. Awake creates the level-1 toggles and turns the first one on. The toggle
 * handlers then clear and rebuild the lower levels, and a level-3 selection calls
 * ReqOpenExchangeTab. The server's reply comes back through the handler registered in OnEnable
 * (_OpenTab), which rebuilds the item list and reapplies m_filterInfo. The flags isFirstInit,
 * isChangeTab and isChangeMenuLevel2 are shared by the handlers and loaders and decide which new
 * child toggle gets selected automatically.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;
using System;
using Debug = CyteTia.Debug;

public class ExchangeUI : MonoBehaviour
{
	#region fields

	/// <summary>
	/// Templates for each menu level: index 0 for level 1, 1 for level 2, 2 for level 3, so at
	/// least three entries are needed.
	/// </summary>
	[SerializeField]
	public GameObject[] m_TmpToggles;

	/// <summary>
	/// Index 0 holds the level-1 toggles. Index 1 holds both level-2 and level-3 toggles, with each
	/// level-3 group inserted right after its level-2 parent.
	/// </summary>
	[SerializeField]
	public Transform[] m_ParentLst;

	/// <summary>
	/// Cloned once per server row in _OpenTab; its ExchangeItem component receives the row through
	/// InitWith.
	/// </summary>
	[SerializeField]
	public GameObject m_TmpItem;

	/// <summary>
	/// Container for the item rows; _ClearItems destroys every child of it.
	/// </summary>
	[SerializeField]
	public Transform m_ItemParent;

	/// <summary>
	/// 镶等级按钮
	/// </summary>
	[SerializeField]
	public GameObject levelFilterBtn;

	/// <summary>
	/// 镶嵌等级区间框
	/// </summary>
	[SerializeField]
	public GameObject levelFilterRect;

	/// <summary>
	/// 镶嵌等级区间文本
	/// </summary>
	[SerializeField]
	public Text levelFilterText;

	/// <summary>
	/// 品质按钮
	/// </summary>
	[SerializeField]
	public GameObject qualityFilterBtn;

	/// <summary>
	/// 品质区间框
	/// </summary>
	[SerializeField]
	public GameObject qualityFilterRect;

	/// <summary>
	/// 品质区间文本
	/// </summary>
	[SerializeField]
	public Text qualityFilterText;

	/// <summary>
	/// 物品滑动面板
	/// </summary>
	[SerializeField]
	public ScrollRect m_itemsScroll;

	/// <summary>
	/// 筛选项数组
	/// </summary>
	[SerializeField]
	public ExchangeFilterItemSelector[] m_sels;

	#endregion fields

	#region member

	/// <summary>
	/// Set when a level-1 toggle turns on after the first load. LoadMenuLevel3 clears it once it
	/// has auto-selected a first child.
	/// </summary>
	private bool isChangeTab = false;
	/// <summary>
	/// Set when a level-2 toggle turns on by itself, with no tab change pending. LoadMenuLevel3
	/// clears it once it has auto-selected a first child.
	/// </summary>
	private bool isChangeMenuLevel2 = false;

	/// <summary>
	/// Live toggle helpers for each level. ClearMenu empties these lists, and the CurMenuLevel
	/// properties scan them.
	/// </summary>
	private List<ExchangeHelper> m_lstMenusLevel1 = new List<ExchangeHelper>();
	private List<ExchangeHelper> m_lstMenusLevel2 = new List<ExchangeHelper>();
	private List<ExchangeHelper> m_lstMenusLevel3 = new List<ExchangeHelper>();

	/// <summary>
	/// Stays true until LoadMenuLevel3 auto-selects a child for the first time, so the initial load
	/// picks the first entry at every level.
	/// </summary>
	private bool isFirstInit = true;

	#endregion member

	#region properties

	/// <summary>
	/// Linear scan that returns the first level-1 helper whose toggle is on, or null if none is on
	/// or the list is empty. The next two properties work the same way for levels 2 and 3.
	/// </summary>
	public ExchangeHelper CurMenuLevel1
	{
		get
		{
			for (int i = 0; i < m_lstMenusLevel1.Count; ++i)
			{
				if (m_lstMenusLevel1[i].ToggleComponent != null && m_lstMenusLevel1[i].ToggleComponent.isOn == true)
				{
					return m_lstMenusLevel1[i];
				}
			}

			return null;
		}
	}

	public ExchangeHelper CurMenuLevel2
	{
		get
		{
			for (int i = 0; i < m_lstMenusLevel2.Count; ++i)
			{
				if (m_lstMenusLevel2[i].ToggleComponent != null && m_lstMenusLevel2[i].ToggleComponent.isOn == true)
				{
					return m_lstMenusLevel2[i];
				}
			}

			return null;
		}
	}

	public ExchangeHelper CurMenuLevel3
	{
		get
		{
			for (int i = 0; i < m_lstMenusLevel3.Count; ++i)
			{
				if (m_lstMenusLevel3[i].ToggleComponent != null && m_lstMenusLevel3[i].ToggleComponent.isOn == true)
				{
					return m_lstMenusLevel3[i];
				}
			}

			return null;
		}
	}

	#endregion properties;

	/// <summary>
	/// AdjustLevel overwrites the level bounds and the sort type in Start. UpdateFilterInfo changes
	/// the fields later.
	/// </summary>
	private FilterInfo m_filterInfo = new FilterInfo(150, 0, 0, 0, 0, ENMSortType.ENM_SORT_TYPE_ASC);

	/// <summary>
	/// Display strings indexed by (int)EN_FilterType. UpdateFilterText joins slots 0 and 1 into the
	/// quality label and slots 2 and 3 into the level label.
	/// </summary>
	string[] m_filterStr = new string[5];

	/// <summary>
	/// Removes any existing subscription before adding one, so enabling the object again does not
	/// add a second _OpenTab handler.
	/// </summary>
	void OnEnable()
	{
		IExChangeSys service = (IExChangeSys)GameKernel.Get(EServiceType.ExchangeSys);

		if (service != null)
		{
			service.eventOnResOpenExchangeTab.UnregisterHandler(_OpenTab);
			service.eventOnResOpenExchangeTab.RegisterHandler(_OpenTab);
		}
	}

	void OnDisable()
	{
		IExChangeSys service = (IExChangeSys)GameKernel.Get(EServiceType.ExchangeSys);

		if (service != null)
		{
			service.eventOnResOpenExchangeTab.UnregisterHandler(_OpenTab);
		}
	}

	/// <summary>
	/// The level-1 list must be filled before its first entry is turned on. Turning it on raises
	/// the toggle's value-changed event, which starts the chain that builds the lower levels.
	/// </summary>
	void Awake()
	{
		this.LoadMenuConf();

		m_lstMenusLevel1[0].ToggleComponent.isOn = true;
	}

	// Use this for initialization
	void Start ()
	{
		this.FirstInit();
		this.AdjustLevel();
	}

    /// <summary>
    /// 按玩家目前时装以上等级做调整
    /// </summary>
	private void AdjustLevel()
	{
		// Clamps the hero level to 1..150 and snaps it to a ten-level band. For example, 47 gives
		// 40-50, 150 gives 150-160, and 0 becomes 1 and gives 0-10.
		int curLevel = ActorUtility.GetHeroLevel();

		curLevel = curLevel <= 150 ? curLevel : 150;
		curLevel = curLevel > 0 ? curLevel : 1;

		m_filterInfo.minIxdefen = curLevel / 10 * 10;
		m_filterInfo.maxIxdefen = (curLevel / 10 + 1) * 10;

        m_filterInfo.sortType = ENMSortType.ENM_SORT_TYPE_ASC;

		if (levelFilterText != null)
		{
			levelFilterText.text = "等級" + m_filterInfo.minIxdefen + "-" + m_filterInfo.maxIxdefen;
		}

		// Items are usually not loaded yet at Start, in which case this loop changes nothing.
		// _OpenTab filters again once items arrive.
		this.StartFiltering();
	}

	private void FirstInit()
	{		
	}

	#region build menu

	/// <summary>
	/// Top-level categories come from GetSubMenus(-1). Null entries are skipped, but an Instantiate
	/// failure or a missing helper returns at once and keeps the entries built so far. Each entry's
	/// children are fetched in advance into SubIDList.
	/// </summary>
	void LoadMenuConf()
	{
		IExChangeSys service = (IExChangeSys)GameKernel.Get(EServiceType.ExchangeSys);

		if (service != null)
		{
			List<pelnelix.C_ExchangeCateIDConf> lst = service.GetSubMenus(-1);

			if (lst == null || lst.Count == 0)
			{
				Debug.Error("兌換配置一級菜單為空！！！！！");
				return;
			}

			for (int i = 0; i < lst.Count; ++i)
			{
				pelnelix.C_ExchangeCateIDConf item = lst[i];
				if (item == null)
				{
					Debug.Error("空引用！！！");
					continue;
				}

				GameObject obj = GameObject.Instantiate(m_TmpToggles[0]) as GameObject;
				if (obj == null)
				{
					Debug.Error("Instantiate失敗！！");
					return;
				}

				ExchangeHelper e = obj.GetComponent<ExchangeHelper>();
				ToggleColorChange toggleChange = obj.GetComponent<ToggleColorChange>();

				if (e != null)
				{
					e.ParetID = -1;
					e.ID = item.ID;

					// Names are stored as UTF-8 bytes and decoded here. The selected-state label
					// on ToggleColorChange gets the same text.
					e.TextComponent.text = StringUtility.UTF8BytesToString(ref item.Name);

					if (toggleChange != null && toggleChange.m_selectedText != null)
					{
						toggleChange.m_selectedText.text = StringUtility.UTF8BytesToString(ref item.Name);
					}

					e.SubIDList = service.GetSubMenus(item.ID);

					m_lstMenusLevel1.Add(e);

					// SetParent keeps world space by default, so scale and position are reset
					// afterwards to make the clone sit normally in the layout.
					obj.transform.SetParent(m_ParentLst[0]);
					obj.transform.localScale = Vector3.one;
					obj.transform.localPosition = Vector3.zero;

					obj.SetActive(true);
				}
				else
				{
					Debug.Error("未正確掛載ExchangeHelper 腳本！！！！");
					return;
				}
			}
		}
	}

	/// <summary>
	/// DestroyImmediate takes the toggles out of the hierarchy at once. Sibling indices read right
	/// afterwards, for example by LoadMenuLevel3, then do not count the removed toggles.
	/// </summary>
	void ClearMenu(List<ExchangeHelper> subIDList)
	{
		if (subIDList == null || subIDList.Count == 0)
		{
			return;
		}

		for (int i = 0; i < subIDList.Count; ++i)
		{
			GameObject.DestroyImmediate(subIDList[i].gameObject);
		}

		subIDList.Clear();
	}

	/// <summary>
	/// Needs a selected level-1 toggle, because ParetID reads CurMenuLevel1.ID. Children go under
	/// m_ParentLst[1] in config order.
	/// </summary>
	void LoadMenuLevel2(List<pelnelix.C_ExchangeCateIDConf> subIDList)
	{
		if (subIDList == null || subIDList.Count == 0)
		{
			return;
		}

		for (int i = 0; i < subIDList.Count; ++i)
		{
			pelnelix.C_ExchangeCateIDConf item = subIDList[i];

			if (item == null)
			{
				Debug.Error("空引用！！！");
				continue;
			}

			GameObject obj = GameObject.Instantiate(m_TmpToggles[1]) as GameObject;
			if (obj == null)
			{
				Debug.Error("Instantiate失敗！！");
				return;
			}

			ExchangeHelper e = obj.GetComponent<ExchangeHelper>();

			if (e != null)
			{
				e.ParetID = CurMenuLevel1.ID;
				e.ID = item.ID;

				e.TextComponent.text = StringUtility.UTF8BytesToString(ref item.Name);

				IExChangeSys service = (IExChangeSys)GameKernel.Get(EServiceType.ExchangeSys);
				if (service != null)
				{
					e.SubIDList = service.GetSubMenus(item.ID);
				}

				m_lstMenusLevel2.Add(e);

				obj.transform.SetParent(m_ParentLst[1]);
				obj.transform.localScale = Vector3.one;
				obj.transform.localPosition = Vector3.zero;

				obj.SetActive(true);

                // On a tab change the first child is turned on, which raises that toggle's
                // value-changed event. isChangeTab stays set here so LoadMenuLevel3 can see it
                // too.
                if(!isFirstInit && isChangeTab && i == 0) {
                    e.ToggleComponent.isOn = true;
                }

                if(isFirstInit && i == 0) {
                    e.ToggleComponent.isOn = true;
                }
			}
			else
			{
				Debug.Error("未正確掛載ExchangeHelper 腳本！！！！");
				return;
			}
		}
	}

	/// <summary>
	/// Level-3 toggles share level 2's container and are placed right after their parent. With the
	/// parent at sibling index 2, children go to 3, 4 and 5, and later level-2 toggles move down.
	/// </summary>
	void LoadMenuLevel3(int parentSiblingIndex, List<pelnelix.C_ExchangeCateIDConf> subIDList)
	{
		if (subIDList == null || subIDList.Count == 0)
		{
			return;
		}

		for (int i = 0; i < subIDList.Count; ++i)
		{
			pelnelix.C_ExchangeCateIDConf item = subIDList[i];

			if (item == null)
			{
				Debug.Error("空引用！！！");
				continue;
			}

			GameObject obj = GameObject.Instantiate(m_TmpToggles[2]) as GameObject;
			if (obj == null)
			{
				Debug.Error("Instantiate失敗！！");
				return;
			}

			ExchangeHelper e = obj.GetComponent<ExchangeHelper>();

			if (e != null)
			{
				e.ParetID = CurMenuLevel2.ID;
				e.ID = item.ID;

				e.TextComponent.text = StringUtility.UTF8BytesToString(ref item.Name);

				IExChangeSys service = (IExChangeSys)GameKernel.Get(EServiceType.ExchangeSys);

				if (service != null)
				{
					e.SubIDList = service.GetSubMenus(item.ID);
				}

				m_lstMenusLevel3.Add(e);

				obj.transform.SetParent(m_ParentLst[1]);
				obj.transform.localScale = Vector3.one;
				obj.transform.localPosition = Vector3.zero;
				obj.transform.SetSiblingIndex(parentSiblingIndex + i + 1);
				obj.SetActive(true);

                // Only the first child (i == 0) can be auto-selected, so a null first entry means
                // nothing gets selected. Each branch resets the flag that triggered it, which
                // means a manual click later does not pick an entry again.
                if (!isFirstInit && !isChangeTab && isChangeMenuLevel2 && i == 0) {
                    e.ToggleComponent.isOn = true;
                    isChangeMenuLevel2 = false;
                }

                if(!isFirstInit && isChangeTab && i == 0) {
                    e.ToggleComponent.isOn = true;
                    isChangeTab = false;
                }

                // This is the only place isFirstInit becomes false. It happens only once the first
                // level-3 child has been created.
                if(isFirstInit && i == 0) {
                    e.ToggleComponent.isOn = true;
                    isFirstInit = false;
                }
			}
			else
			{
				Debug.Error("未正確掛載ExchangeHelper 腳本！！！！");
				return;
			}
		}
	}

	#endregion build menu

	#region event

	/// <summary>
	/// Turn-off events are ignored. On turn-on, both lower levels are torn down and level 2 is
	/// rebuilt from the cached SubIDList.
	/// </summary>
	public void OnToggleValueChangeLevel1(bool isOn)
	{
        if(isOn) {
            if(!this.isFirstInit) {
                this.isChangeTab = true;
            }

            ExchangeHelper levelMenu1 = this.CurMenuLevel1;
            if(levelMenu1 != null) {
                this.ClearMenu(m_lstMenusLevel2);
                this.ClearMenu(m_lstMenusLevel3);

                this.LoadMenuLevel2(levelMenu1.SubIDList);
            }
        }
	}

	/// <summary>
	/// A null SubIDList means there is no level 3, so the tab is requested with a level-3 ID of 0.
	/// An empty but non-null list builds nothing and sends no request. On turn-off, level 3 is
	/// cleared only when no level-2 toggle is still on.
	/// </summary>
	public void OnToggleValueChangeLevel2(bool isOn)
	{
        if(isOn) {
            if(!this.isFirstInit && !this.isChangeTab) {
                this.isChangeMenuLevel2 = true;
            }

             ExchangeHelper levelMenu2 = this.CurMenuLevel2;
            if(levelMenu2 != null) {
                this.ClearMenu(m_lstMenusLevel3);

                if(levelMenu2.SubIDList == null) {
                    IExChangeSys service = (IExChangeSys)GameKernel.Get(EServiceType.ExchangeSys);
                    if(service != null) {
                        if(this.CurMenuLevel1 != null && this.CurMenuLevel2 != null) {
                            service.ReqOpenExchangeTab(CurMenuLevel1.ID, CurMenuLevel2.ID, 0);
                        }
                    }
                }
                else {
                    this.LoadMenuLevel3(levelMenu2.transform.GetSiblingIndex(), levelMenu2.SubIDList);
                }
            }
        }
        else {
            if(this.CurMenuLevel2 == null) {
                this.ClearMenu(m_lstMenusLevel3);
            }
        }
    }

	/// <summary>
	/// The request needs a selected toggle at all three levels. The filter buttons and their labels
	/// follow the config of the level-3 entry, or of the level-2 entry if no level-3 entry is on. A
	/// filter value above 0 shows the control.
	/// </summary>
	public void OnToggleValueChangeLevel3(bool isOn)
	{
        if(isOn) {
            IExChangeSys service = (IExChangeSys)GameKernel.Get(EServiceType.ExchangeSys);
            if(service != null && this.CurMenuLevel1 != null && this.CurMenuLevel2 != null && this.CurMenuLevel3 != null) {
                service.ReqOpenExchangeTab(CurMenuLevel1.ID, CurMenuLevel2.ID, CurMenuLevel3.ID);
            }

            ExchangeHelper levelMenu = this.CurMenuLevel3;
            if(levelMenu == null) {
                levelMenu = this.CurMenuLevel2;
            }

            if(levelMenu != null) {
                IExChangeSys conf = (IExChangeSys)GameKernel.Get(EServiceType.ExchangeSys);

                if(conf != null) {
                    pelnelix.C_ExchangeCateIDConf tConf = conf.GetConf(levelMenu.ID);

                    if(tConf != null) {
                        this.levelFilterBtn.SetActive(tConf.levelFilter > 0);
                        this.levelFilterText.gameObject.SetActive(tConf.levelFilter > 0);

                        this.qualityFilterBtn.SetActive(tConf.qualityFilter > 0);
                        this.qualityFilterText.gameObject.SetActive(tConf.qualityFilter > 0);
                    }
                }
            }
        }
	}

	#endregion event

    public void OnBtnClose() {
        IUISys UISys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if(UISys != null) {
            UISys.DestroyUI(UIID.UIID_ExchangeUI, false);
        }
    }

	#region item

	/// <summary>
	/// Destroy is deferred to the end of the frame, so childCount stays the same during the loop
	/// and each index still points to a real child.
	/// </summary>
	void _ClearItems()
	{
		for (int i = 0; i < m_ItemParent.childCount; ++i)
		{
			Destroy(m_ItemParent.GetChild(i).gameObject);
		}
	}

	private List<ExchangeItem> m_curShowingItems = new List<ExchangeItem>();
	/// <summary>
	/// Rejects a zero count or empty data before clearing anything, so the old list stays on
	/// screen. Only the first iNum rows of the sorted copy are shown, so iNum must not exceed
	/// infos.Length.
	/// </summary>
	private void _OpenTab(byte iNum, ExchangeInfo[] infos)
	{
		if (iNum == 0 || infos == null || infos.Length == 0)
		{
			Debug.Error("兌換系統服務器下發消息有誤！");
			return;
		}

        this.m_curShowingItems.Clear();
		this._ClearItems();

		List<net.ExchangeInfo> lstExchangeInfo = new List<ExchangeInfo>(infos);
		lstExchangeInfo.Sort((ExchangeInfo A, ExchangeInfo B) =>
		{
			// Sorts by iSeq in ascending order. Rows with iSeq 3, 1, 2 are shown as 1, 2, 3.
			return A.iSeq - B.iSeq;
		});

		for (int i = 0; i < iNum; ++i)
		{
			if (lstExchangeInfo[i] != null)
			{
				GameObject obj = GameObject.Instantiate(m_TmpItem) as GameObject;
				if (obj == null)
				{
					Debug.Error("Instantiate失敗!");
					continue;
				}

				obj.transform.SetParent(m_ItemParent);
				obj.transform.localScale = Vector3.one;
				obj.transform.localPosition = Vector3.zero;

				ExchangeItem item = obj.GetComponent<ExchangeItem>();

				if (item != null)
				{
					item.InitWith(lstExchangeInfo[i]);
				}

				obj.SetActive(true);
                m_curShowingItems.Add(item);
			}
			else
			{
				Debug.Error("兌換系統服務器下發消息有誤！");
			}
		}

		// A value of 1 scrolls a vertical ScrollRect to its top, so a new tab starts at the first
		// row.
		m_itemsScroll.verticalNormalizedPosition = 1.0f;

		// Rows are freshly created and active, so the current ranges are applied again to hide the
		// rows that do not match.
		this.StartFiltering(); // 为了正确性，在Open请求后，需重新根据筛选框，进行一次筛选操作。
	}

	/// <summary>
	/// Builds props both by VID and by plain ID, and returns the VID result if it exists, otherwise
	/// the plain one, otherwise null.
	/// </summary>
	private CyteTia.GameProps Build(uint id)
	{
		IGamePropsSys GamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
		CyteTia.GameProps pProps = GamePropsSys.BuildGamePropsByVID(id);
		CyteTia.GameProps pPropsCard = GamePropsSys.BuildGameProps(id);

		if (pProps != null)
		{
			return pProps;
		}
		else if (pPropsCard != null)
		{
			return pPropsCard;
		}
		else
		{
			return null;
		}
	}

	#endregion item

    public FilterInfo GetFilterInfo() 
    {
        return this.m_filterInfo;
    }

    #region 筛选区
    // 当区间下拉框选项改变时，更新界面，方便，后续筛选有正确数据。
    public void UpdateFilterText(EN_FilterType type, string value) 
    {
        // Guards the indexed write below, which expects at least five slots.
        if (this.m_filterStr == null || this.m_filterStr.Length < 5) 
        {
            return;
        }

        this.m_filterStr[(int)type] = value;

        if (this.qualityFilterText != null) 
        {
            if (type == EN_FilterType.EN_ConsignmentFilter_Quality
                || type == EN_FilterType.EN_ConsignmentFilter_SubQuality) 
            {
                this.qualityFilterText.text = this.m_filterStr[0] + "-" + m_filterStr[1];
            }
        }

        if (this.levelFilterText != null) 
        {
            if (type == EN_FilterType.EN_ConsignmentFilter_StartLevel
                || type == EN_FilterType.EN_ConsignmentFilter_EndLevel) 
            {
                this.levelFilterText.text = "等級" + this.m_filterStr[2] + "-" + m_filterStr[3];
            }
        }
    }

    /// <summary>
    /// 当单项筛选项改变时，更新筛选数据
    /// </summary>
    /// <param name="type"></param>
    /// <param name="value"></param>
    public void UpdateFilterInfo(EN_FilterType type, int value) 
    {
        // Only updates m_filterInfo. Nothing is filtered again until StartFiltering is called.
        if (type == EN_FilterType.EN_ConsignmentFilter_StartLevel) 
        {
            this.m_filterInfo.minIxdefen = value;
        }

        if (type == EN_FilterType.EN_ConsignmentFilter_EndLevel) 
        {
            this.m_filterInfo.maxIxdefen = value;
        }

        if (type == EN_FilterType.EN_ConsignmentFilter_Quality) 
        {
            this.m_filterInfo.quality = (byte)value;
        }

        if (type == EN_FilterType.EN_ConsignmentFilter_SubQuality) 
        {
            this.m_filterInfo.subQuality = (byte)value;
        }

        // Sets a single quality by setting the main value and resetting the second one to 0.
        if (type == EN_FilterType.EN_ConsignmentFilter_OnlyQuality) 
        {
            this.m_filterInfo.quality = (byte)value;
            this.m_filterInfo.subQuality = 0;
        }
    }

    /// <summary>
    /// Swaps reversed level bounds. For example, min 60 and max 40 become 40 and 60, and the
    /// display strings are updated. The label text is not redrawn here.
    /// </summary>
    public void AdjustLevelFilterInfo() 
    {
        if (this.m_filterInfo.minIxdefen > this.m_filterInfo.maxIxdefen) 
        {
            int tmp = this.m_filterInfo.minIxdefen;
            this.m_filterInfo.minIxdefen = this.m_filterInfo.maxIxdefen;
            this.m_filterInfo.maxIxdefen = tmp;

            this.m_filterStr[2] = m_filterInfo.minIxdefen.ToString();
            this.m_filterStr[3] = m_filterInfo.maxIxdefen.ToString();
        }
    }
    #endregion 筛选区
    #region 筛选框
        
    /// <summary>
    /// Closes both range panels; both references must be assigned.
    /// </summary>
    public void HideFilter() 
    {
        this.qualityFilterRect.SetActive(false);
        this.levelFilterRect.SetActive(false);
    }

    public void OnClickLevelFilterBtn() 
    {
    }
		
	public void OnClickQualityFilterBtn() 
    {
	}
    #endregion 筛选框

    #region 筛选逻辑
    /// <summary>
    /// Both slots start at -1 but are always overwritten from m_filterInfo.
    /// </summary>
    private int[] GetFilterQualityNew() 
    {
        int[] arrQuality = new int[2] { -1, -1 };
        arrQuality[0] = m_filterInfo.quality;
        arrQuality[1] = m_filterInfo.subQuality;

        return arrQuality;
    }

    private int[] GetFilterLevelNew() 
    {
        int[] arrLevel = new int[2] { -1, -1 };
        arrLevel[0] = m_filterInfo.minIxdefen;
        arrLevel[1] = m_filterInfo.maxIxdefen;

        return arrLevel;
    }

    /// <summary>
    /// Returns early only when all four bounds are negative. Otherwise each shown item decides
    /// through CanPassFilter and is activated or deactivated to match.
    /// </summary>
    public void StartFiltering() 
    {
        int[] arrAllFilterQuality = this.GetFilterQualityNew();
        int[] arrAllFilterLevel = this.GetFilterLevelNew();

        if (arrAllFilterQuality[0] < 0 
            && arrAllFilterQuality[1] < 0 
            && arrAllFilterLevel[0] < 0 
            && arrAllFilterLevel[1] < 0)                return;

        int qualityMin = arrAllFilterQuality[0];
        int qualityMax = arrAllFilterQuality[1];
        int levelMin = arrAllFilterLevel[0];
        int levelMax = arrAllFilterLevel[1];

        for (int i = 0; i < this.m_curShowingItems.Count; ++i) 
        {
            bool reslutFilter = this.m_curShowingItems[i].CanPassFilter(qualityMin, qualityMax, levelMin, levelMax);

            //---------------- 添加新的筛选判定规则，移至ExchangeItem中 ---------------
            this.m_curShowingItems[i].gameObject.SetActive(reslutFilter);

        }
    }

    /// <summary>
    /// Calls ClearFilter on every selector and resets the two labels. This method itself neither
    /// changes m_filterInfo nor calls StartFiltering.
    /// </summary>
    public void ClearAllFillter() 
    {
        for (int i = 0; i < this.m_sels.Length; ++i) {
            this.m_sels[i].ClearFilter();
        }

        this.levelFilterText.text = "等級篩選";
        this.qualityFilterText.text = "品質篩選";
    }
    #endregion
}
