/*
 * Runs the hero's automated play (auto combat, auto gather and dungeon auto combat) on behaviac
 * behavior-tree agents. Initialize configures the behaviac workspace, creates one agent per AI
 * type bound to the hero actor, keeps each in a list with an enabled flag, and subscribes to input
 * events. UnInitialize unbinds the agents. EnablePlayerAI switches one type on and every other
 * type off, and DisablePlayerAI switches off whatever is running. Once the service is initialized,
 * Update calls btexec on the first enabled agent every frame. Player control input and a
 * game-server reconnect both stop the AI, and the revive and death queries are forwarded to the
 * enabled combat agent.
 */
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    // the automated system for AI, inherit it form updatable to run it per frame
    public class AISys : IInitializeable, IUpdateable, IServerEventHandler, IAISys
    {
        public uint uiServiceLevel { get; set; }

        public AISys() { }

        /// <summary>
        /// Only the Windows and macOS editors get a real path here, built on Application.dataPath.
        /// Every other platform gets an empty string, so the meta export path that Initialize
        /// builds is then just the appended "/xmlmeta/..." suffix.
        /// </summary>
        public static string WorkspacePath
        {
            get
            {
                string path = string.Empty;
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    path = Application.dataPath + "/BTWorkspace";
                }
                else if (Application.platform == RuntimePlatform.OSXEditor)
                {
                    path = Application.dataPath + "/BTWorkspace";
                }
                return path;
            }
        }

        /// <summary>
        /// Both editor platforms get an absolute path under Application.dataPath. Every other
        /// platform falls back to the relative "Assets/Resources/Behaviac/exported". Initialize
        /// hands this path to behaviac as the location of the exported trees.
        /// </summary>
        public static string WorkspaceExportedPath
        {
            get
            {
                string path = string.Empty;
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    path = Application.dataPath + "/Resources/Behaviac/exported";
                }
                else if (Application.platform == RuntimePlatform.OSXEditor)
                {
                    path = Application.dataPath + "/Resources/Behaviac/exported";
                }
                else
                {
                    path = "Assets/Resources/Behaviac/exported";
                }

                return path;
            }
        }

        /// <summary>
        /// Pairs an AI type with its agent and a flag saying whether Update may tick it. Every
        /// entry starts disabled, and only EnablePlayerAI sets the flag to true.
        /// </summary>
        private class AgentEntity
        {
            public ePlayerAIType type;
            public AIAgent       agent;
            public bool          isEnabled;

            public AgentEntity(ePlayerAIType t_type, AIAgent t_agent)
            {
                type = t_type;
                agent = t_agent;
                isEnabled = false;
            }
        }

        private eServiceState   m_eServiceState;
        private SceneActor      m_heroActor;
        /// <summary>
        /// Initialize fills this list in a fixed order: AutoCombat, AutoGather, DungeonAutoCombat.
        /// The lookups and Update scan it front to back and stop at the first match, so this order
        /// decides which entry wins.
        /// </summary>
        private List<AgentEntity> m_playerAgentEntityList    = new List<AgentEntity>();

        /// <summary>
        /// A linear scan that returns the first entry of the given type. It returns null for an
        /// unregistered type, and for every type before Initialize has filled the list.
        /// </summary>
        private AISys.AgentEntity GetPlayerAgentEntityByType(ePlayerAIType type)
        {
            for (int i = 0; i < m_playerAgentEntityList.Count; ++i)
            {
                if (m_playerAgentEntityList[i].type == type)
                {
                    return m_playerAgentEntityList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// An unknown type, or any call made before Initialize, reports false instead of failing.
        /// </summary>
        public bool IsPlayerAIEnabled(ePlayerAIType type)
        {
            AISys.AgentEntity agentEntity = GetPlayerAgentEntityByType(type);

            if(null == agentEntity)
            {
                return false;
            }

            return agentEntity.isEnabled;
        }

        /// <summary>
        /// Returns true when either combat mode is on. Auto gather does not count as combat here.
        /// </summary>
        public bool IsAutoCombatEnabled()
        {
            return IsPlayerAIEnabled(ePlayerAIType.AutoCombat) || IsPlayerAIEnabled(ePlayerAIType.DungeonAutoCombat);
        }

        /// <summary>
        /// Turning one type on is exclusive: the matching entry gets OnEnable and then SetParameter
        /// with the priority target list. Every other entry only has its flag cleared here; its
        /// agent's OnDisable is not called, unlike in DisablePlayerAI. Enabling a type that is
        /// already on calls OnEnable again and replaces its target list.
        /// </summary>
        public void EnablePlayerAI(ePlayerAIType type, List<uint> priorTargetList)
        {
            int i = 0;

            for (; i < m_playerAgentEntityList.Count; ++i)
            {
                AgentEntity ae = m_playerAgentEntityList[i];

                if (ae.type == type)
                {
                    ae.isEnabled = true;
                    ae.agent.OnEnable();
                    ae.agent.SetParameter(priorTargetList);
                }
                else
                {
                    ae.isEnabled = false;
                }
            }

            // Cancels any auto pathfinding still running when an AI mode starts. If the
            // pathfinding service is not registered, the cast yields null and the step is skipped.
            IAutoFindPathSys iAutoFindPacthSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
            if (iAutoFindPacthSys != null)
            {
                iAutoFindPacthSys.CancelAll(true);
            }

            // Both combat modes refresh the same UI status. Gathering instead shows its own title,
            // which DisablePlayerAI hides again.
            if (ePlayerAIType.AutoCombat == type || ePlayerAIType.DungeonAutoCombat == type)
            {
                UIGuajiController uiGuajiController = UIGuajiController.GetInstance();

                if (uiGuajiController != null)
                {
                    uiGuajiController.UpdateGuajiStatus();
                }
            }

            if (type == ePlayerAIType.AutoGather)
            {
                UIGuajiController uiGuajiController = UIGuajiController.GetInstance();

                if (uiGuajiController != null)
                {
                    uiGuajiController.ShowAutoGatherTitle(true);
                }
            }

        }

        /// <summary>
        /// Acts only on entries whose flag is set, so calling this while nothing runs does nothing.
        /// Each stopped agent gets OnDisable, and the same UI updates as in EnablePlayerAI, with
        /// the gather title hidden.
        /// </summary>
        public void DisablePlayerAI()
        {
            for (int i = 0; i < m_playerAgentEntityList.Count; ++i)
            {
                AgentEntity ae = m_playerAgentEntityList[i];

                if (ae.isEnabled)
                {
                    ae.isEnabled = false;
                    ae.agent.OnDisable();


                    if (ePlayerAIType.AutoCombat == ae.type || ePlayerAIType.DungeonAutoCombat == ae.type)
                    {
                        UIGuajiController uiGuajiController = UIGuajiController.GetInstance();

                        if (uiGuajiController != null)
                        {
                            uiGuajiController.UpdateGuajiStatus();
                        }
                    }

                    if (ae.type == ePlayerAIType.AutoGather)
                    {
                        UIGuajiController uiGuajiController = UIGuajiController.GetInstance();

                        if (uiGuajiController != null)
                        {
                            uiGuajiController.ShowAutoGatherTitle(false);
                        }
                    }
                }
            }
        }

        // IInitializable implement
        public void Initialize()
        {
            // The order matters: the workspace settings come before node registration and meta
            // export. The agents are created only after the hero is fetched, because each agent is
            // bound to it. The ActorManager and InputPort services must already be registered,
            // since the results of their as-casts are used without a null check.
            string workspaceExportPath = AISys.WorkspaceExportedPath;

            // Set the project path and file format for behavior trees
            behaviac.Workspace.SetWorkspaceSettings(workspaceExportPath, 
                                                    behaviac.Workspace.EFileFormat.EFF_cs);

            // register all the custome classed so that relfection can know about them
            behaviac.Workspace.RegisterBehaviorNode();

            //Export Meta
            string exportMetaPath = AISys.WorkspacePath + "/xmlmeta/CyteTiaAIMeta.xml";
            // The meta file goes under WorkspacePath. Outside the editor, that path is only the
            // "/xmlmeta/CyteTiaAIMeta.xml" suffix.
            behaviac.Workspace.ExportMetas(exportMetaPath);

            //DebugOption
            bool tempbool = false;
            behaviac.SocketUtils.SetupConnection(tempbool);

            //Set IDMask to 0xffffffff
            behaviac.Agent.SetIdMask(0xffffffff);

            // Every agent below receives this hero actor, so the hero must exist before Initialize
            // runs.
            m_heroActor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();

            {
                //Hero Auto Combat
                behaviac.Agent.RegisterName<AutoCombatAgent>("HeroAutoCombatAI");
                // Each block follows the same steps: register the agent type under a name, build
                // and initialize the agent, bind it under that same name, then add its list entry.
                // UnInitialize unbinds by these exact names, so a rename must change both places.
                AutoCombatAgent aiAgent = new AutoCombatAgent("HeroAutoCombat", m_heroActor, "AutoCombat");
                aiAgent.Initialize();
                behaviac.Agent.BindInstance(aiAgent, "HeroAutoCombatAI");
                m_playerAgentEntityList.Add(new AgentEntity(ePlayerAIType.AutoCombat, aiAgent));
            }

            {
                //Hero Auto Gatar
                behaviac.Agent.RegisterName<AutoGatherAgent>("HeroAutoGatherAI");
                AutoGatherAgent aiAgent = new AutoGatherAgent("HeroAutoGatherAI", m_heroActor, "AutoGather");
                aiAgent.Initialize();
                behaviac.Agent.BindInstance(aiAgent, "HeroAutoGatherAI");
                m_playerAgentEntityList.Add(new AgentEntity(ePlayerAIType.AutoGather, aiAgent));
            }

            {
                //Dungeon Auto Combat
                behaviac.Agent.RegisterName<AutoDungeonAgent>("HeroDungeonAutoCombatAI");
                AutoDungeonAgent aiAgent = new AutoDungeonAgent("HeroDungeonAutoCombatAI", m_heroActor, "AutoDungeon");
                aiAgent.Initialize();
                behaviac.Agent.BindInstance(aiAgent, "HeroDungeonAutoCombatAI");
                m_playerAgentEntityList.Add(new AgentEntity(ePlayerAIType.DungeonAutoCombat, aiAgent));
            }

            (GameKernel.Get(EServiceType.InputPort) as InputPort).m_OnInputDetected.RegisterHandler(_OnInputInterrupt);
            
            // The state is set last, so Update stays idle until every agent is registered.
            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Unbinds the agents in the reverse of their bind order. The list and its flags are left
        /// as they are, but Update stops because the state becomes Shutdown.
        /// </summary>
        public void UnInitialize()
        {
            behaviac.SocketUtils.ShutdownConnection();

            (GameKernel.Get(EServiceType.InputPort) as InputPort).m_OnInputDetected.UnregisterHandler(_OnInputInterrupt);

            behaviac.Agent.UnbindInstance("HeroDungeonAutoCombatAI");

            behaviac.Agent.UnbindInstance("HeroAutoGatherAI");

            behaviac.Agent.UnbindInstance("HeroAutoCombatAI");

            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// The break limits each frame to one agent. With the list order AutoCombat, AutoGather,
        /// DungeonAutoCombat, the earliest enabled entry is the one that runs.
        /// </summary>
        public void Update()
        {
            if (m_eServiceState != eServiceState.Initialized)
            {
                return;
            }

            for (int i = 0; i < m_playerAgentEntityList.Count; ++i)
            {
                AgentEntity ae = m_playerAgentEntityList[i];
                if (ae.isEnabled)
                {
                    ae.agent.btexec();
                    break;   // a very important point, for now we don't allow to auto combat and auto gatar at the same time!
                }
            }
        }

        /// <summary>
        /// This is the input handler registered in Initialize and removed in UnInitialize. Only the
        /// five sender types listed stop a running AI mode; every other sender is ignored.
        /// </summary>
        protected void _OnInputInterrupt(eInputSenderType senderType)
        {
            switch (senderType)
            {
                // only control input interrupts the auto ai
                case eInputSenderType.GamePaddle:
                case eInputSenderType.ScreenClick:
                case eInputSenderType.Activity:
                case eInputSenderType.MapClick:
                case eInputSenderType.TaskClick:
                {
                    if (IsPlayerAIEnabled(ePlayerAIType.AutoCombat) ||
                        IsPlayerAIEnabled(ePlayerAIType.DungeonAutoCombat) ||
                        IsPlayerAIEnabled(ePlayerAIType.AutoGather))
                    {
                        DisablePlayerAI();
                    }
                }
                break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Only combat entries are checked, and only when their agent is an AutoCombatAgent at
        /// runtime. The int casts compare the same values as the direct enum comparison. With no
        /// such entry enabled, this returns false.
        /// </summary>
        public bool IsAutoReviveRunOut()
        {
            for (int i = 0; i < m_playerAgentEntityList.Count; ++i)
            {
                if (m_playerAgentEntityList[i].type == ePlayerAIType.DungeonAutoCombat ||
                    (int)m_playerAgentEntityList[i].type == (int)ePlayerAIType.AutoCombat)
                {
                    if (m_playerAgentEntityList[i].isEnabled &&
                        m_playerAgentEntityList[i].agent is AutoCombatAgent )
                    {
                        AutoCombatAgent agent = m_playerAgentEntityList[i].agent as AutoCombatAgent;
                        return agent.isReviveCntRunOut;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the other queries, this does not return early. It stamps the death time on every
        /// matching enabled combat agent, and EnablePlayerAI leaves at most one of those enabled.
        /// </summary>
        public void SetDeathTime()
        {
            for (int i = 0; i < m_playerAgentEntityList.Count; ++i)
            {
                if (m_playerAgentEntityList[i].type == ePlayerAIType.DungeonAutoCombat ||
                    (int)m_playerAgentEntityList[i].type == (int)ePlayerAIType.AutoCombat)
                {
                    if (m_playerAgentEntityList[i].isEnabled &&
                        m_playerAgentEntityList[i].agent is AutoCombatAgent)
                    {
                        AutoCombatAgent agent = m_playerAgentEntityList[i].agent as AutoCombatAgent;
                        agent.SetActorDieTime();
                    }
                }
            }
        }

        /// <summary>
        /// When no combat agent is running, this defaults to SUCCESS. That way, callers outside
        /// auto combat are not blocked.
        /// </summary>
        public eAutoReviveRet CanUseAutoRevive()
        {
            for (int i = 0; i < m_playerAgentEntityList.Count; ++i)
            {
                if (m_playerAgentEntityList[i].type == ePlayerAIType.DungeonAutoCombat ||
                    (int)m_playerAgentEntityList[i].type == (int)ePlayerAIType.AutoCombat)
                {
                    if (m_playerAgentEntityList[i].isEnabled &&
                        m_playerAgentEntityList[i].agent is AutoCombatAgent)
                    {
                        AutoCombatAgent agent = m_playerAgentEntityList[i].agent as AutoCombatAgent;
                        return agent.CanUseAutoRevive();
                    }
                }
            }
            return eAutoReviveRet.SUCCESS;
        }

        /// <summary>
        /// Returns the enabled combat agent, or null when no combat entry is enabled or its agent
        /// is not an AutoCombatAgent.
        /// </summary>
        public AutoCombatAgent autoCombatAgent
        {
            get
            {
                for (int i = 0; i < m_playerAgentEntityList.Count; ++i)
                {
                    if (m_playerAgentEntityList[i].type == ePlayerAIType.DungeonAutoCombat ||
                        (int)m_playerAgentEntityList[i].type == (int)ePlayerAIType.AutoCombat)
                    {
                        if (m_playerAgentEntityList[i].isEnabled &&
                            m_playerAgentEntityList[i].agent is AutoCombatAgent)
                        {
                            AutoCombatAgent agent = m_playerAgentEntityList[i].agent as AutoCombatAgent;
                            return agent;
                        }
                    }
                }
                return null;
            }
        }

        public void OnSrvDisConnected(eYlmConnectorType type)
        {
        }

        /// <summary>
        /// Only a reconnect to the game server stops the AI. Other connector types, and the
        /// disconnect and login callbacks, do nothing.
        /// </summary>
        public void OnSrvReConnected(eYlmConnectorType type)
        {
            if(type == eYlmConnectorType.GameSvr)
            {
                DisablePlayerAI();
            }
        }

        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
        }
    }
}
