/*
 * Runs the team hall window, which has four tabs: the player's own team, nearby teams, nearby
 * players and recruiting teams. OpenUI asks the UI system to load the window and passes a packed
 * parameter struct, and _OnTeamMainUILoaded uses it to turn on the requested tab. Turning a tab on
 * sends a request through TeamMsgSender. The public Set* methods store the reply data, and the
 * Update* methods redraw the matching scroll list. Row toggles store the selected list index in
 * the m_iCur* fields, and those fields decide which action buttons are enabled. Team system events
 * registered in Awake keep the member slots current until OnDestroy removes the handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Most serialized references are null-checked before use, so a panel or button left unassigned
    /// in the prefab is usually skipped rather than failing.
    /// </summary>
    public class TeamMainUI : MonoBehaviour
    {
        #region  Public Fields

        /// <summary>
        /// These four tab toggles are meant to drive the On*ToggleValueChanged handlers below,
        /// which show or hide the matching panel and clear or request data.
        /// </summary>
        public Toggle MyTeamToggle;
        public Toggle AroundTeamToggle;
        public Toggle AroundPlayerToggle;
        public Toggle FindTeamToggle;

        public GameObject MyTeamPanelGO;
        /// <summary>
        /// Member slots are indexed by the member's position after sorting. Only slots that exist
        /// and are non-null are touched, and the hide loops stop at index 4.
        /// </summary>
        public TeamMemberItemUI[] TeamMemberItemUIList;
        public GameObject ExitTeamButtonGO;

        public GameObject AroundTeamPanelGO;
        /// <summary>
        /// The scroll list calls back into _SetAroundTeamItem for each row it builds.
        /// UpdateAroundTeamUI fills it with a string array per team.
        /// </summary>
        public YLScrollList AroundTeamScrollList;
        public Button AroundTeamApplyButton;
        /// <summary>
        /// Despite its name, this label is rewritten by _UpdateAroundPlayerButtons to switch
        /// between invite wording and apply wording. It is only written when
        /// AroundPlayerInviteTeamButton is also assigned.
        /// </summary>
        public Text TextOnAroundTeamApplyBtn;
        public Button AroundTeamQuickTeamButton;

        public GameObject AroundPlayerPanelGO;
        public YLScrollList AroundPlayerScrollList;
        public Button AroundPlayerInviteTeamButton;
        public Button AroundPlayerQuickTeamButton;

        public GameObject RecruitingTeamPanelGO;
        public YLScrollList RecruitingTeamScrollList;
        public Button RecruitingTeamApplyButton;
        public Button RecruitingTeamQuickTeamButton;

        /// <summary>
        /// Start sets its initial state from the team system's auto-team flag.
        /// OnAutoTeamToggleValueChanged sends each change to the server.
        /// </summary>
        public Toggle AutoTeamToggle;

        #endregion

        #region  Private Fields

        /// <summary>
        /// 寻找附近队伍面板选中的队伍在列表中索引
        /// </summary>
        private int m_iCurAroundTeamIndex = -1;

        /// <summary>
        /// 队伍列表队伍已经拥有队伍文本颜色
        /// </summary>
        private readonly Color m_HaveTeamColor = new Color(1f, 232/255f, 191/255f);

        /// <summary>
        /// 队伍列表队伍没有队伍文本颜色
        /// </summary>
        private readonly Color m_NoTeamColor = new Color(6/255f, 255/255f, 0/255f);
        /// <summary>
        /// 寻找附近玩家面板选中的玩家在列表中索引
        /// </summary>
        int m_iCurAroundPlayerIndex = -1;

        /// <summary>
        /// 招募队伍面板选中的队伍在列表中索引
        /// </summary>
        private int m_iCurRecruitingTeamIndex = -1;

        /// <summary>
        /// 寻找附近队伍队伍列表
        /// </summary>
        List<net.NearTeamInfo> m_lstAroundTeam = new List<net.NearTeamInfo>();

        /// <summary>
        /// 寻找附近玩家列表
        /// </summary>
        List<net.TeamNearPlayerInfo> m_lstAroundPlayer = new List<net.TeamNearPlayerInfo>();

        /// <summary>
        /// 招募队伍列表
        /// </summary>
        List<net.CSRecruitTeamNode> m_lstRecruitingTeam = new List<net.CSRecruitTeamNode>();

        /// <summary>
        /// 寻找附近玩家面板快速组队标记
        /// </summary>
        private bool m_bAroundPlayerQuickTeamingFlag = false;
        #endregion

        #region  Methods

        /// <summary>
        /// 获取组队大厅UI
        /// </summary>
        /// <returns></returns>
        public static TeamMainUI GetTeamMainUI()
        {
            // Returns null in three cases: the UI system service is missing, the window is not
            // currently loaded, or the loaded object has no TeamMainUI component. Callers must
            // check for null before use.
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                GameObject go = uiSys.GetUI(UIID.UIID_TeamMainUI);
                if (go != null)
                {
                    return go.GetComponent<TeamMainUI>();
                }
            }

            return null;
        }
        void Awake()
        {
            // The three handlers are only registered if the TeamSys singleton already exists when
            // this component wakes. OnDestroy removes the same three, so a window created before
            // TeamSys exists never receives member, level or name updates.
            if (Singleton<TeamSys>.Instance != null)
            {
                Singleton<TeamSys>.Instance.onTeamMemberChangeEvent.RegisterHandler(UpdateUI);
                Singleton<TeamSys>.Instance.eventOnTeamMemberLevelChange.RegisterHandler(_SetMemberLevel);
                Singleton<TeamSys>.Instance.eventOnTeamMemberNameChange.RegisterHandler(_SetMemberName);
            }
        }
        void Start()
        {
            // 初始化UI
            if (AutoTeamToggle != null)
            {
                // The toggle starts from the team system's stored flag. In Unity, setting isOn to
                // a different value raises onValueChanged, so if OnAutoTeamToggleValueChanged is
                // hooked to this toggle, this line also sends the setting back to the server.
                AutoTeamToggle.isOn = (GameKernel.Get(EServiceType.TeamSys) as ITeamSys).GetAutoTeamFlag();
            }
            if (AroundTeamApplyButton != null)
            {
                // Each apply or invite button starts grey because every selected index starts at
                // -1, meaning no row is picked yet.
                UI_Utl.SetButtonGrey(AroundTeamApplyButton.gameObject, true);
            }
            if (AroundTeamScrollList != null)
            {
                // Removing the handler before adding it leaves exactly one subscription, even if
                // the handler was already attached.
                AroundTeamScrollList.SetItemEvent -= _SetAroundTeamItem;
                AroundTeamScrollList.SetItemEvent += _SetAroundTeamItem;
            }
            if (AroundPlayerInviteTeamButton != null)
            {
                UI_Utl.SetButtonGrey(AroundPlayerInviteTeamButton.gameObject, true);
            }
            if (AroundPlayerScrollList != null)
            {
                AroundPlayerScrollList.SetItemEvent -= _SetAroundPlayerItem;
                AroundPlayerScrollList.SetItemEvent += _SetAroundPlayerItem;
            }
            if (RecruitingTeamApplyButton != null)
            {
                UI_Utl.SetButtonGrey(RecruitingTeamApplyButton.gameObject, true);
            }
            if (RecruitingTeamScrollList != null)
            {
                RecruitingTeamScrollList.SetItemEvent -= _SetRecruitTeamItem;
                RecruitingTeamScrollList.SetItemEvent += _SetRecruitTeamItem;
            }

            if (MyTeamToggle != null)
            {
                // Setting isOn only raises the toggle's event when the value actually changes.
                // UpdateMembersUI is therefore called directly, so the member slots are filled
                // even when the toggle was already on.
                MyTeamToggle.isOn = true;
                UpdateMembersUI();
            }
        }

        void OnDestroy()
        {
            // Handlers are removed in the reverse order of registration, and only if the singleton
            // still exists at destroy time.
            if (Singleton<TeamSys>.Instance != null)
            {
                Singleton<TeamSys>.Instance.eventOnTeamMemberNameChange.UnregisterHandler(_SetMemberName);
                Singleton<TeamSys>.Instance.eventOnTeamMemberLevelChange.UnregisterHandler(_SetMemberLevel);
                Singleton<TeamSys>.Instance.onTeamMemberChangeEvent.UnregisterHandler(UpdateUI);
            }
            MyTeamToggle = null;
            AroundTeamToggle = null;
            AroundPlayerToggle = null;
            FindTeamToggle = null;

            MyTeamPanelGO = null;
            ExitTeamButtonGO = null;
            AroundTeamPanelGO = null;
            AroundTeamScrollList = null;
            AroundTeamApplyButton = null;
            TextOnAroundTeamApplyBtn = null;
            AroundTeamQuickTeamButton = null;
            AroundPlayerPanelGO = null;
            AroundPlayerScrollList = null;
            AroundPlayerInviteTeamButton = null;
            AroundPlayerQuickTeamButton = null;
            RecruitingTeamPanelGO = null;
            RecruitingTeamScrollList = null;
            RecruitingTeamApplyButton = null;
            RecruitingTeamQuickTeamButton = null;
            AutoTeamToggle = null;
            // Each slot entry is cleared before the array reference itself is dropped.
            if (TeamMemberItemUIList != null)
            {
                for (int i = 0; i < TeamMemberItemUIList.Length; i++)
                {
                    TeamMemberItemUIList[i] = null;
                }
                TeamMemberItemUIList = null;
            }
            
        }
        /// <summary>
        /// 打开界面
        /// </summary>
        /// <param name="openType">面板类型</param>
        /// <param name="onUILoadedEvent">回调函数</param>
        /// <param name="paras">回调函数参数</param>
        public static void OpenUI(enmTeamMainUIOpenType openType, Action<GameObject, object> onUILoadedEvent = null, object paras = null)
        {
            // The tab type, the caller's callback and its argument are packed into one struct. The
            // struct travels through ReqLoadUI as the user parameter and comes back to
            // _OnTeamMainUILoaded once the window's GameObject exists.
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                TeamMainUIOpenPara mainUIOpenPara = new TeamMainUIOpenPara();
                mainUIOpenPara.openType = openType;
                mainUIOpenPara.onUILoadedEvent = onUILoadedEvent;
                mainUIOpenPara.para = paras;
                uiSys.ReqLoadUI(UIID.UIID_TeamMainUI, null, null, UILayer.UILayer_Illegal, _OnTeamMainUILoaded, mainUIOpenPara);
            }
        }
        /// <summary>
        /// 界面加载完成
        /// </summary>
        /// <param name="para">加载参数</param>
        /// <param name="go">加载出来的GameObject</param>
        private static void _OnTeamMainUILoaded(object para, GameObject go)
        {
            // The cast relies on OpenUI having packed a TeamMainUIOpenPara. The tab is chosen by
            // turning its toggle on, and that toggle's handler then shows the panel and sends the
            // data request.
            TeamMainUIOpenPara oParams = (TeamMainUIOpenPara)para;
            enmTeamMainUIOpenType openType = oParams.openType;
            TeamMainUI mainUI = go.GetComponent<TeamMainUI>();
            switch (openType)
            {
                case enmTeamMainUIOpenType.MyTeam:
                    if (mainUI.MyTeamToggle != null)
                    {
                        mainUI.MyTeamToggle.isOn = true;
                    }
                    break;

                case enmTeamMainUIOpenType.AroundTeam:
                    if (mainUI.AroundTeamToggle != null)
                    {
                        mainUI.AroundTeamToggle.isOn = true;
                    }
                    break;

                case enmTeamMainUIOpenType.AroundPlayer:
                    if (mainUI.AroundPlayerToggle != null)
                    {
                        mainUI.AroundPlayerToggle.isOn = true;
                    }
                    break;

                case enmTeamMainUIOpenType.RecruitTeam:
                    if (mainUI.FindTeamToggle != null)
                    {
                        mainUI.FindTeamToggle.isOn = true;
                    }
                    break;

                // Any open type not listed above falls back to the own-team tab.
                default:
                    if (mainUI.MyTeamToggle != null)
                    {
                        mainUI.MyTeamToggle.isOn = true;
                    }
                    break;
            }

            // The caller's callback runs only after the tab has been selected, and it receives the
            // loaded object plus the caller's own argument.
            if (oParams.onUILoadedEvent != null)
            {
                oParams.onUILoadedEvent(go, oParams.para);
            }
        }
        public void UpdateUI()
        {
            // Called on every team member change event. Only panels currently active in the
            // hierarchy are redrawn. A hidden panel is refreshed when its tab is next turned on.
            if (MyTeamPanelGO.activeInHierarchy)
            {
                UpdateMembersUI();
            }
            if (AroundTeamPanelGO.activeInHierarchy)
            {
                UpdateAroundTeamUI();
            }
            if (AroundPlayerPanelGO.activeInHierarchy)
            {
                UpdateAroundPlayerUI();
            }
            if (RecruitingTeamPanelGO.activeInHierarchy)
            {
                UpdateRecruitingTeamUI();
            }

        }

        /// <summary>
        /// 刷新我的队伍界面成员信息
        /// </summary>
        public void UpdateMembersUI()
        {
            // The member list comes from the team system and is sorted in place with
            // TeamSys.SortCompare, so slot i shows sorted member i. For example, 3 members fill
            // slots 0 to 2, hide slots 3 and 4, and show the exit button.
            List<net.TeamMemberInfo> lstMember = GameKernel.Get<ITeamSys>(EServiceType.TeamSys).GetMyTeam();
            if (lstMember != null)
            {
                TeamSys.InsertionSort(lstMember, TeamSys.SortCompare);

                for (int i = 0; i < lstMember.Count; i++)
                {
                    if (TeamMemberItemUIList != null && i < TeamMemberItemUIList.Length 
                        && TeamMemberItemUIList[i] != null)
                    {
                        TeamMemberItemUIList[i].gameObject.SetActive(true);
                        TeamMemberItemUIList[i].Init(lstMember[i]);
                    }
                }
                // The loop starts at the member count, so the slots after the last member are
                // hidden up to index 4. Any slots past index 4 are left unchanged.
                for (int i = lstMember.Count; i < 5; i++)
                {
                    if (TeamMemberItemUIList != null && i < TeamMemberItemUIList.Length 
                        && TeamMemberItemUIList[i] != null)
                    {
                        TeamMemberItemUIList[i].gameObject.SetActive(false);
                    }
                }
                if (ExitTeamButtonGO != null)
                {
                    // An empty member list hides the exit button, because the player has no team
                    // to leave.
                    if(lstMember.Count == 0)
                    {
                        ExitTeamButtonGO.SetActive(false);
                    }
                    else
                    {
                        ExitTeamButtonGO.SetActive(true);
                    }
                }
            }
            else
            {
                // A null member list is handled like having no team: all five slots and the exit
                // button are hidden.
                for (int i = 0; i < 5; i++)
                {
                    if (TeamMemberItemUIList != null && i < TeamMemberItemUIList.Length 
                        && TeamMemberItemUIList[i] != null)
                    {
                        TeamMemberItemUIList[i].gameObject.SetActive(false);
                    }
                }
                if (ExitTeamButtonGO != null)
                {
                    ExitTeamButtonGO.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 刷新我的队伍界面单个成员信息
        /// </summary>
        /// <param name="ullRoleID">成员ID</param>
        public void UpdateOneMember(UInt64 ullRoleID)
        {
            // The new value itself is not used. The member's full record is read again from the
            // team system, and only the first slot whose roleID matches is re-initialised. Nothing
            // happens if the member is not found or no slot matches.
            ITeamSys teamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (teamSys != null)
            {
                net.TeamMemberInfo memberData = teamSys.GetMemberByRoleId(ullRoleID);
                if (memberData != null && TeamMemberItemUIList != null)
                {
                    for (int i = 0; i < TeamMemberItemUIList.Length; i++)
                    {
                        if (TeamMemberItemUIList[i].roleID == ullRoleID)
                        {
                            TeamMemberItemUIList[i].Init(memberData);
                            break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 队伍成员等级改变事件处理
        /// </summary>
        /// <param name="ullRoleID">成员ID</param>
        /// <param name="iLevel">新的等级</param>
        void _SetMemberLevel(ulong ullRoleID, int iLevel)
        {
            // The level argument is ignored. UpdateOneMember reloads the whole member record
            // instead.
            UpdateOneMember(ullRoleID);
        }

        /// <summary>
        /// 队伍成员改名事件处理
        /// </summary>
        /// <param name="ullRoleID">成员ID</param>
        /// <param name="szName">新的名字</param>
        void _SetMemberName(ulong ullRoleID, string szName)
        {
            // As with level changes, the name argument is ignored and the member is reloaded from
            // the team system.
            UpdateOneMember(ullRoleID);
        }

        /// <summary>
        /// 设置寻找附近队伍队伍列表
        /// </summary>
        /// <param name="data">数据</param>
        public void SetAroundTeam(net.CSTeamGetNearTeamRes data)
        {
            // The stored list is replaced, not merged. Only the first iTeamCnt entries of the
            // reply array are copied, so the count must not exceed the array length.
            m_lstAroundTeam.Clear();
            for (int i = 0; i < data.iTeamCnt; i++)
            {
                m_lstAroundTeam.Add(data.astNearTeamInfo[i]);
            }
        }

        /// <summary>
        /// 刷新寻找附近队伍界面
        /// </summary>
        public void UpdateAroundTeamUI()
        {
            // The comparator places teams with fewer than 5 members before full teams, and returns
            // 0 within each group. For counts [5, 2, 5, 3], the teams with 2 and 3 members end up
            // ahead of both full teams.
            SortUtl.InsertionSort<net.NearTeamInfo>(m_lstAroundTeam, delegate (net.NearTeamInfo a, net.NearTeamInfo b)
            {
                if (a.iMemberCnt == 5 && b.iMemberCnt < 5)
                {
                    return 1;
                }
                if (a.iMemberCnt < 5 && b.iMemberCnt == 5)
                {
                    return -1;
                }
                return 0;
            });
            if (AroundTeamScrollList != null)
            {
                AroundTeamScrollList.UpdateScrollRectList<net.NearTeamInfo>(m_lstAroundTeam, _GetAroundTeamParas);
                // After the rows are rebuilt, every row toggle is switched off so that no row
                // looks selected.
                Toggle[] togArr = AroundTeamScrollList.GetComponentsInChildren<Toggle>();
                foreach (Toggle tog in togArr)
                {
                    tog.isOn = false;
                }
            }
            _UpdateAroundTeamButtons();
        }
        private void _UpdateAroundTeamButtons()
        {
            if (AroundTeamQuickTeamButton != null)
            {
                // The quick-team button is greyed while the player already has a team. The apply
                // button is enabled only when a row is selected and the player has no team.
                UI_Utl.SetButtonGrey(AroundTeamQuickTeamButton.gameObject, Singleton<TeamSys>.Instance.ifHasTeam);
            }
            if (AroundTeamApplyButton != null) {
                if (m_iCurAroundTeamIndex > -1 && Singleton<TeamSys>.Instance.ifHasTeam==false) {
                    UI_Utl.SetButtonGrey(AroundTeamApplyButton.gameObject, false);
                }
                else {
                    UI_Utl.SetButtonGrey(AroundTeamApplyButton.gameObject, true);
                }
            }
        }

        /// <summary>
        /// Builds the five column strings for one nearby-team row: the leader name with a suffix,
        /// "members / 5", the activity name, the leader's country and the recruit text. The
        /// activity column stays null when no recruit config matches iActID, and a null info gives
        /// an empty array.
        /// </summary>
        private string[] _GetAroundTeamParas(net.NearTeamInfo info)
        {
            if (info == null)
            {
                return new string[0];
            }
            ITeamSys teamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            string[] paras = new string[5];
            // Name fields arrive as UTF-8 byte arrays and are converted to strings for display.
            paras[0] = StringUtility.UTF8BytesToString(ref info.szLeaderRoleName) + "的隊伍";
            paras[1] = info.iMemberCnt.ToString() + " / " + 5.ToString();
            bralevan.CTeamRecuritConfInfo config = teamSys.GetTeamRecuritConfInfoByID(info.iActID);
            if (config != null)
            {
                paras[2] = teamSys.GetCompressedBinString(config.ActName);
            }
            paras[3] = ActorUtility.GetCountryName((net.ENMCountryID)info.bLeaderCountryID);
            paras[4] = StringUtility.UTF8BytesToString(ref info.szRecruitInfo);

            return paras;
        }
        private void _SetAroundTeamItem(GameObject go, object obj, int index)
        {
            if (go != null)
            {
                Toggle tog = go.GetComponent<Toggle>();
                if (tog != null)
                {
                    UI_Utl.SetToggleFunc(tog, index, _OnAroundTeamItemValChanged);
                }
                // Row text defaults to the have-team colour. Only a team with fewer than 5 members
                // gets the no-team colour, so full teams keep the first colour. Every Text under
                // the row is recoloured.
                Color txtColor = m_HaveTeamColor;
                net.NearTeamInfo info = obj as net.NearTeamInfo;
                if (info != null && info.iMemberCnt < 5)
                {
                    txtColor = m_NoTeamColor;
                }
                Text[] txtArr = go.GetComponentsInChildren<Text>();
                foreach (Text txt in txtArr)
                {
                    txt.color = txtColor;
                }
            }
        }
        private void _OnAroundTeamItemValChanged(bool check, int index, Toggle tog)
        {
            if (check)
            {
                // The index is the row's position in m_lstAroundTeam as given by the scroll list.
                // Unchecking a row clears the selection back to -1 before the buttons are
                // re-evaluated.
                m_iCurAroundTeamIndex = index;
            }
            else
            {
                m_iCurAroundTeamIndex = -1;
            }
            _UpdateAroundTeamButtons();
        }
        /// <summary>
        /// 玩家申请队伍按键事件处理
        /// </summary>
        public void OnAroundTeamApplyBtnClicked()
        {
            // Nothing is sent unless the selection is a valid, non-null entry. If the selected
            // team is the player's own team, a game text is shown instead. Otherwise the request
            // carries the team leader's role ID.
            if (m_lstAroundTeam != null && m_iCurAroundTeamIndex > -1 && m_lstAroundTeam.Count > m_iCurAroundTeamIndex && m_lstAroundTeam[m_iCurAroundTeamIndex] != null)
            {
                System.UInt64 teamID = m_lstAroundTeam[m_iCurAroundTeamIndex].ullTeamID;
                ITeamSys teamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
                if (teamSys != null)
                {
                    if (teamID == teamSys.myTeamID)
                    {
                        IGameTextManager textMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                        textMgr.ShowGameText(ENMGameTextID.TEXTID_TEAM_CANT_APPLY_SELF_TEAM);
                    }
                    else
                    {
                        TeamMsgSender.RequestTeamInvitePlayerJoin(m_lstAroundTeam[m_iCurAroundTeamIndex].ullLeaerRoleID);
                    }
                }
            }
        }
        

        /// <summary>
        /// 设置寻找附近玩家玩家列表
        /// </summary>
        /// <param name="data">数据</param>
        public void SetAroundPlayer(net.CSTeamGetNearPlayerRes data)
        {
            // The list is replaced and only the first iPlayerCnt reply entries are copied.
            m_lstAroundPlayer.Clear();
            m_iCurAroundPlayerIndex = -1;
            // Only the first iPlayerCnt entries are copied. The selected index is reset, since a
            // previously chosen row may point at a different player.
            for (int i = 0; i < data.iPlayerCnt; i++)
            {
                m_lstAroundPlayer.Add(data.astTeamNearPlayerInfo[i]);
            }

        }

        /// <summary>
        /// 刷新寻找附近玩家界面
        /// </summary>
        public void UpdateAroundPlayerUI()
        {
            // Players are ordered by ascending bStatus. List.Sort is not stable, so players with
            // the same status can change places between refreshes.
            m_lstAroundPlayer.Sort( (a,b)=>{
                return a.bStatus.CompareTo(b.bStatus);
            } );
            if (AroundPlayerScrollList != null)
            {
                AroundPlayerScrollList.UpdateScrollRectList<net.TeamNearPlayerInfo>(m_lstAroundPlayer, _GetAroundPlayerParas);
            }
            _UpdateAroundPlayerButtons();
        }

        private void _UpdateAroundPlayerButtons()
        {
            if (AroundPlayerQuickTeamButton != null)
            {
                UI_Utl.SetButtonGrey(AroundPlayerQuickTeamButton.gameObject, Singleton<TeamSys>.Instance.ifHasTeam);
            }

            if (AroundPlayerInviteTeamButton != null && TextOnAroundTeamApplyBtn != null)
            {
                // The label defaults to invite wording, and selecting a player who has a team
                // switches it to apply wording. With no selection the button is grey. A selected
                // player without a team enables it, and a selected player with a team enables it
                // only if the player has no team of their own.
                string strOnBtn = "邀請入隊";
                if (m_iCurAroundPlayerIndex > -1)
                {
                    net.TeamNearPlayerInfo info = m_lstAroundPlayer[m_iCurAroundPlayerIndex];
                    if (info.bStatus != (byte)net.EnmNearPlayerTeamStatus.ENM_NEAR_PLAYER_TEAM_STATUS_NO_TEAM)
                    {
                        strOnBtn = "申請入隊";
                        UI_Utl.SetButtonGrey(AroundPlayerInviteTeamButton.gameObject, Singleton<TeamSys>.Instance.ifHasTeam);
                    }
                    else
                    {
                        UI_Utl.SetButtonGrey(AroundPlayerInviteTeamButton.gameObject, false);
                    }
                }
                else
                {
                    UI_Utl.SetButtonGrey(AroundPlayerInviteTeamButton.gameObject, true);
                }
                TextOnAroundTeamApplyBtn.text = strOnBtn;
            }

        }

        /// <summary>
        /// Builds the six column strings for one nearby-player row: name, level, power, job (from
        /// bWork), country, and a team-status label from GetPlayerTeamStatusName.
        /// </summary>
        private string[] _GetAroundPlayerParas(net.TeamNearPlayerInfo player)
        {
            string[] paras = new string[6];
            paras[0] = StringUtility.UTF8BytesToString(ref player.szRoleName);
            paras[1] = player.iLevel.ToString();
            paras[2] = player.iPower.ToString();
            paras[3] = ActorUtility.GetJobNameByWeaponType(player.bWork);
            paras[4] = ActorUtility.GetCountryName((net.ENMCountryID)player.bCountryID);
            paras[5] = GetPlayerTeamStatusName(player.bStatus);
            return paras;
        }
        private void _SetAroundPlayerItem(GameObject go, object obj, int index)
        {
            if (go != null)
            {
                net.TeamNearPlayerInfo info = obj as net.TeamNearPlayerInfo;
                Toggle tog = go.GetComponent<Toggle>();
                if (tog != null)
                {
                    UI_Utl.SetToggleFunc(tog, index, _OnAroundPlayerItemValChanged);
                }

				// Players who have a team get the have-team colour, and players without one get
				// the no-team colour.
				Color color =  info.bStatus != (byte)net.EnmNearPlayerTeamStatus.ENM_NEAR_PLAYER_TEAM_STATUS_NO_TEAM? m_HaveTeamColor : m_NoTeamColor;
                
                Text[] txtArr = go.GetComponentsInChildren<Text>();
                foreach (Text txt in txtArr)
                {
                    txt.color = color;
                }
            }
        }
        private void _OnAroundPlayerItemValChanged(bool check, int index, Toggle tog)
        {
            if (check)
            {
                m_iCurAroundPlayerIndex = index;
            }
            else
            {
                m_iCurAroundPlayerIndex = -1;
            }
            _UpdateAroundPlayerButtons();
        }
        /// <summary>
        /// The request carries the selected player's role ID. Nothing is sent without a valid
        /// selection.
        /// </summary>
        public void OnAroundPlayerTeamingBtnClicked()
        {
            if (m_lstAroundPlayer != null && m_iCurAroundPlayerIndex > -1 && m_lstAroundPlayer.Count > m_iCurAroundPlayerIndex && m_lstAroundPlayer[m_iCurAroundPlayerIndex] != null)
            {
                TeamMsgSender.RequestTeamInvitePlayerJoin(m_lstAroundPlayer[m_iCurAroundPlayerIndex].ullRoleID);
            }
        }
        /// <summary>
        /// 收到附近队伍响应时，如果快速组队标记设置，进行快速组队
        /// </summary>
        public void HandleAroundPlayerQuickTeaming()
        {
            // The flag is set by OnAroundPlayerQuickTeamingBtnClicked. Quick join reads
            // m_lstAroundTeam, so the new team list must already be stored when this runs. The
            // flag is cleared afterwards so later nearby-team replies do not repeat the quick
            // join.
            if (m_bAroundPlayerQuickTeamingFlag)
            {
                OnAroundTeamQuickTeamingBtnClicked();
                m_bAroundPlayerQuickTeamingFlag = false;
            }
        }
        /// <summary>
        /// 设置招募队伍队伍列表
        /// </summary>
        /// <param name="data">数据</param>
        public void SetRecruitingTeam(net.CSTeamGetRecruitListRes data)
        {
            // Same replace-and-copy pattern as the other lists, limited to the first iListCnt
            // entries.
            m_lstRecruitingTeam.Clear();
            for (int i = 0; i < data.iListCnt; i++)
            {
                m_lstRecruitingTeam.Add(data.astRecruitList[i]);
            }
        }

        /// <summary>
        /// 刷新招募队伍界面
        /// </summary>
        public void UpdateRecruitingTeamUI()
        {
            // Unlike the nearby lists, recruiting teams are drawn in the order received, with no
            // sort.
            if (RecruitingTeamScrollList != null)
            {
                RecruitingTeamScrollList.UpdateScrollRectList<net.CSRecruitTeamNode>(m_lstRecruitingTeam, _GetRecruitTeamParas);
            }
        }

        /// <summary>
        /// Follows the same rules as the nearby-team buttons. Quick join is grey while in a team,
        /// and apply needs both a selected row and no team.
        /// </summary>
        private void _UpdateRecruitingTeamButtons()
        {
            if (RecruitingTeamQuickTeamButton != null)
            {
                UI_Utl.SetButtonGrey(RecruitingTeamQuickTeamButton.gameObject, Singleton<TeamSys>.Instance.ifHasTeam);
            }

            if (RecruitingTeamApplyButton != null) {
                if (m_iCurRecruitingTeamIndex > -1 && Singleton<TeamSys>.Instance.ifHasTeam == false) {
                    UI_Utl.SetButtonGrey(RecruitingTeamApplyButton.gameObject, false);
                }
                else {
                    UI_Utl.SetButtonGrey(RecruitingTeamApplyButton.gameObject, true);
                }
            }
        }

        /// <summary>
        /// Builds the five column strings for one recruiting row: the leader name with a suffix,
        /// the leader's level, "members / 5", the activity name (null when no config matches) and
        /// the recruit text.
        /// </summary>
        private string[] _GetRecruitTeamParas(net.CSRecruitTeamNode info)
        {
            if (info == null)
            {
                return new string[0];
            }
            ITeamSys teamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;

            string[] paras = new string[5];
            paras[0] = StringUtility.UTF8BytesToString(ref info.szLeaderRoleName) + "的隊伍";
            paras[1] = info.iLeaderLevel.ToString();
            paras[2] = info.iMemberCnt.ToString() + " / " + 5.ToString();

            bralevan.CTeamRecuritConfInfo config = teamSys.GetTeamRecuritConfInfoByID(info.iActID);
            if (config != null)
            {
                paras[3] = teamSys.GetCompressedBinString(config.ActName);
            }
            paras[4] = StringUtility.UTF8BytesToString(ref info.szRecruitInfo);

            return paras;
        }
        /// <summary>
        /// This only hooks the row toggle. Unlike the other two lists, recruiting rows are not
        /// recoloured.
        /// </summary>
        private void _SetRecruitTeamItem(GameObject go, object obj, int index)
        {
            if (go != null)
            {
                Toggle tog = go.GetComponent<Toggle>();
                if (tog != null)
                {
                    UI_Utl.SetToggleFunc(tog, index, _OnRecruitTeamItemValChanged);
                }
            }
        }
        /// <summary>
        /// The selected index is stored, or cleared to -1 when the row is unchecked, and then the
        /// buttons are re-evaluated.
        /// </summary>
        private void _OnRecruitTeamItemValChanged(bool check, int index, Toggle tog)
        {
            if (check)
            {
                m_iCurRecruitingTeamIndex = index;
            }
            else
            {
                m_iCurRecruitingTeamIndex = -1;
            }
            _UpdateRecruitingTeamButtons();
        }
        /// <summary>
        /// 玩家申请队伍按键事件处理
        /// </summary>
        public void OnRecruitingTeamApplyBtnClicked()
        {
            // The request carries the selected team's leader role ID. Unlike the nearby-team
            // apply, there is no check against the player's own team here.
            if (m_lstRecruitingTeam != null && m_iCurRecruitingTeamIndex > -1 && m_lstRecruitingTeam.Count > m_iCurRecruitingTeamIndex  && m_lstRecruitingTeam[m_iCurRecruitingTeamIndex] != null)
            {
                TeamMsgSender.RequestTeamInvitePlayerJoin(m_lstRecruitingTeam[m_iCurRecruitingTeamIndex].ullLeaderRoleID);
            }
        }

        /// <summary>
        /// 打开组队招募界面事件处理
        /// </summary>
        public void OnLoadTeamRecruitUIBtnClicked()
        {
            // Without a team, the recruit window opens with argument 0. With a team, the view
            // switches to the nearby-players tab instead.
            ITeamSys teamSys = GameKernel.Get<ITeamSys>(EServiceType.TeamSys);
            if (teamSys != null)
            {
                if (teamSys.ifHasTeam == false)
                {
                    TeamRecruitUI.OpenUI(0);
                }
                else
                {
                    if (AroundPlayerToggle != null)
                    {
                        AroundPlayerToggle.isOn = true;
                    }
                }
            }
        }
        public void OnClickExitTeamBtn()
        {
            TeamMsgSender.RequestTeamMemberLeaveTeam();
        }

        public void OnClosePanel()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_TeamMainUI, false);
            }
        }

        /// <summary>
        /// Turning the own-team tab on always reloads the member slots from the team system.
        /// </summary>
        public void OnMyTeamToggleValueChanged(bool check)
        {
            if (check)
            {
                if (MyTeamPanelGO != null)
                {
                    MyTeamPanelGO.SetActive(true);
                }
                UpdateMembersUI();
            }
            else
            {
                if (MyTeamPanelGO != null)
                {
                    MyTeamPanelGO.SetActive(false);
                }
            }
        }

        public void OnAroundTeamToggleValueChanged(bool check)
        {
            if (check)
            {
                // Turning the tab on only sends a request for data. Drawing happens in
                // UpdateAroundTeamUI once SetAroundTeam holds the reply.
                TeamMsgSender.RequestTeamGetNearTeam();
                if (AroundTeamPanelGO != null)
                {
                    AroundTeamPanelGO.SetActive(true);
                }
                if (AroundTeamQuickTeamButton != null)
                {
                    UI_Utl.SetButtonGrey(AroundTeamQuickTeamButton.gameObject, Singleton<TeamSys>.Instance.ifHasTeam);
                }
            }
            else
            {
                // Turning the tab off greys the apply button and clears the selection, so
                // reopening the tab starts with nothing selected.
                if (AroundTeamApplyButton != null)
                {
                    UI_Utl.SetButtonGrey(AroundTeamApplyButton.gameObject, true);
                }
                m_iCurAroundTeamIndex = -1;
                if (AroundTeamPanelGO != null)
                {
                    AroundTeamPanelGO.SetActive(false);
                }
            }
        }
        public void OnAroundPlayerToggleValueChanged(bool check)
        {
            if (check)
            {
                // Requests nearby players and shows the panel. The quick-team button is greyed if
                // the player already has a team.
                TeamMsgSender.RequestTeamGetNearPlayer();
                if (AroundPlayerPanelGO != null)
                {
                    AroundPlayerPanelGO.SetActive(true);
                }
                if (AroundPlayerQuickTeamButton != null)
                {
                    UI_Utl.SetButtonGrey(AroundPlayerQuickTeamButton.gameObject, Singleton<TeamSys>.Instance.ifHasTeam);
                }
            }
            else
            {
                // Turning the tab off unchecks every row toggle and clears the stored selection.
                // Unlike the other panel fields, AroundPlayerScrollList is used here without a
                // null check.
                Toggle[] togArr = AroundPlayerScrollList.GetComponentsInChildren<Toggle>();
                foreach (Toggle tog in togArr)
                {
                    tog.isOn = false;
                }
                m_iCurAroundPlayerIndex = -1;
                if (AroundPlayerPanelGO != null)
                {
                    AroundPlayerPanelGO.SetActive(false);
                }
            }
        }
        public void OnRecruitTeamToggleValueChanged(bool check)
        {
            if (check)
            {
                // The argument 0 is passed unchanged to the recruit-list request.
                TeamMsgSender.RequestTeamGetRecruitList(0);
                if (RecruitingTeamPanelGO != null)
                {
                    RecruitingTeamPanelGO.SetActive(true);
                }
                if (RecruitingTeamQuickTeamButton != null)
                {
                    UI_Utl.SetButtonGrey(RecruitingTeamQuickTeamButton.gameObject, Singleton<TeamSys>.Instance.ifHasTeam);
                }
            }
            else
            {
                // Turning the tab off clears all row toggles and the selected index before hiding
                // the panel.
                Toggle[] togArr = RecruitingTeamScrollList.GetComponentsInChildren<Toggle>();
                foreach (Toggle tog in togArr)
                {
                    tog.isOn = false;
                }
                m_iCurRecruitingTeamIndex = -1;
                if (RecruitingTeamPanelGO != null)
                {
                    RecruitingTeamPanelGO.SetActive(false);
                }
            }
        }

        public void OnAutoTeamToggleValueChanged(bool check)
        {
            // Each change of the toggle is sent to the server with the new value.
            TeamMsgSender.RequestSetPlayerAutoTeamStatus(check);
        }

        /// <summary>
        /// Takes the first min(10, Count) entries and keeps only those with fewer than 5 members.
        /// For counts [3, 5, 4], the teams at positions 0 and 2 are sent. If UpdateAroundTeamUI has
        /// run, non-full teams are already first.
        /// </summary>
        public void OnAroundTeamQuickTeamingBtnClicked()
        {
            //附近前10个未满队伍
            int count = m_lstAroundTeam.Count >= 10 ? 10 : m_lstAroundTeam.Count;
            List<net.FastJoinTeamList> temTeamsList = new List<net.FastJoinTeamList>();
            for (int i = 0; i < count; i++)
            {
                if (m_lstAroundTeam[i].iMemberCnt < 5)
                {
                    net.FastJoinTeamList teamInfo = new net.FastJoinTeamList();
                    if (m_lstAroundTeam[i] != null)
                    {
                        teamInfo.ullTeamID = m_lstAroundTeam[i].ullTeamID;
                        teamInfo.ullLeaderRoleID = m_lstAroundTeam[i].ullLeaerRoleID;
                    }                   
                    temTeamsList.Add(teamInfo);
                }
            }
            // The request is sent even if the list is empty, with 0 as the first argument (the
            // recruiting version passes 1), and the confirmation text is always shown.
            TeamMsgSender.RequestFastJoinTeam(0, temTeamsList);
            var textMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            textMgr.ShowGameText(ENMGameTextID.TEXTID_ALREADY_SEND_INVITE);
        }

        public void OnAroundPlayerQuickTeamingBtnClicked()
        {
            // The flag makes HandleAroundPlayerQuickTeaming run the nearby-team quick join once
            // the fresh nearby-team list arrives.
            m_bAroundPlayerQuickTeamingFlag = true;
            TeamMsgSender.RequestTeamGetNearTeam();
        }

        public void OnRecruitingTeamQuickTeamingBtnClicked()
        {
            //前10个招募队伍
            int count = m_lstRecruitingTeam.Count >= 10 ? 10 : m_lstRecruitingTeam.Count;
            List<net.FastJoinTeamList> temTeamsList = new List<net.FastJoinTeamList>();
            for (int i = 0; i < count; i++)
            {
                if (m_lstRecruitingTeam[i].iMemberCnt < 5)
                {
                    net.FastJoinTeamList teamInfo = new net.FastJoinTeamList();
                    if (m_lstRecruitingTeam[i] != null)
                    {
                        teamInfo.ullTeamID = m_lstRecruitingTeam[i].ullTeamID;
                        teamInfo.ullLeaderRoleID = m_lstRecruitingTeam[i].ullLeaderRoleID;
                    }
                    temTeamsList.Add(teamInfo);
                }
            }
            // The first argument is 1 here and 0 in the nearby-team version. As there, the
            // confirmation text is shown regardless of list size.
            TeamMsgSender.RequestFastJoinTeam(1, temTeamsList);
            var textMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            textMgr.ShowGameText(ENMGameTextID.TEXTID_ALREADY_SEND_INVITE);
        }

        /// <summary>
        /// Maps a nearby-player status byte to its display label. Any value outside the three known
        /// statuses gives an empty string.
        /// </summary>
        private string GetPlayerTeamStatusName(byte state)
        {
            switch ((net.EnmNearPlayerTeamStatus)state)
            {
                case net.EnmNearPlayerTeamStatus.ENM_NEAR_PLAYER_TEAM_STATUS_NO_TEAM:
                    return "無";
                case net.EnmNearPlayerTeamStatus.ENM_NEAR_PLAYER_TEAM_STATUS_TEAM_LEADER:
                    return "隊長";
                case net.EnmNearPlayerTeamStatus.ENM_NEAR_PLAYER_TEAM_STATUS_TEAM_MEMBER:
                    return "隊員";
                default:
                    return string.Empty;
            }
        }
        #endregion
        #region Nested Types
        /// <summary>
        /// Carries OpenUI's arguments through the UI system's load call as an object, until
        /// _OnTeamMainUILoaded casts it back.
        /// </summary>
        struct TeamMainUIOpenPara
        {
            public enmTeamMainUIOpenType openType;
            public Action<GameObject, object> onUILoadedEvent;
            public object para;
        }

        #endregion
    }
}
