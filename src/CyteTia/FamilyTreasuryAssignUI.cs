/*
 * Shows the family treasury assignment list in pages of numPerPage rows. Start clones the row
 * template numPerPage times under m_ScrollRoot and derives totalPage from wMemberNum. UpdateUI
 * hides every row, then fills the rows for currentPage from familyTreasuryAssignInfo, looking each
 * member up by role id. The page buttons move currentPage within bounds and redraw, and OK sends
 * the assign request and closes.
 */
using UnityEngine;
using CyteTia.Framework;
using net;
using System.Collections.Generic;
using UnityEngine.UI;

namespace CyteTia
{
    public class FamilyTreasuryAssignUI : MonoBehaviour
    {
        private const int numPerPage = 7;
        public GameObject m_ScrollRoot;
        public GameObject m_DetailInfo;

        //分配页面
        private int currentPage;
        private int totalPage;
        public Text pageInfo;

        private List<FamilyTreasuryAssignDetailUI> uis = new List<FamilyTreasuryAssignDetailUI>();


        // Use this for initialization
        void Start()
        {
            IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
            for (int i = 0; i < numPerPage; ++i)
            {
                GameObject detail = GameObject.Instantiate(m_DetailInfo) as GameObject;
                detail.transform.root.SetParent(m_ScrollRoot.transform, false);
                FamilyTreasuryAssignDetailUI detailUI = detail.GetComponent<FamilyTreasuryAssignDetailUI>();
                uis.Add(detailUI);
            }
            int numMember = familySys.familyTreasuryAssignInfo.wMemberNum;
            // Ceiling division: 15 members give 15 / 7 = 2, and the remainder adds 1, for 3 pages.
            totalPage = numMember / numPerPage;

            if (numMember % numPerPage != 0)
                totalPage += 1;

            UpdateUI();
        }

        void UpdateUI()
        {
            for (int i = 0; i < uis.Count; ++i)
            {
                uis[i].gameObject.SetActive(false);
            }

            IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);

            int numMember = familySys.familyTreasuryAssignInfo.wMemberNum;
            for (int i = 0; i < numPerPage; ++i)
            {
                // With numPerPage 7, page index 1 covers entries 7 to 13. The loop stops at the
                // first index at or past wMemberNum.
                int index = currentPage * numPerPage + i;
                if (index >= numMember)
                    break;

                FamilyMemberInfo info = familySys.GetFamilyMemberInfo(familySys.familyTreasuryAssignInfo.astAssignInfo[index].ullRoleID);
                // A member the family system cannot find leaves its row hidden, so a page can show
                // gaps.
                if (info != null)
                {
                    SetInfo(i, info.szRoleName, info.iContribute, familySys.familyTreasuryAssignInfo.astAssignInfo[index].iAssignTreasury);
                }
            }
            // currentPage is zero-based, so 1 is added for display.
            pageInfo.text = string.Format("{0} / {1}", currentPage + 1, totalPage);
        }

        void SetInfo(int index, string name, int iContribute, int iAssignTreasury)
        {
            FamilyTreasuryAssignDetailUI ui = uis[index];
            ui.gameObject.SetActive(true);
            ui.m_name.text = name;
            ui.contribute.text = iContribute.ToString();
            ui.money.text = TextUtility.GetSilverStr(iAssignTreasury);
        }

        public void OnClickClose()
        {
            IUISys ui = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (ui != null)
            {
                ui.DestroyUI(UIID.UIID_FamilyTreasuryAssignUI);
            }
        }

        public void OnClickOK()
        {
            FamilyMsgSender.RequestAssignFamilyTreasury();
            OnClickClose();
        }

        public void OnClickPageUp()
        {
            // Stops at the first page.
            currentPage--;
            if (currentPage < 0)
            {
                currentPage = 0;
            }
            UpdateUI();
        }

        public void OnClickPageDown()
        {
            // Stops at the last page.
            currentPage++;
            if (currentPage >= totalPage)
            {
                currentPage = totalPage - 1;
            }
            UpdateUI();
        }

    }
} //namespace CyteTia
