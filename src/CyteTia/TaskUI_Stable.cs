/*
 * Drives a collapsible left-side panel that switches between a task list, a city-war panel, a
 * country-war reward panel and an SA panel, and shows a team-member count beside a team toggle.
 * Awake maps each eLeftToggle value to its Toggle and subscribes to scene-change, city-war-start
 * and team-change notifications, and OnDestroy removes the same subscriptions. Start chooses the
 * opening panel, expands the panel and stores itself on the country-war object. Scene changes and
 * city-war starts go through ShowLeftToggle, which hands the switch to a Lua panel table when a
 * Lua manager exists and otherwise swaps toggles itself. Country-war achievement data is merged
 * into a cached list, ordered with unfinished entries first, and written into reused or cloned
 * item objects.
 */
using System;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;
using net;
using System.Collections.Generic;
using static CyteTia.TaskGuide;

namespace CyteTia
{
    /// <summary>
    /// Most handlers null-check the public references before using them, so an unassigned reference
    /// skips that step instead of throwing.
    /// </summary>
    public class TaskUI_Stable : LuaBehaviour
    {
        public GameObject PanelGO;
        public Toggle TaskToggle;
        public Toggle TeamToggle;
        public Text TeamMemberNumText;
        public Toggle CountryWarRewardToggle;
        public Toggle CityWarToggle;
        public Toggle SALeftToggle;
        public GameObject TaskList;
        public GameObject CountryWarRewardList;
        public GameObject CountryWarRewardPanel;
        public GameObject TeamMemberPanelGO;
        public GameObject CityWarPanelGO;
        public GameObject SALeftPanelGO;
        public Button ShowBtn;
        public Button HideBtn;
        public GameObject AchieveItemGO;
        public GameObject WarBattleMonsterStatusItemGO;

        /// <summary>
        /// Raised with GUIDE_AREA_TASK_DETAIL when the task toggle is clicked or turned on; being
        /// static, its subscribers hear from every instance of this component.
        /// </summary>
        public static event TaskGuideResponseEvent eventOnClickTaskDetailButton;

        /// <summary>
        /// The values double as int keys in m_dicLeftToggles and are passed as ints to the Lua
        /// panel table.
        /// </summary>
        public enum eLeftToggle
        {
            Task,
            CityWar,
            CountryWar,
            SAWar,
        }

        /// <summary>
        /// Records the last toggle chosen by the C# path of ShowLeftToggle. It starts at Task, so a
        /// first C# request for Task returns without touching any toggle.
        /// </summary>
        private eLeftToggle m_eLeftToggle = eLeftToggle.Task;
        /// <summary>
        /// Filled in Awake, then cleared and set to null in OnDestroy.
        /// </summary>
        private Dictionary<int, Toggle> m_dicLeftToggles = new Dictionary<int, Toggle>();
        /// <summary>
        /// Kept across updates: entries are updated or appended by HonorID and are never removed
        /// here.
        /// </summary>
        private List<CountryWarAchieveInfo> m_lstShowCountryWarAchieveInfo = new List<CountryWarAchieveInfo>();

        public eLeftToggle GetELeftToggle()
        {
            return m_eLeftToggle;
        }

        protected void Awake()
        {
            if (GameState.Instance != null)
            {
                // Registration is gated on GameState.Instance, the same check OnDestroy makes
                // before unregistering, so registration and removal stay paired.
                SceneMgr.Instance.EndMapChangeCallBack.RegisterHandler(OnChangeScene);
            }
            ICityWarMgr cityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
            if (cityWarMgr != null)
            {
                cityWarMgr.onCityWarStart += _OnCityWarStart;
            }
            if (TeamSys.Instance != null)
            {
                TeamSys.Instance.onTeamMemberChangeEvent.RegisterHandler(_OnTeamMemberChange);
            }
            // The int keys let ShowLeftToggle look up the Toggle for an enum value, and let it
            // scan every left toggle to find the one currently shown.
            m_dicLeftToggles.Add((int)eLeftToggle.Task, TaskToggle);
            m_dicLeftToggles.Add((int)eLeftToggle.CityWar, CityWarToggle);
            m_dicLeftToggles.Add((int)eLeftToggle.CountryWar, CountryWarRewardToggle);
            m_dicLeftToggles.Add((int)eLeftToggle.SAWar, SALeftToggle);
            base.Awake();
        }

