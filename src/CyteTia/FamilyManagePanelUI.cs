/*
 * Runs the family management panel: a member list, an applicant list and a player-search list,
 * each shown when its toggle is on, plus combo boxes for recruit state and minimum apply level.
 * Start gets IFamilySys, subscribes to its recruit-list, member-update and family-data events,
 * fills the apply-level choices, hides the template items and calls UpdateUI. OnDestroy removes
 * those subscriptions. Recruit lists arrive asynchronously: handlers send requests through
 * FamilyMsgSender, and _OnGetRecruitList caches each reply in m_lstRecruitList and redraws. The
 * member list is pulled from IFamilySys, cached, and re-sorted in place by the sort-button
 * callbacks before being pushed to MemberScrollContent.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;
using CyteTia.LuaInterface;
using CyteTia;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class FamilyManagePanelUI : MonoBehaviour
    {
        [SerializeField] private GameObject OrigMemberListItem;   //帮派成员列表的原始item
        [SerializeField] private GameObject OrigApplyListItem;    //申请者列表的原始item
        [SerializeField] private GameObject OrigSearchPlayerItem; //"搜索玩家"界面的原始item

        [SerializeField] private DynamicScrollContent MemberScrollContent;                   //帮派成员列表的滚动容器
        [SerializeField] public DynamicScrollContent ApplyScrollContent;                    //申请者列表的滚动容器
        [SerializeField] private DynamicScrollContent SearchPlayerScrollContent;             //"搜索玩家"界面的滚动容器
        [SerializeField] private GameObject ToggleGroupPanelGO;   //承装toggle组的panel
        [SerializeField] private ComboBox RecruitStatComboBox;
        [SerializeField] private ComboBox ApplyLevelComboBox;
        [SerializeField] private Toggle AroundToggle;
        [SerializeField] private Text NoteText;                   //用来提示没有玩家的Text
        public Toggle MemberListToggle;
        public Toggle ApplyListToggle;
        public Toggle SearchPlayerToggle;

        //用列表缓存数据
        private List<RecruitPlayerInfo> m_lstRecruitList = null;
        /// <summary>
        /// Holds the list from GetFamilyMemberList and is sorted in place. It stays null until
        /// UpdateMemberListUI runs, and every sort callback does nothing while it is null.
        /// </summary>
        private List<FamilyMemberInfo> m_lstFamilyMemberList = null;
        /// <summary>
        /// Set in Start. It is needed to unsubscribe in OnDestroy and to check the recruit right in
        /// _SetRecruitStatComboBox; it is null before Start or when the service lookup fails.
        /// </summary>
        private IFamilySys m_kFamilySys = null;

        /// <summary>
        /// Connects every direct child of ToggleGroupPanelGO that has a Toggle to
        /// _OnTitleToggleChanged. Children without a Toggle are skipped.
        /// </summary>
        private void Awake()
        {
            if (ToggleGroupPanelGO != null)
            {
                foreach(Transform tr in ToggleGroupPanelGO.transform)
                {
                    Toggle tog = tr.GetComponent<Toggle>();
                    if (tog != null)
                    {
                        // tog is declared inside the loop body, so each lambda captures its own
                        // toggle and passes that toggle's GameObject to the handler.
                        tog.onValueChanged.AddListener((bool check) =>
                        {
                            _OnTitleToggleChanged(check, tog.gameObject);
                        });
                    }
                }
            }
        }

        private void Start()
        {
            m_kFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (m_kFamilySys != null)
            {
                m_kFamilySys.onGetRecruitList += _OnGetRecruitList;
                m_kFamilySys.onFamilyMemberUpdate += _OnFamilyMemberUpdate;
                m_kFamilySys.onFamilyDataChanged += _OnFamilyDataChanged;
                // The recruit right is read once here. RecruitStatComboBox keeps this interactable
                // value, while ApplyLevelComboBox is re-evaluated on every _SetRecruitStatComboBox
                // call.
                bool bHasRight = m_kFamilySys.IfHasRight(ENMFamilyRight.RECRUITE);
                if (RecruitStatComboBox != null)
                {
                    RecruitStatComboBox.ComboBoxClickEvent += OnReqSetRecruitState;
                    RecruitStatComboBox.interactable = bHasRight;
                }
                if (ApplyLevelComboBox != null)
                {
                    // The options are a fixed "20" followed by the level-seal level minus 20,
                    // minus 10 and the level itself. For example, iLevel 60 gives
                    // "20","40","50","60". With iLevel 40 the list is "20","20","30","40", and
                    // matching code selects the first equal entry.
                    List<string> lst = new List<string>();
                    lst.Add("20");
                    IDestinySys destiny = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
                    int iLevel = destiny.LevelSealInfo.iLevel;
                    lst.Add((iLevel - 20).ToString());
                    lst.Add((iLevel - 10).ToString());
                    lst.Add(iLevel.ToString());
                    // The items must be filled before UpdateUI at the end of Start, because
                    // UpdateUI searches ItemStringArray for the current apply level.
                    ApplyLevelComboBox.InitComboBoxList(lst);
                    ApplyLevelComboBox.ComboBoxClickEvent += OnReqSetApplyLevel;
                    ApplyLevelComboBox.interactable = bHasRight;
                }
            }
            // The template items are deactivated before the first UpdateUI fills the scroll
            // contents.
            if (OrigMemberListItem != null)
            {
                OrigMemberListItem.SetActive(false);
            }
            if (OrigApplyListItem != null)
            {
                OrigApplyListItem.SetActive(false);
            }
            if (OrigSearchPlayerItem != null)
            {
                OrigSearchPlayerItem.SetActive(false);
            }
            // This runs last so that both combo boxes are initialised and subscribed before they
            // are synced to the family data.
            UpdateUI();
        }

        /// <summary>
        /// Removes the handlers from the family service so its events no longer call into this
        /// destroyed panel. After that it drops the serialized references.
        /// </summary>
        private void OnDestroy()
        {
            if (m_kFamilySys != null)
            {
                m_kFamilySys.onGetRecruitList -= _OnGetRecruitList;
                m_kFamilySys.onFamilyMemberUpdate -= _OnFamilyMemberUpdate;
                m_kFamilySys.onFamilyDataChanged -= _OnFamilyDataChanged;
            }
            if (RecruitStatComboBox != null)
            {
                RecruitStatComboBox.ComboBoxClickEvent -= OnReqSetRecruitState;
            }
            if (ApplyLevelComboBox != null)
            {
                ApplyLevelComboBox.ComboBoxClickEvent -= OnReqSetApplyLevel;
            }
            OrigMemberListItem = null;
            OrigApplyListItem = null;
            OrigSearchPlayerItem = null;
            MemberScrollContent = null;
            ApplyScrollContent = null;
            SearchPlayerScrollContent = null;
            ToggleGroupPanelGO = null;
            RecruitStatComboBox = null;
            ApplyLevelComboBox = null;
            AroundToggle = null;
            NoteText = null;
            MemberListToggle = null;
            ApplyListToggle = null;
            SearchPlayerToggle = null;
        }

		/// <summary>
		/// Type 1 is handled as a recruit-state change read from bValue. Type 44 selects the
		/// apply-level item whose text parses to iValue. Any other type is ignored.
		/// </summary>
		private void _OnFamilyDataChanged(int type, FamilyBaseAttrValue value)
        {
            if (type == 1)
            {
                _SetRecruitStatComboBox((ENMFamilyRecruitType)value.bValue);
            }
            else if (type == 44)
            {
                if(ApplyLevelComboBox != null)
                {
                    for (int i = 0; i < ApplyLevelComboBox.ItemCount; i++)
                    {
                        string str = ApplyLevelComboBox.ItemStringArray[i];
                        // The item strings are the numeric strings built in Start, so int.Parse
                        // succeeds on them. If no item equals iValue, the shown selection stays
                        // unchanged.
                        if (int.Parse(str) == value.iValue)
                        {
                            ApplyLevelComboBox.OnShowItem(i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On LEAVE, the panel closes an open head menu that belongs to the departing member, then
        /// removes the member's row. On UPDATE it only refreshes the visible rows. Other operations
        /// are ignored.
        /// </summary>
        private void _OnFamilyMemberUpdate(ENMFamilyMemberUpdateOp operation, ClientFamilyMemberDetail member)
        {
            if (operation == ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_LEAVE)
            {
                //移除头像菜单
                HeadUIMenu headUI = HeadUIMenu.GetHeadUI();
                if (headUI != null)
                {
                    if (headUI.eType == EnumHeadUIInteractionType.FamilyMemberHeadUI && headUI.ullRoleID == member.ullRoleID)
                    {
                        headUI.OnClose();
                    }
                }
                // Only ullRoleID is copied into the FamilyMemberInfo passed to Remove; its other
                // fields keep their defaults.
                FamilyMemberInfo oldMember = new FamilyMemberInfo();
                oldMember.ullRoleID = member.ullRoleID;
                MemberScrollContent.Remove(oldMember);
            }
            else if (operation == ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_UPDATE)
            {
                if (MemberScrollContent != null)
                {
                    MemberScrollContent.Refresh();
                }
            }
        }

		/// <summary>
		/// Apply, nearby and online recruit-list replies all land in the same field. UpdateUI then
		/// shows the list in whichever list toggle is currently on.
		/// </summary>
		private void _OnGetRecruitList(List<RecruitPlayerInfo> list)
        {
            m_lstRecruitList = list;
            UpdateUI();
        }

        /// <summary>
        /// A checked title toggle grows to 175x54 with a 26pt "Label" text. An unchecked one
        /// shrinks to 160x45 with 22pt text.
        /// </summary>
        void _OnTitleToggleChanged(bool check, GameObject go)
        {
            if (go == null)
            {
                return;
            }
            if (check)
            {
                LayoutElement le = go.GetComponent<LayoutElement>();
                if (le != null)
                {
                    le.preferredWidth = 175;
                    le.preferredHeight = 54;
                }
                Transform tr = go.transform.Find("Label");
                if (tr != null)
                {
                    tr.GetComponent<Text>().fontSize = 26;
                }
            }
            else
            {
                LayoutElement le = go.GetComponent<LayoutElement>();
                if (le != null)
                {
                    le.preferredWidth = 160;
                    le.preferredHeight = 45;
                }
                Transform tr = go.transform.Find("Label");
                if (tr != null)
                {
                    tr.GetComponent<Text>().fontSize = 22;
                }
            }
        }

        /// <summary>
        /// Orders by official position ascending, then level descending, online state ascending,
        /// power descending and contribution descending. For example, two members with equal
        /// position and levels 50 and 40 put the level-50 member first.
        /// </summary>
        private int _SortByDefault(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int ret = a.btOfficialPos.CompareTo(b.btOfficialPos);
            if (ret != 0)
                return ret;

            ret = b.iLevel.CompareTo(a.iLevel);
            if (ret != 0)
                return ret;

            ret = a.btOnlineStat.CompareTo(b.btOnlineStat);
            if (ret != 0)
                return ret;

            ret = b.iPower.CompareTo(a.iPower);
            if (ret != 0)
                return ret;

            return b.iContribute.CompareTo(a.iContribute);
        }

        /// <summary>
        /// _SortByDefault already compares btOfficialPos first, so this produces the same order as
        /// _SortByDefault.
        /// </summary>
        private int _SortByOfficialPos(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int ret = a.btOfficialPos.CompareTo(b.btOfficialPos);
            if (ret != 0)
                return ret;

            return _SortByDefault(a, b);
        }

        /// <summary>
        /// This and the next four comparers put one key first and fall back to _SortByDefault on
        /// ties. Level, power, title level and contribution sort descending; online state sorts
        /// ascending.
        /// </summary>
        private int _SortByLevel(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int ret = b.iLevel.CompareTo(a.iLevel);
            if (ret != 0)
                return ret;

            return _SortByDefault(a, b);
        }

        private int _SortByPower(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int ret = b.iPower.CompareTo(a.iPower);
            if (ret != 0)
                return ret;

            return _SortByDefault(a, b);
        }

        private int _SortByOnlineStat(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int ret = a.btOnlineStat.CompareTo(b.btOnlineStat);
            if (ret != 0)
                return ret;

            return _SortByDefault(a, b);
        }

        private int _SortByTitleLevel(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int ret = b.iTitleLevel.CompareTo(a.iTitleLevel);
            if (ret != 0)
                return ret;

            return _SortByDefault(a, b);
        }

        private int _SortByContribute(FamilyMemberInfo a, FamilyMemberInfo b)
        {
            int ret = b.iContribute.CompareTo(a.iContribute);
            if (ret != 0)
                return ret;

            return _SortByDefault(a, b);
        }

        /// <summary>
        /// 得到帮派管理界面的实例
        /// </summary>
        public static FamilyManagePanelUI GetFamilyManagePanelUI()
        {
            // Returns null when FamilyMainUI or its ManageGO is absent, and also when ManageGO has
            // no FamilyManagePanelUI component.
            FamilyMainUI go = FamilyMainUI.GetFamilyMainUI();
            if (go != null && go.ManageGO != null)
            {
                return go.ManageGO.GetComponent<FamilyManagePanelUI>();
            }
            return null;
        }

        /// <summary>
        /// 更新ui
        /// </summary>
        public void UpdateUI()
        {
            // The service is looked up again here rather than through m_kFamilySys, because
            // UpdateUI is public and may be called without Start having run.
            IFamilySys kFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (ApplyListToggle != null)
            {
                // The red point on the applicant toggle follows ifHasNewApplier on every update.
                UI_Utl.ShowRedPoint(ApplyListToggle.gameObject, kFamilySys.ifHasNewApplier, 10f, 13f);
            }
            // Only one list is redrawn: the first toggle found on, in the order member, applicant,
            // search. If none is on, only the combo boxes are synced.
            if (MemberListToggle != null && MemberListToggle.isOn)
            {
                UpdateMemberListUI();
            }
            else if (ApplyListToggle != null && ApplyListToggle.isOn)
            {
                UpdateApplyListUI();
            }
            else if (SearchPlayerToggle != null && SearchPlayerToggle.isOn)
            {
                UpdateSearchPlayerUI();
            }
            // This also greys or enables ApplyLevelComboBox according to the recruit state, before
            // the apply-level item is selected below.
            _SetRecruitStatComboBox((ENMFamilyRecruitType)kFamilySys.familyData.btRecruitStat);
            if (ApplyLevelComboBox != null)
            {
                for (int i = 0; i < ApplyLevelComboBox.ItemCount; i++)
                {
                    string str = ApplyLevelComboBox.ItemStringArray[i];
                    if (int.Parse(str) == kFamilySys.familyData.iApplyLevel)
                    {
                        ApplyLevelComboBox.OnShowItem(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 更新帮派成员列表
        /// </summary>
        public void UpdateMemberListUI()
        {
            IFamilySys kFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (kFamilySys != null)
            {
                if (OrigMemberListItem != null)
                {
                    // A fresh list replaces the cache and is sorted by the default comparer, so a
                    // sort the user chose earlier is lost on each refresh.
                    m_lstFamilyMemberList = kFamilySys.GetFamilyMemberList();
                    m_lstFamilyMemberList.Sort(_SortByDefault);
                    if (MemberScrollContent != null)
                    {
                        MemberScrollContent.ResetData<FamilyMemberInfo>(m_lstFamilyMemberList);
                    }
                }
            }
        }

        /// <summary>
        /// 更新申请者列表
        /// </summary>
        public void UpdateApplyListUI()
        {
            IFamilySys kFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (kFamilySys != null)
            {
                if (OrigApplyListItem != null)
                {
                    //生成列表
                    if (ApplyScrollContent != null)
                    {
                        // This shows whatever recruit list was last received. That list is null
                        // before the first reply, and it can be a nearby or online list if one of
                        // those replies arrived last.
                        ApplyScrollContent.ResetData<RecruitPlayerInfo>(m_lstRecruitList);
                    }
                }
            }
        }

        /// <summary>
        /// 更新查找玩家界面
        /// </summary>
        public void UpdateSearchPlayerUI()
        {
            if (NoteText != null)
            {
                // Before any recruit-list reply m_lstRecruitList is still null, which counts as
                // an empty list.
                if (m_lstRecruitList == null || m_lstRecruitList.Count == 0)
                {
                    NoteText.gameObject.SetActive(true);
                }
                else
                {
                    NoteText.gameObject.SetActive(false);
                }
            }
            if (SearchPlayerScrollContent != null)
            {
                // The same cached recruit list feeds this view, so search results depend on the
                // last reply of any list type.
                SearchPlayerScrollContent.ResetData<RecruitPlayerInfo>(m_lstRecruitList);
            }
        }

        /// <summary>
        /// 帮派成员列表选择项变化
        /// </summary>
        public void OnMemberListToggleValChanged(bool check)
        {
            // Unchecking does nothing. The list is rebuilt only when the toggle becomes on.
            if (check)
            {
                UpdateMemberListUI();
            }
        }

        /// <summary>
        /// 申请者列表选择项变化
        /// </summary>
        public void OnApplyListToggleValChanged(bool check)
        {
            if (check)
            {
                // The reply arrives later through onGetRecruitList. The code below clears the
                // new-applier state at once, without waiting for that reply.
                FamilyMsgSender.RequestGetRecruitList(ENMFamilyRecruitListType.ENM_RECRUIT_LIST_TYPE_APPLY);
                IFamilySys kFamilySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
                if (kFamilySys != null)
                {
                    // Clearing the flag keeps a later UpdateUI from showing the red point again on
                    // ApplyListToggle.
                    kFamilySys.ifHasNewApplier = false;
                }
                if (ApplyListToggle != null)
                {
                    UI_Utl.ShowRedPoint(ApplyListToggle.gameObject, false, 10f, 13f);
                }
                FamilyMainUI kFamilyMainUI = FamilyMainUI.GetFamilyMainUI();
                if (kFamilyMainUI != null)
                {
                    if (kFamilyMainUI.FamilyManageToggle != null)
                    {
                        UI_Utl.ShowRedPoint(kFamilyMainUI.FamilyManageToggle.gameObject, false, 10f, 13f);
                    }
                }
                FunclistUI_Stable kFunclistUI = FunclistUI_Stable.GetFunclistUI();
                if(kFunclistUI != null)
                {
                    kFunclistUI.UpdateFamilyRedPoint();
                }
            }
        }

        /// <summary>
        /// 请求刷新申请者列表
        /// </summary>
        public void OnClickRefreshListButton()
        {
            // The request and the on-screen notice both happen immediately. The list itself
            // updates when _OnGetRecruitList receives the reply.
            FamilyMsgSender.RequestGetRecruitList(ENMFamilyRecruitListType.ENM_RECRUIT_LIST_TYPE_APPLY);
            IGameTextManager kGameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (kGameTextManager != null)
            {
                kGameTextManager.ShowGameText(ENMGameTextID.TEXTID_FAMILY_REFRESH_LIST);
            }
        }

        /// <summary>
        /// 请求清空申请者列表
        /// </summary>
        public void OnClickClearListButton()
        {
            // Both messages are sent back to back. The refreshed applicant list comes in through
            // _OnGetRecruitList.
            FamilyMsgSender.RequestClearApplyList();
            FamilyMsgSender.RequestGetRecruitList(ENMFamilyRecruitListType.ENM_RECRUIT_LIST_TYPE_APPLY);
        }

        /// <summary>
        /// 请求设置招募状态
        /// </summary>
        public void OnReqSetRecruitState(int index, string showedString)
        {
            // Index 0 maps to manual, 1 to auto and 2 to off. Any other index keeps the manual
            // default. This mapping must stay the inverse of the one in _SetRecruitStatComboBox
            // and must match the combo box's item order.
            ENMFamilyRecruitType stat = ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_MANUAL;
            switch(index)
            {
                case 0:
                    stat = ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_MANUAL;
                    break;
                case 1:
                    stat = ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_AUTO;
                    break;
                case 2:
                    stat = ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_OFF;
                    break;
            }
            FamilyMsgSender.RequestSetFamilyRecruitStat(stat);
        }

        /// <summary>
        /// 请求设置加入帮派的等级要求
        /// </summary>
        public void OnReqSetApplyLevel(int index, string showedString)
        {
            // The shown text is one of the numeric strings built in Start, so "50" is sent as 50.
            // A non-numeric string would make int.Parse throw.
            int level = int.Parse(showedString);
            FamilyMsgSender.RequestSetJoinFamilyLevelLimit(level);
        }

        /// <summary>
        /// 搜索玩家选择项改变
        /// </summary>
        public void OnSearchPlayerToggleValChanged(bool check)
        {
            // Unity's Toggle raises onValueChanged only when isOn actually changes. An already-on
            // AroundToggle is therefore handled by calling OnAroundToggleValChanged directly, so
            // the nearby list is still requested.
            if (check)
            {
                if (AroundToggle != null)
                {
                    if (AroundToggle.isOn)
                    {
                        OnAroundToggleValChanged(true);
                    }
                    else
                    {
                        AroundToggle.isOn = true;
                    }
                }
            }
        }

        /// <summary>
        /// "附近"选择项改变回调
        /// </summary>
        public void OnAroundToggleValChanged(bool check)
        {
            if (check)
            {
                // The result reaches the panel through _OnGetRecruitList and is shown by
                // UpdateSearchPlayerUI when SearchPlayerToggle is on.
                FamilyMsgSender.RequestGetRecruitList(ENMFamilyRecruitListType.ENM_RECRUIT_LIST_TYPE_NEAR);
            }
            else
            {
                // When the toggle turns off, only the "no players" note is hidden. The cached
                // recruit list and the scroll content are left as they are.
                if (NoteText != null)
                {
                    if (NoteText.gameObject.activeSelf)
                    {
                        NoteText.gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// "可招募玩家"选择项改变回调
        /// </summary>
        public void OnCanRecruitToggleValChanged(bool check)
        {
            if (check)
            {
                FamilyMsgSender.RequestGetRecruitList(ENMFamilyRecruitListType.ENM_RECRUIT_LIST_TYPE_ONLINE);
            }
        }

        /// <summary>
        /// 根据职位排序回调
        /// </summary>
        public void OnClickSortByOfficialPosBtn(YLSortButtonHelper.eSortType type)
        {
            // No sorting happens until UpdateMemberListUI has filled the cache. For a type other
            // than Sequence, the arguments are swapped, which reverses the whole order including
            // the tie-breakers. For example, the highest official-position value then comes first.
            if (m_lstFamilyMemberList != null)
            {
                if (type == YLSortButtonHelper.eSortType.Sequence)
                {
                    m_lstFamilyMemberList.Sort(_SortByOfficialPos);
                }
                else
                {
                    m_lstFamilyMemberList.Sort((FamilyMemberInfo a, FamilyMemberInfo b) =>
                    {
                        return _SortByOfficialPos(b, a);
                    });
                }
                if (MemberScrollContent != null)
                {
                    MemberScrollContent.ResetData<FamilyMemberInfo>(m_lstFamilyMemberList);
                }
            }
        }

        /// <summary>
        /// 根据等级排序回调
        /// </summary>
        public void OnClickSortByLevelBtn(YLSortButtonHelper.eSortType type)
        {
            if (m_lstFamilyMemberList != null)
            {
                if (type == YLSortButtonHelper.eSortType.Sequence)
                {
                    // List.Sort is not stable, so members that compare equal on every key may swap
                    // places between sorts.
                    m_lstFamilyMemberList.Sort(_SortByLevel);
                }
                else
                {
                    m_lstFamilyMemberList.Sort((FamilyMemberInfo a, FamilyMemberInfo b) =>
                    {
                        return _SortByLevel(b, a);
                    });
                }
                if (MemberScrollContent != null)
                {
                    MemberScrollContent.ResetData<FamilyMemberInfo>(m_lstFamilyMemberList);
                }
            }
        }

        /// <summary>
        /// 根据贡献值排序回调
        /// </summary>
        public void OnClickSortByContributeBtn(YLSortButtonHelper.eSortType type)
        {
            if (m_lstFamilyMemberList != null)
            {
                if (type == YLSortButtonHelper.eSortType.Sequence)
                {
                    m_lstFamilyMemberList.Sort(_SortByContribute);
                }
                else
                {
                    m_lstFamilyMemberList.Sort((FamilyMemberInfo a, FamilyMemberInfo b) =>
                    {
                        return _SortByContribute(b, a);
                    });
                }
                if (MemberScrollContent != null)
                {
                    MemberScrollContent.ResetData<FamilyMemberInfo>(m_lstFamilyMemberList);
                }
            }
        }

        /// <summary>
        /// 根据战力值排序回调
        /// </summary>
        public void OnClickSortByPowerBtn(YLSortButtonHelper.eSortType type)
        {
            if (m_lstFamilyMemberList != null)
            {
                if (type == YLSortButtonHelper.eSortType.Sequence)
                {
                    m_lstFamilyMemberList.Sort(_SortByPower);
                }
                else
                {
                    m_lstFamilyMemberList.Sort((FamilyMemberInfo a, FamilyMemberInfo b) =>
                    {
                        return _SortByPower(b, a);
                    });
                }
                if (MemberScrollContent != null)
                {
                    MemberScrollContent.ResetData<FamilyMemberInfo>(m_lstFamilyMemberList);
                }
            }
        }
        
        /// <summary>
        /// 根据在线状况排序回调
        /// </summary>
        public void OnClickSortByOnlineStatBtn(YLSortButtonHelper.eSortType type)
        {
            if (m_lstFamilyMemberList != null)
            {
                if (type == YLSortButtonHelper.eSortType.Sequence)
                {

                    m_lstFamilyMemberList.Sort(_SortByOnlineStat);
                }
                else
                {
                    m_lstFamilyMemberList.Sort((FamilyMemberInfo a, FamilyMemberInfo b) =>
                    {
                        return _SortByOnlineStat(b, a);
                    });
                }
                if (MemberScrollContent != null)
                {
                    MemberScrollContent.ResetData<FamilyMemberInfo>(m_lstFamilyMemberList);
                }
            }
        }

        /// <summary>
        /// Works like the other sort callbacks: it sorts by title level, highest first, when the
        /// type is Sequence; other types swap the comparer's arguments to reverse the order.
        /// </summary>
        public void OnClickTitleLevelSortBtn(YLSortButtonHelper.eSortType type)
        {
            if (m_lstFamilyMemberList != null)
            {
                if (type == YLSortButtonHelper.eSortType.Sequence)
                {
                    m_lstFamilyMemberList.Sort(_SortByTitleLevel);
                }
                else
                {
                    m_lstFamilyMemberList.Sort((FamilyMemberInfo a, FamilyMemberInfo b) =>
                    {
                        return _SortByTitleLevel(b, a);
                    });
                }
                if (MemberScrollContent != null)
                {
                    MemberScrollContent.ResetData<FamilyMemberInfo>(m_lstFamilyMemberList);
                }
            }
        }

        /// <summary>
        /// Maps manual, auto and off to combo indexes 0, 1 and 2. Any other value shows index 0.
        /// </summary>
        private void _SetRecruitStatComboBox(ENMFamilyRecruitType stat)
        {
            if(RecruitStatComboBox != null)
            {
                int index = 0;
                switch(stat)
                {
                    case ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_MANUAL:
                        index = 0;
                        break;
                    case ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_AUTO:
                        index = 1;
                        break;
                    case ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_OFF:
                        index = 2;
                        break;
                }
                RecruitStatComboBox.OnShowItem(index);
            }
            if (ApplyLevelComboBox != null)
            {
                // The apply-level dropdown is closed on every recruit-state sync, so a list left
                // open does not stay visible while the combo box is being greyed.
                ApplyLevelComboBox.ShowDowsList(false);
                // The apply level can be edited only under manual recruiting. Auto and off both
                // grey out and lock the combo box.
                if (stat != ENMFamilyRecruitType.ENM_FAMILY_RECRUIT_TYPE_MANUAL)
                {
                    UI_Utl.SetButtonGrey(ApplyLevelComboBox.gameObject, true, null);
                    ApplyLevelComboBox.interactable = false;
                }
                else
                {
                    UI_Utl.SetButtonGrey(ApplyLevelComboBox.gameObject, false, null);
                    // When m_kFamilySys is still null (before Start), the combo box is left
                    // enabled; otherwise it follows the recruit right.
                    ApplyLevelComboBox.interactable = m_kFamilySys == null || m_kFamilySys.IfHasRight(ENMFamilyRight.RECRUITE);
                }
            }
        }
    }
}
