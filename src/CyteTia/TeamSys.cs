/*
 * Keeps the client's copy of the player's team and the team recruit config, updated from
 * game-server messages. Initialize registers network handlers, loads the recruit config file and
 * subscribes to battle-map and cross-server battle events, and UnInitialize undoes each
 * registration. Server notices change the shared member list, team ID and leader ID, then refresh
 * the team UI or raise the FastEvents below so other systems can react. A disconnect clears the
 * member list, and a reconnect login asks the server for the full team, whose reply replaces it.
 * Entering a battle map can switch on a team shield read from the battle's lock config, and
 * leaving the map switches it off.
 */
#define CALRINOR_LOG_ERROR_ON
using CyteTia;
using CyteTia.Framework;
using net;
using bralevan;
using System;
using System.Collections;
using System.Collections.Generic;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    /// <summary>
    /// Implements ITeamSys for other systems and IServerEventHandler so the network layer can
    /// report disconnects and reconnects; all team state lives in the instance fields below and is
    /// changed by the message handlers.
    /// </summary>
    class TeamSys : Singleton<TeamSys>, IInitializeable, IServerEventHandler, ITeamSys
    {
        /// <summary>
        /// Caps the member list: it is the list's initial capacity, and OnNotifyTeamAddMember
        /// refuses to add a new member once five are stored.
        /// </summary>
        public const int MAX_TEAM_MEMBER_NUM = 5;
        /// <summary>
        /// Returns a negative number when t1 should come before t2, a positive one when after, and
        /// zero to keep their order; InsertionSort moves an item only when the result is strictly
        /// positive.
        /// </summary>
        public delegate int Comparer<T>(T t1, T t2);
        #region Event
        /// <summary>
        /// Raised with no arguments by the handlers that change membership, leader, online flag or
        /// follow state, so listeners re-read GetMyTeam rather than receive the change itself.
        /// </summary>
        public FastEvent<CyteTia.OnTeamMemeberChangeEvent> onTeamMemberChangeEvent = new FastEvent<CyteTia.OnTeamMemeberChangeEvent>();
        /// <summary>
        /// Arguments are the member's role ID and the new level, in that order.
        /// </summary>
        public FastEvent<CyteTia.OnTeamMemberLevelChangeEvent> eventOnTeamMemberLevelChange = new FastEvent<CyteTia.OnTeamMemberLevelChangeEvent>();
        /// <summary>
        /// Arguments are role ID, country ID and map static ID, in that order.
        /// </summary>
        public FastEvent<CyteTia.OnTeamMemberMapChangeEvent> eventOnTeamMemberMapChange = new FastEvent<CyteTia.OnTeamMemberMapChangeEvent>();
        /// <summary>
        /// Arguments are role ID and the new name decoded from UTF-8.
        /// </summary>
        public FastEvent<CyteTia.OnTeamMemberNameChangeEvent> eventOnTeamMemberNameChange = new FastEvent<CyteTia.OnTeamMemberNameChangeEvent>();
        /// <summary>
        /// Raised once per departing role ID; when the hero is the one removed, it fires for every
        /// other member instead.
        /// </summary>
        public FastEvent<CyteTia.OnTeamMemberLeaveEvent> eventOnTeamMemberLeave = 
            new FastEvent<CyteTia.OnTeamMemberLeaveEvent>(eCSharSysEvent.eOnTeamMemberLeaveEvent);
        #endregion 
        #region Fields
        /// <summary>
        /// Zero means no team. It is set by the first add-member notice or by the team info reply,
        /// and the leader, add, delete and online notices are dropped when their team ID differs
        /// from it.
        /// </summary>
        ulong m_ullMyTeamID;
        /// <summary>
        /// Follows the member whose bMemberFlag is 1; it is reset to zero only when
        /// OnNotifyTeamDelMember dissolves the team.
        /// </summary>
        ulong m_ullTeamLeaderRoleID;
        /// <summary>
        /// String table that came with the recruit config; it stays null until the config loads,
        /// and GetCompressedBinString depends on it.
        /// </summary>
        BinStringTable m_kResTeamConfTable;
        /// <summary>
        /// Compared with ETeamShieldType.eTeam_NotShield by bTeamShield; only the two shield
        /// helpers at the end of the class write it.
        /// </summary>
        int m_iTeamShieldType;
        //ServerState 
        protected eServiceState m_eServiceState;
        //TeamInfomation.
        List<TeamMemberInfo> m_lstMyTeam = new List<TeamMemberInfo>(MAX_TEAM_MEMBER_NUM);
        /// <summary>
        /// Replaced by a new list on each successful config load, so a list already handed out
        /// through teamConfList keeps the old contents.
        /// </summary>
        List<CTeamRecuritConfInfo> m_kResTeamConfList = new List<CTeamRecuritConfInfo>();
        #endregion
        #region Property
        //My team.
        public ulong myTeamID
        {
            get
            {
                return m_ullMyTeamID;
            }
        }
        
        /// <summary>
        /// Looks only at the team ID, so _ClearTeamInfo alone does not change it.
        /// </summary>
        public bool ifHasTeam
        {
            get
            {
                return m_ullMyTeamID != 0;
            }
        }
        //Resource info.
        public List<CTeamRecuritConfInfo> teamConfList
        {
            get
            {
                return m_kResTeamConfList;
            }
        }

        public int miTeamShieldType
        {
            get
            {
                return m_iTeamShieldType;
            }
        }

        /// <summary>
        /// True for any shield type other than eTeam_NotShield.
        /// </summary>
        public bool bTeamShield { get { return miTeamShieldType != (int)ETeamShieldType.eTeam_NotShield; } }

        public uint uiServiceLevel
        {
            set;
            get;
        }
        #endregion
        #region operate
        public void Initialize()
        {
            this.RegisterMsgHandlers();
            // OnTeamConfLoaded receives the parsed rows; until it succeeds, teamConfList is the
            // empty list from the field initializer and the string table is null.
            BinFileLoader.LoadBinFileData<CTeamRecuritConfInfo>("BinFile/team/c_team_conf.bytes", OnTeamConfLoaded);
            // WarBattleSystem and the hero logic service may be absent, so each subscription is
            // skipped when its source is null.
            CyteTia.WarBattleSystem warBattleSystem = Singleton<WarBattleSystem>.Instance;
            if (warBattleSystem != null)
            {
                warBattleSystem.OnEnterBattleMapEvent.RegisterHandler(new OnEnterBattleMapDelegate(this.OnEnterBattleMap));
                warBattleSystem.OnLeaveBattleMapEvent.RegisterHandler(new OnLeaveBattleMapDelegate(this.OnLeaveBattleMap));
            }
            var heroLogicSys = CyteTia.Framework.GameKernel.Get<IHeroLogicSys>(EServiceType.HeroLogicSys);
            if(heroLogicSys != null)
            {
                heroLogicSys.OnHeroEnterOrLeaveKuaFuBattleEvent.RegisterHandler(new OnHeroEnterOrLeaveKuaFuBattleDelegate(this.OnEnterOrLeaveKuaFuBattleState));
            }

            // Set last, so GetServiceState reports Initialized only after every registration above
            // has run.
            this.m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // Marked Shutdown first, before any handler is removed.
            this.m_eServiceState = eServiceState.Shutdown;
            this.UnRegisterMsgHandlers();
            CyteTia.WarBattleSystem warBattleSystem = Singleton<WarBattleSystem>.Instance;
            if (warBattleSystem != null)
            {
                // New delegates are built from the same instance methods; .NET delegates with the
                // same target and method compare equal, which lets them match the ones registered
                // in Initialize.
                warBattleSystem.OnEnterBattleMapEvent.UnregisterHandler(new OnEnterBattleMapDelegate(this.OnEnterBattleMap));
                warBattleSystem.OnLeaveBattleMapEvent.UnregisterHandler(new OnLeaveBattleMapDelegate(this.OnLeaveBattleMap));
            }
            var heroLogicSys = CyteTia.Framework.GameKernel.Get<IHeroLogicSys>(EServiceType.HeroLogicSys);
            if(heroLogicSys != null)
            {
                heroLogicSys.OnHeroEnterOrLeaveKuaFuBattleEvent.UnregisterHandler(new OnHeroEnterOrLeaveKuaFuBattleDelegate(this.OnEnterOrLeaveKuaFuBattleState));
            }
        }

        /// <summary>
        /// Reports the state set by Initialize or UnInitialize; before Initialize it holds the
        /// enum's default value.
        /// </summary>
        public eServiceState GetServiceState()
        {
            return this.m_eServiceState;
        }

        /// <summary>
        /// Every command registered here has a matching entry with the same handler in
        /// UnRegisterMsgHandlers, and all are bound to the game-server connector; adding a command
        /// means adding it in both places.
        /// </summary>
        void RegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_NOTIFY_INVITE_JOIN_TEAM,
                                                              OnNotifyInviteJoinTeam,
                                                              eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_NOTIFY_LEADER_JOIN_TEAM_REQ,
                                                              OnNotifyLeaderJoinTeamReq,
                                                              eYlmConnectorType.GameSvr);
            //MSG_TEAM_LEAVE_TEAM_RES will deal as NOTIFY
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_MEMBER_LEAVE_RES,
                                                              OnResTeamMemberLeaveTeam,
                                                              eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_CHANGE_LEADER_NOTIFY,
                                                              OnNotifyTeamChangeLeader,
                                                              eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_ADD_MEMBER_NOTIFY,
                                                              OnNotifyTeamAddMember,
                                                              eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_DEL_MEMBER_NOTIFY,
                                                              OnNotifyTeamDelMember,
                                                              eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_MEMBER_OFFLINE_NOTIFY,
                                                              OnNotifyTeamMemberOffline,
                                                              eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_MEMBER_ONLINE_NOTIFY,
                                                              OnNotifyTeamMemberOnline,
                                                              eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_GET_NEAR_TEAM_RES,
                                                              OnResTeamGetNearTeam,
                                                              eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_GET_NEAR_PLAYER_RES,
                                                              OnResTeamGetNearPlayer,
                                                              eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_GET_RECRUIT_LIST_RES,
                                                              OnResTeamGetRecruitList,
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_HP_CHANGE_NOTIFY,
                                                              OnNotifyTeamHPChange,
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_LEVEL_CHANGE_NOTIFY,
                                                              _OnNotifyTeamLevelChange,
                                                              eYlmConnectorType.GameSvr); 

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_MEMBER_MAP_CHANGE_NOTIFY,
                                                              _OnNotifyTeamMemberMapChange,
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_MEMBER_NAME_CHANGE_NOTIFY,
                                                              _OnNotifyTeamMemberNameChange,
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_TEAM_GET_TEAM_INFO_RES,
                                                              OnResGetTeamInfo,
                                                              eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// Mirrors RegisterMsgHandlers command for command, so a handler left out here would stay
        /// registered after shutdown.
        /// </summary>
        void UnRegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_NOTIFY_INVITE_JOIN_TEAM,
                                                                OnNotifyInviteJoinTeam,
                                                                eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_NOTIFY_LEADER_JOIN_TEAM_REQ,
                                                                OnNotifyLeaderJoinTeamReq,
                                                                eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_MEMBER_LEAVE_RES,
                                                                OnResTeamMemberLeaveTeam,
                                                                eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_CHANGE_LEADER_NOTIFY,
                                                                OnNotifyTeamChangeLeader,
                                                                eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_ADD_MEMBER_NOTIFY,
                                                                OnNotifyTeamAddMember,
                                                                eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_DEL_MEMBER_NOTIFY,
                                                                OnNotifyTeamDelMember,
                                                                eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_MEMBER_OFFLINE_NOTIFY,
                                                                OnNotifyTeamMemberOffline,
                                                                eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_MEMBER_ONLINE_NOTIFY,
                                                                OnNotifyTeamMemberOnline,
                                                                eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_GET_NEAR_TEAM_RES,
                                                                OnResTeamGetNearTeam,
                                                                eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_GET_NEAR_PLAYER_RES,
                                                                OnResTeamGetNearPlayer,
                                                                eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_GET_RECRUIT_LIST_RES,
                                                                OnResTeamGetRecruitList,
                                                                eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_HP_CHANGE_NOTIFY,
                                                              OnNotifyTeamHPChange,
                                                              eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_LEVEL_CHANGE_NOTIFY,
                                                              _OnNotifyTeamLevelChange,
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_MEMBER_MAP_CHANGE_NOTIFY,
                                                              _OnNotifyTeamMemberMapChange,
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_MEMBER_NAME_CHANGE_NOTIFY,
                                                              _OnNotifyTeamMemberNameChange,
                                                              eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_TEAM_GET_TEAM_INFO_RES,
                                                              OnResGetTeamInfo,
                                                              eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// On an error the message is logged and the previous config stays; a null list without an
        /// error also leaves it unchanged. Otherwise the string table is kept and only rows that
        /// are CTeamRecuritConfInfo are copied into a new list, so rows of other types are dropped
        /// without notice.
        /// </summary>
        void OnTeamConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
            {
                return;
            }
            m_kResTeamConfTable = binStringTable;
            m_kResTeamConfList = new List<CTeamRecuritConfInfo>();
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                var confData = listLoadedBinData[i] as CTeamRecuritConfInfo;
                if (confData != null)
                {
                    m_kResTeamConfList.Add(confData);
                }
            }
        }
        #endregion

        #region LogicData
        /// <summary>
        /// Empties only the member list; the team ID, the leader ID and therefore ifHasTeam keep
        /// their values.
        /// </summary>
        void _ClearTeamInfo()
        {
            m_lstMyTeam.Clear();
        }
        /// <summary>
        /// Linear search by role ID that gives the first match's index, or -1 with false when the
        /// role is absent.
        /// </summary>
        bool _IsInMyTeam(ulong ullPlayerRoleID, out int index)
        {
            int count = m_lstMyTeam.Count;
            for (int i = 0; i < count; ++i)
            {
                if (m_lstMyTeam[i].ullRoleID == ullPlayerRoleID)
                {
                    index = i;
                    return true;
                }
            }
            index = -1;
            return false;
        }
        #endregion

        #region Network
        /// <summary>
        /// A disconnect on any connector type drops the cached members; the team ID is left for the
        /// reconnect reply to overwrite.
        /// </summary>
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            this._ClearTeamInfo();
        }

        public void OnSrvReConnected(eYlmConnectorType type)
        {
        }

        /// <summary>
        /// Only a game-server reconnect asks for the team again; OnResGetTeamInfo then rebuilds the
        /// list.
        /// </summary>
        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
                TeamMsgSender.RequestGetTeamInfo();
            }
        }
        #endregion

        #region ITeamSys
        /// <summary>
        /// Looks the ID up in the recruit config's string table, so it must not be called before
        /// the config has loaded.
        /// </summary>
        public string GetCompressedBinString(int iStringID)
        {
            return m_kResTeamConfTable.GetStringByID(iStringID);
        }

        /// <summary>
        /// Returns the first row whose ActID matches, or null when none does.
        /// </summary>
        public CTeamRecuritConfInfo GetTeamRecuritConfInfoByID(int ActID)
        {
            CTeamRecuritConfInfo teamRecrui = null;
            for (int i = 0; i < m_kResTeamConfList.Count; ++i)
            {
                if (m_kResTeamConfList[i].ActID == ActID)
                {
                    teamRecrui = m_kResTeamConfList[i];
                    break;
                }
            }
            return teamRecrui;
        }

        /// 插入排序
        public static void InsertionSort<T>(List<T> list, Comparer<T> comparison)
        {
            // Stable, because an item shifts right only on a strictly positive comparison. Traced
            // with SortCompare on [A, Leader, Hero]: Leader passes A to give [Leader, A, Hero],
            // then Hero passes both to give [Hero, Leader, A].
            int count = list.Count;
            for (int i = 1; i < count; i++)
            {
                T value = list[i];
                int j = i - 1;
                while ((j >= 0) && (comparison(list[j], value) > 0))
                {
                    list[j + 1] = list[j];
                    j--;
                }
                list[j + 1] = value;
            }
        }

        /// <summary>
        /// Ranks the hero first, then the member with bMemberFlag 1, and treats every other pair as
        /// equal. It looks up the hero on each call and reads its role ID directly, so a hero actor
        /// must exist while sorting.
        /// </summary>
        public static int SortCompare(TeamMemberInfo m1, TeamMemberInfo m2)
        {
            SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            ulong heroRoleID = hero.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
            // The hero test comes before the flag test, so a hero who is also the leader is ranked
            // by the hero rule.
            if (m1.ullRoleID == heroRoleID)
            {
                return -1;
            }
            if (m2.ullRoleID == heroRoleID)
            {
                return 1;
            }
            // Between two non-hero members, flag 1 ranks ahead of flag 0; any other pair of flags
            // compares equal.
            if (m1.bMemberFlag == 1 && m2.bMemberFlag == 0)
            {
                return -1;
            }
            if (m1.bMemberFlag == 0 && m2.bMemberFlag == 1)
            {
                return 1;
            }
            return 0;
        }

        #endregion

        #region MsgHandlers
        /// <summary>
        /// Answers a team invitation. With the auto-team setting on, it accepts at once with answer
        /// 1; otherwise it shows an OK/Cancel box naming the inviter, whose callbacks send 1 or 0
        /// with the inviter's role ID.
        /// </summary>
        void OnNotifyInviteJoinTeam(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            CSTeamNotifyInviteJoinTeam stTeamNotifyInviteJoinTeam = msg.stBody.stCSTeamNotifyInviteJoinTeam;
            if (!GetAutoTeamFlag()) //whether, auto team or not.
            {
                #region confirm
                IGameTextManager textMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                // Custom string slot 1 carries the inviter's name into the text template fetched
                // on the next lines.
                textMgr.SetCustomStringData(1, StringUtility.UTF8BytesToString(ref stTeamNotifyInviteJoinTeam.szInviterName));
                string msgStr;
                textMgr.GetGameText(ENMGameTextID.TEXTID_JOIN_OTHER_TEAM_OR_NOT, out msgStr);
                GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK_CANCEL, msgStr, false, 
                    (_) => { TeamMsgSender.RequestTeamMemberJoinAnswer(stTeamNotifyInviteJoinTeam.ullInviterRoleID, 1); },
                    null, 
                    (_) => { TeamMsgSender.RequestTeamMemberJoinAnswer(stTeamNotifyInviteJoinTeam.ullInviterRoleID, 0); },
                    null,
                    false, 
                    true, 
                    30);
                #endregion
            }
            else
            {
                TeamMsgSender.RequestTeamMemberJoinAnswer(stTeamNotifyInviteJoinTeam.ullInviterRoleID, 1);
            }
        }

        /// <summary>
        /// Same flow as OnNotifyInviteJoinTeam, for a request to join the player's own team: the
        /// answer goes out with the target's role ID through RequestTeamLeaderJoinAnswer.
        /// </summary>
        void OnNotifyLeaderJoinTeamReq(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            CSTeamNotifyLeaderJoinTeamReq stTeamNotifyLeaderJoinTeamReq = msg.stBody.stCSTeamNotifyLeaderJoinTeamReq;
            if (!GetAutoTeamFlag()) //whether, auto team or not.
            {
                #region confirm
                IGameTextManager textMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                textMgr.SetCustomStringData(1, StringUtility.UTF8BytesToString(ref stTeamNotifyLeaderJoinTeamReq.szTargetName));
                string msgStr;
                textMgr.GetGameText(ENMGameTextID.TEXTID_JOIN_YOUR_TEAM_OR_NOT, out msgStr);
                GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK_CANCEL, msgStr, false,
                    (_) => { TeamMsgSender.RequestTeamLeaderJoinAnswer(stTeamNotifyLeaderJoinTeamReq.ullTargetRoleID, 1); },
                    null,
                    (_) => { TeamMsgSender.RequestTeamLeaderJoinAnswer(stTeamNotifyLeaderJoinTeamReq.ullTargetRoleID, 0); },
                    null,
                    false,
                    true,
                    30);
                #endregion
            }
            else
            {
                TeamMsgSender.RequestTeamLeaderJoinAnswer(stTeamNotifyLeaderJoinTeamReq.ullTargetRoleID, 1);
            }
        }

        /// <summary>
        /// A successful leave reply is handled like a notice: the member list is emptied and
        /// listeners are told, while the team and leader IDs are not touched here.
        /// </summary>
        void OnResTeamMemberLeaveTeam(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            _ClearTeamInfo();
            if (onTeamMemberChangeEvent != null)
            {
                onTeamMemberChangeEvent.Invoke(new object[0]);
            }
        }

        void OnNotifyTeamChangeLeader(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamChangeLeaderNotify notify = msg.stBody.stCSTeamChangeLeaderNotify;
            // Notices for another team are dropped.
            if (notify.ullTeamID != m_ullMyTeamID){
                return;
            }
            // Stores the new leader, then rewrites every member's flag so that only the matching
            // member has 1; if the new leader is not in the list, every flag ends up 0.
            m_ullTeamLeaderRoleID = notify.ullNewLeaderRoleID;
            int count = m_lstMyTeam.Count;
            for (int i = 0; i < count; ++i)
            {
                TeamMemberInfo member = m_lstMyTeam[i];
                if (member.ullRoleID == m_ullTeamLeaderRoleID)
                {
                    member.bMemberFlag = 1;
                }
                else
                {
                    member.bMemberFlag = 0;
                }
            }

            if (onTeamMemberChangeEvent != null)
            {
                onTeamMemberChangeEvent.Invoke(new object[0]);
            }
        }

        /// <summary>
        /// Merges the added or refreshed members from the notice into the cached list.
        /// </summary>
        void OnNotifyTeamAddMember(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamAddMemberNotify notify = msg.stBody.stCSTeamAddMemberNotify;
            // With no team yet, the notice's team ID is adopted, which is how joining gives this
            // client its team ID; after that, notices for any other team are ignored.
            if (m_ullMyTeamID == 0)
            {
                m_ullMyTeamID = notify.ullTeamID;
            }
            if (notify.ullTeamID != m_ullMyTeamID)
            {
                return;
            }
            // The loop is bounded by iAddMemberCnt, not by the array's length.
            for (int i = 0; i < notify.iAddMemberCnt; ++i)
            {
                TeamMemberInfo pendingCache = notify.astAddTeamMembers[i];
                int index = 0;
                // A member already in the list is updated in place, so references held elsewhere
                // see the new values; the name and map fields are not among the fields copied.
                if (_IsInMyTeam(pendingCache.ullRoleID, out index))
                {
                    TeamMemberInfo teamMemberRef = m_lstMyTeam[index];
                    teamMemberRef.chGender = pendingCache.chGender;
                    teamMemberRef.iPower = pendingCache.iPower;
                    teamMemberRef.iLevel = pendingCache.iLevel;
                    teamMemberRef.bWork = pendingCache.bWork;
                    teamMemberRef.llCurHp = pendingCache.llCurHp;
                    teamMemberRef.llMaxHp = pendingCache.llMaxHp;
                    teamMemberRef.bMemberFlag = pendingCache.bMemberFlag;
                    teamMemberRef.bOnlineFlag = pendingCache.bOnlineFlag;
                    teamMemberRef.iOfflineTm = pendingCache.iOfflineTm;
                    teamMemberRef.bFollowArmyState = pendingCache.bFollowArmyState;
                    teamMemberRef.iCharacterType = pendingCache.iCharacterType;
                    // A member flag of 1 marks the leader, so the leader ID follows whichever
                    // entry last carries it.
                    if (pendingCache.bMemberFlag == 1)
                    {
                        m_ullTeamLeaderRoleID = pendingCache.ullRoleID;
                    }
                }
                else if(m_lstMyTeam.Count < MAX_TEAM_MEMBER_NUM)
                {
                    // A new member is stored as a clone made with the notice's current version,
                    // not as the notice's own entry. With five members already stored, a new role
                    // ID is not added and an error saying the team is full is logged instead.
                    TeamMemberInfo tempTeamMemberInfo = SysUtl.Clone<TeamMemberInfo>(ref pendingCache, CSTeamAddMemberNotify.CURRVERSION);
                    m_lstMyTeam.Add(tempTeamMemberInfo);
                    if (pendingCache.bMemberFlag == 1)
                    {
                        m_ullTeamLeaderRoleID = pendingCache.ullRoleID;
                    }
                }
                else
                {
                    Debug.Error("隊伍已滿，依然收到入隊請求");
                }
            }

            // The main team UI, when open, is refreshed before listeners are told.
            TeamMainUI teamStableUI = TeamMainUI.GetTeamMainUI();
            if (teamStableUI != null)
            {
                teamStableUI.UpdateMembersUI();
            }

            if (onTeamMemberChangeEvent != null)
            {
                onTeamMemberChangeEvent.Invoke(new object[0]);
            }
        }

        /// <summary>
        /// Removes one member from the player's team, or dissolves the local team when the hero is
        /// the one removed.
        /// </summary>
        void OnNotifyTeamDelMember(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamDelMemberNotify notify = msg.stBody.stCSTeamDelMemberNotify;
            if (notify.ullTeamID == m_ullMyTeamID)
            {
                // The hero's role ID stays 0 when no hero exists, so the self-removal branch then
                // runs only for a removed role ID of 0.
                IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                SceneActor heroActor = actorMgr.GetHero();

                UInt64 ullRoleID = 0;
                if (null != heroActor)
                {
                    ullRoleID = heroActor.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
                }
                // The hero was removed: the other members' IDs are saved before the list is
                // cleared, then a leave event fires for each of them, because from this client's
                // side they all left.
                if (notify.ullDelRoleID == ullRoleID)
                {
                    List<ulong> leftRoleIds = new List<ulong>();
                    for(int i = 0; i < m_lstMyTeam.Count; i++)
                    {
                        if (m_lstMyTeam[i].ullRoleID != notify.ullDelRoleID)
                        {
                            leftRoleIds.Add(m_lstMyTeam[i].ullRoleID);

                        }
                    }
                    m_lstMyTeam.Clear();
                    m_ullMyTeamID = 0;
                    m_ullTeamLeaderRoleID = 0;
                    for (int i = 0; i < leftRoleIds.Count; i++)
                    {
                        if (eventOnTeamMemberLeave != null)
                        {
                            eventOnTeamMemberLeave.Invoke(new object[] { leftRoleIds[i] });
                        }
                    }
                }
                else
                {
                    // Another member left. If exactly one entry remains afterwards, the team is
                    // dissolved locally: a two-member team losing one member keeps only the hero,
                    // so the list, team ID and leader ID are all reset.
                    int index = 0;
                    if (_IsInMyTeam(notify.ullDelRoleID, out index))
                    {
                        m_lstMyTeam.RemoveAt(index);
                    }
                    if (m_lstMyTeam.Count == 1)
                    {
                        m_lstMyTeam.Clear();
                        m_ullMyTeamID = 0;
                        m_ullTeamLeaderRoleID = 0;
                    }
                    // The leave event fires even when the role ID was not found in the list.
                    if (eventOnTeamMemberLeave != null)
                    {
                        eventOnTeamMemberLeave.Invoke(new object[] { notify.ullDelRoleID });
                    }
                }
                // Both branches end with the general change event.
                if (onTeamMemberChangeEvent != null)
                {
                    onTeamMemberChangeEvent.Invoke(new object[0]);
                }
            }
        }

        /// <summary>
        /// For a member of this team, sets that member's bOnlineFlag to 1 and raises the change
        /// event; OnNotifyTeamMemberOnline sets the same flag to 0.
        /// </summary>
        void OnNotifyTeamMemberOffline(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamMemberOfflineNotify notify = msg.stBody.stCSTeamMemberOfflineNotify;
            if (notify.ullTeamID != m_ullMyTeamID)
            {
                return;
            }
            for (int i = 0; i < m_lstMyTeam.Count; ++i)
            {
                if (m_lstMyTeam[i].ullRoleID == notify.ullOffflineRoleID)
                {
                    m_lstMyTeam[i].bOnlineFlag = 1;
                    break;
                }
            }

            if (onTeamMemberChangeEvent != null)
            {
                onTeamMemberChangeEvent.Invoke(new object[0]);
            }
        }

        /// <summary>
        /// Counterpart of the offline notice: the matching member's bOnlineFlag becomes 0, then
        /// listeners are told.
        /// </summary>
        void OnNotifyTeamMemberOnline(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamMemberOnlineNotify notify = msg.stBody.stCSTeamMemberOnlineNotify;
            if (notify.ullTeamID != m_ullMyTeamID)
            {
                return;
            }
            for (int i = 0; i < m_lstMyTeam.Count; ++i)
            {
                if (m_lstMyTeam[i].ullRoleID == notify.ullOnlineRoleID)
                {
                    m_lstMyTeam[i].bOnlineFlag = 0;
                    break;
                }
            }

            if (onTeamMemberChangeEvent != null)
            {
                onTeamMemberChangeEvent.Invoke(new object[0]);
            }
        }

        /// <summary>
        /// The nearby-team reply is only shown: it goes to the main team UI when that UI is open
        /// and is dropped otherwise, and nothing is cached here.
        /// </summary>
        void OnResTeamGetNearTeam(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamGetNearTeamRes teams = msg.stBody.stCSTeamGetNearTeamRes;
            TeamMainUI teamStableUI = TeamMainUI.GetTeamMainUI();
            if (teamStableUI != null)
            {
                teamStableUI.SetAroundTeam(teams);
                teamStableUI.UpdateAroundTeamUI();
                teamStableUI.HandleAroundPlayerQuickTeaming();
            }
        }

        /// <summary>
        /// Same handling as the nearby-team reply, for nearby players.
        /// </summary>
        void OnResTeamGetNearPlayer(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamGetNearPlayerRes iPlayers = msg.stBody.stCSTeamGetNearPlayerRes;
            TeamMainUI teamStableUI = TeamMainUI.GetTeamMainUI();
            if (teamStableUI != null)
            {
                teamStableUI.SetAroundPlayer(iPlayers);
                teamStableUI.UpdateAroundPlayerUI();
            }
        }

        /// <summary>
        /// The recruit list reply goes to the main team UI the same way and is not cached.
        /// </summary>
        void OnResTeamGetRecruitList(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamGetRecruitListRes iTeams = msg.stBody.stCSTeamGetRecruitListRes;
            TeamMainUI teamStableUI = TeamMainUI.GetTeamMainUI();
            if (teamStableUI != null)
            {
                teamStableUI.SetRecruitingTeam(iTeams);
                teamStableUI.UpdateRecruitingTeamUI();
            }
        }      

        /// <summary>
        /// The reply to the team info request that a reconnect login sends.
        /// </summary>
        void OnResGetTeamInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // Takes the server's team as a whole: both the team ID and the member list are
            // replaced.
            CSTeamGetTeamInfoRes ret = msg.stBody.stCSTeamGetTeamInfoRes;
            m_ullMyTeamID = ret.ullTeamID;
            // The old list object is emptied before it is replaced, so a caller still holding the
            // list from GetMyTeam is left with an empty list and must fetch it again.
            m_lstMyTeam.Clear();
            // Every entry of astMemberInfo is copied into the new list; no member count or
            // MAX_TEAM_MEMBER_NUM cap is applied here.
            m_lstMyTeam = new List<TeamMemberInfo>(ret.astMemberInfo);
            // The leader ID is taken from the entry with bMemberFlag 1; if no entry has it, the
            // previous leader ID remains.
            for (int i = m_lstMyTeam.Count, v = 0; v < i; ++v)
            {
                if (m_lstMyTeam[v].bMemberFlag == 1)
                {
                    m_ullTeamLeaderRoleID = m_lstMyTeam[v].ullRoleID;
                }
            }

            if (onTeamMemberChangeEvent != null)
            {
                onTeamMemberChangeEvent.Invoke(new object[0]);
            }
        }

        /// <summary>
        /// Updates one member's HP and that member's panel row, then refreshes the main team UI
        /// whether or not a member matched. No team ID check is made here; the role ID alone
        /// selects the member.
        /// </summary>
        void OnNotifyTeamHPChange(CSMsgResult result, CSPKG package)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamHpChangeNotify notify = package.stBody.stCSTeamHpChangeNotify;
            for (int i = m_lstMyTeam.Count, c = 0; c < i; ++c)
            {
                if (m_lstMyTeam[c].ullRoleID == notify.ullMemberRoleID)
                {
                    m_lstMyTeam[c].llCurHp = notify.llCurHp;
                    m_lstMyTeam[c].llMaxHp = notify.llMaxHp;

                    TeamMemberPanelUI stableUIInst = TeamMemberPanelUI.GetTeamStableUI();
                    if (stableUIInst != null)
                    {
                        stableUIInst.UpdateTeamMemberHP(notify.ullMemberRoleID, notify.llCurHp, notify.llMaxHp);
                    }
                    break;
                }
            }
            TeamMainUI teamStableUI = TeamMainUI.GetTeamMainUI();
            if (teamStableUI != null)
            {
                teamStableUI.UpdateMembersUI();
            }
        }

        /// <summary>
        /// Sets the matching member's level; the level event fires even when no member matched.
        /// </summary>
        void _OnNotifyTeamLevelChange(CSMsgResult result, CSPKG package)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamLevelChangeNotify notify = package.stBody.stCSTeamLevelChangeNotify;
            for (int i = m_lstMyTeam.Count, c = 0; c < i; ++c)
            {
                if (m_lstMyTeam[c].ullRoleID == notify.ullMemberRoleID)
                {
                    m_lstMyTeam[c].iLevel = notify.iLevel;
                    break;
                }
            }

            if (eventOnTeamMemberLevelChange != null)
            {
                eventOnTeamMemberLevelChange.Invoke(new object[] { notify.ullMemberRoleID, notify.iLevel });
            }
        }

        /// <summary>
        /// Only a matching member is updated, and only then is the map event raised.
        /// </summary>
        void _OnNotifyTeamMemberMapChange(CSMsgResult result, CSPKG package)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamMemberMapChangeNotify curNotify = package.stBody.stCSTeamMemberMapChangeNotify;
            for (int i = m_lstMyTeam.Count, c = 0; c < i; ++c)
            {
                var member = m_lstMyTeam[c];
                if (member.ullRoleID == curNotify.ullMemberRoleID)
                {
                    member.bCurCountryID = curNotify.bCurCountryID;
                    member.iCurMapStaticID = curNotify.iCurMapStaticID;

                    if (eventOnTeamMemberMapChange != null)
                    {
                        eventOnTeamMemberMapChange.Invoke(new object[] { member.ullRoleID, member.bCurCountryID, member.iCurMapStaticID });
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// The member's name field takes the notice's value, and the event carries the name decoded
        /// from UTF-8.
        /// </summary>
        void _OnNotifyTeamMemberNameChange(CSMsgResult result, CSPKG package)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSTeamMemberNameChangeNotify curNotify = package.stBody.stCSTeamMemberNameChangeNotify;
            for (int i = m_lstMyTeam.Count, c = 0; c < i; ++c)
            {
                var member = m_lstMyTeam[c];
                if (member.ullRoleID == curNotify.ullMemberRoleID)
                {
                    member.szName = curNotify.szName;

                    if (eventOnTeamMemberNameChange != null)
                    {
                        eventOnTeamMemberNameChange.Invoke(new object[] { member.ullRoleID, StringUtility.UTF8BytesToString(ref member.szName) });
                    }
                    break;
                }
            }
        }
        #endregion

        #region HandlerForUI
        /// <summary>
        /// Only the upper bound is checked, so callers pass a non-negative index; an index at or
        /// past the count gives null.
        /// </summary>
        public TeamMemberInfo GetTeamMemberByIndex(int iIndex)
        {
            if (iIndex < m_lstMyTeam.Count)
            {
                return m_lstMyTeam[iIndex];
            }
            return null;
        }

        /// <summary>
        /// Returns the live list, not a copy; OnResGetTeamInfo swaps in a new list object.
        /// </summary>
        public List<TeamMemberInfo> GetMyTeam()
        {
            return m_lstMyTeam;
        }

        public ulong GetTeamLeaderRoleID()
        {
            return m_ullTeamLeaderRoleID;
        }

        /// <summary>
        /// False when there is no hero or its role ID is 0; the leader ID is 0 outside a team, so
        /// without that check a zero role ID would match it.
        /// </summary>
        public bool AmITeamLeader()
        {
            SceneActor selfActor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (selfActor == null) return false;

            UInt64 roleID = selfActor.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
            if (roleID == 0)
            {
                return false;
            }
            return roleID == m_ullTeamLeaderRoleID ? true : false;
        }

        /// <summary>
        /// Reads client setting 22 and treats only the value 1 as on; without the settings service
        /// the result is off, so invitations then always show the confirm box.
        /// </summary>
        public bool GetAutoTeamFlag()
        {
            IMiscSettingSys miscSetting = GameKernel.Get(EServiceType.MiscSettingSys) as IMiscSettingSys;
            if (miscSetting != null)
            {
                int iAutoTeamFlag = (int)miscSetting.GetClientSetting(22);
                return iAutoTeamFlag == 1? true : false;
            }
            return false;
        }

        public bool IsTeamMember(ulong ullID)
        {
            for (int i = 0; i < m_lstMyTeam.Count;i++ )
            {
                if (m_lstMyTeam[i].ullRoleID == ullID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides by the member's flag in the list, not by the stored leader ID.
        /// </summary>
        public bool IsTeamLeader(ulong ullID)
        {
            for (int i = 0; i < m_lstMyTeam.Count;i++ )
            {
                if (m_lstMyTeam[i].ullRoleID == ullID && m_lstMyTeam[i].bMemberFlag == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Null for an empty list or when no member has the role ID.
        /// </summary>
        public TeamMemberInfo GetMemberByRoleId(ulong ullID)
        {
            if (m_lstMyTeam == null || m_lstMyTeam.Count == 0)
            {
                return null;
            }
            for (int i = 0; i < m_lstMyTeam.Count; ++i)
            {
                if (m_lstMyTeam[i].ullRoleID == ullID)
                {
                    return m_lstMyTeam[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Null when the actor manager or the hero is missing, or when the hero is not in the list.
        /// </summary>
        public TeamMemberInfo GetHeroMemberInfo()
        {
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgr == null){
                return null;
            }
            SceneActor mHeroActor = actorMgr.GetHero();
            if (mHeroActor == null){
                return null;
            }
            UInt64 uiRoleID = mHeroActor.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
            return GetMemberByRoleId(uiRoleID);
        }

        /// <summary>
        /// The change event fires only when the state really changes; an unknown role ID is
        /// ignored.
        /// </summary>
        public void UpdateFollowArmyState(ulong ullID, byte followState)
        {
            TeamMemberInfo member = this.GetMemberByRoleId(ullID);
            if (member == null)
            {
                return;
            }
            if (member.bFollowArmyState != followState)
            {
                member.bFollowArmyState = followState;
                if (this.onTeamMemberChangeEvent != null)
                {
                    this.onTeamMemberChangeEvent.Invoke(new object[0]);
                }
            }
        }

        /// <summary>
        /// Ranks the hero among the non-leader members by role ID. For example, members 30
        /// (leader), 20 and 10 with hero 20 give the sorted list [10, 20] and index 1. A hero who
        /// is the leader, or who is not in the list, yields -1; a missing actor manager or hero
        /// yields 0.
        /// </summary>
        public int GetHeroTeamIndex()
        {
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgr == null)
            {
                return 0;
            }
            SceneActor mHeroActor = actorMgr.GetHero();
            if (mHeroActor == null)
            {
                return 0;
            }
            UInt64 uiRoleID = mHeroActor.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
            List<ulong> memberRoleIDs = new List<ulong>();
            for (int i = 0; i < m_lstMyTeam.Count; i++)
            {
                ulong ullID = m_lstMyTeam[i].ullRoleID;
                if (ullID != m_ullTeamLeaderRoleID)
                {
                    memberRoleIDs.Add(ullID);
                }
            }
            memberRoleIDs.Sort();
            return memberRoleIDs.IndexOf(uiRoleID);
        }
        #endregion

        #region deal kuafu data
        /// <summary>
        /// Applies the shield from the current battle's lock config. It stops early when a shield
        /// is already on, a null config leaves the type unchanged, and the UI refresh runs only
        /// when the loaded type turns a shield on.
        /// </summary>
        private void _DoTeamShield()
        {
            if(bTeamShield)
            {
                return;
            }

            KuaFuBattleFuncLockConf funcLockConf = Singleton<WarBattleSystem>.Instance.GetCurFuncLockConf();
            if(funcLockConf != null)
            {
                m_iTeamShieldType = funcLockConf.m_iTeamShieldType;
            }

            if(bTeamShield)
            {
                var clientSystem = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
                if(null != clientSystem)
                {
                    // The task UI's member count and the member panel are redrawn after the shield
                    // type changes.
                    TaskUI_Stable uiTask = clientSystem.GetUI<TaskUI_Stable>(UIID.UIID_TaskUI);
                    if (uiTask != null)
                    {
                        uiTask.UpdateTeamMemberNum();
                    }

                    TeamMemberPanelUI stable = TeamMemberPanelUI.GetTeamStableUI();
                    if (stable != null)
                    {
                        stable.UpdateTeamStableUI();
                    }
                }
            }
        }

        /// <summary>
        /// Sets any shield back to eTeam_NotShield and redraws the same two UIs; it does nothing
        /// when no shield is on.
        /// </summary>
        private void _UndoTeamShield()
        {
            if(bTeamShield)
            {
                m_iTeamShieldType = (int)(ETeamShieldType.eTeam_NotShield);
                var clientSystem = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
                if (null != clientSystem)
                {
                    TaskUI_Stable uiTask = clientSystem.GetUI<TaskUI_Stable>(UIID.UIID_TaskUI);
                    if (uiTask != null)
                    {
                        uiTask.UpdateTeamMemberNum();
                    }

                    TeamMemberPanelUI stable = TeamMemberPanelUI.GetTeamStableUI();
                    if (stable != null)
                    {
                        stable.UpdateTeamStableUI();
                    }
                }
            }   
        }

        /// <summary>
        /// Each battle-map entry tries to apply the shield; the battle arguments are not used.
        /// </summary>
        private void OnEnterBattleMap(int iBattleType, UInt32 uiCur, UInt32 uiPre)
        {
            _DoTeamShield();
        }

        /// <summary>
        /// Leaving a battle map is what removes the shield.
        /// </summary>
        private void OnLeaveBattleMap(int iBattleType, UInt32 uiCur, UInt32 uiPre)
        {
            _UndoTeamShield();
        }

        /// <summary>
        /// Only entering the cross-server battle state (bNew equal to 1) applies the shield; a
        /// leave reported here does nothing, and removal waits for OnLeaveBattleMap.
        /// </summary>
        private void OnEnterOrLeaveKuaFuBattleState(byte bOld, byte bNew)
        {
            if(bNew == 1)
            {
                _DoTeamShield();
            }
        }
        #endregion
    }
}
