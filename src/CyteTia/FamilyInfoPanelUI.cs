/*
 * Displays the player's family (clan) information panel: the family's details, a sortable member
 * list, the announcement highlight, and the buttons for managing the family and the manor. Awake
 * subscribes to the family service's member, data and announcement events. Start and UpdateUI then
 * fill the panel from that service, and the event handlers later refresh parts of it. The member
 * list is kept in m_FamilyMemberList, and every sort button reorders that list and pushes it back
 * into MemberScrollContent. OnDestroy removes the same three event subscriptions that Awake added.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia.Framework;
using bralevan;
using DG.Tweening;
using net;

namespace CyteTia
{
    public class FamilyInfoPanelUI : MonoBehaviour
    {
        [SerializeField]
        private GameObject OrigMemberItem;
        [SerializeField]
        private DynamicScrollContent MemberScrollContent;
        [SerializeField]
        private Text FamilyNameText;
        [SerializeField]
        private Text MasterNameText;
        [SerializeField]
        private FamilyTitleIcon TitleIcon;
        [SerializeField]
        private Text BenefitSalaryText;
        [SerializeField]
        private Text FamilyLevelText;
        [SerializeField]
        private Text FamilyMemberNumText;
        [SerializeField]
        private Text ProsperityDegreeText;
        [SerializeField]
        private Text MaintenanceFundText;
        [SerializeField]
        private Button SetFamilyAnnouncementButton;
        [SerializeField]
        private Text FamilyAnnouncementText;
        [SerializeField]
        private Button EnterManorButton;
        [SerializeField]
        private Button LeaveManorButton;
        [SerializeField]
        private Image m_HighlightImage;
        /// <summary>
        /// Target colour for the highlight fade; the tween loops between the image's current colour
        /// and this one.
        /// </summary>
        [SerializeField]
        private Color m_DarkColor = Color.white;
        /// <summary>
        /// Shown or hidden once in Awake according to the gray-control check; if that service is
        /// missing, it keeps its scene state.
        /// </summary>
        public GameObject SnsGroupGO;

        /// <summary>
        /// Cached family service; most methods fetch it again from GameKernel if it is still null.
        /// </summary>
        private IFamilySys m_kFamilySys = null;
        /// <summary>
        /// Holds the list from the last UpdateSmallMemberList call; the sort buttons reorder this
        /// list in place.
        /// </summary>
        private List<FamilyMemberInfo> m_FamilyMemberList = new List<FamilyMemberInfo>();
        /// <summary>
        /// Holds the endless highlight tween so ShowHighlightAnnouncement can stop it when hiding
        /// the image.
        /// </summary>
        private Tweener m_Tweener = null;

        // 购买军资每次花费的勇者宝石个数
        private const int BUY_FAMILY_FUND_GOLD = 10;

        /// <summary>
        /// Subscriptions are made here rather than in Start, so events raised before the first
        /// frame still reach the handlers.
        /// </summary>
        void Awake()
        {
			m_kFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
			if (m_kFamilySys != null)
			{
				m_kFamilySys.onFamilyMemberUpdate += _OnFamilyMemberUpdate;
				m_kFamilySys.onFamilyDataChanged += _OnFamilyDataChanged;
                m_kFamilySys.eventNewFamilyAnnouncement += ShowHighlightAnnouncement;
			}

            IGrayCtrlSys grayCltr = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
            if (grayCltr != null)
            {
                // When the gray-control service reports ENM_FUNCTION_ID_IOS_REVIEW as gray, the
                // SNS group is hidden; otherwise it is shown.
                if (grayCltr.IsGray(ENMFunctionID.ENM_FUNCTION_ID_IOS_REVIEW))
                {
                    SnsGroupGO.SetActive(false);
                }
                else 
                {
                    SnsGroupGO.SetActive(true);
                }
            }
        }

        // Use this for initialization
        void Start()
        {
            // The original member item is hidden before the first UpdateUI runs, so only the
            // scroll content's entries appear.
            if (OrigMemberItem != null)
            {
                OrigMemberItem.SetActive(false);
            }
            UpdateUI();
        }

        /// <summary>
        /// Unsubscribing here stops the family service from calling handlers on a destroyed panel;
        /// it removes the same three handlers that Awake added.
        /// </summary>
        void OnDestroy()
        {
			if (m_kFamilySys == null)
				m_kFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);

			if (m_kFamilySys != null)
			{
				m_kFamilySys.onFamilyMemberUpdate -= _OnFamilyMemberUpdate;
				m_kFamilySys.onFamilyDataChanged -= _OnFamilyDataChanged;
                m_kFamilySys.eventNewFamilyAnnouncement -= ShowHighlightAnnouncement;
			}
            // Every serialized reference is dropped so the destroyed panel keeps no scene objects
            // alive.
            OrigMemberItem = null;
            MemberScrollContent = null;
            FamilyNameText = null;
            MasterNameText = null;
            FamilyLevelText = null;
            FamilyMemberNumText = null;
            ProsperityDegreeText = null;
            MaintenanceFundText = null;
            SetFamilyAnnouncementButton = null;
            FamilyAnnouncementText = null;
            EnterManorButton = null;
            LeaveManorButton = null;
            m_HighlightImage = null;
            TitleIcon = null;
            BenefitSalaryText = null;
        }

        /// <summary>
        /// Only the listed change types refresh the family info; any other type is ignored. Both
        /// case groups currently do the same refresh.
        /// </summary>
        private void _OnFamilyDataChanged(int iType, FamilyBaseAttrValue stValue)
        {
            switch (iType)
            {
                case 101:
                    {
                        UpdateFamilyInfoUI();
                    }
                    break;
                case 102:
                case 2:
                case 41:
                case 47:
                case 61:
                    {
                        UpdateFamilyInfoUI();
                    }
                    break;
                default:
                    break;
            }
        }

        //重载方法，监听家族成员信息更新消息
        private void _OnFamilyMemberUpdate(net.ENMFamilyMemberUpdateOp operation, ClientFamilyMemberDetail member)
        {
            // When a member leaves, any open head menu for that member is closed, the member's row
            // is removed, and the counts are redrawn. A join only redraws the info, not the list.
            // An update only redraws the existing rows.
            if (operation == net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_LEAVE)
            {
                HeadUIMenu menu = HeadUIMenu.GetHeadUI();
                if (menu != null)
                {
                    if (menu.eType == EnumHeadUIInteractionType.FamilyMemberHeadUI)
                    {
                        if (menu.ullRoleID == member.ullRoleID)
                        {
                            menu.OnClose();
                        }
                    }
                }

                // The key object carries only the departing member's role ID, and that is what is
                // passed to Remove.
                FamilyMemberInfo memberinfo = new FamilyMemberInfo();
                memberinfo.ullRoleID = member.ullRoleID;
                MemberScrollContent.Remove(memberinfo);
                UpdateFamilyInfoUI();
            }
            else if (operation == net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_JOIN)
            {
                UpdateFamilyInfoUI();
            }
            else if (operation == net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_UPDATE)
            {
                // A refresh redraws the existing rows and does not re-sort or reload the list.
                RefreshSmallMemberList();
            }
        }

        /// <summary>
        /// Orders members by ascending official position, then descending level, then ascending
        /// online status, then descending power. Example: two members with the same position at
        /// levels 30 and 25 sort with the level-30 member first.
        /// </summary>
        int _SortByDefault(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int result = a.btOfficialPos.CompareTo(b.btOfficialPos);
            if (result != 0)
                return result;
            result = b.iLevel.CompareTo(a.iLevel);
            if (result != 0)
                return result;
            result = a.btOnlineStat.CompareTo(b.btOnlineStat);
            if (result != 0)
                return result;
            return b.iPower.CompareTo(a.iPower);
        }

        /// <summary>
        /// Puts higher title levels first and falls back to the default order on ties.
        /// </summary>
        int _SortByTitleLevel(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int result = b.iTitleLevel.CompareTo(a.iTitleLevel);
            if (result != 0)
                return result;
            return _SortByDefault(a, b);
        }

        /// <summary>
        /// Its primary key is also the default order's first key, so the result matches
        /// _SortByDefault.
        /// </summary>
        int _SortByOfficialPos(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int result = a.btOfficialPos.CompareTo(b.btOfficialPos);
            if (result != 0)
                return result;
            return _SortByDefault(a, b);
        }

        /// <summary>
        /// Puts higher levels first and falls back to the default order on ties.
        /// </summary>
        int _SortByLevel(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int result = b.iLevel.CompareTo(a.iLevel);
            if (result != 0)
                return result;
            return _SortByDefault(a, b);
        }

        /// <summary>
        /// Puts higher contribution first and falls back to the default order on ties.
        /// </summary>
        int _SortByContribute(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int result = b.iContribute.CompareTo(a.iContribute);
            if (result != 0)
                return result;
            return _SortByDefault(a, b);
        }

        /// <summary>
        /// Puts lower online status values first and falls back to the default order on ties.
        /// </summary>
        int _SortByOnlineStat(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int result = a.btOnlineStat.CompareTo(b.btOnlineStat);
            if (result != 0)
                return result;
            return _SortByDefault(a, b);
        }

        /// <summary>
        /// Finds the panel through the family main UI's InfoGO. Returns null if either the main UI
        /// or InfoGO is absent.
        /// </summary>
        static public FamilyInfoPanelUI GetFamilyInfoPanelUI()
        {
            FamilyMainUI mainUI = FamilyMainUI.GetFamilyMainUI();
            if (mainUI != null && mainUI.InfoGO != null)
                return mainUI.InfoGO.GetComponent<FamilyInfoPanelUI>();

            return null;
        }

        //更新整个UI，要用到家族相关信息，都要从这个接口过来，保证显示的数据是最新的
        public void UpdateUI()
        {
            // Info text is filled first, then the list. The manor buttons are mutually exclusive:
            // exactly one of them is shown, depending on inManor.
            UpdateFamilyInfoUI();
            UpdateSmallMemberList();
            IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (familySys != null)
            {
                FamilyBuildingMgr manorMgr = familySys.GetFamilyBuildingMgr();
                if (manorMgr != null)
                {
                    if (EnterManorButton != null)
                        EnterManorButton.gameObject.SetActive(!manorMgr.inManor);
                    if (LeaveManorButton != null)
                        LeaveManorButton.gameObject.SetActive(manorMgr.inManor);
                }
            }
        }

        //更新家族小成员列表
        public void UpdateSmallMemberList()
        {
			// Fetches the service's member list, sorts it by the default order, and hands it to
			// the scroll content. Nothing is shown if the template item or the list is missing.
			if (m_kFamilySys == null)
				m_kFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);

			if (m_kFamilySys != null)
			{
				List<FamilyMemberInfo> newMemberList = m_kFamilySys.GetFamilyMemberList();
				// The previous list is emptied only when the service returns a different instance,
				// so a shared instance is never wiped.
				if (m_FamilyMemberList != null && m_FamilyMemberList != newMemberList)
					m_FamilyMemberList.Clear();
				m_FamilyMemberList = newMemberList;
				if (m_FamilyMemberList != null && OrigMemberItem != null)
				{
					// This sorts the returned list in place.
					m_FamilyMemberList.Sort(_SortByDefault);
					if (MemberScrollContent != null)
					{
						MemberScrollContent.ResetData<FamilyMemberInfo>(m_FamilyMemberList);
					}
				}
			}
        }

        /// <summary>
        /// Redraws the visible rows from their current data without changing order or count.
        /// </summary>
        public void RefreshSmallMemberList()
        {
            if (MemberScrollContent != null)
            {
                MemberScrollContent.Refresh();
            }
        }

        //更新家族信息列表
        public void UpdateFamilyInfoUI()
        {
			// Writes every info field that has a bound Text. Unbound fields are skipped one by
			// one.
			if (m_kFamilySys == null)
				m_kFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);

			FamilyData familydata = m_kFamilySys.familyData;
			if(FamilyNameText != null)
				FamilyNameText.text = familydata.szFamilyName;

            if (BenefitSalaryText != null && TitleIcon != null)
            {
                // The salary line and the title icon both come from the player's own title level,
                // and both are left unchanged if the player's member info is absent.
                FamilyMemberInfo selfInfo = m_kFamilySys.selfFamilyMemberInfo;
                if (selfInfo != null)
                {
                    TitleIcon.SetTitleLevel(selfInfo.iTitleLevel);
                    FamilyTitleConf titleConf = m_kFamilySys.GetFamilyTitleConfByLevel(selfInfo.iTitleLevel);
                    if (titleConf != null)
                    {
                        // Example: a title config with iAwardPercent 15 produces the salary line
                        // followed by "+15%".
                        BenefitSalaryText.text = "工資+" + titleConf.iAwardPercent + "%";
                    }
                }
            }
            
            if(MasterNameText != null)
				MasterNameText.text = familydata.szMasterName;

			if(FamilyLevelText != null)
                FamilyLevelText.text = familydata.btFamilyLevel + "級";

            // Shows the current and maximum member counts, e.g. 12 and 30 give "12/30".
            if (FamilyMemberNumText != null)
                FamilyMemberNumText.text = m_kFamilySys.totalMemberNum.ToString() + "/" + m_kFamilySys.maxMemberNum.ToString();
            if (ProsperityDegreeText != null)
                ProsperityDegreeText.text = familydata.iProsperityDegree.ToString();
            if (MaintenanceFundText != null)
                MaintenanceFundText.text = TextUtility.GetFamilyFundString((int)familydata.uiMaintainFund);
			// The edit-announcement button is visible only to members who hold the
			// RELEASEANNOUCEMENT right.
			if (SetFamilyAnnouncementButton != null)
				SetFamilyAnnouncementButton.gameObject.SetActive(m_kFamilySys.IfHasRight(ENMFamilyRight.RELEASEANNOUCEMENT));
			if (FamilyAnnouncementText != null)
				FamilyAnnouncementText.text = familydata.szFamilyAnnouncement;
            // Syncs the highlight with the service's new-announcement flag each time the info is
            // redrawn.
            ShowHighlightAnnouncement(m_kFamilySys.ifHasNewAnnouncement);
        }

		//点击设置家族公告， 打开设置家族公告面板
		public void OnClickEditFamilyAnnouncementButton()
		{
			// The right is checked again here, and a message box is shown instead of the editor
			// when it is missing.
			if (m_kFamilySys == null)
				m_kFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
			if (m_kFamilySys != null && uiSys != null)
			{
                if (m_kFamilySys.IfHasRight(ENMFamilyRight.RELEASEANNOUCEMENT))
                {
                    // The current announcement text goes along as the load parameter and returns
                    // as para in _OnSetAnnouncementUILoaded.
                    uiSys.ReqLoadUI(UIID.UIID_SetFamilyAnnouncementUI, _OnSetAnnouncementUILoaded, FamilyAnnouncementText.text);
                }
                else
                {
                    uiSys.NotifyMessage(ENMMessageBoxType.OK, "您沒有設置公告的權限！");
                }				
			}
		}

		/// <summary>
		/// Pre-fills the loaded editor with the text passed to ReqLoadUI. Nothing happens if the
		/// object or its component is missing.
		/// </summary>
		private void _OnSetAnnouncementUILoaded(object para, GameObject go)
		{						
			if (go != null)
			{
				SetFamilyAnnouncementUI comp = go.GetComponent<SetFamilyAnnouncementUI>();

				if (comp != null)
					comp.SetText((string)para);
			}
		}

        //点击跟家族族长联系， 打开私聊界面
        public void OnClickContactMasterButton()
        {
            IFriendSys friendSys = GameKernel.Get(EServiceType.FriendSys) as IFriendSys;
			if (m_kFamilySys == null)
                m_kFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);

            if (friendSys != null && m_kFamilySys != null)
            {
                // Opens a private chat using the master's role ID and name taken from the family
                // data.
                friendSys.OpenPrivateChatPanel(m_kFamilySys.familyData.ullMasterRoleID, m_kFamilySys.familyData.szMasterName, 1, 0); 
            }
        }

        /// <summary>
        /// Only clears the service's flag. The image itself is turned off through
        /// ShowHighlightAnnouncement, either by the service's event or by the next
        /// UpdateFamilyInfoUI.
        /// </summary>
        public void OnClickHighlightAnnouncement()
        {
			if (m_kFamilySys == null)
				m_kFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
			if (m_kFamilySys != null)
			{
				m_kFamilySys.ifHasNewAnnouncement = false;
			}
        }

        /// <summary>
        /// The activeSelf checks make repeated calls with the same value do nothing, so a second
        /// true call does not start a second tween.
        /// </summary>
        public void ShowHighlightAnnouncement(bool bShow)
        {
            if (bShow)
            {
                if (m_HighlightImage != null && !m_HighlightImage.gameObject.activeSelf)
                {
                    m_Tweener = m_HighlightImage.DOColor(m_DarkColor, 1.0f);
                    // A loop count of -1 with Yoyo fades to m_DarkColor and back indefinitely, one
                    // second in each direction.
                    m_Tweener.SetLoops(-1, LoopType.Yoyo);
                    m_HighlightImage.gameObject.SetActive(true);
                }

            }
            else
            {
                if (m_HighlightImage != null && m_HighlightImage.gameObject.activeSelf)
                {
                    m_HighlightImage.gameObject.SetActive(false);
                    // Kill(false) stops the tween without completing it, so the colour stays
                    // wherever the fade was stopped.
                    m_Tweener.Kill(false);
                }
            }
        }

        //购买家族资金按钮
        public void OnClickBuyFamilyFundButton()
        {
            // Opens the family fund management UI without passing any parameters.
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_FamilyManageFundUI);
            }
        }

        //点击家族领地按钮
        public void OnClickFamilyManorBtn()
        {
            FamilyBuildingUI.OpenDlg();
        }

        /// <summary>
        /// Asks the family building manager to enter the manor; the button swap happens on a later
        /// UpdateUI.
        /// </summary>
        public void OnClickEnterManorBtn()
        {
            if (m_kFamilySys == null)
                m_kFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (m_kFamilySys != null)
            {
                m_kFamilySys.GetFamilyBuildingMgr().EnterFamilyManor();
            }
        }

        /// <summary>
        /// Leaves the manor by leaving the current dungeon through the dungeon manager.
        /// </summary>
        public void OnClickLeaveManorBtn()
        {
            IDungeonManager dungeonMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (dungeonMgr != null)
            {
                dungeonMgr.LeaveDungeon();
            }
        }

		//点击离开家族按钮
		public void OnClickLeaveFamilyButton()
		{
			// The order of checks decides which prompt appears: king first, then master, then
			// ordinary member.
			IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
			if (uiSys == null)
				return;

            if (m_kFamilySys == null)
                m_kFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;

            ICountrySys countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;

            // A king gets the king-transfer prompt, and confirming it sends the leave request.
            if (countrySys.IsKing(null))
            {
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                    ENMGameTextID.TEXTID_FAMILY_TRANS_KING,
                                    false,
                                    _ReqLeaveFamilyMsgboxCallback);
            }
            else if (m_kFamilySys != null)
            {
                int memNum = m_kFamilySys.totalMemberNum;

                if (m_kFamilySys.GetHeroOfficialPos() == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER)
                {
                    // A master with other members gets an OK-only message with no callback, so no
                    // leave request can be sent from this branch. Example: memNum 5 only shows the
                    // message, while memNum 1 goes to the dissolve prompt.
                    if (memNum > 1)
                    {
                        uiSys.NotifyMessage(ENMMessageBoxType.OK,
                            ENMGameTextID.TEXTID_FAMILY_TRANS_MASTER, 
                            true);
                        
                    }
                    else
                    {
                        // A master who is the only member is asked to confirm leaving and
                        // dissolving the family.
                        uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                    ENMGameTextID.TEXTID_FAMILY_ENSURE_LEAVE_AND_DISSOLVE,
                                    false,
                                    _ReqLeaveFamilyMsgboxCallback);
                    }
                }
                else
                {
                        // Ordinary members get a plain confirmation, and confirming it sends the
                        // leave request.
                        uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                            ENMGameTextID.TEXTID_ENSUER_LEAVE_FAMILY,
                            true,
                            _ReqLeaveFamilyMsgboxCallback);
                }
                
            }
		}

		/// <summary>
		/// Ignores the message box argument and only sends the leave request. Member removal then
		/// arrives through _OnFamilyMemberUpdate.
		/// </summary>
		private void _ReqLeaveFamilyMsgboxCallback(System.Object t)
		{
			FamilyMsgSender.RequestLeaveFamily();
		}

        /// <summary>
        /// Sequence sorts by title level with higher titles first. Any other type swaps the
        /// arguments, which reverses the whole order, tie-breaks included.
        /// </summary>
        public void OnClickTitleLevelSortBtn(YLSortButtonHelper.eSortType type)
        {
            if (m_FamilyMemberList != null)
            {
                if (type == YLSortButtonHelper.eSortType.Sequence)
                {
                    m_FamilyMemberList.Sort(_SortByTitleLevel);
                }
                else
                {
                    // Swapping a and b negates every comparison, so the list comes out in the
                    // exact reverse of the sequence order.
                    m_FamilyMemberList.Sort((FamilyMemberInfo a, FamilyMemberInfo b) =>
                    {
                        return _SortByTitleLevel(b, a);
                    });
                }
                if (MemberScrollContent != null)
                    MemberScrollContent.ResetData<FamilyMemberInfo>(m_FamilyMemberList);
            }
        }

        public void OnClickOfficialPosSortBtn(YLSortButtonHelper.eSortType type)
        {
            if (m_FamilyMemberList != null)
            {
                if (type == YLSortButtonHelper.eSortType.Sequence)
                {
                    m_FamilyMemberList.Sort(_SortByOfficialPos);
                }
                else
                {
                    m_FamilyMemberList.Sort((FamilyMemberInfo a, FamilyMemberInfo b) =>
                    {
                        return _SortByOfficialPos(b, a);
                    });
                }
                if (MemberScrollContent != null)
                    MemberScrollContent.ResetData<FamilyMemberInfo>(m_FamilyMemberList);
            }
        }

        public void OnClickLevelSortBtn(YLSortButtonHelper.eSortType type)
        {
            if (m_FamilyMemberList != null)
            {
                if (type == YLSortButtonHelper.eSortType.Sequence)
                {
                    m_FamilyMemberList.Sort(_SortByLevel);
                }
                else
                {
                    m_FamilyMemberList.Sort((FamilyMemberInfo a, FamilyMemberInfo b) =>
                    {
                        return _SortByLevel(b, a);
                    });
                }
                if (MemberScrollContent != null)
                    MemberScrollContent.ResetData<FamilyMemberInfo>(m_FamilyMemberList);
            }
        }

        /// <summary>
        /// This button sorts by iContribute, not by power, with higher contribution first when the
        /// type is Sequence.
        /// </summary>
        public void OnClickPowerSortBtn(YLSortButtonHelper.eSortType type)
        {
            if (m_FamilyMemberList != null)
            {
                if (type == YLSortButtonHelper.eSortType.Sequence)
                {
                    m_FamilyMemberList.Sort(_SortByContribute);
                }
                else
                {
                    m_FamilyMemberList.Sort((FamilyMemberInfo a, FamilyMemberInfo b) =>
                    {
                        return _SortByContribute(b, a);
                    });
                }
                if (MemberScrollContent != null)
                    MemberScrollContent.ResetData<FamilyMemberInfo>(m_FamilyMemberList);
            }
        }

        public void OnClickOnlineStatSortBtn(YLSortButtonHelper.eSortType type)
        {
            if (m_FamilyMemberList != null)
            {
                if (type == YLSortButtonHelper.eSortType.Sequence)
                {
                    m_FamilyMemberList.Sort(_SortByOnlineStat);
                }
                else
                {
                    m_FamilyMemberList.Sort((FamilyMemberInfo a, FamilyMemberInfo b) =>
                    {
                        return _SortByOnlineStat(b, a);
                    });
                }
                if (MemberScrollContent != null)
                    MemberScrollContent.ResetData<FamilyMemberInfo>(m_FamilyMemberList);
            }
        }
    }
}
