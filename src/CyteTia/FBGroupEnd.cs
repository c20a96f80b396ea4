/*
 * Shows the group-stage ranking of the family battle as a paged scrolling list, with one tab per
 * group and further tabs for my match, rewards and history. Selecting a group tab resets paging,
 * clears the list and asks the family PK service for page one. Reaching the end of the list asks
 * for the next page. Responses arrive through the group-rank callback registered in Start and
 * removed in OnDestroy, and they are appended only while they match the selected group, so
 * curGroup and curpage are the shared state that links request, scroll and response.
 */
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using pelnelix;
using UnityEngine.UI;
using net;

namespace CyteTia
{
    public class FBGroupEnd : FamilyBattleStage
    {
        /// <summary>
        /// Paged list view; its onDataRunOut event drives the loading of further pages.
        /// </summary>
        public DynamicScrollContent m_DynScrollContent;
        public GameObject toggleGroup;

        /// <summary>
        /// One-based group number sent with each rank request and compared against each response;
        /// tab index 0 maps to group 1.
        /// </summary>
        private int curGroup = 1;
        /// <summary>
        /// Zero-based page counter kept locally; requests send curpage + 1, so the server sees
        /// pages starting at 1.
        /// </summary>
        private int curpage = 0;
        /// <summary>
        /// Toggle i stands for group i + 1; OnInitUI turns on the one for the player's own group.
        /// </summary>
        public Toggle[] groupToggle = new Toggle[4];

        public GameObject ResultUI;
        public Toggle mymatch;
        /// <summary>
        /// Root of the my-match sub-panel, captured in OnPrefabLoaded once the prefab tagged 0 has
        /// loaded; it is null until then.
        /// </summary>
        GameObject MyMatchRoot;