        protected void Start()
        {
            // Start picks an opening panel only when TeamToggle exists and is off. Dungeon ID 16
            // selects CityWar, and any other ID selects Task.
            if (null != TeamToggle && !TeamToggle.isOn)
            {
                //城战地图显示城战互动面板，其它地图显示任务界面面板
                if (GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager).GetDungeonID() == 16u)
                {
                    ShowLeftToggle(eLeftToggle.CityWar);
                }
                else
                {
                    ShowLeftToggle(eLeftToggle.Task);
                }
            }
            // The panel always starts expanded: ShowBtn is hidden, and HideBtn and PanelGO are
            // active.
            OnShowBtnClicked();
            var countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (countrySys != null)
            {
                CountryWar countryWar = countrySys.GetCountryWar();
                if (countryWar != null)
                {
                    // OnDestroy sets this reference back to null, so the country-war object is not
                    // left holding a destroyed component.
                    countryWar.m_kTaskUIStableCom = this;
                }
            }
            // Fills the count text once at start. Later changes arrive through
            // _OnTeamMemberChange.
            UpdateTeamMemberNum();
            base.Start();
        }

        protected void OnDestroy()
        {
            if (GameState.Instance != null)
            {
                SceneMgr.Instance.EndMapChangeCallBack.UnregisterHandler(OnChangeScene);
            }
            ICityWarMgr cityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
            if (cityWarMgr != null)
            {
                cityWarMgr.onCityWarStart -= _OnCityWarStart;
            }
            var countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (countrySys != null)
            {
                CountryWar countryWar = countrySys.GetCountryWar();
                if (countryWar != null)
                {
                    countryWar.m_kTaskUIStableCom = null;
                }
            }
            if (TeamSys.Instance != null)
            {
                TeamSys.Instance.onTeamMemberChangeEvent.UnregisterHandler(_OnTeamMemberChange);
            }
            // Runs after every subscription has been removed, and drops the component's references
            // and the toggle map.
            PanelGO = null;
            TaskToggle = null;
            TeamToggle = null;
            TeamMemberNumText = null;
            CountryWarRewardToggle = null;
            CityWarToggle = null;
            SALeftToggle = null;
            TaskList = null;
            CountryWarRewardList = null;
            CountryWarRewardPanel = null;
            TeamMemberPanelGO = null;
            CityWarPanelGO = null;
            SALeftPanelGO = null;
            ShowBtn = null;
            HideBtn = null;
            AchieveItemGO = null;
            WarBattleMonsterStatusItemGO = null;
            if (null != m_dicLeftToggles)
            {
                m_dicLeftToggles.Clear();
                m_dicLeftToggles = null;
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Checks run in order: the city-war map wins over the country-war field, and Task is the
        /// fallback.
        /// </summary>
        private void OnChangeScene(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int para)
        {
            if (GameKernel.Get<CityWarMgr>(EServiceType.CityWarMgr).isInCityWarMap)
            {
                ShowLeftToggle(eLeftToggle.CityWar);
            }
            else if(GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryWar().InCountryWarField())
            {
                ShowLeftToggle(eLeftToggle.CountryWar);
            }
            else
            {
                ShowLeftToggle(eLeftToggle.Task);
            }

            if (LuaScriptMgr.Instance != null)
            {
                // Lets the Lua panel table react to the scene change after the toggle switch has
                // been requested.
                LuaScriptMgr.Instance.InvokeFuncEx("Library.CallTableFunc", false, m_tbPanel, "OnChangeScene");
            }
        }

        private void _OnTeamMemberChange()
        {
            UpdateTeamMemberNum();
        }

        /// <summary>
        /// Shows the team size minus one. For example, a team list of 3 shows "2", while a list of
        /// 0 or 1 entries, or a null list, clears the text. When bTeamShield is set, the text is
        /// cleared and the list is never read. If the team service is missing, nothing changes.
        /// </summary>
        public void UpdateTeamMemberNum()
        {
            ITeamSys teamSys = GameKernel.Get<ITeamSys>(EServiceType.TeamSys);
            if (teamSys != null)
            {
                if (teamSys.bTeamShield)
                {
                    if (TeamMemberNumText != null)
                    {
                        TeamMemberNumText.text = string.Empty;
                    }
                    return;
                }
                List<TeamMemberInfo> stMyTeam = teamSys.GetMyTeam();
                if (null != stMyTeam && stMyTeam.Count > 1)
                {
                    if (TeamMemberNumText != null)
                    {
                        TeamMemberNumText.text = (stMyTeam.Count - 1).ToString();
                    }
                }
                else
                {
                    if (TeamMemberNumText != null)
                    {
                        TeamMemberNumText.text = string.Empty;
                    }
                }
            }
        }

        //城战开始，切换地图，如果是城战地图，自动增拨城战互动Toggle
        private void _OnCityWarStart(ENMCityWarType type)
        {
            // The war type argument is not used. The switch happens only when isInCityWarMap is
            // true; otherwise the current panel stays.
            ICityWarMgr cityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
            if (cityWarMgr != null && cityWarMgr.isInCityWarMap)
            {
                ShowLeftToggle(eLeftToggle.CityWar);
            }
        }

        /// <summary>
        /// Order matters: the cache is merged from the latest achievement info before the panel
        /// sorts it and draws it.
        /// </summary>
        public void UpdateCountryWarAchievePanel()
        {
            UpdateCountryWarReward();
            UpdateCountryWarRewardPanel();
        }

        /// <summary>
        /// Merges the achievement records into the cache, keyed by HonorID. A record counts only
        /// when GetResWarHonor finds a row for its HonorID and level. A matched entry that has no
        /// row keeps its old values, and an unmatched record that has no row is dropped.
        /// </summary>
        private void UpdateCountryWarReward()
        {
            var countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (countrySys != null && m_lstShowCountryWarAchieveInfo != null)
            {
                CountryWar countryWar = countrySys.GetCountryWar();
                if(countryWar != null)
                {
                    CSResWarAchieveInfo cSResWarAchieveInfo = countryWar.GetCountryWarAchieveInfo();
                    if (cSResWarAchieveInfo == null)
                    {
                        // Without achievement info, the cache is left as it was and the panel
                        // redraws the old entries.
                        return;
                    }
                    // Only the first bCnt records of stAchieveInfo are read.
                    for (int i = 0; i < (int)cSResWarAchieveInfo.bCnt; i++)
                    {
                        WarAchieveRecord cSWarAchieveRecord = cSResWarAchieveInfo.stAchieveInfo[i];
                        bool bFind = false;
                        for (int j = 0; j < m_lstShowCountryWarAchieveInfo.Count; j++)
                        {
                            // Example: the cache holds HonorID 3 at level 1. A record for HonorID
                            // 3 at level 2 overwrites that entry's level, max level and counts in
                            // place, while a record for HonorID 5 falls through and is appended.
                            if (cSWarAchieveRecord.bHonorID == m_lstShowCountryWarAchieveInfo[j].HonorID)
                            {
                                bFind = true;
                                if (countrySys.GetCountryWar().GetResWarHonor((byte)cSWarAchieveRecord.bHonorID, (byte)cSWarAchieveRecord.bHonorLevel) != null)
                                {
                                    m_lstShowCountryWarAchieveInfo[j].Level = (byte)cSWarAchieveRecord.bHonorLevel;
                                    m_lstShowCountryWarAchieveInfo[j].MaxLevel = countrySys.GetCountryWar().GetResWarHonor((byte)cSWarAchieveRecord.bHonorID, (byte)cSWarAchieveRecord.bHonorLevel).MaxHonorLevel;
                                    m_lstShowCountryWarAchieveInfo[j].Count = cSWarAchieveRecord.iCurCount;
                                    m_lstShowCountryWarAchieveInfo[j].MaxCount = cSWarAchieveRecord.iMaxCount;
                                }
                                // HonorID is treated as unique in the cache, so the search stops
                                // at the first match.
                                break;
                            }
                        }
                        // The bFind flag separates "updated an existing entry" from "needs a new
                        // entry", so a record is never both updated and appended.
                        if (!bFind && countrySys.GetCountryWar().GetResWarHonor((byte)cSWarAchieveRecord.bHonorID, (byte)cSWarAchieveRecord.bHonorLevel) != null)
                        {
                            CountryWarAchieveInfo kInfo = new CountryWarAchieveInfo();
                            kInfo.HonorID = (byte)cSWarAchieveRecord.bHonorID;
                            kInfo.Level = (byte)cSWarAchieveRecord.bHonorLevel;
                            kInfo.MaxLevel = countrySys.GetCountryWar().GetResWarHonor((byte)cSWarAchieveRecord.bHonorID, (byte)cSWarAchieveRecord.bHonorLevel).MaxHonorLevel;
                            kInfo.Count = cSWarAchieveRecord.iCurCount;
                            kInfo.MaxCount = cSWarAchieveRecord.iMaxCount;
                            m_lstShowCountryWarAchieveInfo.Add(kInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts the cache so unfinished entries come first, refreshes the monster status item,
        /// then fills one child of CountryWarRewardList per cache entry.
        /// </summary>
        private void UpdateCountryWarRewardPanel()
        {
            if (m_lstShowCountryWarAchieveInfo != null)
            {
                SortUtl.InsertionSort<CountryWarAchieveInfo>(m_lstShowCountryWarAchieveInfo, SortCompare);
                if (WarBattleMonsterStatusItemGO != null)
                {
                    WarBattleMonsterStatusItemGO.SetActive(true);
                    WarBattleMonsterStatus wbms = WarBattleMonsterStatusItemGO.GetComponent<WarBattleMonsterStatus>();
                    if (wbms != null)
                    {
                        wbms.UpdateMonsterStatus();
                    }
                }
                for (int i = 0; i < m_lstShowCountryWarAchieveInfo.Count; i++)
                {
                    // Children are found by the names Item0, Item1 and so on, in list order, so
                    // child i always shows the i-th sorted entry.
                    Transform tr = CountryWarRewardList.transform.Find("Item" + i.ToString());
                    if (tr != null)
                    {
                        tr.gameObject.SetActive(true);
                        UpdateAchieveInfo(tr.gameObject, m_lstShowCountryWarAchieveInfo[i]);
                    }
                    else
                    {
                        // A missing child is cloned from AchieveItemGO and given the matching
                        // ItemN name, so the next refresh finds and reuses it.
                        GameObject newItemGO = UnityEngine.Object.Instantiate(AchieveItemGO) as GameObject;
                        newItemGO.SetActive(true);
                        newItemGO.transform.root.SetParent(CountryWarRewardList.transform);
                        // Local position, scale and rotation are reset after parenting, so the
                        // clone takes its layout from the list.
                        newItemGO.transform.localPosition = Vector3.zero;
                        newItemGO.transform.localScale = Vector3.one;
                        newItemGO.transform.localRotation = Quaternion.identity;
                        newItemGO.name = "Item" + i.ToString();
                        UpdateAchieveInfo(newItemGO, m_lstShowCountryWarAchieveInfo[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Passes one entry to the WarBattleInfo_AchieveInfo component on the item. An item without
        /// that component is left unchanged.
        /// </summary>
        private void UpdateAchieveInfo(GameObject go, CountryWarAchieveInfo kInfo)
        {
            WarBattleInfo_AchieveInfo wbi_a = go.GetComponent<WarBattleInfo_AchieveInfo>();
            if (wbi_a != null)
            {
                wbi_a.AddCountryWarRewardToUIList(kInfo);
            }
        }

        //成就面板排列规则：按成就是否完成来排列，未完成的在前，已完成的在后

        public static int SortCompare(CountryWarAchieveInfo st1, CountryWarAchieveInfo st2)
        {
            // Returns 1 when only st1 is complete, -1 when only st2 is complete, and 0 otherwise.
            // For example, a complete st1 against an incomplete st2 gives 1, which puts the
            // incomplete entry first. Two entries in the same state compare equal.
            if (st1.IsComplete() && !st2.IsComplete())
            {
                return 1;
            }
            else if (!st1.IsComplete() && st2.IsComplete())
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// A click that leaves the toggle on opens the task main UI. A click that turned it off
        /// switches it straight back on, so clicking can never leave the task toggle off. The guide
        /// event fires in both cases.
        /// </summary>
        public void OnTaskToggleClicked()
        {
            if (TaskToggle != null)
            {
                if (TaskToggle.isOn)
                {
                    IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                    if (uiSys != null)
                    {
                        uiSys.ReqLoadUI(UIID.UIID_TaskMainUI);
                    }
                }
                else
                {
                    TaskToggle.isOn = true;
                }

                if (eventOnClickTaskDetailButton != null)
                {
                    eventOnClickTaskDetailButton(GuideArea.GUIDE_AREA_TASK_DETAIL);
                }
            }
        }

        /// <summary>
        /// When checked, shows TaskList and refreshes its TaskListPanelUI; when unchecked, hides
        /// TaskList. The guide event fires only on the checked path.
        /// </summary>
        public void OnTaskToggleValChanged(bool check)
        {
            if (check)
            {
                if (TaskList != null)
                {
                    TaskList.gameObject.SetActive(true);
                    TaskListPanelUI uiTask = TaskList.GetComponent<TaskListPanelUI>();
                    if (uiTask != null)
                    {
                        uiTask.UpdateUI();
                    }
                }
                if (eventOnClickTaskDetailButton != null)
                {
                    eventOnClickTaskDetailButton(GuideArea.GUIDE_AREA_TASK_DETAIL);
                }
            }
            else if (TaskList != null)
            {
                TaskList.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Follows the task toggle's pattern: on opens the team main UI, and off is forced back on.
        /// No guide event is raised here.
        /// </summary>
        public void OnTeamToggleClicked()
        {
            if (TeamToggle != null)
            {
                if (TeamToggle.isOn)
                {
                    IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                    if (uiSys != null)
                    {
                        uiSys.ReqLoadUI(UIID.UIID_TeamMainUI);
                    }
                }
                else
                {
                    TeamToggle.isOn = true;
                }
            }
        }

        /// <summary>
        /// Mirrors the toggle state onto CountryWarRewardPanel's active flag. The city-war and SA
        /// handlers below apply the same rule to their own panels.
        /// </summary>
        public void OnCountryWarRewardToggleValChanged(bool check)
        {
            if (check)
            {
                if (CountryWarRewardPanel != null)
                {
                    CountryWarRewardPanel.SetActive(true);
                }
            }
            else if (CountryWarRewardPanel != null)
            {
                CountryWarRewardPanel.SetActive(false);
            }
        }

        /// <summary>
        /// Keeps CityWarPanelGO active exactly while CityWarToggle is checked.
        /// </summary>
        public void OnCityWarToggleValChanged(bool check)
        {
            if (check)
            {
                if (CityWarPanelGO != null)
                {
                    CityWarPanelGO.SetActive(true);
                }
            }
            else if (CityWarPanelGO != null)
            {
                CityWarPanelGO.SetActive(false);
            }
        }

        /// <summary>
        /// Keeps SALeftPanelGO active exactly while the SA toggle is checked.
        /// </summary>
        public void OnSALeftValChanged(bool check)
        {
            if (check)
            {
                if (SALeftPanelGO != null)
                {
                    SALeftPanelGO.SetActive(true);
                }
            }
            else if (SALeftPanelGO != null)
            {
                SALeftPanelGO.SetActive(false);
            }
        }

        /// <summary>
        /// Show and hide are mirror images: after either call, one of the two buttons is active and
        /// PanelGO follows HideBtn.
        /// </summary>
        public void OnShowBtnClicked()
        {
            if (ShowBtn != null)
            {
                ShowBtn.gameObject.SetActive(false);
            }
            if(HideBtn != null)
            {
                HideBtn.gameObject.SetActive(true);
            }
            if (PanelGO != null)
            {
                PanelGO.SetActive(true);
            }
        }

        /// <summary>
        /// Collapses the panel: ShowBtn becomes the only visible control.
        /// </summary>
        public void OnHideBtnClicked()
        {
            if (ShowBtn != null)
            {
                ShowBtn.gameObject.SetActive(true);
            }
            if (HideBtn != null)
            {
                HideBtn.gameObject.SetActive(false);
            }
            if (PanelGO != null)
            {
                PanelGO.SetActive(false);
            }
        }

        /// <summary>
        /// 切换Toggle。当前正在显示的Toggle和指定的相同，不处理。
        /// </summary>
        public void ShowLeftToggle(eLeftToggle toggle)
        {
            // With a Lua manager present, the whole switch goes to the Lua panel table, with the
            // toggle passed as an int. The C# path below does not run, so m_eLeftToggle is not
            // updated.
            if (LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.InvokeFuncEx("Library.CallTableFunc", false, m_tbPanel, "ShowLeftToggle", (int)toggle);
                return;
            }


            Toggle target;
            // An enum value with no entry in the map is ignored.
            if (!m_dicLeftToggles.TryGetValue((int)toggle, out target))
            {
                return;
            }

            if (m_eLeftToggle == toggle)
            {
                return;
            }
            // m_eLeftToggle is recorded before any toggle changes, even if the scan below finds no
            // active toggle.
            m_eLeftToggle = toggle;

            Toggle current = null;
            bool bAnyOn = false;
            // Finds the active toggle (if several are active, the last one in iteration order is
            // kept) and notes whether any active toggle is on.
            foreach (var item in m_dicLeftToggles)
            {
                Toggle t = item.Value;
                if (t.gameObject.activeSelf)
                {
                    current = t;
                    if (t.isOn)
                    {
                        bAnyOn = true;
                    }
                }
            }

            // Example: Task is shown and on, and CityWar is requested. CityWar is activated and
            // turned on, then Task is hidden. If Task had been off, CityWar would appear off. With
            // no active toggle, nothing is shown.
            if (null != current && null != target)
            {
                target.gameObject.SetActive(true);
                if (bAnyOn)
                {
                    target.isOn = true;
                }
                current.gameObject.SetActive(false);
            }
        }

    }
}
