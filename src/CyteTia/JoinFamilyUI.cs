/*
 * Runs the join-family panel. On start it greys the apply and contact buttons, subscribes to the
 * family system and requests page 0 of the family list. Page 0 results replace the scroll list,
 * later pages are appended, and reaching the end of the list requests the next page. The list rows
 * write the chosen family and its master's id and name into this panel, and the apply and contact
 * buttons read them. Entering a family closes the panel through the family system's event.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using System.Collections.Generic;
using CyteTia.Framework;

#region JoinFamilyUI
namespace CyteTia
{
    public class JoinFamilyUI : MonoBehaviour
    {
        public UnityEngine.UI.InputField    SearchNameInputField;
        public UnityEngine.UI.Button        ContactMasterButton;
        public UnityEngine.UI.Button        ApplyButton;
        public DynamicScrollContent         m_DynScrollContent;

        /// <summary>
        /// The currently chosen family. 0 means none, and apply does nothing in that case.
        /// </summary>
        ulong m_ullCurFamilyGID;
        /// <summary>
        /// Master of the chosen family, used for private chat. A value of 0 blocks the contact
        /// button.
        /// </summary>
        ulong m_ullCurMasterRoleID;
        string _userNmae;
        public ulong curFamilyGID { get { return m_ullCurFamilyGID; } set { m_ullCurFamilyGID = value; } }
        public ulong curMasterRoleID { get { return m_ullCurMasterRoleID; } set { m_ullCurMasterRoleID = value; } }
        public string userName { get { return _userNmae; } set { _userNmae = value; } }
        /// <summary>
        /// The last page requested by scrolling. Show-all resets it to 0.
        /// </summary>
        int m_iCurPage = 0; // current page

        void Start()
        {
            m_kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            m_kFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            // The panel destroys itself once the player enters a family.
            m_kFamilySys.onEnterFamily += OnClosePanel;
            m_kFamilySys.onGetFamilyList += _OnGetFamilyList;
            if (ApplyButton != null)
            {
                // Both buttons stay grey until a row is checked; JoinFamilyItemUI ungreys them.
                UI_Utl.SetButtonGrey(ApplyButton.gameObject, true, PublicResource.data.CommonGreyMaterial);
            }

            if (ContactMasterButton != null)
            {
                UI_Utl.SetButtonGrey(ContactMasterButton.gameObject, true, PublicResource.data.CommonGreyMaterial);
            }

            if(m_DynScrollContent != null)
            {
                m_DynScrollContent.onDataRunOut += _OnScrollEndOfList;
            }

            FamilyMsgSender.RequestGetFamilyList(0);
        }

        void OnDestroy()
        {
            // Unsubscribes from the system instance stored in Start, so Start must have run first.
            m_kFamilySys.onEnterFamily -= OnClosePanel;
            m_kFamilySys.onGetFamilyList -= _OnGetFamilyList;

            if (m_DynScrollContent != null)
            {
                m_DynScrollContent.onDataRunOut -= _OnScrollEndOfList;
            }

            SearchNameInputField = null;
            ContactMasterButton = null;
            ApplyButton = null;
            m_DynScrollContent = null;
        }

        #region methods

        public static JoinFamilyUI GetJoinFamilyUI()
        {
            IUISys sys_ui = GameKernel.Get(EServiceType.UISys) as IUISys;
            GameObject go = sys_ui.GetUI(UIID.UIID_JoinFamilyUI);
            if (go != null)
            {
                return go.GetComponent<JoinFamilyUI>();
            }
            return null;
        }

        /// <summary>
        /// 渐进式加载： 初始化
        /// </summary>
        /// <param name="list"></param>
        public void InitList(List<FamilyBriefInfo> list)
        {
            if (null == list)
            {
                return;
            }

            if (list.Count > 0)
            {
                // A fresh list preselects its first family, which the matching row then shows as
                // checked. The master id is not set here.
                m_ullCurFamilyGID = list[0].ullFamilyGID;
            }

            if (m_DynScrollContent != null)
            {
                m_DynScrollContent.ResetData(list);
            }
        }

        /// <summary>
        /// 渐进式加载：追加
        /// </summary>
        /// <param name="list"></param>
        public void AppendList(List<FamilyBriefInfo> list)
        {
            if (null == list)
            {
                return;
            }

            if (m_DynScrollContent != null)
            {
                m_DynScrollContent.AppendData(list);
            }
        }


        #endregion

        #region callbacks
        void _OnGetFamilyList(List<FamilyBriefInfo> list, byte bPageNo)
        {
            // The page number decides whether the list is replaced or extended. For example, page
            // 0 after show-all resets the list, while page 2 adds to it.
            if(0 == bPageNo)
            {
                InitList(list);
            }
            else
            {
                AppendList(list);
            }
        }

        void _OnScrollEndOfList(DynamicScrollContent content)
        {
            // The cast to byte keeps only the low 8 bits, so page 256 would be requested as page
            // 0.
            m_iCurPage++;
            FamilyMsgSender.RequestGetFamilyList((byte)m_iCurPage);
        }
        #endregion

        #region button_callbacks
        public void OnClickSearchBtn()
        {
            if (SearchNameInputField != null)
            {
                // An empty search string shows a message instead of sending a request.
                if (SearchNameInputField.text.Length == 0)
                {
                    m_kUISys.NotifyMessage(ENMMessageBoxType.OK, "搜索字串不能為空！");
                    return;
                }

                FamilyMsgSender.RequestSearchFamilyByName(SearchNameInputField.text);
            }
        }

        public void OnClickShowAllBtn()
        {
            // Restarting at page 0 also makes the reply reset the list instead of appending to it.
            m_iCurPage = 0;
            FamilyMsgSender.RequestGetFamilyList((byte)0);
        }

        public void OnClickCreateFamilyBtn()
        {
            if(m_kUISys != null)
            {
                m_kUISys.ReqLoadUI(UIID.UIID_CreateFamilyUI);
            }
        }

        public void OnClickContactMasterBtn()
        {
            IFriendSys fSys = GameKernel.Get(EServiceType.FriendSys) as IFriendSys;
            if (fSys != null && m_ullCurMasterRoleID != 0)
            {
                // userName holds the master's role name, copied from the checked row.
                fSys.OpenPrivateChatPanel(m_ullCurMasterRoleID, userName, 1, 0,0);
            }
        }

        public void OnClickApplyBtn()
        {
            if (m_ullCurFamilyGID != 0)
            {
                FamilyMsgSender.RequestJoinFamily(m_ullCurFamilyGID);
            }
        }

        public void OnClickYijianApplyBtn()
        {
            FamilyMsgSender.RequestQuickApplyFamily();
        }

        public void OnClosePanel()
        {
            if(m_kUISys != null)
            {
                m_kUISys.DestroyUI(UIID.UIID_JoinFamilyUI);
            }
        }
        #endregion
        
        #region init

        /// <summary>
        /// Looked up in Start and used by the button callbacks.
        /// </summary>
        IUISys m_kUISys;
        IFamilySys m_kFamilySys;
        #endregion
    }
}
#endregion
