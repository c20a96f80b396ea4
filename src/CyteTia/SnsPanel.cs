/*
 * Runs the friend ranking list. It keeps one SnsFriendItem row under m_GoSnsList for each entry of
 * FriendSys.m_DicRelaFriendInfo, loads more rows ten at a time when the list is scrolled to the
 * bottom, and handles the send-all, collect-all and invite buttons. Awake subscribes four
 * FriendSys events and OnDestroy removes the same handlers, so new data rebuilds the rows and gift
 * events refresh either one row or all of them. Start either requests the first page or, if the
 * last request is recent, redraws from the cached dictionary. Paging state lives in iCurReqPage
 * and canReqData, which UpdateSnsPanel recomputes from the row count after each rebuild.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Apollo;
using iMSDKAdapter;
using CyteTia;
namespace CyteTia
{
    public class SnsPanel : MonoBehaviour
    {
        public GameObject m_GoSnsList;
        public GameObject m_GoSnsInstance;
        public GameObject m_objSendAll;
        public GameObject m_objGetAll;
        public GameObject m_objInviteBtn;
        public Text m_texGetGiftTips;

        private FriendSys friendSys;

        /// <summary>
        /// Gate for scroll paging: it is cleared whenever a page is requested and set again only
        /// when a rebuild leaves a row count that is a multiple of ten.
        /// </summary>
        private bool canReqData;
        /// <summary>
        /// Index of the last page of ten rows that is at least partly loaded; it is -1 before any
        /// rebuild, so a first scroll request would start at row 0.
        /// </summary>
        private int iCurReqPage = -1;

        /// <summary>
        /// Each handler registered here is removed in OnDestroy using the same method group; the
        /// two lists must stay paired.
        /// </summary>
        void Awake()
        {
            friendSys = Framework.GameKernel.Get<FriendSys>(EServiceType.FriendSys);
            if (friendSys != null)
            {
                friendSys.fEventUpdateRelaInfoUI.RegisterHandler(UpdateSnsPanel);
                friendSys.fEventGetGiftInfoChanged.RegisterHandler(UpdateGetGiftInfoUI);
                friendSys.fEventSendGiftInfoChanged.RegisterHandler(UpdateSendGiftInfoUI);
                friendSys.fEventGetGiftCntChanged.RegisterHandler(UpdateGetGiftCntUI);
            }
        }

        void Start()
        {
            // The invite button shows when the QQ app is installed; otherwise it shows only when
            // the gray-control service exists and does not report ENM_FUNCTION_ID_IOS_REVIEW as
            // gray.
            if (ApolloManager.Instance.IsPlatformInstalled(ApolloPlatform.QQ))
            {
                m_objInviteBtn.SetActive(true);
            }
            else
            {
                IGrayCtrlSys grayCtrlSys = Framework.GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
                if (grayCtrlSys != null && !grayCtrlSys.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_IOS_REVIEW))
                {
                    m_objInviteBtn.SetActive(true);
                }
                else
                {
                    m_objInviteBtn.SetActive(false);
                }
            }

            // uiLastReqTime lives on FriendSys, so the interval holds across panel instances. On a
            // request no rows are built here; UpdateSnsPanel is also the handler for
            // fEventUpdateRelaInfoUI. Within the interval the cached dictionary is drawn at once.
            if (Time.time - friendSys.uiLastReqTime >= friendSys.uiReqIntervel)   //避免打开关闭朋友窗口数据重新读取
            {
                friendSys.ReqGetRelaRankInfo(0, 10);
                canReqData = false;
                friendSys.uiLastReqTime = Time.time;
            }
            else
            {
                UpdateSnsPanel();
            }
        }

        /// <summary>
        /// When the view reaches the bottom and paging is open, requests the next ten rows.
        /// Example: with 20 rows iCurReqPage is 1, so startNum is 20.
        /// </summary>
        public void OnSnsScrollRectValueChanged(Vector2 newValue)
        {   //拖动滑动条的时候调用, Bottom为0，Top为1
            if (newValue.y <= 0f && canReqData == true)  //拖动条至底部,滑动条为0表示到底
            {
                short startNum = (short)((iCurReqPage + 1) * 10);
                friendSys.ReqGetRelaRankInfo(startNum, 10);
                // Closing the gate stops repeated requests while the view keeps reporting the
                // bottom position until the next rebuild.
                canReqData = false;
            }
        }

        /// <summary>
        /// Rebuilds the list from m_DicRelaFriendInfo and reuses existing rows. Missing rows are
        /// cloned from m_GoSnsInstance and surplus rows are destroyed. Each entry, in dictionary
        /// enumeration order, is then bound to the row at the same index with rank index+1. An
        /// empty dictionary leaves the rows as they are.
        /// </summary>
        public void UpdateSnsPanel()
        {
            if (friendSys != null)
            {
                UI_Utl.SetButtonGrey(m_objGetAll, !friendSys.allGetInteractable);
                UI_Utl.SetButtonGrey(m_objSendAll, !friendSys.allSendInteractable);
            }
            if (m_texGetGiftTips != null && friendSys != null)
            {
                IGameTextManager gameTextManager = (IGameTextManager)Framework.GameKernel.Get(EServiceType.GameTextManager);
                string strOut = string.Empty;
                // The count tip is written only when the received count is within the allowance
                // and the allowance is positive; otherwise the old text stays.
                if (gameTextManager != null && friendSys.iGetGiftCnt <= friendSys.iCanGetGiftCnt && friendSys.iCanGetGiftCnt > 0)
                {
                    strOut = gameTextManager.GetGameText(ENMGameTextID.TEXTID_GET_GIFT_CNT_TIP, new string[] { friendSys.iGetGiftCnt.ToString(), friendSys.iCanGetGiftCnt.ToString() });
                    m_texGetGiftTips.text = strOut;
                }
            }
            int count = m_GoSnsList.transform.childCount;
            if (friendSys != null)
            {
                int total = friendSys.m_DicRelaFriendInfo.Count;
                if (total > 0)
                {
                    for (int i = count; i < total; ++i)
                    {
                        GameObject instance = null;
                        instance = Instantiate(m_GoSnsInstance) as GameObject;
                        if (instance == null)
                        {
                            // A failed clone ends the whole rebuild before any row is bound.
                            return;
                        }
                        instance.transform.SetParent(m_GoSnsList.transform);
                        instance.SetActive(true);
                        instance.transform.localPosition = Vector3.zero;
                        instance.transform.localScale = Vector3.one;
                        instance.transform.localRotation = Quaternion.identity;
                    }
                    for (int i = total; i < count; ++i)
                    {
                        Transform trData = m_GoSnsList.transform.GetChild(i);
                        if (trData != null)
                        {
                            // Unity defers Destroy to the end of the frame, so these children
                            // still count in childCount for the rest of this call; the binding
                            // loop below only reaches indexes below total.
                            Destroy(trData.gameObject);
                        }
                    }
                    int iIndex = 0;
                    foreach (KeyValuePair<ulong, net.CSSnsRelaFriendNode> var in friendSys.m_DicRelaFriendInfo)
                    {
                        GameObject obj = m_GoSnsList.transform.GetChild(iIndex).gameObject;
                        if (obj != null)
                        {
                            SnsFriendItem item = obj.GetComponent<SnsFriendItem>();
                            if (item == null)
                            {
                                // Rows cloned from a template that lacks the component get one
                                // added, so every row can be bound.
                                obj.AddComponent<SnsFriendItem>();
                                item = obj.GetComponent<SnsFriendItem>();
                            }
                            if (item != null)
                            {
                                // roleId has to be set before InitSnsItemInfo, which looks it up.
                                item.roleId = var.Key;
                                item.InitSnsItemInfo(iIndex + 1);
                            }
                            iIndex++;
                        }
                    }
                    // Example: 20 rows gives (20-1)/10 = 1 and reopens paging; 25 rows gives page
                    // 2 but leaves the gate as it was, so the scroll callback requests nothing
                    // further.
                    iCurReqPage = (m_GoSnsList.transform.childCount - 1) / 10;
                    if (m_GoSnsList.transform.childCount % 10 == 0)  //10的整数倍数
                    {
                        canReqData = true;
                    }
                }
            }
        }

        /// <summary>
        /// changedID 0 refreshes the collect button of every row, and any other id refreshes only
        /// the row with that roleId. The player's own row and rows whose role is no longer in
        /// m_DicRelaFriendInfo are skipped. The collect-all button's grey state is refreshed in
        /// both cases.
        /// </summary>
        public void UpdateGetGiftInfoUI(ulong changedID)
        {
            if (changedID == 0)  //全领取
            {
                for (int i = 0; i < m_GoSnsList.transform.childCount; ++i)
                {
                    GameObject obj = m_GoSnsList.transform.GetChild(i).gameObject;
                    SnsFriendItem item = obj.GetComponent<SnsFriendItem>();
                    if (item != null)
                    {
                        ulong ulRoleID = item.roleId;
                        if (ulRoleID != ActorUtility.GetHeroRoleID())
                        {
                            net.CSSnsRelaFriendNode node = item.kSnsInfo;
                            // The lookup only confirms the role is still present; the row redraws
                            // from its own cached kSnsInfo.
                            if (friendSys.m_DicRelaFriendInfo.TryGetValue(ulRoleID, out node))
                            {
                                item.UpdateGetGiftBtnState();
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_GoSnsList.transform.childCount; ++i)
                {
                    GameObject obj = m_GoSnsList.transform.GetChild(i).gameObject;
                    SnsFriendItem item = obj.GetComponent<SnsFriendItem>();
                    if (item != null)
                    {
                        ulong ulRoleID = item.roleId;
                        if (ulRoleID != ActorUtility.GetHeroRoleID() && ulRoleID == changedID)
                        {
                            net.CSSnsRelaFriendNode node = item.kSnsInfo;
                            if (friendSys.m_DicRelaFriendInfo.TryGetValue(ulRoleID, out node))
                            {
                                item.UpdateGetGiftBtnState();
                            }
                        }
                    }
                }
            }

            UI_Utl.SetButtonGrey(m_objGetAll, !friendSys.allGetInteractable);
        }

        /// <summary>
        /// Same selection rules as UpdateGetGiftInfoUI, applied to each row's send button and to
        /// the send-all button.
        /// </summary>
        public void UpdateSendGiftInfoUI(ulong changedID)
        {
            if (changedID == 0)  //全赠送
            {
                for (int i = 0; i < m_GoSnsList.transform.childCount; ++i)
                {
                    GameObject obj = m_GoSnsList.transform.GetChild(i).gameObject;
                    SnsFriendItem item = obj.GetComponent<SnsFriendItem>();
                    if (item != null)
                    {
                        ulong ulRoleID = item.roleId;
                        if (ulRoleID != ActorUtility.GetHeroRoleID())
                        {
                            net.CSSnsRelaFriendNode node = item.kSnsInfo;
                            if (friendSys.m_DicRelaFriendInfo.TryGetValue(ulRoleID, out node))
                            {
                                item.UpdateSendGiftBtnState();
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_GoSnsList.transform.childCount; ++i)
                {
                    GameObject obj = m_GoSnsList.transform.GetChild(i).gameObject;
                    SnsFriendItem item = obj.GetComponent<SnsFriendItem>();
                    if (item != null)
                    {
                        ulong ulRoleID = item.roleId;
                        if (ulRoleID != ActorUtility.GetHeroRoleID() && ulRoleID == changedID)
                        {
                            net.CSSnsRelaFriendNode node = item.kSnsInfo;
                            if (friendSys.m_DicRelaFriendInfo.TryGetValue(ulRoleID, out node))
                            {
                                item.UpdateSendGiftBtnState();
                            }
                        }
                    }
                }
            }

            UI_Utl.SetButtonGrey(m_objSendAll, !friendSys.allSendInteractable);
        }

        /// <summary>
        /// Rewrites the received-gift tip under the same conditions as UpdateSnsPanel.
        /// </summary>
        public void UpdateGetGiftCntUI()
        {
            if (friendSys != null && m_texGetGiftTips != null)
            {
                IGameTextManager gameTextManager = (IGameTextManager)Framework.GameKernel.Get(EServiceType.GameTextManager);
                string strOut = string.Empty;
                if (gameTextManager != null && friendSys.iGetGiftCnt <= friendSys.iCanGetGiftCnt && friendSys.iCanGetGiftCnt > 0)
                {
                    strOut = gameTextManager.GetGameText(ENMGameTextID.TEXTID_GET_GIFT_CNT_TIP, new string[] { friendSys.iGetGiftCnt.ToString(), friendSys.iCanGetGiftCnt.ToString() });
                    m_texGetGiftTips.text = strOut;
                }
            }
        }

        /// <summary>
        /// Id 0 is the send-to-all request; its refresh comes through the changedID 0 branch of
        /// UpdateSendGiftInfoUI.
        /// </summary>
        public void OnClickSendAll()
        {
            if (friendSys != null)
            {
                friendSys.ReqSendGift(0);
            }
        }

        /// <summary>
        /// Id 0 is the collect-all request, refreshed through the changedID 0 branch of
        /// UpdateGetGiftInfoUI.
        /// </summary>
        public void OnClickGetAll()
        {
            if (friendSys != null)
            {
                friendSys.ReqGetGift(0);
            }
        }

        /// <summary>
        /// Builds share content from game texts and config strings and passes it to the social
        /// service. An empty ExtraJson stops before sharing; the callback shows the success text
        /// for RetCode 0 and the failure text otherwise.
        /// </summary>
        public void OnClickInvite()
        {
            IiMSDKSnsService kSnsService = Apollo.IApollo.Instance.GetService(ApolloServiceType.Social) as IiMSDKSnsService;
            IMSDKSnsContent snsContent = new IMSDKSnsContent();
            snsContent.MessageType = Framework.Singleton<ShareSystem>.Instance.GetShareMessageType();
            IGameTextManager gameTextManager = Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (gameTextManager != null)
            {
                snsContent.Title = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FB_SHARE_TITLE);
                snsContent.Content = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FB_SHARE_CONTENT);
            }
            snsContent.Link = Framework.Singleton<DataConfSys>.Instance.GetStringData(ConfAttriID.DUPLE_INVITE_FRIEND_LINK);
            snsContent.ImagePath = Framework.Singleton<DataConfSys>.Instance.GetStringData(ConfAttriID.DUPLE_INVITE_FRIEND_IMAGE);
            snsContent.ExtraJson = Framework.Singleton<ShareSystem>.Instance.BuildShareExtraJson();
            if (snsContent.ExtraJson == string.Empty)
            {
                return;
            }
            kSnsService.Share(snsContent, delegate(ApolloResult result, ApolloBufferBase respInfo)
            {
                if (result.RetCode == 0)
                {
                    Framework.Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_FB_SHARE_SUCCESS);
                }
                else
                {
                    Framework.Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_FB_SHARE_FAIL);
                }
            });
        }

        /// <summary>
        /// Clears the selection on every row. The check mark is also hidden directly, so it clears
        /// even if the toggle is not wired to OnItemToggleValueChanged.
        /// </summary>
        public void SetAllTogglesOff()
        {
            int count = m_GoSnsList.transform.childCount;
            for (int i = 0; i < count; ++i)
            {
                Toggle tog = m_GoSnsList.transform.GetChild(i).GetComponent<Toggle>();
                if (tog != null)
                {
                    tog.isOn = false;
                }
                SnsFriendItem item = m_GoSnsList.transform.GetChild(i).GetComponent<SnsFriendItem>();
                if (item != null)
                {
                    item.m_objCheck.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Removes the four handlers added in Awake so FriendSys events no longer reach a destroyed
        /// panel.
        /// </summary>
        void OnDestroy()
        {
            if (friendSys != null)
            {
                friendSys.fEventUpdateRelaInfoUI.UnregisterHandler(UpdateSnsPanel);
                friendSys.fEventGetGiftInfoChanged.UnregisterHandler(UpdateGetGiftInfoUI);
                friendSys.fEventSendGiftInfoChanged.UnregisterHandler(UpdateSendGiftInfoUI);
                friendSys.fEventGetGiftCntChanged.UnregisterHandler(UpdateGetGiftCntUI);
            }
            m_GoSnsList = null;
            m_GoSnsInstance = null;
            m_objSendAll = null;
            m_objGetAll = null;
            m_objInviteBtn = null;
            m_texGetGiftTips = null;
        }
    }
}
