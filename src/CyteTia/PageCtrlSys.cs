/*
 * Loads two binary tables that say which page and sort slot each function button belongs to and
 * how many cells a page row holds, then uses them to lay out the home function grids and to work
 * out where a newly unlocked button should land. Initialize starts both loads; each load callback
 * fills its lookup, and the service turns Initialized once both have called back. InitPages then
 * takes the page grids, indexes their FunctionUnlockTrigger children by config id and reorders
 * them; CalFlyEndPos reads that index and the grid metrics. EnableParentPage and TriggerPageChange
 * switch the visible page and raise the page-change event.
 */
namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    using UnityEngine;
    using System.Collections.Generic;
    using CyteTia.Framework;
    using System;
    using UnityEngine.UI;

    public class PageCtrlSys : CyteTia.Framework.Singleton<CyteTia.PageCtrlSys>, IPageCtrlSys, CyteTia.Framework.IInitializeable
    {


        #region Define
        public FastEvent<UIStarted> eventOnFunclistStarted = new FastEvent<UIStarted>();

        /// <summary>
        /// Raised with the index of the page that EnableParentPage made visible, or with whatever
        /// index TriggerPageChange is given.
        /// </summary>
        public FastEvent<OnHomeUIPageChange> eventOnHomePageChange = new FastEvent<OnHomeUIPageChange>();

        /// <summary>
        /// InitPages accepts only a list of exactly this many grids, and grid i then serves page ID
        /// i + 1.
        /// </summary>
        public static readonly int FLEIX_PAGE_NUM = 2;

        /// <summary>
        /// Location records, kept in descending SortID order after each load; GetPageContents and
        /// GetPageLocConf return entries in this order.
        /// </summary>
        List<pelnelix.PageLocConf> m_lstLocConf = new List<pelnelix.PageLocConf>();
        /// <summary>
        /// Location records by button ID, read by GetSortID and GetParentPage. On a duplicate ID
        /// the dictionary keeps the first record while the list swaps in the later one.
        /// </summary>
        Dictionary<int, pelnelix.PageLocConf> m_dicLocConf = new Dictionary<int, pelnelix.PageLocConf>();

        /// <summary>
        /// Row limits by page ID; a repeated page ID keeps the last record loaded.
        /// </summary>
        Dictionary<int, pelnelix.PageNumConf> m_dicNumConf = new Dictionary<int, pelnelix.PageNumConf>();

        /// <summary>
        /// Button transform by config id, filled by InitPages; when two children share an id, the
        /// later one wins.
        /// </summary>
        Dictionary<int, Transform> m_dicPageItems = new Dictionary<int, Transform>();

        /// <summary>
        /// Every trigger found under the grids, duplicates included, sorted by page and then
        /// SortID; CalFlyEndPos scans it.
        /// </summary>
        List<FunctionUnlockTrigger> m_lstPageItems = new List<FunctionUnlockTrigger>();

        /// <summary>
        /// Grids in the order given with null entries dropped, so index i matches page i + 1 only
        /// while none of them are null.
        /// </summary>
        List<GridLayoutGroup> m_lstGridlayout = new List<GridLayoutGroup>();

        /// <summary>
        /// Lowered by the location loader to the smallest SortID read; a table whose SortIDs are
        /// all at or above 1000 leaves it at 1000.
        /// </summary>
        int m_MinSortID = 1000;
        #endregion

        #region Initialize

        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            // Counts the outstanding loads. Each callback decrements it, and the one that brings
            // it to zero marks the service Initialized.
            m_BinNum = 2;
            //加载配置文件
            BinFileLoader.LoadBinFileData<pelnelix.PageLocConf>("BinFile/mainuiconf/c_pagelocconf.bin",_OnBinPageLocConfLoaded);
            BinFileLoader.LoadBinFileData<pelnelix.PageNumConf>("BinFile/mainuiconf/c_pagenumconf.bin",_OnBinPageNumConfLoaded);
        }

        public void UnInitialize()
        {
            // Clears every lookup so that a later Initialize and InitPages rebuild from empty;
            // otherwise InitPages would keep appending to the grid and trigger lists.
            m_State = eServiceState.Shutdown;
            m_dicLocConf.Clear();
            m_dicNumConf.Clear();
            m_lstLocConf.Clear();

            m_dicPageItems.Clear();
            m_lstPageItems.Clear();
            m_lstGridlayout.Clear();

        }

        public eServiceState GetServiceState()
        {
            return m_State;
        }
        int m_BinNum = 0;
        eServiceState m_State = eServiceState.None;

        void _OnBinPageLocConfLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData,
            BinStringTable binStringTable, string error)
        {
            // The count drops before the error check, so a failed load still lets the other
            // callback finish the count. A failed callback that runs last, though, returns before
            // it can set Initialized.
            m_BinNum--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData != null)
            {
                for (int i = 0; i < listLoadedBinData.Count; ++i)
                {
                    var conf = listLoadedBinData[i] as pelnelix.PageLocConf;
                    if (null == conf)
                    {
                        continue;
                    }

                    // A repeated ID logs an error and replaces the list entry, while the
                    // dictionary keeps the first record; duplicates still count toward the minimum
                    // SortID below.
                    if (m_dicLocConf.ContainsKey(conf.ID))
                    {
                        Debug.Error("配置了重復的按鈕ID {0}", conf.ID);
                        int index = m_lstLocConf.FindIndex(item => item != null && item.ID == conf.ID);
                        if (index >= 0)
                        {
                            m_lstLocConf[index] = conf;
                        }
                    }
                    else
                    {
                        m_dicLocConf.Add(conf.ID, conf);
                        m_lstLocConf.Add(conf);
                    }

                    if(conf.SortID < m_MinSortID)
                    {
                        m_MinSortID = conf.SortID;
                    }
                }
            }
            // The list is re-sorted after every load so it stays in descending SortID order; see
            // _SortBySortID.
            m_lstLocConf.Sort(_SortBySortID);
            if (m_BinNum <= 0)
            {
                m_State = eServiceState.Initialized;
            }
        }

        void _OnBinPageNumConfLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData,
            BinStringTable binStringTable, string error)
        {
            // Same countdown as the location loader: an error here returns before the Initialized
            // check.
            m_BinNum--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData != null)
            {
                for (int i = 0; i < listLoadedBinData.Count; ++i)
                {
                    var conf = listLoadedBinData[i] as pelnelix.PageNumConf;
                    if (null == conf)
                    {
                        continue;
                    }
                    if (m_dicNumConf.ContainsKey(conf.PageID))
                    {
                        m_dicNumConf[conf.PageID] = conf;
                        continue;
                    }
                    m_dicNumConf.Add(conf.PageID, conf);
                }
            }

            if (m_BinNum <= 0)
            {
                m_State = eServiceState.Initialized;
            }
        }

        /// <summary>
        /// Returns the SortID for a button ID, or -1 when the ID has no location record.
        /// </summary>
        public int GetSortID(int ID)
        {
            pelnelix.PageLocConf lconf = null;
            if (m_dicLocConf.TryGetValue(ID, out lconf) && lconf != null)
            {
                return lconf.SortID;
            }
            return -1;
        }

        /// <summary>
        /// Cells per row for a page. This is the configured MaxItemNum when a record exists. Page 0
        /// without a record logs an error and falls back to 3. Any other missing page gives -1.
        /// </summary>
        public int GetRowMaxNum(int PageID)
        {
            pelnelix.PageNumConf pconf = null;
            if (m_dicNumConf.TryGetValue(PageID, out pconf) && pconf != null)
            {
                return pconf.MaxItemNum;
            }
            if(PageID == 0)
            {
                Debug.Error("@configowner 配置第0頁的行數量限制啊！！！！！！！！！！");
                return 3;
            }
            return -1;
        }

        /// <summary>
        /// Returns the page ID that a button belongs to, or -1 when the button has no location
        /// record.
        /// </summary>
        public int GetParentPage(int ID)
        {
            pelnelix.PageLocConf lconf = null;
            if (m_dicLocConf.TryGetValue(ID, out lconf) && lconf != null)
            {
                return lconf.PageID;
            }
            return -1;
        }

        /// <summary>
        /// Returns the button IDs on a page in the list's descending SortID order; an unknown page
        /// gives an empty list.
        /// </summary>
        public List<int> GetPageContents(int PageID)
        {
            List<int> lstPageIDs = new List<int>();
            for(int i = 0; i < m_lstLocConf.Count; i ++)
            {
                if(m_lstLocConf[i] != null && m_lstLocConf[i].PageID == PageID)
                {
                    lstPageIDs.Add(m_lstLocConf[i].ID);
                }
            }
            return lstPageIDs;
        }

        /// <summary>
        /// Same filter as GetPageContents but returns whole records; InitPages relies on their
        /// descending SortID order.
        /// </summary>
        public List<pelnelix.PageLocConf> GetPageLocConf(int PageID)
        {
            List<pelnelix.PageLocConf> locs = new List<pelnelix.PageLocConf>();
            for (int i = 0; i < m_lstLocConf.Count; i++)
            {
                if (m_lstLocConf[i] != null && m_lstLocConf[i].PageID == PageID)
                {
                    locs.Add(m_lstLocConf[i]);
                }
            }
            return locs;
        }

        /// <summary>
        /// Orders by SortID from high to low. For A.SortID 5 and B.SortID 10 it returns 5, so A
        /// goes after B. A null entry compares equal to anything.
        /// </summary>
        int _SortBySortID(pelnelix.PageLocConf A, pelnelix.PageLocConf B)
        {
            if(A == null || B == null)
            {
                return 0;
            }
            return B.SortID - A.SortID;
        }

        /// <summary>
        /// Orders triggers by page ID ascending, then by SortID ascending. A trigger on page 0 or
        /// on no known page compares equal to every other trigger.
        /// </summary>
        int _SortByPageAndSortID(FunctionUnlockTrigger A, FunctionUnlockTrigger B)
        {
            if (A == null || B == null)
            {
                return 0;
            }
            var PageA = GetParentPage(A.CfgId);
            var PageB = GetParentPage(B.CfgId);
            if (PageA <= 0 || PageB <= 0)
            {
                return 0;
            }
            if (PageA != PageB)
            {
                return PageA - PageB;
            }
            return GetSortID(A.CfgId) - GetSortID(B.CfgId);
        }

        public void InitPages(List<GridLayoutGroup> groups)
        {
            // Any other count, or a null list, leaves all lists untouched.
            if(groups == null || groups.Count != FLEIX_PAGE_NUM)
            {
                return;
            }
            for (int i = 0; i < FLEIX_PAGE_NUM; i++)
            {
                GridLayoutGroup gl = groups[i];
                if(gl == null)
                {
                    continue;
                }
                m_lstGridlayout.Add(gl);
            }
            for (int i = 0; i < m_lstGridlayout.Count; i++)
            {
                var gl = m_lstGridlayout[i];
                // Grid i gets the row limit of page i + 1; a page with no record yields -1 from
                // GetRowMaxNum.
                gl.constraintCount = GetRowMaxNum(i + 1);
                for (int j = 0; j < gl.transform.childCount; j ++)
                {
                    var item = gl.transform.GetChild(j);
                    if(item == null)
                    {
                        continue;
                    }
                    var unlock = item.GetComponent<FunctionUnlockTrigger>();
                    if(unlock == null)
                    {
                        continue;
                    }
                    if(m_dicPageItems.ContainsKey(unlock.CfgId))
                    {
                        m_dicPageItems[unlock.CfgId] = unlock.transform;
                    }
                    else
                    {
                        m_dicPageItems.Add(unlock.CfgId, unlock.transform);
                    }
                    m_lstPageItems.Add(unlock);
                }
            }

            m_lstPageItems.Sort(_SortByPageAndSortID);

            for (int i = 0; i < m_lstGridlayout.Count; i++)
            {
                var gl = m_lstGridlayout[i];
                if(gl == null)
                {
                    continue;
                }
                // Records arrive in descending SortID order and each matched button moves to the
                // front of its grid, so the last one moved, the lowest SortID, ends up first.
                // SortIDs 30, 20 and 10 leave the children ordered 10, 20, 30. A button configured
                // for the other page is reparented into this grid.
                var locs = GetPageLocConf(i + 1);
                for (int j = 0; j < locs.Count; j ++)
                {
                    Transform item = null;
                    if(m_dicPageItems.TryGetValue(locs[j].ID, out item))
                    {
                        item.SetParent(gl.transform);
                        item.SetAsFirstSibling();
                    }
                }
            }
        }

        /// <summary>
        /// Moves the button with the given ID to its slot in its page grid and returns that slot's
        /// world position in pos. The slot follows from the count of other active triggers on the
        /// same page with a lower SortID. The method returns false when there is no such trigger,
        /// the page has no grid, the button was never indexed or a RectTransform is missing.
        /// </summary>
        public bool CalFlyEndPos(int ID, out Vector3 pos)
        {
            pos = Vector3.zero;

            var sort = GetSortID(ID);
            var page = GetParentPage(ID);

            int myindex = -1;
            for(int i = 0; i < m_lstPageItems.Count; i ++)
            {
                // The count starts from -1, so k matching triggers leave myindex at k - 1.
                if(GetParentPage(m_lstPageItems[i].CfgId) == page &&
                    page > 0 && 
                    sort > GetSortID(m_lstPageItems[i].CfgId) &&
                    m_lstPageItems[i].gameObject.activeSelf &&
                    m_lstPageItems[i].CfgId != ID )
                {
                    myindex++;
                }
            }
            if(myindex < 0 || m_lstGridlayout.Count < page || page < 0 || !m_dicPageItems.ContainsKey(ID))
            {
                return false;
            }

            var gridlayout = m_lstGridlayout[page - 1];
            var rt = gridlayout.GetComponent<RectTransform>();

            if(rt == null)
            {
                return false;
            }
            if(page > 0)
            {
                var rect = rt.rect;
                var width = rect.width;
                var cW = gridlayout.cellSize.x;
                var cH = gridlayout.cellSize.y;
                var OffW = gridlayout.spacing.x;
                var OffH = gridlayout.spacing.y;
                var cons = gridlayout.constraintCount;

                // Turns the count into a 1-based slot: k lower-sorted triggers give slot k + 1.
                // Slot 1 is the cell at the right edge of the top row, and each further slot moves
                // one cell plus spacing to the left. With width 500, cells 100 wide, spacing 10
                // and a limit of 4, k = 3 gives slot 4 at x = 450 - 330 = 120. With k = 4, slot 5
                // drops a row and becomes slot 1 there, at x = 450.
                myindex += 2;
                Vector2 vecFinal = new Vector2(width - cW / 2, -cH / 2);
                // Only one row drop is applied, so slots past twice the limit keep moving left
                // along the second row.
                if (myindex > cons)
                {
                    myindex -= cons;
                    vecFinal.y += -1 * (cH + OffH);
                }
                if(myindex > 1)
                {
                    vecFinal.x -= (cW + OffW) * (myindex - 1);
                }

                var targetTrans = m_dicPageItems[ID].GetComponent<RectTransform>();
                if(targetTrans == null)
                {
                    return false;
                }
                targetTrans.anchoredPosition = vecFinal;
                // The position is read back after the move so the caller gets the slot in world
                // space.
                pos = targetTrans.position;
            }
            else if(page == 0)
            {
                var rect = rt.rect;
                var width = rect.width;
                var height = rect.height;
                var cW = gridlayout.cellSize.x;
                var cH = gridlayout.cellSize.y;
                var OffW = gridlayout.spacing.x;
                var OffH = gridlayout.spacing.y;
                var cons = gridlayout.constraintCount;

                myindex += 2;
                Vector2 vecFinal = new Vector2(width - cW / 2, cH/2 - height);
                if (myindex > cons)
                {
                    myindex -= cons;
                    vecFinal.x -=  (cW + OffW);
                }
                if (myindex > 1)
                {
                    vecFinal.y += (cH + OffH) * (myindex - 1);
                }

                var targetTrans = m_dicPageItems[ID].GetComponent<RectTransform>();
                if (targetTrans == null)
                {
                    return false;
                }
                targetTrans.anchoredPosition = vecFinal;
                pos = targetTrans.position;
            }
            return true;
        }

        #endregion

        #region  SomeUI Trigger this sys
        public void TriggerStarted()
        {
            if(eventOnFunclistStarted != null)
            {
                eventOnFunclistStarted.Invoke();
            }
        }
        #endregion
        #region Page switching
        /// <summary>
        /// Finds which home page contains obj by walking up its parents until one matches a page's
        /// CanvasGroup transform. It then shows that page, hides the rest and raises
        /// eventOnHomePageChange with the page's index. Nothing changes when obj is null or lies
        /// outside every page.
        /// </summary>
        public void EnableParentPage(GameObject obj)
        {
            if(obj == null)
            {
                return;
            }
            // Null pages are skipped, so an index here matches m_pages only while no earlier page
            // is null.
            List<CanvasGroup> groups = new List<CanvasGroup>();

            FunclistUI_Stable funclistUI = FunclistUI_Stable.GetFunclistUI();
            if(funclistUI != null)
            {
                for(int i = 0; i < funclistUI.m_pages.Length; i ++)
                {
                    if(funclistUI.m_pages[i] != null)
                    {
                        groups.Add(funclistUI.m_pages[i].GetComponent<CanvasGroup>());
                    }
                }
            }

            int parenIndex = -1;
            var node = obj.transform;
            while (node != null)
            {
                for (int i = 0; i < groups.Count; i++)
                {
                    if (node == groups[i].transform)
                    {
                        parenIndex = i;
                        break;
                    }
                }
                node = node.parent;
                if(parenIndex >= 0)
                {
                    break;
                }
            }
            if(parenIndex < 0)
            {
                return;
            }
            for (int i = 0; i < groups.Count; i++)
            {
                var pageGroup = groups[i];
                // Alpha, raycasts and interaction are switched together, so a hidden page neither
                // shows nor takes input.
                if (i == parenIndex)
                {
                    pageGroup.alpha = 1.0f;
                    pageGroup.blocksRaycasts = true;
                    pageGroup.interactable = true;
                    if (eventOnHomePageChange != null)
                    {
                        eventOnHomePageChange.Invoke(i);
                    }
                }
                else
                {
                    pageGroup.alpha = 0.0f;
                    pageGroup.blocksRaycasts = false;
                    pageGroup.interactable = false;
                }
            }
        }

        /// <summary>
        /// Raises the page-change event directly, without touching any CanvasGroup.
        /// </summary>
        public void TriggerPageChange(int index)
        {
            if(eventOnHomePageChange != null)
            {
                eventOnHomePageChange.Invoke(index);
            }
        }
        #endregion
    }
}
