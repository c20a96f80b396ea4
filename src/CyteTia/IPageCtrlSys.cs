/*
 * Declares an internal page-control lookup keyed by int page IDs: sort order, row maximum, parent
 * page, child contents and location config. It also has UI hooks that enable a parent page for a
 * GameObject and trigger a page change by index.
 */
using System.Collections.Generic;
using UnityEngine;
using pelnelix;

namespace CyteTia
{
    interface IPageCtrlSys
    {
        int GetSortID(int ID);
        int GetRowMaxNum(int PageID);
        int GetParentPage(int ID);
        List<int> GetPageContents(int PageID);
        List<PageLocConf> GetPageLocConf(int PageID);
        void EnableParentPage(GameObject ob);
        void TriggerPageChange(int index);
    }
}
