/*
 * Drop-down filter for the consignment list: each instance serves one filter type, builds option
 * tabs under goGridRoot and, when a tab is clicked, passes the tab's label and value or level
 * range to ConsignmentUI and asks the consignment service to refresh the list. Quality and
 * sub-quality options come from fixed tables, while the start-level filter derives ranges from the
 * hero level, with separate rules when the consignment service reports ride or ride-equipment
 * mode. Awake reads the hero level, level cap and ride levels; Start fills two static tables, then
 * InitFilterContent builds tabs through InitTabs, and OnEnable rebuilds the start-level tabs. The
 * chosen tab is kept in m_selectedIndex and indexes the label and value arrays in parallel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;

namespace CyteTia
{

    public class FilterItemSelector : MonoBehaviour
    {
        /// <summary>
        /// Upper bound used for open-ended level ranges such as "all levels" and "and above".
        /// </summary>
        private int Max_Level = 200;

        /// <summary>
        /// Both flags are refreshed from the consignment service in InitFilterContent and
        /// GetFilterText; OnClickTab reads the stored values.
        /// </summary>
        bool isRide = false;
        bool isRideEquip = false;
        /// <summary>
        /// Replaced by InitTabs on every build; entry i is tab i, and the label and value arrays
        /// use the same index.
        /// </summary>
        public GameObject[] itemList;
        public EN_FilterType filterType;

        ConsignmentUI m_consignmentUI;

        /// <summary>
        /// Ride levels copied from the service in Awake; GetRideLevelIndex walks it as ascending,
        /// and its first and last entries become Min_Ride_Level and Max_Ride_Level.
        /// </summary>
        List<int> rideList = new List<int>();

        /// <summary>
        /// Static, so every selector instance shares them; the first Start fills them and later
        /// Starts skip the fill, meaning the level entries reflect the hero level of whichever
        /// instance built them.
        /// </summary>
        static Dictionary<EN_FilterType, int[]> m_filterValueDic;
        static Dictionary<EN_FilterType, string[]> m_filterTextDic;

        /// <summary>
        /// Labels for ride-equipment mode, in the same order as the tabs built for that mode.
        /// </summary>
        string[] rideEquipStr;

        int Min_Ride_Level;
        int Max_Ride_Level;
        /// <summary>
        /// rideStr holds ride-mode labels; rideLevels holds their level bounds, which OnClickTab
        /// reads as pairs of neighbouring entries.
        /// </summary>
        string[] rideStr;
        int[] rideLevels;

        int m_selectedIndex;

        public GameObject goGridRoot;
        public GameObject goTabInstance;

        int myLevel;

        /// <summary>
        /// Level cap, 100 unless the level seal supplies one; a hero exactly at the cap gets a
        /// different start-level layout.
        /// </summary>
        private int currentMaxLevel = 100;

        /// <summary>
        /// Only the start-level selector loads the cap and the ride levels; every type reads the
        /// hero level.
        /// </summary>
        void Awake()
        {
            myLevel = ActorUtility.GetHeroLevel();
            if (filterType == EN_FilterType.EN_ConsignmentFilter_StartLevel)
            {
                var destinySys = CyteTia.Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
                if (destinySys != null && destinySys.LevelSealInfo != null)
                {
                    currentMaxLevel = destinySys.LevelSealInfo.iLevel;
                }
                IConsignmentSys consignmentSys = (IConsignmentSys)CyteTia.Framework.GameKernel.Get(EServiceType.ConsignmentSys);
                if (null != consignmentSys)
                {
                    List<int> rides = consignmentSys.GetRideList();
                    if (null != rides)
                    {
                        for (int i = 0; i < rides.Count; i++)
                        {
                            rideList.Add(rides[i]);
                        }
                    }

                    // The smallest and largest ride levels are the first and last copied entries.
                    Min_Ride_Level = rideList[0];
                    Max_Ride_Level = rideList[rideList.Count - 1];
                }
            }
        }

        /// <summary>
        /// Returns the index of the highest ride level not above the hero level, or 0 when the hero
        /// is below the first. Example: rideList {10, 20, 30}; level 25 stops at index 2 (30 &gt;
        /// 25) and returns 1; level 35 finds nothing above, ends with index 3 and returns 2.
        /// </summary>
        int GetRideLevelIndex()
        {
            int index = 1;
            if (myLevel < rideList[0])
                return 0;

            for (; index < rideList.Count; index++)
            {
                if (rideList[index] > myLevel)
                    return index - 1;
            }

            return index - 1;
        }

        /// <summary>
        /// ConsignmentUI is picked up first for later clicks, and both tables are filled before
        /// InitFilterContent reads them.
        /// </summary>
        void Start()
        {
            ShopCenterMainUI SCMUI = ShopCenterMainUI.GetShopCenterMainUI();
            if (SCMUI != null)
            {
                m_consignmentUI = SCMUI.consignmentUI;
            }
            InitFilterValue();
            InitFilterText();
            InitFilterContent();
        }

        /// <summary>
        /// Chooses one of three layouts: ride, ride-equipment, or the table stored for the filter
        /// type; the first two apply only to the start-level filter.
        /// </summary>
        public void InitFilterContent()
        {
            isRide = IsRide();
            isRideEquip = IsRideEquip();

            // Returns without tabs while the text table is unbuilt, as happens when OnEnable runs
            // before any Start has filled it.
            if (m_filterTextDic == null)
                return;


            if (isRide && filterType == EN_FilterType.EN_ConsignmentFilter_StartLevel)
            {
                int rideLevelIndex = GetRideLevelIndex();
                // Hero below the second ride level: three tabs for the minimum level, above it,
                // and all. Example: Min_Ride_Level 10 gives rideLevels {10, 11, 200}.
                if (rideLevelIndex == 0)
                {
                    InitTabs(3);

                    rideStr = new string[3];
                    rideStr[0] = Min_Ride_Level + "級";
                    rideStr[1] = Min_Ride_Level + "級以上";
                    rideStr[2] = "全部等級";

                    rideLevels = new int[3];
                    rideLevels[0] = Min_Ride_Level;
                    rideLevels[1] = Min_Ride_Level + 1;
                    rideLevels[2] = Max_Level;

                    for (int i = 0; i < 3; i++)
                    {
                        itemList[i].gameObject.SetActive(true);

                        itemList[i].transform.GetChild(0).GetComponent<Text>().text = rideStr[i];
                    }
                }
                else if (rideLevelIndex == rideList.Count - 1)
                {
                    // Hero at or above the highest ride level: tab 0 is below the maximum, tab 1
                    // the maximum, tab 2 all; Max_Ride_Level 50 gives rideLevels {1, 49, 50}.
                    InitTabs(3);

                    rideStr = new string[3];
                    rideStr[1] = Max_Ride_Level + "級";
                    rideStr[0] = Max_Ride_Level + "級以下";
                    rideStr[2] = "全部等級";

                    rideLevels = new int[3];
                    rideLevels[0] = 1;
                    rideLevels[1] = Max_Ride_Level - 1;
                    rideLevels[2] = Max_Ride_Level;

                    for (int i = 0; i < 3; i++)
                    {
                        itemList[i].gameObject.SetActive(true);

                        itemList[i].transform.GetChild(0).GetComponent<Text>().text = rideStr[i];
                    }
                }
                else
                {
                    // Middle case with four tabs around the hero's ride level: ride level 20 gives
                    // labels below 20, 20, above 20, all and rideLevels {1, 19, 21, 200}.
                    InitTabs(4);

                    int myRideLevel = rideList[GetRideLevelIndex()];
                    rideStr = new string[4];
                    rideStr[1] = myRideLevel + "級";
                    rideStr[0] = myRideLevel + "級以下";
                    rideStr[2] = myRideLevel + "級以上";
                    rideStr[3] = "全部等級";

                    rideLevels = new int[4];
                    rideLevels[0] = 1;
                    rideLevels[1] = myRideLevel - 1;
                    rideLevels[2] = myRideLevel + 1;
                    rideLevels[3] = Max_Level;

                    for (int i = 0; i < 4; i++)
                    {
                        itemList[i].gameObject.SetActive(true);

                        itemList[i].transform.GetChild(0).GetComponent<Text>().text = rideStr[i];
                    }
                }
                // Ride-mode tab text is already set, so the other branches are skipped.
                return;
            }
            else if (isRideEquip && filterType == EN_FilterType.EN_ConsignmentFilter_StartLevel)
            {
                // Levels 0 to 49 fall into case 0, 50 to 59 into case 5, and higher levels use
                // their tens digit in the default branch; level 67 gives 6.
                int iLevel = myLevel / 10 <= 4 ? 0 : myLevel / 10;
                switch (iLevel)
                {
                    // 第一個分類為1-10，因此這裡使用小於5也能判斷第一個分類
                    case 0:
                        {
                            InitTabs(1);

                            itemList[0].gameObject.SetActive(true);
                            itemList[0].transform.GetChild(0).GetComponent<Text>().text = "全部等級";

                            rideEquipStr = new string[]
                            {
                                "全部等級"
                            };
                        }
                        break;
                    case 5:
                        {
                            InitTabs(3);

                            itemList[0].gameObject.SetActive(true);
                            itemList[0].transform.GetChild(0).GetComponent<Text>().text = "50級";

                            itemList[1].gameObject.SetActive(true);
                            itemList[1].transform.GetChild(0).GetComponent<Text>().text = "50級以上";

                            itemList[2].gameObject.SetActive(true);
                            itemList[2].transform.GetChild(0).GetComponent<Text>().text = "全部等級";

                            rideEquipStr = new string[]
                                {
                                    "50級",
                                    "50級以上",
                                    "全部等級"
                                };
                        }
                        break;
                    default:
                        {
                            InitTabs(4);

                            // Rounds down to the tens, e.g. 67 becomes 60; tab order is exact
                            // level, below, above, all, which OnClickTab maps back by index.
                            int rideEquipLevel = myLevel - myLevel % 10;

                            itemList[0].gameObject.SetActive(true);
                            itemList[0].transform.GetChild(0).GetComponent<Text>().text = rideEquipLevel + "級";

                            itemList[1].gameObject.SetActive(true);
                            itemList[1].transform.GetChild(0).GetComponent<Text>().text = rideEquipLevel + "級以下";

                            itemList[2].gameObject.SetActive(true);
                            itemList[2].transform.GetChild(0).GetComponent<Text>().text = rideEquipLevel + "級以上";

                            itemList[3].gameObject.SetActive(true);
                            itemList[3].transform.GetChild(0).GetComponent<Text>().text = "全部等級";

                            rideEquipStr = new string[]
                            {
                                rideEquipLevel + "級",
                                rideEquipLevel + "級以下",
                                rideEquipLevel + "級以上",
                                "全部等級"
                            };
                        }
                        break;
                }
            }
            else
            {

                // Plain table layout: quality, sub-quality, and the start level outside ride and
                // ride-equipment modes.
                string[] filterValueText = null;
                m_filterTextDic.TryGetValue(filterType, out filterValueText);
                if (filterValueText == null)
                {
                    return;
                }

                // The tab count follows the table length so tab i shows label i and lines up with
                // value i.
                InitTabs(filterValueText.Length);


                for (int i = 0; i < filterValueText.Length; ++i)
                {
                    itemList[i].gameObject.SetActive(true);
                    Text tempText = itemList[i].transform.GetChild(0).GetComponent<Text>();
                    if (tempText != null)
                    {
                        tempText.text = filterValueText[i];
                        // Only the quality filter colors its labels, and only the four named
                        // colors get a ConsignmentCommDef color; other labels are left as they
                        // are.
                        if (filterType == EN_FilterType.EN_ConsignmentFilter_Quality)
                        {
                            if (filterValueText[i].Equals("綠色"))
                            {
                                tempText.color = ConsignmentCommDef.GREEN;
                            }
                            else if (filterValueText[i].Equals("黃色"))
                            {
                                tempText.color = ConsignmentCommDef.YELLOW;
                            }
                            else if (filterValueText[i].Equals("紫色"))
                            {
                                tempText.color = ConsignmentCommDef.PURPLE;
                            }
                            else if (filterValueText[i].Equals("藍色"))
                            {
                                tempText.color = ConsignmentCommDef.BLUE;
                            }
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Rebuilds itemList with num entries from the grid's children. Below the child count it
        /// reuses the first num children and hides the rest; otherwise it activates every child,
        /// instantiates goTabInstance for the missing ones, and on this path gives each button a
        /// single listener that passes its own index to OnClickTab.
        /// </summary>
        void InitTabs(int num)
        {
            itemList = new GameObject[num];
            var count = goGridRoot.transform.childCount;
            if (num < count)
            {
                for (int i = 0; i < num; i++)
                {
                    itemList[i] = goGridRoot.transform.GetChild(i).gameObject;
                    itemList[i].SetActive(true);
                }

                for (int i = num; i < goGridRoot.transform.childCount; i++)
                {
                    goGridRoot.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    itemList[i] = goGridRoot.transform.GetChild(i).gameObject;
                    itemList[i].SetActive(true);

                    var btn = itemList[i].GetComponent<Button>();
                    btn.onClick.RemoveAllListeners();

                    // A per-iteration copy, so each listener passes its own tab index instead of
                    // the loop's final value.
                    int index = i;
                    btn.onClick.AddListener(() =>
                    {
                        OnClickTab(index);
                    });
                }
                for (int i = count; i < num; i++)
                {
                    // Parented with worldPositionStays false, then scale set to one and z to 0, so
                    // the copy takes local coordinates under the grid.
                    var go = Instantiate(goTabInstance) as GameObject;
                    go.SetActive(true);
                    go.transform.SetParent(goGridRoot.transform, false);
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, 0);

                    var btn = go.GetComponent<Button>();
                    btn.onClick.RemoveAllListeners();

                    int index = i;
                    btn.onClick.AddListener(() =>
                    {
                        OnClickTab(index);
                    });

                    itemList[i] = go;
                }
            }
        }

        /// <summary>
        /// Calls the ConsignmentUI handler that matches this filter type, without changing the
        /// selection or the filter values.
        /// </summary>
        public void OnClickOuterArea()
        {
            if (filterType == EN_FilterType.EN_ConsignmentFilter_StartLevel)
            {
                m_consignmentUI.OnClickLevelFilterBtn();
            }
            else if (filterType == EN_FilterType.EN_ConsignmentFilter_SubQuality)
            {
                m_consignmentUI.OnClicksubQualityFilterBtn();
            }
            else if (filterType == EN_FilterType.EN_ConsignmentFilter_Quality)
            {
                m_consignmentUI.OnClickQualityFilterBtn();
            }
        }

        /// <summary>
        /// Records the index, calls the same ConsignmentUI handler as an outer click, then sends
        /// the label and range to ConsignmentUI and asks the service to refresh. It returns without
        /// a refresh when the service is missing or the value table has no entry at the index.
        /// </summary>
        public void OnClickTab(int index)
        {

            IConsignmentSys m_consignmentSys = (IConsignmentSys)CyteTia.Framework.GameKernel.Get(EServiceType.ConsignmentSys);
            if (m_consignmentSys == null)
            {
                return;
            }

            m_selectedIndex = index;

            if (filterType == EN_FilterType.EN_ConsignmentFilter_StartLevel)
            {
                m_consignmentUI.OnClickLevelFilterBtn();
            }
            else if (filterType == EN_FilterType.EN_ConsignmentFilter_SubQuality)
            {
                m_consignmentUI.OnClicksubQualityFilterBtn();
            }
            else if (filterType == EN_FilterType.EN_ConsignmentFilter_Quality)
            {
                m_consignmentUI.OnClickQualityFilterBtn();
            }
            int[] filterValues = null;

            // Ride mode takes bounds from rideLevels built in InitFilterContent; every other case
            // uses the static value table.
            if (isRide && filterType == EN_FilterType.EN_ConsignmentFilter_StartLevel)
            {
                filterValues = rideLevels;
            }
            else
            {
                m_filterValueDic.TryGetValue(filterType, out filterValues);
                if (filterValues == null || filterValues.Length <= m_selectedIndex)
                {
                    return;
                }
            }

            if (m_consignmentUI != null)
            {
                // The label is sent before the range, taken from the same index through
                // GetFilterText.
                m_consignmentUI.UpdateFilterText(filterType, GetFilterText());
                if (filterType == EN_FilterType.EN_ConsignmentFilter_StartLevel)
                {
                    int[] filterValues2 = null;
                    m_filterValueDic.TryGetValue(EN_FilterType.EN_ConsignmentFilter_EndLevel, out filterValues2);
                    if (filterValues == null || filterValues.Length < m_selectedIndex)
                    {
                        return;
                    }
                    if (isRide)
                    {
                        // The last ride tab means all levels (1 to 200); other tabs use
                        // neighbouring entries as bounds, so rideLevels {1, 19, 21, 200} and tab 1
                        // give 19 to 21.
                        if (m_selectedIndex == filterValues.Length - 1)
                        {
                            m_consignmentUI.UpdateFilterInfo(filterType, 1, 200);
                        }
                        else
                        {
                            m_consignmentUI.UpdateFilterInfo(filterType, filterValues[m_selectedIndex], filterValues[m_selectedIndex + 1]);
                        }
                    }
                    else if (isRideEquip)
                    {
                        // Uses the same level buckets as InitFilterContent so each tab index
                        // matches its label; level 67 with tab 2 gives 61 to 200.
                        int iLevel = myLevel / 10 <= 4 ? 0 : myLevel / 10;

                        switch (iLevel)
                        {
                            case 0:
                                m_consignmentUI.UpdateFilterInfo(EN_FilterType.EN_ConsignmentFilter_StartLevel, 1, 200);
                                break;
                            case 5:
                                switch (index)
                                {
                                    case 0:
                                        m_consignmentUI.UpdateFilterInfo(EN_FilterType.EN_ConsignmentFilter_StartLevel, 50, 50);
                                        break;
                                    case 1:
                                        m_consignmentUI.UpdateFilterInfo(EN_FilterType.EN_ConsignmentFilter_StartLevel, 51, 200);
                                        break;
                                    default:
                                        m_consignmentUI.UpdateFilterInfo(EN_FilterType.EN_ConsignmentFilter_StartLevel, 1, 200);
                                        break;
                                }
                                break;
                            default:
                                int rideEquipLevel = myLevel - myLevel % 10;
                                switch (index)
                                {
                                    case 0:
                                        m_consignmentUI.UpdateFilterInfo(EN_FilterType.EN_ConsignmentFilter_StartLevel, rideEquipLevel, rideEquipLevel);
                                        break;
                                    case 1:
                                        m_consignmentUI.UpdateFilterInfo(EN_FilterType.EN_ConsignmentFilter_StartLevel, 0, rideEquipLevel - 1);
                                        break;
                                    case 2:
                                        m_consignmentUI.UpdateFilterInfo(EN_FilterType.EN_ConsignmentFilter_StartLevel, rideEquipLevel + 1, 200);
                                        break;
                                    default:
                                        m_consignmentUI.UpdateFilterInfo(EN_FilterType.EN_ConsignmentFilter_StartLevel, 1, 200);
                                        break;
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Start and end come from the two level tables at the same index. Example:
                        // hero level 35 gives start {1, 20, 30, 40, 1} and end {19, 29, 39, 200,
                        // 200}, so tab 2 sends 30 to 39.
                        m_consignmentUI.UpdateFilterInfo(filterType, filterValues[m_selectedIndex], filterValues2[m_selectedIndex]);
                    }
                }
                else
                {
                    // Quality and sub-quality send one value with 0 as the second argument;
                    // quality tab 5, the "all" entry, sends 0.
                    m_consignmentUI.UpdateFilterInfo(filterType, filterValues[m_selectedIndex], 0);
                }
            }

            // The refresh runs only after ConsignmentUI has received the new filter.
            m_consignmentSys.ReqRefreshConsignmentList();
        }


        /// <summary>
        /// Turns a local y position into a tab index with 60-unit spacing: y = -120 rounds to 2,
        /// minus 1 gives 1.
        /// </summary>
        private int GetClickIndex(GameObject go)
        {
            return Mathf.RoundToInt(-go.transform.localPosition.y / 60) - 1;
        }


        /// <summary>
        /// Start-level tabs are rebuilt on each enable, which re-reads the ride and ride-equipment
        /// modes from the service.
        /// </summary>
        void OnEnable()
        {
            if (filterType == EN_FilterType.EN_ConsignmentFilter_StartLevel)
            {
                InitFilterContent();
            }
        }


        /// <summary>
        /// Reports false when the consignment service is unavailable; IsRideEquip below does the
        /// same.
        /// </summary>
        bool IsRide()
        {
            bool isRide = false;

            IConsignmentSys m_consignmentSys = (IConsignmentSys)CyteTia.Framework.GameKernel.Get(EServiceType.ConsignmentSys);
            if (m_consignmentSys != null)
            {
                isRide = m_consignmentSys.IsRide();
            }
            return isRide;
        }

        bool IsRideEquip()
        {
            bool isRideEquip = false;

            IConsignmentSys m_consignmentSys = (IConsignmentSys)CyteTia.Framework.GameKernel.Get(EServiceType.ConsignmentSys);
            if (m_consignmentSys != null)
            {
                isRideEquip = m_consignmentSys.IsRideEquip();
            }
            return isRideEquip;
        }

        public string GetFilterText()
        {
            return GetFilterText(m_selectedIndex);
        }

        /// <summary>
        /// Re-reads both modes, then takes the label from rideStr, rideEquipStr or the static text
        /// table, in that order; the table path returns an empty string for an index outside its
        /// array.
        /// </summary>
        public string GetFilterText(int index)
        {
            isRide = IsRide();
            isRideEquip = IsRideEquip();
            if (isRide && filterType == EN_FilterType.EN_ConsignmentFilter_StartLevel)
            {
                return rideStr[index];
            }
            else if (isRideEquip && filterType == EN_FilterType.EN_ConsignmentFilter_StartLevel && rideEquipStr != null && rideEquipStr.Length >= index)
            {
                return rideEquipStr[index];
            }
            else
            {
                if (m_filterTextDic == null)
                    return string.Empty;

                string[] filterValueText = null;
                m_filterTextDic.TryGetValue(filterType, out filterValueText);
                if (filterValueText == null || filterValueText.Length <= index || index < 0)
                {
                    return string.Empty;
                }

                return filterValueText[index];
            }
        }

        /// <summary>
        /// Fills the value tables once for all instances. Level tables are parallel start and end
        /// arrays indexed by tab, cut at tens around the hero level: three tabs below level 10,
        /// four at the cap, four for levels 10 to 19, five otherwise.
        /// </summary>
        private void InitFilterValue()
        {
            if (m_filterValueDic == null)
            {
                m_filterValueDic = new Dictionary<EN_FilterType, int[]>();
                // Values follow the label order in InitFilterText, and the final 0 goes with the
                // "all" label.
                int[] qualityFilterArr = { 1, 2, 3, 4, 5, 0 };
                int[] subQualityFilterArr = { 1, 2, 3, 4, 0 };
                m_filterValueDic.Add(EN_FilterType.EN_ConsignmentFilter_Quality, qualityFilterArr);
                m_filterValueDic.Add(EN_FilterType.EN_ConsignmentFilter_SubQuality, subQualityFilterArr);

                // At the cap, e.g. level 100 with cap 100, the arrays are start {1, 90, 100, 1}
                // and end {89, 99, 200, 200}.
                int level_class = myLevel / 10;
                int left = level_class * 10 - 10;
                int fixedLeft = left + 10;
                int fixedLeft2 = left + 20;

                if (level_class == 0)
                {
                    int[] startLvFilterArr = { 1, 10, 1 };
                    int[] endLvFilterArr = { 10, Max_Level, Max_Level };

                    m_filterValueDic.Add(EN_FilterType.EN_ConsignmentFilter_StartLevel, startLvFilterArr);
                    m_filterValueDic.Add(EN_FilterType.EN_ConsignmentFilter_EndLevel, endLvFilterArr);
                }
                else if (myLevel == currentMaxLevel)
                {
                    int[] startLvFilterArr = { 1, currentMaxLevel - 10, currentMaxLevel, 1 };
                    int[] endLvFilterArr = { currentMaxLevel - 11, currentMaxLevel - 1, Max_Level, Max_Level };

                    m_filterValueDic.Add(EN_FilterType.EN_ConsignmentFilter_StartLevel, startLvFilterArr);
                    m_filterValueDic.Add(EN_FilterType.EN_ConsignmentFilter_EndLevel, endLvFilterArr);
                }
                else if (level_class == 1)
                {

                    int[] startLvFilterArr = { 1, 11, 20, 1 };
                    int[] endLvFilterArr = { 10, 19, Max_Level, Max_Level };

                    m_filterValueDic.Add(EN_FilterType.EN_ConsignmentFilter_StartLevel, startLvFilterArr);
                    m_filterValueDic.Add(EN_FilterType.EN_ConsignmentFilter_EndLevel, endLvFilterArr);
                }
                else
                {
                    int[] startLvFilterArr = { 1, left, fixedLeft, fixedLeft2, 1 };
                    int[] endLvFilterArr = { left - 1, left + 9, left + 19, Max_Level, Max_Level };

                    m_filterValueDic.Add(EN_FilterType.EN_ConsignmentFilter_StartLevel, startLvFilterArr);
                    m_filterValueDic.Add(EN_FilterType.EN_ConsignmentFilter_EndLevel, endLvFilterArr);
                }
            }

        }


        /// <summary>
        /// Builds labels parallel to the value tables using the same level buckets; level 35 gives
        /// 20-below, 20-29, 30-39, 40-above and all levels.
        /// </summary>
        private void InitFilterText()
        {
            if (m_filterTextDic == null)
            {
                m_filterTextDic = new Dictionary<EN_FilterType, string[]>();
                string[] qualityStringArr = { "白色", "藍色", "黃色", "綠色", "紫色", "全部顏色" };
                string[] subQualityStringArr = { "普通", "加強", "精良", "極品", "全部品質" };
                m_filterTextDic.Add(EN_FilterType.EN_ConsignmentFilter_Quality, qualityStringArr);
                m_filterTextDic.Add(EN_FilterType.EN_ConsignmentFilter_SubQuality, subQualityStringArr);

                int div = myLevel / 10;
                int left = div * 10 - 10;
                int right = left + 9;

                int fixedLeft = left + 10;
                int fixedRight = left + 19;
                int fixedLeft2 = left + 20;

                string belowStr = left + "級以下";
                string lowerRangeStr = left + "-" + right + "級";
                string upperRangeStr = fixedLeft + "-" + fixedRight + "級";
                string aboveStr = fixedLeft2 + "級以上";
                string allLevelsStr = "全部等級";

                // Below level 10, left is -10, so fixedLeft2 is 10 and the middle tab reads 10 and
                // above.
                if (div == 0)
                {
                    string[] levelStringArr = { "1-10級", aboveStr, allLevelsStr };
                    m_filterTextDic.Add(EN_FilterType.EN_ConsignmentFilter_StartLevel, levelStringArr);
                }
                else if (div == 1)
                {
                    string[] levelStringArr = { "1-10級", upperRangeStr, aboveStr, allLevelsStr };
                    m_filterTextDic.Add(EN_FilterType.EN_ConsignmentFilter_StartLevel, levelStringArr);
                }
                else if (myLevel == currentMaxLevel)
                {
                    string[] levelStringArr = { belowStr, lowerRangeStr, currentMaxLevel + "級以上", allLevelsStr };
                    m_filterTextDic.Add(EN_FilterType.EN_ConsignmentFilter_StartLevel, levelStringArr);
                }
                else
                {
                    string[] levelStringArr = { belowStr, lowerRangeStr, upperRangeStr, aboveStr, allLevelsStr };
                    m_filterTextDic.Add(EN_FilterType.EN_ConsignmentFilter_StartLevel, levelStringArr);
                }
            }
        }

        /// <summary>
        /// Clearing the static tables lets the next selector to start rebuild them from its own
        /// hero level.
        /// </summary>
        void OnDestroy()
        {
            m_filterValueDic = null;
            m_filterTextDic = null;
            if (itemList != null)
            {
                for (int i = 0; i < itemList.Length; ++i)
                {
                    itemList[i] = null;
                }
            }
            itemList = null;
            m_consignmentUI = null;

            goGridRoot = null;
            goTabInstance = null;
        }

    }

}