        void Start()
        {
            var service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                // The same delegate must be unregistered in OnDestroy, or the service keeps
                // calling into a destroyed component.
                service.onGetGroupRankCallback.RegisterHandler(GetGroupRank);
            }
            m_DynScrollContent.onDataRunOut += _OnScrollEndOfList;
        }
        void OnDestroy()
        {
            var service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                service.onGetGroupRankCallback.UnregisterHandler(GetGroupRank);
            }
            m_DynScrollContent.onDataRunOut -= _OnScrollEndOfList;
        }

        protected override void OnPrefabLoaded(GameObject obj, int para)
        {
            base.OnPrefabLoaded(obj, para);
            // Tag 0 is the id passed to AddSubPannel for the my-match prefab, so only that load is
            // kept here.
            if (para == 0)
            {
                MyMatchRoot = obj;
            }
        }
        private void GetGroupRank(CSResFamilyCupGroupRankInfo data)
        {
            // Drops responses for a group other than the selected one, such as a late reply that
            // arrives after switching tabs.
            if (curGroup != data.bGroupIndex)
                return;
            var msg = data.astFamilyCupGroupRankInfo;
            if (msg != null)
            {
                List<GroupRankInfo> list = new List<GroupRankInfo>();
                // Reads nFamilyCount entries, so the array must hold at least that many.
                for (int i = 0; i < data.nFamilyCount; i++)
                {
                    // Each row's absolute position is curpage*10 + i, which assumes ten rows per
                    // page: the fourth row (i = 3) of the third page (curpage = 2) gets 23.
                    list.Add(new GroupRankInfo(StringUtility.UTF8BytesToString(ref msg[i].szFamilyName)
                        , StringUtility.UTF8BytesToString(ref msg[i].szMasterName)
                        , (ENMCountryID)msg[i].bCountryID
                        , msg[i].iScore.ToString()
                        , msg[i].ullFightPower.ToString(),
                        msg[i].bPromotion,
                        curpage*10+i));
                }
                if (m_DynScrollContent != null)
                {
                    // The first page replaces the list, and later pages loaded by scrolling are
                    // appended after the rows already shown.
                    if (curpage == 0)
                    {
                        m_DynScrollContent.Clear();
                    }
                    m_DynScrollContent.AppendData(list);

                }
            }
        }
        protected override void OnInitUI(int subpanel)
        {
            toggleGroup.SetActive(true);
            ResultUI.SetActive(true);
            curpage = 0;
            var service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                // Families that have not applied cannot open the my-match tab, so its toggle is
                // hidden.
                if (!service.isApplied())
                {
                    mymatch.gameObject.SetActive(false);
                }
                int gnum = service.GetGroupNum();
                // GetGroupNum can return 0 when the family has no group; then no toggle matches in
                // the loop, the first toggle is forced on below, and curGroup holds 0 until a
                // group tab is focused.
                curGroup = gnum;
                for (int i = 0; i < 4; i++)
                {
                    if (i + 1 == gnum)
                    {
                        groupToggle[i].isOn = true;
                    }
                    else
                    {
                        groupToggle[i].isOn = false;
                    }
                }
                if (gnum == 0)
                {
                    groupToggle[0].isOn = true;
                }
            }
        }
        protected override void OnFocuse(int subpanel)
        {
            // Subpanels 0 to 3 are the four group tabs, 4 is my match, 5 is rewards and 6 is
            // history.
            switch (subpanel)
            {
                case 0:
                    // Switching group restarts paging at page 0 and clears the list before the
                    // request, so rows of the previous group never mix with the new one.
                    curpage = 0;
                    curGroup = subpanel + 1;
                    ResultUI.SetActive(true);
                    var service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
                    if (service != null)
                    {
                        m_DynScrollContent.Clear();
                        service.ReqGroupMatchRank(curGroup, curpage + 1);

                    }
                    break;
                case 1:
                    curpage = 0;
                    curGroup = subpanel + 1;
                    ResultUI.SetActive(true);
                    service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
                    if (service != null)
                    {
                        m_DynScrollContent.Clear();
                        service.ReqGroupMatchRank(curGroup, curpage + 1);

                    }
                    break;
                case 2:
                    curpage = 0;
                    curGroup = subpanel + 1;
                    ResultUI.SetActive(true);
                     service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
                    if (service != null)
                    {
                        m_DynScrollContent.Clear();
                        service.ReqGroupMatchRank(curGroup, curpage + 1);

                    }
                    break;
                case 3:
                    curpage = 0;
                    curGroup = subpanel + 1;
                    ResultUI.SetActive(true);
                     service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
                    if (service != null)
                    {
                        m_DynScrollContent.Clear();
                        service.ReqGroupMatchRank(curGroup, curpage + 1);

                    }
                    break;
                case 4:
                    // The my-match panel is loaded once and afterwards only shown or hidden; if it
                    // has not been loaded yet, it is loaded only for applied families, together
                    // with a request for the match data.
                    if (MyMatchRoot != null)
                    {
                        MyMatchRoot.SetActive(true);
                    }
                    else
                    {
                        service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
                        if (service != null)
                        {
                            if (service.isApplied())
                            {
                                AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/Mymatch.prefab", 0);
                                service.ReqGetMyMatch();
                            }
                        }
                    }
                    break;
                case 5:
                    ShowReward(true);
                    break;
                case 6:
                    Showhistory(true);
                    break;
            }
        }
        /// <summary>
        /// Hides what OnFocuse showed for the same subpanel: the group tabs share ResultUI, and the
        /// my-match panel stays loaded.
        /// </summary>
        protected override void UnFocuse(int subpanel)
        {
            switch (subpanel)
            {
                case 0:
                    ResultUI.SetActive(false);
                    break;
                case 1:
                    ResultUI.SetActive(false);
                    break;
                case 2:
                    ResultUI.SetActive(false);
                    break;
                case 3:
                    ResultUI.SetActive(false);
                    break;
                case 4:
                    if (MyMatchRoot != null)
                    {
                        MyMatchRoot.SetActive(false);
                    }
                    break;
                case 5:
                    ShowReward(false);
                    break;
                case 6:
                    Showhistory(false);
                    break;
            }
        }
        private void _OnScrollEndOfList(DynamicScrollContent content)
        {
            // The page advances before the request, so the response takes the append branch in
            // GetGroupRank.
            curpage++;
            var service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                service.ReqGroupMatchRank(curGroup, curpage + 1);
            }
        }
    }
}
