/*
 * Drives the family panel where the player spends a limited number of help actions on other
 * members' equipment star upgrades. Three server responses arrive through handlers registered in
 * Start and removed in OnDestroy: the member list, a name search and the result of a help action.
 * A member-list response is cloned into m_MemList, reordered into m_lstEquipInfo by
 * UpdateListToLocalBuff, and one page of that buffer is split across two scroll columns. A search
 * response fills the columns with all of its entries directly and fills m_lstSearchEquipInfo for
 * later redraws. m_IsShowSearchList picks which cached response and buffer the paging, value
 * patching and redraws read, and m_PageNo is the zero-based page they all share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class FamilyHelpMemUI : MonoBehaviour
    {
        public DynamicScrollContent m_ScrollLeft;
        public DynamicScrollContent m_ScrollRight;
        public Text m_InputText;
        public Text m_PageText;
        public Text m_HelpTimesLeft;
        public Text m_HelpTimesRight;

        public Text m_textTips;

        /// <summary>
        /// Entries per page; GetPageCount divides by it and GetCurrPageInfo slices by it, and the
        /// two columns split it, e.g. 6 gives three entries per column and 5 gives three and two.
        /// </summary>
        public int m_PageSize = 6;
        /// <summary>
        /// Zero-based; UpdateUiPageNo shows it plus one.
        /// </summary>
        private int m_PageNo = 0;
        /// <summary>
        /// Set by a search response and cleared by a member-list response or an empty search;
        /// selects which cached response and buffer the other methods read.
        /// </summary>
        private bool m_IsShowSearchList = false;
        /// <summary>
        /// Kept so UpdateMemeValue can patch one entry and rebuild the matching buffer without a
        /// new request.
        /// </summary>
        private net.CSResSearchFamilyStarEquip m_SearchList;
        private net.CSResFamilyStarEquipList m_MemList;

        /// <summary>
        /// Member entries in display order: helpable first, then disabled or fully helped ones.
        /// When it is empty, the page buttons request the member list instead of redrawing.
        /// </summary>
        private List<net.OwnerStarEquipInfo> m_lstEquipInfo = new List<net.OwnerStarEquipInfo>();

        /// <summary>
        /// Same ordering as m_lstEquipInfo, built from the current search result.
        /// </summary>
        private List<net.OwnerStarEquipInfo> m_lstSearchEquipInfo = new List<net.OwnerStarEquipInfo>();

        void Start()
        {
            NetworkSys kNetworkSys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (kNetworkSys != null)
            {
                // OnDestroy unregisters these three with the same command ids, delegates and
                // connector type.
                kNetworkSys.RegisterMsgHandler((int)net.EnmCmdID.CS_RES_FAMILY_STAR_EQUIP_LIST, OnMemEquipListResponse, eYlmConnectorType.GameSvr);
                kNetworkSys.RegisterMsgHandler((int)net.EnmCmdID.CS_RES_SEARCH_FAMILY_STAR_EQUIP, OnSearchEquipListResponse, eYlmConnectorType.GameSvr);
                kNetworkSys.RegisterMsgHandler((int)net.EnmCmdID.CS_RES_HELP_FAMILY_MEMBER_STAR, OnMemHelpResponse, eYlmConnectorType.GameSvr);
            }
        }

        void OnEnable()
        {
            // Clearing the member buffer first means that an empty search box leads, through
            // OnClickPre, to a fresh member-list request rather than a redraw of old rows.
            m_lstEquipInfo.Clear();
            OnClickSearch();
            UpdateHelpValue();
            ShowTipsText();

            IFamilySys pkFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            // The opened flag is set on the first opening that finds it false, and only that
            // opening refreshes the red points here.
            if (pkFamilySys != null && pkFamilySys.FamilyHelpMemOpend == false)
            {
                pkFamilySys.FamilyHelpMemOpend = true;
                OnReleationRedPointUpdate();
            }
        }

        void ShowTipsText()
        {
            if (m_textTips == null)
            {
                return;
            }
            IGameTextManager gameTextManger = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            // Stays empty when the text manager is missing, so the label is cleared rather than
            // keeping old text.
            string strTips = string.Empty;
            if (gameTextManger != null)
            {
                strTips = gameTextManger.GetGameText(ENMGameTextID.TEXTID_FAMILY_STAR_HELP_TIP);
            }
            m_textTips.text = strTips;
        }

        IEnumerator ReqGetMemEquipList()
        {
            yield return new WaitForEndOfFrame();
            FamilyMsgSender.ReqGetMemEquipList();
        }

        void OnDestroy()
        {
            NetworkSys kNetworkSys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (kNetworkSys != null )
            {
                kNetworkSys.UnRegisterMsgHandler((int)net.EnmCmdID.CS_RES_FAMILY_STAR_EQUIP_LIST,OnMemEquipListResponse, eYlmConnectorType.GameSvr);
                kNetworkSys.UnRegisterMsgHandler((int)net.EnmCmdID.CS_RES_SEARCH_FAMILY_STAR_EQUIP, OnSearchEquipListResponse, eYlmConnectorType.GameSvr);
                kNetworkSys.UnRegisterMsgHandler((int)net.EnmCmdID.CS_RES_HELP_FAMILY_MEMBER_STAR, OnMemHelpResponse, eYlmConnectorType.GameSvr);
            }

            m_SearchList = null;
            m_MemList = null;
            m_ScrollLeft = null;
            m_ScrollRight = null;
            m_InputText = null;
            m_PageText = null;
            m_HelpTimesLeft = null;
            m_HelpTimesRight = null;
            m_textTips = null;
            m_lstEquipInfo.Clear();
        }


        void UpdateHelpValue()
        {
            // Fallback limit, used when GetFamilLimitConf returns null.
            int iLimitTimes = 5;
            int iLeftTimes = 0;
            IFamilySys pkFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (pkFamilySys == null)
            {
                return;
            }

            if (pkFamilySys.FamilstarEquipInfo == null)
            {
                return;
            }

            pelnelix.FamilyStarLImitConf pkConf = pkFamilySys.GetFamilLimitConf();
            if (pkConf != null)
            {
                iLimitTimes = pkConf.MaxOfferHelpTimes;
            }

            // Left is the limit minus the helps already given, floored at zero. With a limit of 5,
            // 2 helps show 剩餘3/5 and 7 helps show 剩餘0/5.
            iLeftTimes = iLimitTimes - pkFamilySys.FamilstarEquipInfo.iHelpedNum;
            if (iLeftTimes < 0)
            {
                iLeftTimes = 0;
            }

            // Both labels get the same text.
            string strShowText = string.Format("剩餘{0}/{1}", iLeftTimes, iLimitTimes);
            if (m_HelpTimesLeft != null)
            {
                m_HelpTimesLeft.text = strShowText;
            }

            if (m_HelpTimesRight != null)
            {
                m_HelpTimesRight.text = strShowText;
            }
        }

        void OnMemHelpResponse(CSMsgResult result, net.CSPKG msg)
        {
            // A transport-level failure changes nothing and skips the red-point refresh.
            if (result != CSMsgResult.NoError)
                return;

            // iResult 0 means the help succeeded. The local helped count goes up by one, the
            // helped member's row takes the server's new help value and is disabled, and the
            // counter labels are redrawn.
            if (msg.stBody.stCSResHelpFamilyMemberStar.iResult == 0)
            {
                IFamilySys pkFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                if (pkFamilySys == null)
                {
                    return;
                }

                if (pkFamilySys.FamilstarEquipInfo == null)
                {
                    return;
                }
                pkFamilySys.FamilstarEquipInfo.iHelpedNum++;
                UpdateMemeValue(msg.stBody.stCSResHelpFamilyMemberStar.ullOwnerRoleID, msg.stBody.stCSResHelpFamilyMemberStar.iHelpValue);
                UpdateHelpValue();
            }
            else
            {
                // Any nonzero iResult is shown as the game text with that id.
                Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)msg.stBody.stCSResHelpFamilyMemberStar.iResult);
            }

            // Runs after a success and after a nonzero iResult alike. On success it is skipped
            // only when the family system or its star info is missing.
            OnReleationRedPointUpdate();
        }

        void OnReleationRedPointUpdate()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                GameObject mainUI = uiSys.GetUI(UIID.UIID_FamilyStarMainUI);
                if (mainUI != null)
                {
                    FamilyStarMainUI starMainUI = mainUI.GetComponent<FamilyStarMainUI>();
                    if (starMainUI != null)
                    {
                        starMainUI.OnUpdateRedPoint();
                    }
                }
            }

            // The welfare panel's equipment-star entry is refreshed too, when that panel exists.
            FamilyWelfarePanelUI welfarewPanelUI = FamilyWelfarePanelUI.GetFamilyWelfarePanelUI();
            if (welfarewPanelUI != null)
            {
                welfarewPanelUI.UpdateItemUI(enmFamilyWelfare.FamilyEquipUpStar);
            }
        }

        void UpdateMemeValue(ulong playerGid, int iNewValue)
        {
            // Patches the entry for playerGid in whichever cached response is active and marks it
            // disabled, then rebuilds that view's buffer and redraws the current page. Only the
            // first matching entry is changed, and an id that is not on the list changes nothing.
            if (m_IsShowSearchList)
            {
                if (m_SearchList == null)
                {
                    return;
                }

                for (int i = 0; i < m_SearchList.iCount; ++i)
                {
                    if (m_SearchList.astMemberEquipList[i].ullOwnerRoleID == playerGid)
                    {
                        m_SearchList.astMemberEquipList[i].iHelpValue = iNewValue;
                        m_SearchList.astMemberEquipList[i].bDisable = 1;
                        // Rebuilding reorders the buffer, so the patched member moves behind every
                        // helpable one and can land on a later page.
                        UpdateListToLocalBuff(m_SearchList.astMemberEquipList, m_SearchList.iCount, m_lstSearchEquipInfo);
                        OnUpdateListToUI();
                        break;
                    }
                }
            }
            else
            {
                if (m_MemList == null)
                {
                    return;
                }

                for (int i = 0; i < m_MemList.iTotalCount; ++i)
                {
                    if (m_MemList.astMemberEquipList[i].ullOwnerRoleID == playerGid)
                    {
                        m_MemList.astMemberEquipList[i].iHelpValue = iNewValue;
                        m_MemList.astMemberEquipList[i].bDisable = 1;
                        UpdateListToLocalBuff(m_MemList.astMemberEquipList, m_MemList.iTotalCount, m_lstEquipInfo);
                        OnUpdateListToUI();
                        break;
                    }
                }
            }
        }

        void OnSearchEquipListResponse(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            // Search mode and page 0 are set before anything is drawn, so GetPageCount and
            // UpdateUiPageNo see the new result.
            m_IsShowSearchList = true;
            m_PageNo = 0;
            // Fills both columns from the message with every result entry, alternating left and
            // right in server order. OnUpdateListToUI is not called here, so paging of the search
            // buffer shows only once a page button or a help response redraws.
            OnUpdateSearchList(msg.stBody.stCSResSearchFamilyStarEquip);
            // UpdateMemeValue later patches this clone, not the message.
            m_SearchList = SysUtl.Clone<net.CSResSearchFamilyStarEquip>(ref  msg.stBody.stCSResSearchFamilyStarEquip, net.CSResSearchFamilyStarEquip.CURRVERSION);
            UpdateListToLocalBuff(m_SearchList.astMemberEquipList, m_SearchList.iCount, m_lstSearchEquipInfo);
            UpdateUiPageNo();
            UpdateHelpValue();
            ShowTipsText();
        }

        void OnMemEquipListResponse(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            // The page number is not reset here, so a refreshed member list keeps the current page
            // unless OnClickSearch or a search response changed it.
            m_IsShowSearchList = false;
            m_MemList = SysUtl.Clone<net.CSResFamilyStarEquipList>(ref msg.stBody.stCSResFamilyStarEquipList, net.CSResFamilyStarEquipList.CURRVERSION);
            UpdateListToLocalBuff(m_MemList.astMemberEquipList, m_MemList.iTotalCount, m_lstEquipInfo);
            UpdateUiPageNo();
            OnUpdateListToUI();
            UpdateHelpValue();
            ShowTipsText();
        }

        int GetPageCount()
        {
            // Ceiling of entries over page size, with a minimum of one. For 13 entries at 6 per
            // page, 13/6 is 2, and 2*6 = 12 < 13 adds a third page. Zero entries or no cached
            // response give 1.
            int iCount = 1;
            if (m_IsShowSearchList)
            {
                if (m_SearchList == null)
                {
                    return 1;
                }

                iCount = m_SearchList.iCount / m_PageSize;
                if (iCount * m_PageSize < m_SearchList.iCount)
                {
                    iCount++;
                }
            }
            else
            {
                if (m_MemList == null)
                {
                    return 1;
                }
                iCount = m_MemList.iTotalCount / m_PageSize;
                if (iCount * m_PageSize < m_MemList.iTotalCount)
                {
                    iCount++;
                }
            }

            if (iCount < 1)
            {
                iCount = 1;
            }
            return iCount;
        }

        // 更新本地數據,將幫了總值大於裝備值的排在最後
        void UpdateListToLocalBuff(net.OwnerStarEquipInfo[] arrEquip,
                                            int count,
                                            List<net.OwnerStarEquipInfo> resultList)
        {
            if (arrEquip == null || resultList == null)
            {
                // Null inputs leave resultList untouched, old contents included.
                return;
            }

            // A stable partition: entries with bDisable 0 whose help value is still below the star
            // cost keep their order at the front, and all others follow in their order. With a
            // cost of 100, values 40, 100 and 70 become 40, 70, 100.
            resultList.Clear();
            List<net.OwnerStarEquipInfo> lstDisableList = new List<net.OwnerStarEquipInfo>();
            for (int i = 0; i < count; ++i)
            {
                bool isDisableInfo = false;
                IFamilySys pkFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                // Without a family system nothing counts as fully helped, and only bDisable
                // decides.
                if (pkFamilySys != null)
                {
                    int iHelpCost = pkFamilySys.GetEquipStarCostHelpValue(arrEquip[i].stEquip.dwItemNo, arrEquip[i].stEquip.iStar);
                    // Reaching the cost exactly already counts as full.
                    if (iHelpCost <= arrEquip[i].iHelpValue)
                    {
                        isDisableInfo = true;
                    }

                }

                if (arrEquip[i].bDisable == 0 && !isDisableInfo)
                {
                    resultList.Add(arrEquip[i]);
                }
                else
                {
                    lstDisableList.Add(arrEquip[i]);
                }
            }
            resultList.AddRange(lstDisableList);
        }

        public void OnClickPre()
        {
            // Steps back one page, stopping at 0. OnClickSearch also uses it to return to the
            // member list.
            --m_PageNo;
            if (m_PageNo < 0)
            {
                m_PageNo = 0;
            }
            // An empty member buffer triggers a member-list request instead of a redraw, whichever
            // mode is active. The page label is updated either way.
            if (m_lstEquipInfo.Count == 0)
            {
                FamilyMsgSender.ReqGetMemEquipList();
            }
            else
            {
                OnUpdateListToUI();
            }

            UpdateUiPageNo();
        }

        public void OnClickNext()
        {
            ++m_PageNo;
            // Clamps to the last page: with 3 pages, pressing next on page 2 stays on page 2.
            if (m_PageNo >=GetPageCount())
            {
                m_PageNo = GetPageCount() - 1;
            }
            if (m_lstEquipInfo.Count == 0)
            {
                FamilyMsgSender.ReqGetMemEquipList();
            }
            else
            {
                OnUpdateListToUI();
            }

            UpdateUiPageNo();
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public void OnClickSearch()
        {
            if (m_InputText == null)
            {
                return;
            }

            // An empty query leaves search mode. OnClickPre clamps its decrement back to 0 and
            // then requests or redraws the member list.
            if (m_InputText.text == string.Empty)
            {
                m_PageNo = 0;
                m_IsShowSearchList = false;
                    OnClickPre();
                return;
            }

            // The reply arrives in OnSearchEquipListResponse.
            FamilyMsgSender.ReqSearchFamilyStarMem(m_InputText.text);
        }

        public void OnChangeValue()
        {
            if (m_InputText == null)
            {
                return;
            }

            // In member mode, clearing the box does nothing until search is pressed.
            if (!m_IsShowSearchList)
            {
                return;
            }

            if (m_InputText.text == string.Empty)
            {
                // Same as pressing search with an empty query: back to page 0 of the full list.
                OnClickSearch();
            }

        }

        void OnUpdateSearchList(net.CSResSearchFamilyStarEquip searchInfo)
        {
            int iCount = searchInfo.iCount;
            List<net.OwnerStarEquipInfo> lstLeft = new List<net.OwnerStarEquipInfo>();
            List<net.OwnerStarEquipInfo> lstRight = new List<net.OwnerStarEquipInfo>();
            bool bLeft = true;
            for (int i = 0; i < iCount; ++i)
            {
                if (bLeft)
                {
                    lstLeft.Add(searchInfo.astMemberEquipList[i]);
                }
                else
                {
                    lstRight.Add(searchInfo.astMemberEquipList[i]);
                }

                bLeft = !bLeft;
            }

            m_ScrollLeft.ResetData(lstLeft);
            m_ScrollRight.ResetData(lstRight);
        }


        void OrderList(ref List<net.OwnerStarEquipInfo> lstData)
        {
            lstData.Sort((net.OwnerStarEquipInfo a, net.OwnerStarEquipInfo b) =>
            {
                if (a.bDisable > b.bDisable)
                {
                    return 1;
                }
                else if (a.bDisable < b.bDisable)
                {
                    return -1;
                }
                else if (a.bDisable == 0) //都可以幫助
                {
                    return 0;
                }
                IFamilySys pkFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                if (pkFamilySys == null)
                {
                    return 0;
                }

                int iHelpCosta = pkFamilySys.GetEquipStarCostHelpValue(a.stEquip.dwItemNo, a.stEquip.iStar);
                int iHelpCostb = pkFamilySys.GetEquipStarCostHelpValue(b.stEquip.dwItemNo, b.stEquip.iStar);

                if (a.iHelpValue >= iHelpCosta && b.iHelpValue < iHelpCostb)
                {
                    return 1;
                }
                return 0;

            });
        }

        // 獲取當前顯示數據
        List<net.OwnerStarEquipInfo> GetCurrPageInfo()
        {
            // Reads the active mode's buffer. The slice runs from page*size up to page*size+size,
            // clipped to the buffer's length. Page 1 at size 6 with 9 entries gives indices 6 to
            // 8, and a page past the end gives an empty list.
            List<net.OwnerStarEquipInfo> lstInfo = m_lstEquipInfo;
            if (m_IsShowSearchList)
            {
                lstInfo = m_lstSearchEquipInfo;
            }

            List<net.OwnerStarEquipInfo> lstCurrPage = new List<net.OwnerStarEquipInfo>();
            int iBegin = m_PageNo * m_PageSize;
            int iEnd = iBegin + m_PageSize;
            if (iEnd > lstInfo.Count)
            {
                iEnd = lstInfo.Count;
            }

            for (int i = iBegin; i < iEnd; ++i)
            {
                // This guard keeps the loop inside the active list.
                if (i >= lstInfo.Count)
                {
                    break;
                }
                lstCurrPage.Add(lstInfo[i]);
            }
            return lstCurrPage;
        }

        void OnUpdateListToUI()
        {
            List<net.OwnerStarEquipInfo> lstCurrPage = GetCurrPageInfo();
            if (lstCurrPage == null)
            {
                return;
            }

            // An empty page clears both columns.
            if (lstCurrPage.Count == 0)
            {
                m_ScrollLeft.ResetData<net.OwnerStarEquipInfo>(null);
                m_ScrollRight.ResetData<net.OwnerStarEquipInfo>(null);
                return;
            }

            List<net.OwnerStarEquipInfo> lstLeft = new List<net.OwnerStarEquipInfo>();
            List<net.OwnerStarEquipInfo> lstRight = new List<net.OwnerStarEquipInfo>();
            // Items alternate between columns, so positions 0, 2 and 4 go left and 1, 3 and 5 go
            // right.
            bool bLeft = true;
            for (int i = 0; i < lstCurrPage.Count; ++i)
            {
                if (bLeft)
                {
                    lstLeft.Add(lstCurrPage[i]);
                }
                else
                {
                    lstRight.Add(lstCurrPage[i]);                   
                }

                bLeft = !bLeft;
            }

            m_ScrollLeft.ResetData(lstLeft);
            m_ScrollRight.ResetData(lstRight);
        }


        void UpdateUiPageNo()
        {
            if (m_PageText != null)
            {
                // Shown one-based: page 0 of 3 displays 1/3.
                string strShow = string.Format("{0}/{1}", m_PageNo + 1, GetPageCount());
                m_PageText.text = strShow;
            }
        }
    }
}
