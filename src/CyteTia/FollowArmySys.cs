/*
 * Runs the client side of team "follow army" mode, where members trail their captain. Initialize
 * subscribes to ten server notifications, team-member changes and player input, and UnInitialize
 * removes them. Each frame, Update acts only for a non-captain member in follow state: with the
 * captain actor in sight it hands following to the hero's FollowActorComponent, spaced by team
 * index, and switches auto-combat with the captain's fighting state; with no captain in sight it
 * polls the server, whose member-info reply starts auto path-finding toward the captain. The other
 * notifications repeat the captain's task, gather and escort actions on this client, and listed
 * inputs cancel following.
 */
using UnityEngine;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class FollowArmySys : IInitializeable, IUpdateable, IServerEventHandler, IFollowArmySys
    {
        public const float CAPTAIN_POS_UPDATE_INTERVAL_OUTSIGHT = 5; //队长不在视野时请求座标的间隔
        public const float CAPTAIN_POS_UPDATE_INTERVAL_INSIGHT = 0.5f; //队长在视野时刷新队长最新座标的间隔
        public const float QUEUE_STEP_DISTANCE = 3f;  //队员间的队列距离间隔

		private eServiceState 		m_eServiceState;
        private SceneActor m_CaptainActor;                   //队长在视野时角色
        private int m_CaptainStar;                           //跟随队长星级
        private bool m_IsCaptain;                            //自己是否是队长

        /// <summary>
        /// Last captain position from the server's member-info reply, kept with the country and map
        /// ids below; it is the auto path-finding goal when the captain is out of sight.
        /// </summary>
        private Vector3 m_CaptainPos;
        private int m_CaptainCountryId;
        private int m_CaptainMapId;

        private FollowActorComponent m_FollowActorComponent; //跟随组件
        /// <summary>
        /// Time.time of the last member-info request; Update compares the gap with
        /// CAPTAIN_POS_UPDATE_INTERVAL_OUTSIGHT to throttle polling.
        /// </summary>
        private float m_LastReqTime;
        private bool m_HasReqCancel;          //队长正在行动中会强制跟随队员取消跟随，连续请求会有报错，此处记录是否已被强制取消了
        private IAISys m_AiSys;


        public uint 				uiServiceLevel          {get;set;}

		public void Initialize()
        {
            // Every notification is registered on the game server connection and removed with the
            // same arguments in UnInitialize.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_TEAM_MEMBER_FOLLOW_ARMY_STATE_CHANGE, _OnNotifyFollowStateChanged, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_TEAM_MEMBER_FOLLOW_ARMY_STAR, _OnNotifyFollowArmyStar, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_ACCEPT_TASK, _OnNotifyLeaderAcceptTask, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_COMMIT_TASK, _OnNotifyLeaderCommitTask, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOIIFY_FOLLOW_ARMY_LEADER_START_GATHER_JINGSHU, _OnNotifyLeaderGatherJingshu, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_COMMIT_JINGSHU, _OnNotifyLeaderCommitJingshu, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_START_GATHER_PIG, _OnNotifyLeaderStealPig, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_OPER_SILVER_CAR, _OnNotifyLeaderOperateSilverCar, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_TEAM_MEMBER_INFO, _OnNotifyMemberInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_CHANGE_JIMAO, _OnNotifyLeaderChangeJimao, eYlmConnectorType.GameSvr);

            m_CaptainActor = null;
            if (Singleton<TeamSys>.Instance != null)
            {
                // The captain flag is read once here and then kept current by _OnTeamMemberChanged
                // and OnSrvReConnected.
                m_IsCaptain = Singleton<TeamSys>.Instance.AmITeamLeader();
                Singleton<TeamSys>.Instance.onTeamMemberChangeEvent.RegisterHandler(_OnTeamMemberChanged);              
            }

            m_AiSys = GameKernel.Get<IAISys>(EServiceType.AISys);

            InputPort rInputPort = GameKernel.Get(EServiceType.InputPort) as InputPort;
            // Player input is watched so that listed actions end following.
            if (rInputPort != null)
                rInputPort.m_OnInputDetected.RegisterHandler(_OnInputDetected);

            // The hero must already exist here because the follow component is fetched from it.
            m_FollowActorComponent = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().GetActorComponent<FollowActorComponent>();
            m_CaptainStar = 0;
            // Starting at minus the poll interval lets the first Update without a captain in sight
            // request at once: at Time.time 0 the gap is 0 − (−5) = 5, which passes the >= 5
            // check.
            m_LastReqTime = -CAPTAIN_POS_UPDATE_INTERVAL_OUTSIGHT;
            m_HasReqCancel = false;

            m_eServiceState = eServiceState.Initialized;
        }

		public void UnInitialize()
		{
            
			// The state is marked Shutdown before the handlers are removed.
			m_eServiceState = eServiceState.Shutdown;

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_TEAM_MEMBER_FOLLOW_ARMY_STATE_CHANGE,  _OnNotifyFollowStateChanged, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_TEAM_MEMBER_FOLLOW_ARMY_STAR, _OnNotifyFollowArmyStar, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_ACCEPT_TASK, _OnNotifyLeaderAcceptTask, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_COMMIT_TASK, _OnNotifyLeaderCommitTask, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOIIFY_FOLLOW_ARMY_LEADER_START_GATHER_JINGSHU, _OnNotifyLeaderGatherJingshu, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_COMMIT_JINGSHU, _OnNotifyLeaderCommitJingshu, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_START_GATHER_PIG, _OnNotifyLeaderStealPig, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_OPER_SILVER_CAR, _OnNotifyLeaderOperateSilverCar, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_TEAM_MEMBER_INFO, _OnNotifyMemberInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_FOLLOW_ARMY_LEADER_CHANGE_JIMAO, _OnNotifyLeaderChangeJimao, eYlmConnectorType.GameSvr);
            
            if (Singleton<TeamSys>.Instance != null)
                Singleton<TeamSys>.Instance.onTeamMemberChangeEvent.UnregisterHandler(_OnTeamMemberChanged);

            InputPort rInputPort = GameKernel.Get(EServiceType.InputPort) as InputPort;
            if (rInputPort != null)
                rInputPort.m_OnInputDetected.UnregisterHandler(_OnInputDetected);
        }

		public eServiceState GetServiceState()
		{
			return m_eServiceState;
		}

        public void Update()
        {
            // Update acts only for a team member who is not the captain and is in follow state;
            // everyone else returns here.
            if (!IsInTeam() || isCaptain || !isFollowArmy)
                return;
            
            if (m_CaptainActor != null)
            {
                // While gathering, neither following nor the AI is changed.
                IGatherSys pIGatherSys = (IGatherSys)GameKernel.Get(EServiceType.GatherSys);
                if (pIGatherSys.isGathering)
                    return;
                
                // A fighting captain makes the member stop following and switch on auto-combat;
                // once the captain stops, auto-combat is switched off and following restarts.
                if (m_CaptainActor.IsFighting())
                {
                    if (m_FollowActorComponent != null)
                        m_FollowActorComponent.CancelFollow();
                    
                    if (m_AiSys != null && !m_AiSys.IsPlayerAIEnabled(ePlayerAIType.AutoCombat))
                        m_AiSys.EnablePlayerAI(ePlayerAIType.AutoCombat);
                }
                else
                {
                    if (m_AiSys != null && m_AiSys.IsPlayerAIEnabled(ePlayerAIType.AutoCombat))
                        m_AiSys.DisablePlayerAI();

                    // Follow is re-issued only when the component has no target, so the path is
                    // not rebuilt on every frame.
                    if (m_FollowActorComponent != null && !m_FollowActorComponent.isFollowing)
                    {
                        // Spacing grows with team index: index 0 follows at 3 units, index 1 at 6
                        // and index 2 at 9.
                        m_FollowActorComponent.Follow(m_CaptainActor, (queueIdx + 1) * QUEUE_STEP_DISTANCE);
                    }
                }
            }
            else
            {
                // With no captain actor, the server is polled at most every 5 seconds, and not at
                // all after a cancel until ReqFollow or OnCaptainOutsight clears m_HasReqCancel.
                if (!m_HasReqCancel && Time.time - m_LastReqTime >= CAPTAIN_POS_UPDATE_INTERVAL_OUTSIGHT)
                    ReqTeamMemberInfo();
            }
        }

        //跟随队伍星级
        public int captainStar
        {
            get
            {
                return m_CaptainStar;
            }
        }

        //是否正在跟随队伍
        public bool isFollowArmy
        {
            // True only for a non-captain whose own member entry in the team service has the
            // captain-follow state; that state is written by _OnNotifyFollowStateChanged.
            get
            {
                if (isCaptain)
                    return false;

                ITeamSys cTeamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
                if (cTeamSys != null)
                {
                    TeamMemberInfo cTeamMemberInfo = cTeamSys.GetHeroMemberInfo();
                    if (cTeamMemberInfo != null)
                        return cTeamMemberInfo.bFollowArmyState == (byte)EnFollowArmyState.ENFOLLOW_CAPTAIN;
                }
                return false;
            }
        }

        //是否是队长
        public bool isCaptain
        {
            get
            {
                return m_IsCaptain;
            }
        }

        public Vector3 captainPos
        {
            get
            {
                return m_CaptainPos;
            }
        }
            
        public int captainCountryId
        {
            get
            {
                return m_CaptainCountryId;
            }
        }

        public int captainMapId
        {
            get
            {
                return m_CaptainMapId;
            }
        }

        public int queueIdx
        {
            get
            {
                // The hero's index as reported by the team service; Update multiplies the follow
                // spacing by it plus one.
                ITeamSys cTeamSys = (ITeamSys)GameKernel.Get(EServiceType.TeamSys);
                return cTeamSys.GetHeroTeamIndex();
            }
        }

        /// <summary>
        /// Sends the follow request without waiting for a reply; the follow state itself arrives
        /// later through _OnNotifyFollowStateChanged. It also tries to pick up the captain actor,
        /// cancels auto path-finding and turns polling back on.
        /// </summary>
        public void ReqFollow()
        {
            if (!IsInTeam() || isCaptain || isFollowArmy)
                return;
            
            CSPKG stCSPkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_FOLLOW_TEAM_ARMY, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stCSPkg, eYlmConnectorType.GameSvr);
            TryGetCaptainInSight(out m_CaptainActor);
            (GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys).Cancel();
            m_HasReqCancel = false;
        }

        /// <summary>
        /// Tells the server, then stops all local movement toward the captain; setting
        /// m_HasReqCancel keeps Update from polling afterwards.
        /// </summary>
        public void CancelFollow()
        {
            if (!IsInTeam() || isCaptain)
                return;
            
            if (!isFollowArmy)
                return;
            
            CSPKG stCSPkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_CANCEL_FOLLOW_TEAM_ARMY, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stCSPkg, eYlmConnectorType.GameSvr);
            m_CaptainActor = null;
            
            SceneActor pHero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (pHero != null)
                (GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys).Cancel(pHero);
            m_FollowActorComponent.CancelFollow();
            
            m_HasReqCancel = true;
        }

        /// <summary>
        /// The same local teardown as CancelFollow but without a server message, used when the hero
        /// becomes leader; hero path-finding is cancelled only while the hero is still in follow
        /// state.
        /// </summary>
        private void CancelFollowLocal()
        {
            m_CaptainActor = null;
            
            SceneActor pHero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (pHero != null && isFollowArmy)
                (GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys).Cancel(pHero);
            m_FollowActorComponent.CancelFollow();

            m_HasReqCancel = true;
        }
            
        public void ReqSummonMembers()
        {
            // Only the captain may summon members.
            if (!IsInTeam() || !isCaptain)
                return;
            
            CSPKG stCSPkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_SUMMON_FOLLOW_ARMY_TEAM_MEMBER_REQ, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stCSPkg, eYlmConnectorType.GameSvr);
        }

        public void ReqTeamMemberInfo()
        {
            if (!IsInTeam() || isCaptain)
                return;
            
            CSPKG stCSPkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_FOLLOW_ARMY_TEAM_MEMBER_INFO, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stCSPkg, eYlmConnectorType.GameSvr);
            // Stamping the time here restarts the 5-second polling interval.
            m_LastReqTime = Time.time;
        }

        public void OnCaptainInsight(SceneActor captainActor)
        {
            // Update follows this actor on its next run.
            m_CaptainActor = captainActor;
        }

        /// <summary>
        /// Drops the follow target and resets polling. Setting m_LastReqTime to 0 lets Update
        /// request the captain's position again as soon as Time.time reaches 5, which is at once
        /// after the first five seconds of play.
        /// </summary>
        public void OnCaptainOutsight(SceneActor captainActor)
        {
            if (m_FollowActorComponent != null)
                m_FollowActorComponent.CancelFollow();
                        
            m_CaptainActor = null;
            m_HasReqCancel = false;
            m_LastReqTime = 0;
        }

        //跟随状态改变
        protected void _OnNotifyFollowStateChanged(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            CSNotifyTeamMemberFollowArmyStateChange pktBody = msg.stBody.stCSNotifyTeamMemberFollowArmyStateChange;
            ITeamSys pTeamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (pTeamSys != null)
            {
                ulong ullTeamId = pTeamSys.myTeamID;
                // Notifications for another team are logged and ignored.
                if (ullTeamId != pktBody.ullTeamID)
                {
                    CyteTia.Debug.Error("TeamId error!");
                    return;
                }

                // Stores the member's new state in the team service, where isFollowArmy reads it.
                pTeamSys.UpdateFollowArmyState(pktBody.ullMemberRoleID, pktBody.bFollowArmyState);
            }
            else
            {
                CyteTia.Debug.Error("TeamSys is null!");
                return;
            }
        }

        //跟随队星级
        protected void _OnNotifyFollowArmyStar(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            CSNotifyTeamMemberFollowArmyStar pktBody = msg.stBody.stCSNotifyTeamMemberFollowArmyStar;
            ITeamSys pTeamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (pTeamSys != null)
            {
                ulong ullTeamId = pTeamSys.myTeamID;
                if (ullTeamId != pktBody.ullTeamID)
                {
                    CyteTia.Debug.Error("TeamId error!");
                    return;
                }

                ulong ullTeamLeaderRoleId = pTeamSys.GetTeamLeaderRoleID();
                // Accepted only from the current team leader; the team id part repeats the check
                // above.
                if (ullTeamId != pktBody.ullTeamID || ullTeamLeaderRoleId != pktBody.ullMemberRoleID)
                {
                    CyteTia.Debug.Error("TeamLeaderRoleId error!");
                    return;
                }
            }
            else
            {
                CyteTia.Debug.Error("TeamSys is null!");
                return;
            }

            // Cached for captainStar.
            m_CaptainStar = pktBody.iStarNum;
        }

        //队长接受任务
        protected void _OnNotifyLeaderAcceptTask(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            
            CSNotifyFollowArmyLeaderAccpetTask pktBody = msg.stBody.stCSNotifyFollowArmyLeaderAccpetTask;
            int iTaskId = pktBody.iTaskID;
            ITaskSystem pTaskSystem = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            TaskData pTaskData;
            // The member accepts the same task only when the task is known locally and its release
            // NPC is reachable; otherwise the notification does nothing.
            if (pTaskSystem != null && pTaskSystem.GetTaskDataByID(iTaskId, out pTaskData))
            {
                uint uiReleaseNpcNo = pTaskData.TaskBase.uiReleaseNpcNo;
                INPCManager pINPCManager = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
                if (pINPCManager != null && pINPCManager.CanReachNpc(uiReleaseNpcNo))
                {
                    TaskMsgSender.RequestAcceptTask(uiReleaseNpcNo, iTaskId);
                }
            }
        }

        //队长提交任务
        protected void _OnNotifyLeaderCommitTask(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            
            CSNotifyFollowArmyLeaderCommitTask pktBody = msg.stBody.stCSNotifyFollowArmyLeaderCommitTask;
            int iTaskId = pktBody.iTaskID;
            ITaskSystem pTaskSystem = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            TaskData pTaskData;
            // The same reachability rule applies to commits.
            if (pTaskSystem != null && pTaskSystem.GetTaskDataByID(iTaskId, out pTaskData))
            {
                uint uiReleaseNpcNo = pTaskData.TaskBase.uiReleaseNpcNo;
                INPCManager pINPCManager = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
                if (pINPCManager != null && pINPCManager.CanReachNpc(uiReleaseNpcNo))
                {
                    TaskMsgSender.RequestCommitTask(uiReleaseNpcNo, iTaskId);
                }
            }
        }

        //队长采集金书
        protected void _OnNotifyLeaderGatherJingshu(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            
            // Each of the three gather notifications only asks the gather service to start a
            // gather.
            IGatherSys pIGatherSys = GameKernel.Get(EServiceType.GatherSys) as IGatherSys;
            if (pIGatherSys != null)
                pIGatherSys.ReqGather();
        }

        //队长上交金书
        protected void _OnNotifyLeaderCommitJingshu(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            
            IGatherSys pIGatherSys = GameKernel.Get(EServiceType.GatherSys) as IGatherSys;
            if (pIGatherSys != null)
                pIGatherSys.ReqGather();
        }

        //队长偷吃粮草
        protected void _OnNotifyLeaderStealPig(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            
            IGatherSys pIGatherSys = GameKernel.Get(EServiceType.GatherSys) as IGatherSys;
            if (pIGatherSys != null)
                pIGatherSys.ReqGather();
        }

        protected void _OnNotifyLeaderOperateSilverCar(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            
            CSNotifyFollowArmyLeaderOperSilverCar pktBody = msg.stBody.stCSNotifyFollowArmyLeaderOperSilverCar;
            ClientOperCmdID cmdId = (ClientOperCmdID)pktBody.dwOperCmdID;

            // Command ids other than these three are ignored.
            switch (cmdId)
            {
                case ClientOperCmdID.CLIENT_OPERCMD_ACCEPTCOUNTRYCONVOY:
                {
                    IActivitySystem pIActivitySys = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
                    pIActivitySys.GetCountryConvey().RequestJoinCountryConvey();
                    break;
                }
                case ClientOperCmdID.CLIENT_OPERCMD_INSURE:
                {
                    IEscortAgencySystem pIEscortAgencySys = GameKernel.Get(EServiceType.EscortAgencySystem) as IEscortAgencySystem;
                    pIEscortAgencySys.OnRequestInsure();
                    break;
                }
                case ClientOperCmdID.CLIENT_OPERCMD_SUBMITCWEXPEDITE:
                {
                    IActivitySystem pIActivitySys = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
                    pIActivitySys.GetCountryConvey().RequestTransportToOrigin();
                    break;
                }
            }
        }

        //通知队员信息：队长位置信息
        protected void _OnNotifyMemberInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            
            // Replies that arrive after leaving the team are dropped.
            if (!IsInTeam())
                return;
            
            CSNotifyFollowArmyTeamMemberInfo pktBody = msg.stBody.stCSNotifyFollowArmyTeamMemberInfo;
            FollowArmyLeaderInfo stLeaderInfo = pktBody.stLeaderInfo;
            m_CaptainCountryId = stLeaderInfo.iLeaderCurCountryID;
            m_CaptainMapId = stLeaderInfo.iLeaderMapStaticID;
            // The server coordinates are cast to float here.
            m_CaptainPos = new Vector3((float)stLeaderInfo.stLeaderPos.x, (float)stLeaderInfo.stLeaderPos.y, (float)stLeaderInfo.stLeaderPos.z);

            // If the captain actor is found locally it becomes the follow target for Update;
            // otherwise auto path-finding heads for the reported x and z, truncated toward zero by
            // the int cast, for example 12.7 becomes 12 and −3.4 becomes −3.
            if (!TryGetCaptainInSight(out m_CaptainActor))
            {
                (GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys).AutoFindPath((int)m_CaptainPos.x, (int)m_CaptainPos.z, m_CaptainMapId, (eCountryType)m_CaptainCountryId);
            }
        }

        //队长改变锦囊
        protected void _OnNotifyLeaderChangeJimao(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            
            if (!IsInTeam())
                return;

            CSNotifyFollowArmyLeaderChangeJimao pktBody = msg.stBody.stCSNotifyFollowArmyLeaderChangeJimao;
            ChickenFeatherLetter pJimao = ChickenFeatherLetter.Instance;
            // Acts only when both the letter instance and the packet body exist.
            if (pJimao != null && pktBody != null)
            {
                pJimao.RequestChangeJimao(pktBody.iType);
            }
        }

        private bool IsInTeam()
        {
            ITeamSys pTeamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            // A team id of 0 means the hero is not in a team.
            return pTeamSys != null && pTeamSys.myTeamID > 0;
        }

        /// <summary>
        /// Returns the cached captain first, and the hero when this client is captain. Otherwise
        /// the leader is looked up by role id and must have an active game object; on false the out
        /// value is null.
        /// </summary>
        private bool TryGetCaptainInSight(out SceneActor captainactor)
        {
            if (m_CaptainActor != null)
            {
                captainactor = m_CaptainActor;
                return true;
            }

            captainactor = null;
            if (isCaptain)
            {
                captainactor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();                
                return true;
            }
            else
            {
                ITeamSys pTeamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
                ulong captainRoleId = pTeamSys.GetTeamLeaderRoleID();
                if (captainRoleId > 0)
                {                    
                    SceneActor actor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByRoleId(captainRoleId);
                    if (actor == null || actor.gameObject == null || !actor.gameObject.activeSelf)
                        return false;
                    captainactor = actor;
                    return true;
                }
                else
                    return false;
            }
        }

        protected void _OnInputDetected(eInputSenderType senderType)
        {
            if (!isFollowArmy)
                return;

            // Only these input sources cancel following; any other input leaves it running.
            switch (senderType)
            {
                case eInputSenderType.GamePaddle:
                case eInputSenderType.SkillButton:
                case eInputSenderType.ScreenClick:
                case eInputSenderType.Activity:
                case eInputSenderType.MapClick:
                case eInputSenderType.TaskClick:
                case eInputSenderType.GuajiButton:
            {
                    CancelFollow();
                    break;
                }
            }
        }

        /// <summary>
        /// Refreshes the captain flag on every team change; becoming leader ends following locally
        /// without a server message.
        /// </summary>
        protected void _OnTeamMemberChanged()
        {
            ITeamSys pTeamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (pTeamSys != null)
            {
                m_IsCaptain = pTeamSys.AmITeamLeader();
                if (m_IsCaptain)
                    CancelFollowLocal();
            }
        }

        public void OnSrvDisConnected(eYlmConnectorType type)
        {
        }

        public void OnSrvReConnected(eYlmConnectorType type)
        {
            // After a game server reconnect the captain actor and flag are cleared and the follow
            // component is fetched again from the current hero; m_IsCaptain stays false until the
            // next team change event.
            if (type == eYlmConnectorType.GameSvr)
            {
                m_CaptainActor = null;
                m_IsCaptain = false;
                m_FollowActorComponent = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().GetActorComponent<FollowActorComponent>();
            }
        }

        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
        }
    }
}
