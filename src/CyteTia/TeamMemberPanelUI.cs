/*
 * Runs the team panel beside the task UI. It shows up to four slots for the other team members, a
 * create-team button, and an open-team button whose label and target follow team size. A
 * per-member menu offers leadership transfer, kicking, sending flowers and breeding.
 * UpdateTeamStableUI rebuilds the whole panel from ITeamSys and is triggered by team-member
 * changes, game-state changes and OnEnable, while level, map and name changes refresh only the
 * matching slot through UpdateOneMember. While bTeamShield is set the team controls are hidden,
 * and shield type 2 fills the slots from the QunYing battle list instead. A slot click stores its
 * index, which the menu actions map back to a team member.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    /// <summary>
    /// 队伍面板的UI
    /// </summary>
    public class TeamMemberPanelUI : MonoBehaviour
    {
        /// <summary>
        /// Awake dereferences each of the first this-many entries of arrItemUI, so the array needs
        /// at least this many assigned items.
        /// </summary>
        private const int MAX_TEAM_MEMBER_NUM_EXCEPT_ME = 4;

        public GameObject MenuGO = null;
        public GameObject CreateTeamBtnGO = null;
        public GameObject OpenTeamBtnGO = null;
        public GameObject CloseMenuPanelGO = null;

        public Button TransBtn = null;
        public Button KickBtn = null;

        /// <summary>
        /// Slot i shows entry i + 1 of the sorted team list, so the first entry gets no slot.
        /// </summary>
        public TeamMemberPanelItemUI[] arrItemUI = new TeamMemberPanelItemUI[MAX_TEAM_MEMBER_NUM_EXCEPT_ME];
        
        /// <summary>
        /// Slot index from the last OnClickMember, -1 until a slot is clicked; the menu actions add
        /// one to it to get a team list index.
        /// </summary>
        int m_CurSelectIndex = -1;

        /// <summary>
        /// Set by UpdateTeamStableUI from team size and read by OnClickOpenTeamUI to choose which
        /// TeamMainUI view to open.
        /// </summary>
        private enmOpenTeamBtnStat m_eOpenTeamStat = enmOpenTeamBtnStat.LookForTeam;

        /// <summary>
        /// Slots start hidden and are shown only by a refresh. Every handler registered here is
        /// removed in OnDestroy; otherwise the singletons would keep calling into the destroyed
        /// component.
        /// </summary>
        void Awake()
        {
            for (int i = 0; i < MAX_TEAM_MEMBER_NUM_EXCEPT_ME; i++)
            {
                arrItemUI[i].gameObject.SetActive(false);
            }

            if (Singleton<TeamSys>.Instance != null)
            {
                Singleton<TeamSys>.Instance.onTeamMemberChangeEvent.RegisterHandler(UpdateTeamStableUI);
                Singleton<TeamSys>.Instance.eventOnTeamMemberLevelChange.RegisterHandler(_OnTeamMemberLevelChange);
                Singleton<TeamSys>.Instance.eventOnTeamMemberMapChange.RegisterHandler(_OnTeamMemberMapChange);
                Singleton<TeamSys>.Instance.eventOnTeamMemberNameChange.RegisterHandler(_OnTeamMemberNameChange);
            }

            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(_OnSceneChange);
            }
        }
        
        /// <summary>
        /// The member menu starts closed; OnClickMember opens it.
        /// </summary>
        void Start()
        {
            if (MenuGO != null)
                MenuGO.SetActive(false);
        }

        /// <summary>
        /// Refreshes on every activation because UpdateTeamStableUI ignores calls while the panel
        /// is inactive.
        /// </summary>
        void OnEnable()
        {
            UpdateTeamStableUI();
        }
        
        void OnDestroy()
        {
            if (Singleton<TeamSys>.Instance != null)
            {
                Singleton<TeamSys>.Instance.eventOnTeamMemberNameChange.UnregisterHandler(_OnTeamMemberNameChange);
                Singleton<TeamSys>.Instance.onTeamMemberChangeEvent.UnregisterHandler(UpdateTeamStableUI);
                Singleton<TeamSys>.Instance.eventOnTeamMemberLevelChange.UnregisterHandler(_OnTeamMemberLevelChange);
                Singleton<TeamSys>.Instance.eventOnTeamMemberMapChange.UnregisterHandler(_OnTeamMemberMapChange);
            }

            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(_OnSceneChange);
            }

            MenuGO = null;
            CreateTeamBtnGO = null;
            OpenTeamBtnGO = null;
            CloseMenuPanelGO = null;

            TransBtn = null;
            KickBtn = null;
            if (arrItemUI != null)
            {
                for (int i = 0; i < arrItemUI.Length; ++i)
                {
                    arrItemUI[i] = null;
                }

                arrItemUI = null;
            }
        }

        /// <summary>
        /// Looks the panel up through the cached task UI at Panel/TeamMemberPanel; returns null
        /// when the UI system, the task UI, that path or the component is missing.
        /// </summary>
        public static TeamMemberPanelUI GetTeamStableUI()
        {
            IUISys uiSys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                GameObject taskUIGO = uiSys.GetUI(UIID.UIID_TaskUI);
                if (taskUIGO != null)
                {
                    // 每次从已经缓存好的TaskUI对象中获取TeamMemberPanel，在TaskUI被销毁的情况下获取不到
                    Transform teamPanelTran = taskUIGO.transform.Find("Panel/TeamMemberPanel");
                    if (teamPanelTran != null)
                        return teamPanelTran.GetComponent<TeamMemberPanelUI>();
                }
            }

            return null;
        }
        // 场景切换
        private void _OnSceneChange(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int value )
        {
            // All four game-state arguments are ignored; any state change triggers a full refresh.
            UpdateTeamStableUI();
        }

        public void UpdateTeamStableUI()
        {
            // Inactive panels skip the work, and OnEnable catches up when the panel is shown
            // again.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }

            ITeamSys teamSys = CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            // Shield mode hides the menu, create, open and close-menu controls before deciding
            // what the slots show.
            if (teamSys != null && teamSys.bTeamShield)
            {
                if (MenuGO != null)
                    MenuGO.SetActive(false);
                if (CreateTeamBtnGO != null)
                    CreateTeamBtnGO.SetActive(false);
                if (OpenTeamBtnGO != null)
                    OpenTeamBtnGO.SetActive(false);
                if (CloseMenuPanelGO != null)
                    CloseMenuPanelGO.SetActive(false);

                // Type 2 shows QunYing battle members only while that battle is running; in type 2
                // outside the battle the slots are left unchanged. Any other shield type hides all
                // slots.
                if (teamSys.miTeamShieldType == 2)
                {
                    if (WarBattleSystem.IsInQunYingBattle())
                    {
                        // Counts the slots filled so that the loop after it hides every slot from
                        // that count up to the maximum.
                        int iShowCount = 0;
                        List<QunYingTeamMemberInfo> teamList = Singleton<WarBattleSystem>.Instance == null ? null : Singleton<WarBattleSystem>.Instance.mQunYingTeamList;
                        if (teamList != null)
                        {
                            for (int i = 0; i < teamList.Count; ++i)
                            {
                                QunYingTeamMemberInfo info = teamList[i];
                                TeamMemberPanelItemUI itemUI = arrItemUI[i];
                                if (itemUI != null && info != null)
                                {
                                    iShowCount++;
                                    itemUI.gameObject.SetActive(true);
                                    itemUI.SetName(info.strRoleName);
                                    // bInMap drives both the portrait tint and the offline marker;
                                    // the level block and leader flag are hidden in this mode.
                                    itemUI.SetHeadImage(info.iCharactorID, info.bInMap);
                                    itemUI.SetHp(info.llCurrHP, info.llMaxHP);

                                    itemUI.SetLevel(0, false);
                                    itemUI.SetTeamLeader(false);

                                    itemUI.SetOffLine(!info.bInMap);
                                }
                            }
                        }

                        for (int i = iShowCount; i < MAX_TEAM_MEMBER_NUM_EXCEPT_ME; ++i)
                        {
                            if (arrItemUI[i] != null)
                            {
                                arrItemUI[i].gameObject.SetActive(false);
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < MAX_TEAM_MEMBER_NUM_EXCEPT_ME; ++i)
                    {
                        if (arrItemUI[i] != null)
                        {
                            arrItemUI[i].gameObject.SetActive(false);
                        }
                    }
                } 
                
                return;
            }

            if (teamSys != null)
            {
                List<TeamMemberInfo> memberList = teamSys.GetMyTeam();
                if (memberList != null)
                {
                    // 刷需要显示的队员头像
                    int memberCount = memberList.Count;
                    // Sorting has to happen before the slot loop, because each slot takes its
                    // entry by position in the sorted order.
                    TeamSys.InsertionSort(memberList, TeamSys.SortCompare); //队长优先

                    // Example: with three members, slots 0 and 1 get entries 1 and 2; with one
                    // member the loop does not run.
                    for (int i = 0; i < memberCount - 1; ++i)
                    {
                        TeamMemberInfo member = memberList[i + 1];          // 排除自己

                        if (arrItemUI[i] != null)
                        {
                            arrItemUI[i].gameObject.SetActive(true);
                            arrItemUI[i].Init(member);
                        }
                    }

                    // An empty list is treated like a lone player, so the hide loop below starts
                    // at slot 0 instead of indexing slot -1.
                    if (memberCount == 0)
                    {
                        memberCount = 1;
                    }

                    // 隐藏不需要显示的头像
                    for (int i = memberCount - 1; i < MAX_TEAM_MEMBER_NUM_EXCEPT_ME; ++i)
                    {
                        if (arrItemUI[i] != null)
                        {
                            arrItemUI[i].gameObject.SetActive(false);
                        }
                    }

                    // After the clamp memberCount is at least 1; a team of five or more goes to
                    // the else branch and hides both buttons.
                    if (memberCount > 0 && memberCount < 5)
                    {
                        // Alone: show the create button and set the LookForTeam state and label.
                        // With partners: hide create and switch to the RecruitMember state and
                        // label.
                        if (memberCount == 1)
                        {
                            if (CreateTeamBtnGO != null)
                            {
                                CreateTeamBtnGO.SetActive(true);
                            }
                            m_eOpenTeamStat = enmOpenTeamBtnStat.LookForTeam;
                            if (OpenTeamBtnGO != null)
                            {
                                Transform textGOTrans = OpenTeamBtnGO.transform.Find("Text");
                                if (textGOTrans != null)
                                {
                                    textGOTrans.GetComponent<Text>().text = "尋求組隊";
                                }
                            }
                        }
                        else
                        {
                            if (CreateTeamBtnGO != null)
                            {
                                CreateTeamBtnGO.SetActive(false);
                            }
                            m_eOpenTeamStat = enmOpenTeamBtnStat.RecruitMember;
                            if (OpenTeamBtnGO != null)
                            {
                                Transform textGOTrans = OpenTeamBtnGO.transform.Find("Text");
                                if (textGOTrans != null)
                                {
                                    textGOTrans.GetComponent<Text>().text = "招募隊員";
                                }
                            }
                        }

                        // 显示打开队伍UI的按钮
                        if (OpenTeamBtnGO != null)
                        {
                            OpenTeamBtnGO.SetActive(true);
                            // Moves the open button to the height of a slot: with 3 members slot
                            // 2, the first empty slot; a lone player uses slot 1 rather than slot
                            // 0.
                            int memberIndex = memberCount == 1 ? 1 : memberCount - 1;
                            if (arrItemUI != null && arrItemUI.Length > memberIndex && arrItemUI[memberIndex] != null)
                            {
                                float offset = arrItemUI[memberIndex].transform.localPosition.y;
                                Vector3 oldPos = OpenTeamBtnGO.transform.localPosition;
                                OpenTeamBtnGO.transform.localPosition = new Vector3(oldPos.x, offset, oldPos.z);
                            }
                        }
                    }
                    else
                    {
                        // 隐藏打开队伍UI的按钮
                        if (OpenTeamBtnGO != null)
                            OpenTeamBtnGO.SetActive(false);
                        if (CreateTeamBtnGO != null)
                            CreateTeamBtnGO.SetActive(false);
                    }
                }
                else
                {
                    // 隐藏所有头像
                    for (int i = 0; i < MAX_TEAM_MEMBER_NUM_EXCEPT_ME; ++i)
                    {
                        if (arrItemUI[i] != null)
                        {
                            arrItemUI[i].gameObject.SetActive(false);
                        }
                    }
                }
                //----------------

                // UI组队功能去掉队长标志，看战斗naui有没有标志
                GameObject headUIGO = ((IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_HeadUI);
                // The head UI's leader flag is refreshed on every unshielded refresh, even when
                // the member list is null.
                if (headUIGO != null)
                {
                    HeadUI headUI = headUIGO.GetComponent<HeadUI>();
                    if (headUI != null)
                    {
                        headUI.ShowTeamLeaderFlag(teamSys.AmITeamLeader());
                    }
                }
            }
        }

        /// <summary>
        /// 更新队伍成员面板中，某个头像对应的血量。
        /// </summary>
        public void UpdateTeamMemberHP(ulong ullRoleID, long llCurHP, long llMaxHP)
        {
            // Stops at the first slot whose role ID matches; slots that were never initialised
            // report 0.
            int itemCount = arrItemUI.Length;
            for (int i = 0; i < itemCount; ++i)
            {
                TeamMemberPanelItemUI itemUI = arrItemUI[i];
                if (ullRoleID == itemUI.roldID)
                {
                    itemUI.SetHp(llCurHP, llMaxHP);
                    break;
                }
            }
        }

        // 队伍成员等级改变
        private void _OnTeamMemberLevelChange(ulong roleID, int level)
        {
            // Per-member events are ignored while shielded, because shield mode fills or hides the
            // slots by other rules.
            ITeamSys teamSys = CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (teamSys != null && teamSys.bTeamShield)
            {
                return;
            }

            UpdateOneMember(roleID);
        }

        // 队伍成员地图状态-
        private void _OnTeamMemberMapChange(ulong roldid, byte countryid, int mapid)
        {
            // The country and map arguments are not used; UpdateOneMember reloads the member, and
            // that also recomputes the portrait tint.
            ITeamSys teamSys = CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (teamSys != null && teamSys.bTeamShield)
            {
                return;
            }

            UpdateOneMember(roldid);
        }

        // 队伍成员改名
        private void _OnTeamMemberNameChange(ulong roleid, string name)
        {
            // The new name argument is unused; the name is read again from ITeamSys.
            ITeamSys teamSys = CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (teamSys != null && teamSys.bTeamShield)
            {
                return;
            }

            UpdateOneMember(roleid);
        }
        
        /// <summary>
        /// 更新具体的某个队员资料。
        /// </summary>
        public void UpdateOneMember(ulong ullRoleID)
        {
            // Checks every slot without stopping, unlike UpdateTeamMemberHP. Hidden slots keep the
            // member from their last Init, so they can match too.
            int count = arrItemUI.Length;
            for (int i = 0; i < count; ++i)
            {
                TeamMemberPanelItemUI itemUI = arrItemUI[i];
                if (ullRoleID == itemUI.roldID)
                {
                    ITeamSys teamSys = CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
                    // Fetches fresh data from ITeamSys rather than patching one field, so every
                    // widget of the slot is redrawn.
                    TeamMemberInfo info = teamSys.GetMemberByRoleId(ullRoleID);
                    itemUI.Init(info);
                }
            }
        }

        /// <summary>
        /// index is a slot index; the menu is moved to that slot's height, and the transfer and
        /// kick buttons appear only when the local hero is the team leader.
        /// </summary>
        public void OnClickMember(int index)
        {
            ITeamSys teamSys = CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (teamSys != null && teamSys.bTeamShield)
                return;

            // Stored even when the menu cannot be shown; the menu actions read it later.
            m_CurSelectIndex = index;

            if (teamSys != null)
            {
                // 显示菜单
                if (MenuGO != null
                    && arrItemUI.Length > index
                    && arrItemUI[index] != null)
                {
                    MenuGO.SetActive(true);
                    float offset = arrItemUI[index].transform.localPosition.y;
                    Vector3 oldPos = MenuGO.transform.localPosition;
                    MenuGO.transform.localPosition = new Vector3(oldPos.x, offset, oldPos.z);
                    if (CloseMenuPanelGO != null)
                        CloseMenuPanelGO.SetActive(true);
                }

                if (TransBtn != null && KickBtn != null)
                {
                    // 自己是队长时才显示
                    bool bShow = ActorUtility.GetHeroRoleID() == teamSys.GetTeamLeaderRoleID();
                    TransBtn.gameObject.SetActive(bShow);
                    KickBtn.gameObject.SetActive(bShow);
                }
            }
        }

        public void OnClickCloseMenu()
        {
            if (MenuGO != null)
                MenuGO.SetActive(false);
            if (CloseMenuPanelGO != null)
                CloseMenuPanelGO.SetActive(false);
        }
        /// <summary>
        /// Leadership is checked again at click time, since it can change after the menu was
        /// opened.
        /// </summary>
        public void OnClickTransTeamLeader()
        {
            if (MenuGO != null)
                MenuGO.SetActive(false);
            if (CloseMenuPanelGO != null)
                CloseMenuPanelGO.SetActive(false);

            // 转让队长
            ITeamSys teamSys = CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (teamSys != null && ActorUtility.GetHeroRoleID() == teamSys.GetTeamLeaderRoleID())
            {
                // Slot index plus one gives the team list index, the same offset
                // UpdateTeamStableUI uses; e.g. slot 0 maps to entry 1.
                TeamMemberInfo member = teamSys.GetTeamMemberByIndex(m_CurSelectIndex + 1);
                if (member != null)
                {
                    TeamMsgSender.RequestTeamTransLeader(member.ullRoleID);
                }
            }
        }
        public void OnClickKickTeamMember()
        {
            if (MenuGO != null)
                MenuGO.SetActive(false);
            if (CloseMenuPanelGO != null)
                CloseMenuPanelGO.SetActive(false);

            ITeamSys teamSys = CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (teamSys != null && ActorUtility.GetHeroRoleID() == teamSys.GetTeamLeaderRoleID())
            {
                // Same index mapping and leader check as the transfer action.
                TeamMemberInfo member = teamSys.GetTeamMemberByIndex(m_CurSelectIndex + 1);
                if (member != null)
                {
                    TeamMsgSender.RequestKickTeamMember(member.ullRoleID);
                }
            }
        }

        /// <summary>
        /// 送花。
        /// </summary>
        public void OnClickSendFlower()
        {
            if (MenuGO != null)
                MenuGO.SetActive(false);
            if (CloseMenuPanelGO != null)
                CloseMenuPanelGO.SetActive(false);
            if (LuaHelper.isLuaInstalled()) {
                // Appending the current tick count gives each click its own Lua global table name,
                // so earlier panel data is not overwritten.
                string paneldataname = "_panelUserData" + DateTime.UtcNow.Ticks;
                LuaScriptMgr.Instance.lua.NewTable(paneldataname);
                LuaInterface.LuaTable paneldata = LuaScriptMgr.Instance.GetLuaTable(paneldataname);
                ITeamSys teamSys = CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys) as ITeamSys;

                if (teamSys != null)
                {
                    // When no member is found, the panel still opens with an empty table.
                    TeamMemberInfo member = teamSys.GetTeamMemberByIndex(m_CurSelectIndex + 1);
                    if (member != null)
                    {
                        paneldata["_name"] = StringUtility.UTF8BytesToString(ref member.szName);
                        paneldata["_ruid"] = member.ullRoleID;
                    }
                }
                // The panel ID is read from a Lua global at click time and parsed as an integer.
                LuaHelper.OpenUIPanel(int.Parse(LuaScriptMgr.Instance.lua["CyteTia_UUID.UIID_FLOWER_SEND_PANEL"].ToString()), null, null, paneldata);
            }
        }

        /// <summary>
        /// 交配。
        /// </summary>
        public void OnClickBreed()
        {
            if (MenuGO != null)
                MenuGO.SetActive(false);

            if (CloseMenuPanelGO != null)
                CloseMenuPanelGO.SetActive(false);
            ITeamSys teamSys = CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            IRideSystem rideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (teamSys != null && rideSys != null)
            {
                // Needs both the team and ride systems; nothing happens if either is missing or
                // the slot has no member.
                TeamMemberInfo member = teamSys.GetTeamMemberByIndex(m_CurSelectIndex + 1);
                if (member != null)
                    rideSys.ReqBreedHorseWithFriend(member.ullRoleID);
            }
        }

        /// <summary>
        /// LookForTeam opens the AroundTeam view, RecruitMember opens AroundPlayer, and any other
        /// state opens MyTeam.
        /// </summary>
        public void OnClickOpenTeamUI()
        {
            if (m_eOpenTeamStat == enmOpenTeamBtnStat.LookForTeam)
                TeamMainUI.OpenUI(enmTeamMainUIOpenType.AroundTeam);
            else if (m_eOpenTeamStat == enmOpenTeamBtnStat.RecruitMember)
                TeamMainUI.OpenUI(enmTeamMainUIOpenType.AroundPlayer);
            else
                TeamMainUI.OpenUI(enmTeamMainUIOpenType.MyTeam);
        }

        /// <summary>
        /// 点击创建队伍按钮时，打开招募界面
        /// </summary>
        public void OnClickCreateTeamBtn()
        {
            // Opens TeamMainUI on the RecruitTeam view, with a callback that runs once that UI has
            // loaded.
            TeamMainUI.OpenUI(enmTeamMainUIOpenType.RecruitTeam, _OnTeamMainUILoaded);
        }

        /// <summary>
        /// Runs after loading: presses the recruit button on the loaded TeamMainUI; para is
        /// ignored.
        /// </summary>
        void _OnTeamMainUILoaded(GameObject go, object para)
        {
            TeamMainUI tmUI = go.GetComponent<TeamMainUI>();
            if (tmUI != null)
            {
                tmUI.OnLoadTeamRecruitUIBtnClicked();
            }
        }
    }
}
