/*
 * Shows the paged list of families that have enrolled, filling a DynamicScrollContent from replies
 * of the FamilyPKSys service. Start subscribes to the service's applied-member callback and to the
 * list's run-out event, and OnDestroy removes both subscriptions. OnInitUI resets curpage to 0 and
 * requests page 1. Each time the list runs out of rows, curpage grows by one and the next page is
 * requested. A reply for page 1 clears the list before appending, so a fresh open replaces old
 * rows while later pages add to them. OnFocuse and UnFocuse switch between the enroll panel and
 * the reward and history views by subpanel index.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using System.Collections.Generic;

namespace CyteTia
{
    //报名
    public class FBEnrollUI : FamilyBattleStage
    {
        public DynamicScrollContent m_DynScrollContent;   //动态滚动列表
        public GameObject enrollPanel;
        /// <summary>
        /// Zero-based count of pages already requested; the page number sent to the server is
        /// curpage + 1.
        /// </summary>
        int curpage;

        public FBEnrollUI() 
        {
            
        }

        void Start()
        {
            IFamilyPKSys pksys = (IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (null != pksys)
            {
                pksys.onGetAplliedMemberCallback.RegisterHandler(OnGetAplliedMember);
            }

            m_DynScrollContent.onDataRunOut += _OnScrollEndOfList;
        }

        void OnGetAplliedMember(net.CSResFamilyCupApplyFamilyInfo data)
        {
            net.FamilyCupApplyFamilyInfoForClient[] infos = data.astFamilyCupApplyFamilyInfoForClient;
            if (null != infos)
            {
               List<EnrolledFamilyInfo> lst = new List<EnrolledFamilyInfo>();
                for (int index = 0; index < data.nFamilyCount; index++)
                {
                    // Only the first nFamilyCount entries of the array are read; family and master
                    // names arrive as UTF-8 byte buffers and are converted to strings here.
                    lst.Add(new EnrolledFamilyInfo(StringUtility.UTF8BytesToString(ref infos[index].szFamilyName), StringUtility.UTF8BytesToString(ref infos[index].szMasterName), (net.ENMCountryID)infos[index].bCountryID));
                }

                if (null != m_DynScrollContent)
                {
                    // Page 1 is what OnInitUI asks for, so it marks a new listing and old rows are
                    // dropped; every later page is appended to the rows already shown.
                    if (data.nPageIndex == 1)
                    {
                        m_DynScrollContent.Clear(); //清空列表
                    }
                    m_DynScrollContent.AppendData<EnrolledFamilyInfo>(lst);
                }
            }
        }

        void OnDestroy()
        {
            IFamilyPKSys pksys = (IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (null != pksys)
            {
                pksys.onGetAplliedMemberCallback.UnregisterHandler(OnGetAplliedMember);
            }

            m_DynScrollContent.onDataRunOut -= _OnScrollEndOfList;
        }

        protected override void OnInitUI(int subpanel)
        {
            curpage = 0;
            m_ctrl.ShowRight(true);

            IFamilyPKSys pksys = (IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (null != pksys)
            {
                pksys.ReqGetEnrolledMember(curpage + 1);
            }
        }

        protected override void OnFocuse(int subpanel)
        {
            int index = subpanel;
            switch (index)
            {
                case 0:
                    if (null != enrollPanel)
                    {
                        enrollPanel.SetActive(true);
                    }
                    m_ctrl.ShowRight(true);
                    break;
                case 1:
                    ShowReward(true);
                    break;
                case 2:
                    Showhistory(true);
                    break;
                default:
                    break;
            }
        }

        protected override void UnFocuse(int subpanel)
        {
            int index = subpanel;
            switch (index)
            {
                case 0:
                     if (null != enrollPanel)
                    {
                        enrollPanel.SetActive(false);
                    }
                    break;
                case 1:
                    ShowReward(false);
                    break;
                case 2:
                    Showhistory(false);
                    break;
                default:
                    break;
            }
        }

        void _OnScrollEndOfList(DynamicScrollContent content)
        {
            // Example: after OnInitUI, curpage is 0 and page 1 was requested; the first run-out
            // sets curpage to 1 and requests page 2.
            curpage += 1;

            IFamilyPKSys pksys = (IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (null != pksys)
            {
                pksys.ReqGetEnrolledMember(curpage + 1);
            }
        }
    }
}
