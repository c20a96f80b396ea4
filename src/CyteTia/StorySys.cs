#define CALRINOR_LOG_ERROR_ON
#if UNITY_EDITOR || UNITY_EDITOR_WIN
#define CALRINOR_LOG_NORMAL_ON
#endif

using UnityEngine;
using System.Collections.Generic;
using CyteTia.Framework;
using bralevan;
namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    public class StorySys : Singleton<StorySys>, IInitializeable, IStorySys
    {
        public FastEvent<StoryStateChange> eventOnStoryStart { get { return m_eventOnStoryStart; } }
        public FastEvent<StoryStateChange> eventOnStoryEnd { get { return m_eventOnStoryEnd; } }
        public FastEvent<SceneViewEndCallback> eventOnSceneViewEnd { get { return m_eventOnSceneViewEnd; } }
        public FastEvent<OnStoryPrefabLoaded> eventOnStoryPrefabLoaded { get { return m_eventOnStoryPrefabLoaded; } }
        public FastEvent<OnChooseSpaBodyType> eventOnChooseSpaBodyType { get { return m_eventOnChooseSpaBodyType; } }
        public FastEvent<OnSelectPlayer> eventOnSelectPlayer { get { return m_eventOnSelectPlayer; } }
        public C_StoryConf CurActiveStory { get { return m_CurStoryConf; } }

        private FastEvent<StoryStateChange> m_eventOnStoryEnd = new FastEvent<StoryStateChange>();
        private FastEvent<StoryStateChange> m_eventOnStoryStart = new FastEvent<StoryStateChange>();
        private FastEvent<SceneViewEndCallback> m_eventOnSceneViewEnd = new FastEvent<SceneViewEndCallback>();
        private FastEvent<OnStoryPrefabLoaded> m_eventOnStoryPrefabLoaded = new FastEvent<OnStoryPrefabLoaded>();
        private FastEvent<OnChooseSpaBodyType> m_eventOnChooseSpaBodyType = new FastEvent<OnChooseSpaBodyType>();
        private FastEvent<OnSelectPlayer> m_eventOnSelectPlayer = new FastEvent<OnSelectPlayer>();

        private eServiceState m_eServiceState = eServiceState.None;
        
        private BinStringTable m_StoryConfBinStringTable = null;
        private BinStringTable m_StoryDialogBinStringTable = null;
        private BinStringTable m_NpcSightNearBinStringTable = null;

        private List<C_StoryConf> m_LstStoryConf = new List<C_StoryConf>();
        private Dictionary<int, C_StoryDialogConf> m_DicStoryDialogConf = new Dictionary<int, C_StoryDialogConf>();

        // 热泉沐浴 碧影表演
        public const int HOTSPRING_MAPID = 20;
        public static int STORY_ID_CUOZAO = 45;
        public static int STORY_ID_CUOZAO_OTHER = 46;
        private GameObject m_CurStoryObj = null;                // 动态加载资源实例化对象
        private C_StoryConf m_CurStoryConf = null;              // 当前激活的剧情配置
        private List<string> m_CurConfStoryStrs = new List<string>();
        private int m_CurSplitStoryIndex = -1;          //当前拆分剧情的索引
        private Camera m_PriCamear = null;                      // UICamera
        private Camera m_PriMainCamera = null;
        private Camera m_PriStoryCamera = null;
        public const int MAX_SPLIT_STORY_NUM = 3;                     // 单个剧情的拆分文件的最大数量
        private const string Ctrl_Prefab_Pre = "ctrl_";
        public StoryChaDialog CurStoryChaDialog //当前剧情窗口对象
        {
            get { return StoryChaDialog.GetStoryChaDialog(); }
        }
        public StoryScrollText CurStoryScrollText //当前剧情滚动文字窗口
        {
            get { return StoryScrollText.GetStoryScrollText(); }
        }
        public SceenCover CurScreenCover //当前剧情黑屏效果窗口
        {
            get { return SceenCover.GetCurScreenCover(); }
        }
        private QTEData m_CurQteData = null;                    // 当前qte 剧情的QTE数据
        private net.CSNotifyPeepTargetDetailInfo m_PeepInfo = null;  // 窥屏看泡详情
        public uint uiServiceLevel { get; set; }
        // 视觉 控制
        private bool isEnded = true;
        private Camera m_UICamera
        {
            get
            {
                if (m_PriCamear == null && Singleton<UISys>.Instance != null && Singleton<UISys>.Instance.GetUICamera())
                {
                    m_PriCamear = Singleton<UISys>.Instance.GetUICamera().GetComponent<Camera>();
                }
                return m_PriCamear;
            }
        }
        private Camera m_MainSceneCamera
        {
            get
            {
                if (m_PriMainCamera == null)
                {
                    ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                    if (sceneMgr != null)
                    {
                        m_PriMainCamera = sceneMgr.GetSceneCamera();
                    }
                }
                return m_PriMainCamera;
            }
        }
        private Camera m_StoryCamera
        {
            get
            {
                if (m_CurStoryObj != null)
                {
                    Transform trans = m_CurStoryObj.transform;
                    if (trans != null)
                    {
                        m_PriStoryCamera = trans.GetComponentInChildren<Camera>();
                    }
                }
                return m_PriStoryCamera;
            }
        }
        private int m_lastMainCameraCullingMask = -1;
        public void Initialize()
        {	
            m_eServiceState = eServiceState.Initializing;

            _RegisterMsgHandler();
            BinFileLoader.LoadBinFileData<C_NearSightNpcConf>("BinFile/story/c_nearsightnpcconf.bytes", _OnBinNearSightNpcNoLoaded);
            BinFileLoader.LoadBinFileData<C_StoryConf>("BinFile/story/c_storyconf.bin", _OnBinStoryConfLoaded);
            BinFileLoader.LoadBinFileData<C_StoryDialogConf>("BinFile/story/c_storydialogconf.bin", _OnBinStoryDialogConfLoaded);
            _RegisterEventHandler();
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
            _UnRegisterMsgHandler();
            _UnregisterEventHandler();
            m_DicNpcIdToFirstDialog.Clear();
            m_SetNpcNoWithNearSight.Clear();
            m_DicMapIdToFirstEnterMap.Clear();
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        private void _RegisterMsgHandler()
        {
            NetworkSys.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_PLAY_STORY, _OnNotifyPlayStory, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_CHANGE_MAP, _FinishChangeMap, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_FINISH_QTE_AWARD, _ResQTEReward, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_TOGETHER_SPA_BODY_TYPE, _OnNotifyChooseTogetherSpaBodyType, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_PEEP_TARGET_DETAIL_INFO, _OnNotifyPeepTargetDetailInfo, eYlmConnectorType.GameSvr);
        }

        private void _UnRegisterMsgHandler()
        {
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_PLAY_STORY, _OnNotifyPlayStory, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_CHANGE_MAP, _FinishChangeMap, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_FINISH_QTE_AWARD, _ResQTEReward, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_TOGETHER_SPA_BODY_TYPE, _OnNotifyChooseTogetherSpaBodyType, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_PEEP_TARGET_DETAIL_INFO, _OnNotifyPeepTargetDetailInfo, eYlmConnectorType.GameSvr);
        }

        private Dictionary<uint, int> m_DicNpcIdToFirstDialog = new Dictionary<uint, int>();
        private HashSet<uint> m_SetNpcNoWithNearSight = new HashSet<uint>();
        private Dictionary<uint, C_NearSightNpcConf> m_DicNpcIdToConf = new Dictionary<uint, C_NearSightNpcConf>();
        private Dictionary<int, int> m_DicMapIdToFirstEnterMap = new Dictionary<int, int>();

        private void _RegisterEventHandler()
        {     
            ITaskSystem taskSystem = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSystem != null)
            {
                taskSystem.eventOnTaskAccept.RegisterHandler(_OnTaskAccept);
                taskSystem.eventOnTaskFinish.RegisterHandler(_OnTaskFinish);
                taskSystem.eventOnTaskCommit.RegisterHandler(_OnTaskCommit);
            }

            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.BeginGameStateChangeEvent.RegisterHandler(_BeginSceneChange);
                Singleton<GameState>.Instance.PreEndGameStateChangeEvent.RegisterHandler(_EndSceneChange);
            }

            m_eventOnStoryEnd.RegisterHandler(_DefaultEndStoryDo);
            
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.Open3V3ChampionHistory, _OnTalkToOpen3V3ChampionUI);
        }

        private void _UnregisterEventHandler()
        {
            ITaskSystem taskSystem = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSystem != null)
            {
                taskSystem.eventOnTaskAccept.UnregisterHandler(_OnTaskAccept);
                taskSystem.eventOnTaskFinish.UnregisterHandler(_OnTaskFinish);
                taskSystem.eventOnTaskCommit.UnregisterHandler(_OnTaskCommit);

            }

            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.BeginGameStateChangeEvent.UnregisterHandler(_BeginSceneChange);
                Singleton<GameState>.Instance.PreEndGameStateChangeEvent.UnregisterHandler(_EndSceneChange);
            }
            m_eventOnStoryEnd.UnregisterHandler(_DefaultEndStoryDo);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.Open3V3ChampionHistory);
        }

        private void _OnTalkToOpen3V3ChampionUI(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            LuaScriptMgr.Instance.InvokeFuncEx("CalrinorCallSysFunc", false, "CalrinorBattle3V3System", "Open3V3ChampionUI");
        }

        private void _OnBinNearSightNpcNoLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            m_NpcSightNearBinStringTable = binStringTable;
            if (listLoadedBinData != null)
            {
                for (int i = 0; i < listLoadedBinData.Count; ++i)
                {
                    C_NearSightNpcConf conf = listLoadedBinData[i] as C_NearSightNpcConf;
                    if (conf != null)
                    {
                        if (m_SetNpcNoWithNearSight.Contains(conf.uNpcNo))
                        {
                            Debug.Error("劇情配置-》npc展示 配置了重復的npcNo: {0} !!", conf.uNpcNo);
                        }
                        else
                        {
                            m_SetNpcNoWithNearSight.Add(conf.uNpcNo);
                        }
                        C_NearSightNpcConf tmpConf = null;
                        if (m_DicNpcIdToConf.TryGetValue(conf.uNpcNo, out tmpConf))
                        {
                            m_DicNpcIdToConf[conf.uNpcNo] = conf;
                        }
                        else
                        {
                            m_DicNpcIdToConf.Add(conf.uNpcNo, conf);
                        }
                    }

                }
            }
        }

        private void _OnBinStoryConfLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData != null)
            {
                for (int i = 0; i < listLoadedBinData.Count; ++i)
                {
                    C_StoryConf conf = listLoadedBinData[i] as C_StoryConf;
                    if (conf != null)
                    {
                        m_LstStoryConf.Add(conf);
                    }
                }
            }

            m_StoryConfBinStringTable = binStringTable;
        }

        private void _OnBinStoryDialogConfLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData != null)
            {
                for (int i = 0; i < listLoadedBinData.Count; ++i)
                {
                    C_StoryDialogConf conf = listLoadedBinData[i] as C_StoryDialogConf;
                    if (conf != null)
                    {
                        C_StoryDialogConf tmpConf = null;
                        if (m_DicStoryDialogConf.TryGetValue(conf.iDialogID, out tmpConf))
                        {
                            Debug.Error("mira: 劇情對話配置出現重復的對話id index:{0} ID:{1}", i, conf.iDialogID);
                        }
                        else
                        {
                            m_DicStoryDialogConf.Add(conf.iDialogID, conf);
                        }
                    }
                }
            }

            m_StoryDialogBinStringTable = binStringTable;
            m_eServiceState = eServiceState.Initialized;

        }

        #region  ------ 事件响应 -------
        private void _OnTaskAccept(TaskData data)
        {
            if (data.TaskState != (int)net.enmTaskStatus.TASK_STATUS_ACCEPTED)
            {
                Debug.Error("mira: 任務狀態與事件描述不符！");
                return;
            }

            C_StoryConf conf = FilterStoryByTask(data.TaskBase.iTaskID, net.enmTaskStatus.TASK_STATUS_ACCEPTED);
            if (conf != null)
            {
                // 有拆分多个的情况，应该传剧情ID
                if (string.IsNullOrEmpty(m_StoryConfBinStringTable.GetStringByID(conf.iStoryText)))
                {
                    ReqPlayStory(conf.iStoryID);
                }
                else
                {
                    LoadStory(conf);
                }
            }
        }

        private void _OnTaskFinish(TaskData data)
        {
            if (data.TaskState != (int)net.enmTaskStatus.TASK_STATUS_WAIT_COMMIT)
            {
                Debug.Error("mira: 任務狀態與事件描述不符！");
                return;
            }
            C_StoryConf conf = FilterStoryByTask(data.TaskBase.iTaskID, net.enmTaskStatus.TASK_STATUS_WAIT_COMMIT);
            if (conf != null)
            {
                if (string.IsNullOrEmpty(m_StoryConfBinStringTable.GetStringByID(conf.iStoryText)))
                {
                    ReqPlayStory(conf.iStoryID);
                }
                else
                {
                    LoadStory(conf);
                }
            }
        }

        private void _OnTaskCommit(TaskData data)
        {
            if (data.TaskState != (int)net.enmTaskStatus.TASK_STATUS_COMMIT)
            {
                Debug.Error("mira: 任務狀態與事件描述不符！");
                return;
            }
            C_StoryConf conf = FilterStoryByTask(data.TaskBase.iTaskID, net.enmTaskStatus.TASK_STATUS_COMMIT);
            if (conf != null)
            {
                if (string.IsNullOrEmpty(m_StoryConfBinStringTable.GetStringByID(conf.iStoryText)))
                {
                    ReqPlayStory(conf.iStoryID);
                }
                else
                {
                    LoadStory(conf);
                }
            }
        }

        private void _BeginSceneChange(ENMGameState state, ENMGameState newState, int para, int progress)
        {
            ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (sceneMgr != null)
            {
                int curSceneId = sceneMgr.GetCurrentSceneID();
                C_StoryConf conf = FilterStoryByMapId(curSceneId);
                if (conf != null && _CheckCountryLimitWithHero(conf) && conf.iTriggerType == (int)bralevan.EnmStoryTriggerType.TriggerEnterMap && IsFirstEnterMap(curSceneId))
                {
                    if (Singleton<PerformanceDetector>.Instance.GetCurrentHardwareLevelSettings().m_bScenePreview)
                    {
                        PreLoadScene();
                    }
                    else
                    {
                        Debug.Error("bScenePreview == false" );
                    }
                }
                // 取到热清场景
                if (curSceneId == HOTSPRING_MAPID)
                {
                    RecordEnterMap(HOTSPRING_MAPID);
                }
            }
        }

        private void _EndSceneChange(ENMGameState state, ENMGameState newState, int para, int progress)
        {
            ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (sceneMgr != null)
            {
                int curSceneId = sceneMgr.GetCurrentSceneID();
                C_StoryConf conf = FilterStoryByMapId(curSceneId);
                if (conf != null && _CheckCountryLimitWithHero(conf) && conf.iTriggerType == (int)bralevan.EnmStoryTriggerType.TriggerOffMap)
                {
                    if (string.IsNullOrEmpty(m_StoryConfBinStringTable.GetStringByID(conf.iStoryText)))
                    {
                        ReqPlayStory(conf.iStoryID);
                    }
                    else
                    {
                        LoadStory(conf);
                    }
                }
                else if (conf != null && _CheckCountryLimitWithHero(conf) && conf.iTriggerType == (int)bralevan.EnmStoryTriggerType.TriggerEnterMap && IsFirstEnterMap(curSceneId))
                {
                    ReqPlayStory(conf.iStoryID);
                    if (Singleton<PerformanceDetector>.Instance.GetCurrentHardwareLevelSettings().m_bScenePreview)
                    {
                        LoadStory(conf);
                    }
                    else if (state != ENMGameState.GS_ADVENTURE && newState == ENMGameState.GS_ADVENTURE)
                    {
                        TriggerSceneViewEnd();
                    }
                }
                else if (state != ENMGameState.GS_ADVENTURE && newState == ENMGameState.GS_ADVENTURE)
                {
                    TriggerSceneViewEnd();
                }
                // 取到热清场景
                if(curSceneId != StorySys.HOTSPRING_MAPID)
                {
                    RecordEnterMap(curSceneId);
                }
            }
        }

        private void _FinishChangeMap(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
        }

        #endregion

        #region ---------------  通讯 ----------------
        public void ReqPlayStory(int iStoryId)
        {
            //暂时屏蔽过场动画剧情三
            if (!Singleton<PerformanceDetector>.Instance.GetCurrentHardwareLevelSettings().m_bScenePreview)
            {
                m_CurStoryConf = FilterStoryById(iStoryId);
                if (m_CurStoryConf != null && m_CurStoryConf.iStoryType == (int)bralevan.EnmStoryType.CameraAni)
                {
                    return;
                }
            }

            IAutoFindPathSys pathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if (pathSys != null)
            {
                pathSys.Pause();
            }
            IAISys sys = GameKernel.Get<IAISys>(EServiceType.AISys);
            if (sys != null)
            {
                sys.DisablePlayerAI();
            }
            net.CSPKG stPKg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_PLAY_STORY);
            stPKg.stBody.stCSReqPlayStory.bPlayState = (byte)net.enmPlayState.START;
            stPKg.stBody.stCSReqPlayStory.iStoryID = iStoryId;
            NetworkSys.Instance.SendCSMsg(ref stPKg, eYlmConnectorType.GameSvr);
        }

        private void _ReqEndStory(int iStoryId)
        {
            net.CSPKG stPKg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_PLAY_STORY);
            stPKg.stBody.stCSReqPlayStory.bPlayState = (byte)net.enmPlayState.OVER;
            stPKg.stBody.stCSReqPlayStory.iStoryID = iStoryId;
            NetworkSys.Instance.SendCSMsg(ref stPKg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求qtu结束，发放qtu奖励
        /// </summary>
        public void ReqQTEReward(int curQteIndex)
        {
            net.CSPKG stPKg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_FINISH_QTE_AWARD);
            stPKg.stBody.stCSReqFinishQteAward.iQteSeq = curQteIndex;
            NetworkSys.Instance.SendCSMsg(ref stPKg, eYlmConnectorType.GameSvr);
        }

        public void ReqChooseTogetherSpaBodyType(byte bType = 0)
        {
            net.CSPKG stPKg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_CHOOSE_TOGETHER_SPA_BODY_TYPE_REQ);
            stPKg.stBody.stCSChooseTogetherSpaBodyTypeReq.bBodyType = bType;
            NetworkSys.Instance.SendCSMsg(ref stPKg, eYlmConnectorType.GameSvr);
        }

        public void ReqPeedTpgetherSpa(ulong ullTargetRoleID)
        {
            net.CSPKG stPKg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_TOGERTHER_SPA_PEEP_REQ);
            stPKg.stBody.stCSTogetherSpaPeepReq.ullTargetRoleID = ullTargetRoleID;
            NetworkSys.Instance.SendCSMsg(ref stPKg, eYlmConnectorType.GameSvr);
        }

        private void _ResQTEReward(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
        }

        private void _OnNotifyPlayStory(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.CSNotifyPlayStory rsp = msg.stBody.stCSNotifyPlayStory;
            switch (rsp.bPlayState)
            {
                case (byte)net.enmPlayState.END:
                    {
                        isEnded = true;
                        ForceEndStory();
                    }
                    break;
                case (byte)net.enmPlayState.START:
                    {
                        isEnded = false;
                        // 自动寻路
                        IAutoFindPathSys pathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                        if (pathSys != null)
                        {
                            pathSys.Pause();
                        }
                        IAISys sys = GameKernel.Get<IAISys>(EServiceType.AISys);
                        if (sys != null)
                        {
                            sys.DisablePlayerAI();
                        }
                        // 获取剧情配置
                        C_StoryConf conf = FilterStoryById(rsp.iStoryID);
                        if (conf != null && conf.iStoryType != (int)(bralevan.EnmStoryType.CameraAni))
                        {
                            LoadStory(conf);
                        }
                    }
                    break;
                case (byte)net.enmPlayState.OVER:
                    {
                        // 自动寻路
                        C_StoryConf conf = FilterStoryById(rsp.iStoryID);
						// 劇情四的目的地就不开启自动寻路了
						bool bFixStory = (conf != null && conf.iStoryType == (int)(bralevan.EnmStoryType.CameraAni));

                        if (conf != null && conf.bAutoFindPath == 0)
                        {
                            IAutoFindPathSys pathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                            if (pathSys != null)
                            {
                                pathSys.Resume(null);
                            }
                        }

                        // 自动做任务
                        if (conf != null && conf.bAutoTask == 0 && Singleton<UISys>.Instance != null && !bFixStory)
                        {
							GameObject taskUIObj = Singleton<UISys>.Instance.GetUI(UIID.UIID_TaskUI);
							if (taskUIObj != null)
							{
								var taskUI = taskUIObj.GetComponent<TaskUI_Stable>();
								if(taskUI!=null)
								{
									if (taskUI.TaskList != null)
									{
										var taskPaneluUI = taskUI.TaskList.GetComponent<TaskListPanelUI>();
										if (taskPaneluUI!=null)
											taskPaneluUI.ContinueMainTask();
									}
								}
							}
                        }
                        // 触发场景结束事件
						if (bFixStory)
						{
							TriggerSceneViewEnd();
						}

						ForceEndStory();
                        isEnded = true;
                    }
                    break;
            }

        }

        private void _OnNotifyChooseTogetherSpaBodyType(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.CSNotifyTogetherSpaBodyType rsp = msg.stBody.stCSNotifyTogetherSpaBodyType;
            eventOnChooseSpaBodyType.Invoke(m_CurStoryObj, rsp.bBodyType);
        }

        private void _OnNotifyPeepTargetDetailInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            m_PeepInfo = SysUtl.Clone(ref msg.stBody.stCSNotifyPeepTargetDetailInfo, net.CSNotifyPeepTargetDetailInfo.CURRVERSION);
            ReqPlayStory(STORY_ID_CUOZAO_OTHER);
        }
        public net.CSNotifyPeepTargetDetailInfo GetPeepInfo()
        {
            return m_PeepInfo;
        }
        #endregion
        #region ---------  数据拼接 ---------
       

        /// <summary>
        /// Filters the story by identifier.
        /// </summary>
        /// <returns>The story by identifier.</returns>
        /// <param name="ID">Identifier.</param>
        public C_StoryConf FilterStoryById(int ID)
        {
            if (m_LstStoryConf == null)
            {
                Debug.Error("mira: 找不到劇情配置！ ID:{0}", ID);
                return null;
            }

            for (int i = 0; i < m_LstStoryConf.Count; ++i)
            {
                C_StoryConf conf = m_LstStoryConf[i];
                if (conf != null && conf.iStoryID == ID)
                {
                    return conf;
                }
            }
            Debug.Error("mira: 找不到劇情配置！ ID:{0}", ID);
            return null;
            
        }

        /// <summary>
        /// Filters the story by task.
        /// </summary>
        /// <returns>The story by task.</returns>
        /// <param name="taskId">Task identifier.</param>
        /// <param name="taskState">Task state.</param>
        public C_StoryConf FilterStoryByTask(int taskId, net.enmTaskStatus taskState)
        {
            C_StoryConf conf = null;
            switch (taskState)
            {
                case net.enmTaskStatus.TASK_STATUS_ACCEPTED:
                case net.enmTaskStatus.TASK_STATUS_COMMIT:
                case net.enmTaskStatus.TASK_STATUS_WAIT_COMMIT:
                    {
                        // 開始劇情
                        bralevan.EnmStoryTriggerType triggType = _ConvertTaskStateToTriggerType(taskState);
                        if (triggType != bralevan.EnmStoryTriggerType.TriggerInvalid)
                        {
                            for (int i = 0; i < m_LstStoryConf.Count; ++i)
                            {
                                C_StoryConf tmpConf = m_LstStoryConf[i];
                                if (tmpConf.iTriggerType == (int)triggType && tmpConf.iTriggerPara == taskId)
                                {
                                    conf = tmpConf;
                                    break;
                                }
                            }
                        }
                    }
                    break;

            }
            return conf;
        }

        /// <summary>
        /// Filters the story by map identifier.
        /// </summary>
        /// <returns>The story by map identifier.</returns>
        /// <param name="iMapId">I map identifier.</param>
        public C_StoryConf FilterStoryByMapId(int iMapId)
        {
            C_StoryConf conf = null;
            for (int i = 0; i < m_LstStoryConf.Count; ++i)
            {
                C_StoryConf tmpConf = m_LstStoryConf[i];
                if (tmpConf != null && tmpConf.iTriggerPara == iMapId)
                {
                    if ((bralevan.EnmStoryTriggerType)tmpConf.iTriggerType == bralevan.EnmStoryTriggerType.TriggerOffMap || (bralevan.EnmStoryTriggerType)tmpConf.iTriggerType == bralevan.EnmStoryTriggerType.TriggerEnterMap)
                    {
                        conf = tmpConf;
                        break;
                    }
                }
            }
            return conf;
        }

        /// <summary>
        /// Gets the dialog by identifier.
        /// </summary>
        /// <returns>The dialog by identifier.</returns>
        /// <param name="ID">Identifier.</param>
        public C_StoryDialogConf GetDialogById(int ID)
        {
            C_StoryDialogConf conf = null;
            if (m_DicStoryDialogConf.TryGetValue(ID, out conf))
            {
            }

            return conf;
        }

        #endregion

        #region -------- 剧情对外接口 ------
        public bool LoadStory(C_StoryConf conf)
        {
            bool bRe = false;
            if (conf != null)
            {
                m_CurStoryConf = conf;
                // 加载剧情层数据，应该在开始剧情事件中处理
                switch ((bralevan.EnmStoryType)conf.iStoryType)
                {
                    case bralevan.EnmStoryType.Normal:
                    case bralevan.EnmStoryType.Swear:
                        {
                            string res = string.Empty;
                            res = m_StoryConfBinStringTable.GetStringByID(conf.iPrefabPath);
                            string res1 = m_StoryConfBinStringTable.GetStringByID(conf.iPrefabPath1);
                            string res2 = m_StoryConfBinStringTable.GetStringByID(conf.iPrefabPath2);
                            m_CurConfStoryStrs.Clear();
                            m_CurConfStoryStrs.Add(res);
                            if (!string.IsNullOrEmpty(res))
                            {
                                if (!string.IsNullOrEmpty(res1))
                                {
                                    m_CurConfStoryStrs.Add(res1);
                                }
                                if (!string.IsNullOrEmpty(res2))
                                {
                                    m_CurConfStoryStrs.Add(res2);
                                }
                                bRe = LoadPrefabStory(res);
                                // 触发开始剧情事件
                                if (m_eventOnStoryStart != null)
                                {
                                    m_eventOnStoryStart.Invoke();
                                }
                                m_CurSplitStoryIndex = 0;
                            }
                            else if (!string.IsNullOrEmpty(m_StoryConfBinStringTable.GetStringByID(conf.iVideoPath)))
                            {
                                res = m_StoryConfBinStringTable.GetStringByID(conf.iVideoPath);
                                // 触发开始剧情事件
                                if (m_eventOnStoryStart != null)
                                {
                                    m_eventOnStoryStart.Invoke();
                                }
                                bRe = LoadVideoStory(res);
                            }
                            else
                            {
                                string chaText = m_StoryConfBinStringTable.GetStringByID(conf.iStoryText);
                                if (!string.IsNullOrEmpty(chaText) && conf.iStoryTextTime > 0)
                                {
                                    if (Singleton<UISys>.Instance != null)
                                    {
                                        Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_StoryChaText, null, null, UILayer.UILayer_Dynamic, (object para, GameObject go) =>
                                        {
                                            StoryChaText dialog = StoryChaText.GetCurStoryChaText();
                                            if (dialog != null)
                                            {
                                                dialog.SetChaText(chaText, conf.iStoryTextTime);
                                            }
                                        });
                                    }
                                }
                            }
                        }
                        break;
                    case bralevan.EnmStoryType.CameraAni:
                        {
                            // 剧情四: 相机路线
                            string res = string.Empty;
                            res = m_StoryConfBinStringTable.GetStringByID(conf.iCameraAniPrefabPath);
                            if (!string.IsNullOrEmpty(res))
                            {
                                bRe = LoadPrefabStory(res);
                                // 触发开始剧情事件
                                if (m_eventOnStoryStart != null)
                                {
                                    m_eventOnStoryStart.Invoke();
                                }
                            }
                            else
                            {
                                Debug.Error("CameraAniPrefabPath == null storyID:{0}", conf.iStoryID);
                            }
                        }
                        break;
                    case bralevan.EnmStoryType.QTE:
                        {
                            m_CurQteData = new QTEData();
                            string res = string.Empty;
                            res = _GetResPathByGender(conf);
                            res = res.Replace("\\", "/");
                            if (!string.IsNullOrEmpty(res))
                            {
                                bRe = LoadPrefabStory(res);
                                LoadQTEEffect(conf);
                                // 触发开始剧情事件
                                if (m_eventOnStoryStart != null)
                                {
                                    m_eventOnStoryStart.Invoke();
                                }
                            }
                            else
                            {
                                Debug.Error("QTEResPath == null storyID:{0}", conf.iStoryID);
                            }
                        }

                        break;
                }
            }
            return bRe;
        }

        // 加载剧情对话
        public void LoadStoryDialogByID(int id)
        {
            C_StoryDialogConf conf = GetDialogById(id);
            if (StoryChaDialog.GetStoryChaDialog() != null)
            {
                StoryChaDialog.GetStoryChaDialog().DestroySelf();
            }
            IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (resourceManager != null)
            {
                string path = "Resources/UI/Prefabs/Story/StoryChaDialog.prefab";
                resourceManager.LoadResource(path, typeof(GameObject), (Object resource, string error, string resourcePath, object customParam) =>
                {
                    if (resource == null)
                    {
                        Debug.Error("mira: 劇情系統加載資源失敗！{0}  {1}", resourcePath, error);
                        return;
                    }

                    string name = "StoryChaDialog";
                    GameObject go = Object.Instantiate(resource as GameObject) as GameObject;
                    if (go != null)
                    {
                        go.name = name;
                        StoryChaDialog dialog = go.GetComponent<StoryChaDialog>();
                        if (dialog != null)
                        {
                            dialog.InitWith(conf);
                        }
                    }

                }, null, true);
            }
        }

        // 加载剧情黑屏效果
        public void LoadScreenCoverWithDelay(float delay = 0, string name = "劇情")
        {
            if (CurScreenCover != null)
            {
                CurScreenCover.gameObject.SetActive(true);
                return;
            }
            IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (resourceManager != null)
            {
                string path = "Resources/UI/Prefabs/Story/ScreenCover.prefab";
                resourceManager.LoadResource(path, typeof(GameObject), (Object resource, string error, string resourcePath, object customParam) =>
                {
                    if (resource == null)
                    {
                        Debug.Error("mira: 劇情系統加載資源失敗！{0}  {1}", resourcePath, error);
                        return;
                    }

                    string tname = "ScreenCover";
                    GameObject go = Object.Instantiate(resource as GameObject) as GameObject;
                    if (go != null)
                    {
                        go.name = tname;
                        SceenCover dialog = go.GetComponent<SceenCover>();

                        if (dialog != null)
                        {
                            dialog.m_TimeWaiting = delay;
                            dialog.m_StoryText.text = name;
                            if (m_CurStoryConf != null)
                            {
                                string storyText = GetStoryConfStr(m_CurStoryConf.iStoryName);
                                if (!string.IsNullOrEmpty(storyText))
                                {
                                    dialog.m_StoryText.text = storyText;
                                }
                            }
                        }
                    }

                }, null, true);
            }
        }

        public void LoadScreenScrollText(int index = 0, EnmScrollTextType direction = EnmScrollTextType.eRToL, float m_ScrollTime = 5, float m_StayTime = 0)
        {
            IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (resourceManager != null)
            {
                string path = "Resources/UI/Prefabs/Story/StoryScrollText.prefab";
                resourceManager.LoadResource(path, typeof(GameObject), (Object resource, string error, string resourcePath, object customParam) =>
                {
                    if (resource == null)
                    {
                        Debug.Error("mira: 劇情系統加載資源失敗！{0}  {1}", resourcePath, error);
                        return;
                    }

                    string name = "ScreenScrollText";
                    GameObject go = Object.Instantiate(resource as GameObject) as GameObject;
                    if (go != null)
                    {
                        go.name = name;
                        StoryScrollText dialog = go.GetComponent<StoryScrollText>();
                        if (dialog != null)
                        {
                            dialog.PlayScrollText(index, direction, m_ScrollTime, m_StayTime);
                        }
                    }
                }, null, true);
            }
        }

        public void LoadAudio(int audioId)
        {
            if (Singleton<AudioManager>.Instance != null)
            {
                Singleton<AudioManager>.Instance.PlayEvent(audioId);
            }
        }

        public void OnStartStory()
        {
            //force hide 2d ui&3d
            PreformHide();
        }

        public void OnSkipStory()
        {
            if (m_CurStoryConf != null && m_CurStoryConf.iStoryType == (int)bralevan.EnmStoryType.CameraAni && m_CurStoryConf.iTriggerType == (int)bralevan.EnmStoryTriggerType.TriggerEnterMap)
            {
                EndPreLoadScene();
            }
            if (Singleton<AudioManager>.Instance != null)
            {
                Singleton<AudioManager>.Instance.PlayEvent("Stop_All_Juqing", null);
            }
            m_CurSplitStoryIndex = -1;
            UnPreformHide();
            _RemoveStoryUIAndObj();
            if (m_eventOnStoryEnd != null)
            {
                m_eventOnStoryEnd.Invoke();
            }
        }

        public void OnEndStory()
        {
            if (m_CurStoryConf != null && m_CurStoryConf.iStoryType == (int)bralevan.EnmStoryType.CameraAni && m_CurStoryConf.iTriggerType == (int)bralevan.EnmStoryTriggerType.TriggerEnterMap)
            {
                EndPreLoadScene();
            }
            _RemoveStoryUIAndObj(false);
            if (m_CurSplitStoryIndex >= 0 && m_CurSplitStoryIndex < MAX_SPLIT_STORY_NUM && m_CurSplitStoryIndex < m_CurConfStoryStrs.Count)
            {
                m_CurSplitStoryIndex++;
                if (m_CurSplitStoryIndex < m_CurConfStoryStrs.Count)
                {
                    string res = m_CurConfStoryStrs[m_CurSplitStoryIndex];
                    if (!string.IsNullOrEmpty(res))
                    {
                        LoadPrefabStory(res);
                    }
                    else if (m_eventOnStoryEnd != null)
                    {
                        m_eventOnStoryEnd.Invoke();
                    }
                }
                else if (m_eventOnStoryEnd != null)
                {
                    m_eventOnStoryEnd.Invoke();
                }
            }
            else
            {
                m_CurSplitStoryIndex = -1;
                if (m_eventOnStoryEnd != null)
                {
                    m_eventOnStoryEnd.Invoke();
                }
            }
        }

        private void ForceEndStory()
        {
            OnSkipStory();
        }

        public string GetStoryDialogConfStr(int strID)
        {
            if (m_StoryDialogBinStringTable != null)
            {
                return m_StoryDialogBinStringTable.GetStringByID(strID);
            }
            return null;
        }

        public string GetStoryConfStr(int strID)
        {
            if (m_StoryConfBinStringTable != null)
            {
                return m_StoryConfBinStringTable.GetStringByID(strID);
            }
            return null;
        }

        public string GetCurStoryText()
        {
            if (m_CurStoryConf == null)
            {
                return string.Empty;
            }
            string storyText = m_StoryConfBinStringTable.GetStringByID(m_CurStoryConf.iStoryText);
            if (!string.IsNullOrEmpty(storyText))
            {
                return storyText;
            }
            return string.Empty;
        }

        public bool ShouldPresentNearSightView(uint npcNo)
        {
            ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (sceneMgr != null)
            {
                if (sceneMgr.GetSceneCountryID() != ActorUtility.GetHeroCountryID())
                {
                    return false;
                }
            }
            return m_SetNpcNoWithNearSight.Contains(npcNo);
        }

        public bool IsFirstNpcDialog(uint npcNo)
        {
            int cnt = 0;
            bool ok = m_DicNpcIdToFirstDialog.TryGetValue(npcNo, out cnt);
            if (ok)
            {
                return cnt <= 0;
            }
            if (LocalSettings.Instance != null)
            {
                ulong roleId = ActorUtility.GetHeroRoleID();
                cnt = LocalSettings.Instance.GetInt(string.Format("{0}_{1}_dialog_cnt", npcNo, roleId), 0);
                if (!ok)
                {
                    m_DicNpcIdToFirstDialog.Add(npcNo, cnt);
                }
            }

            return cnt <= 0;
        }

        public void RecordNpcDialog(uint npcNo)
        {
            int cnt = 0;
            if (m_DicNpcIdToFirstDialog.TryGetValue(npcNo, out cnt))
            {
                m_DicNpcIdToFirstDialog[npcNo] = 1;
            }
            else
            {
                m_DicNpcIdToFirstDialog.Add(npcNo, 1);
            }
            
            if (Singleton<GameDataCentre>.Instance != null)
            {
                ulong roleId = ActorUtility.GetHeroRoleID();
                LocalSettings.Instance.SetInt(string.Format("{0}_{1}_dialog_cnt", npcNo, roleId), 1);
            }
        }

        public float GetAnimationLen(Animator anim)
        {
            if (anim == null)
            {
                return 0.1f;
            }
            // 更新一次状态机, 不然播放状态在-2.0s
            anim.Update(0);
            AnimatorStateInfo info = anim.GetCurrentAnimatorStateInfo(0);
            anim.Play(info.nameHash);

            float time = 0.1f;
            if (anim != null)
            {
                // 可能有多层图层, 这里我们只取了所有动画播放长度的最大值
                AnimationInfo[] ais = anim.GetCurrentAnimationClipState(0);
                if (ais != null)
                {
                    for (int i = 0; i < ais.Length; ++i)
                    {
                        AnimationClip clip = ais[i].clip;
                        if (clip != null)
                        {
                            float curTime = clip.length;
                            if (curTime > time)
                            {
                                time = curTime;
                            }
                        }
                    }
                }
            }
           
            return time;
        }

        public bool ChangeClothFull(GameObject obj)
        {
            if (m_CurStoryConf != null && m_CurStoryConf.iStoryType == (int)bralevan.EnmStoryType.Swear && m_CurStoryConf.iChangeCloth != 0)
            {
                return _ChangeCloth(obj);
            }
            return false;
        }

        private ulong _SimpleHash(string a)
        {
            ulong b = 23;
            for (int i = 0; i < a.Length; ++i)
            {
                char un = a[i];
                b = (b * 33) + (ulong)un;
            }

            return b;
        }

        public bool IsFirstEnterMap(int mapID)
        {
            int cnt = 0;
            bool ok = m_DicMapIdToFirstEnterMap.TryGetValue(mapID, out cnt);
            if (ok)
            {
                return cnt <= 0;
            }
            if (Singleton<GameDataCentre>.Instance != null)
            {
                string name = ActorUtility.GetHeroName();
                ulong roleId = _SimpleHash(name);
                cnt = LocalSettings.Instance.GetInt(string.Format("{0}_{1}_entermap_cnt", (uint)mapID,roleId), 0);
                if (!ok)
                {
                    m_DicMapIdToFirstEnterMap.Add(mapID, cnt);
                }
            }

            return cnt <= 0;
        }

        public void RecordEnterMap(int mapID)
        {
            int cnt = 0;
            if (m_DicMapIdToFirstEnterMap.TryGetValue(mapID, out cnt))
            {
                m_DicMapIdToFirstEnterMap[mapID] = 1;
            }
            else
            {
                m_DicMapIdToFirstEnterMap.Add(mapID, 1);
            }

            if (Singleton<GameDataCentre>.Instance != null)
            {
                string name = ActorUtility.GetHeroName();
                ulong roleId = _SimpleHash(name);
                LocalSettings.Instance.SetInt(string.Format("{0}_{1}_entermap_cnt", mapID, roleId), 1);

                int todayCnt = LocalSettings.Instance.GetInt(string.Format("{0}_{1}_entermap_today_cnt", mapID, roleId), 0);
                long preTimeRecord = LocalSettings.Instance.GetLong(string.Format("{0}_{1}_entermap_timestamnp", mapID, roleId), 0);
                long curTimeRecord = (long)Singleton<NetworkSys>.Instance.GetServerSecond();
                System.DateTime preTime = TimeUtility.GetDateTime((int)preTimeRecord);
                System.DateTime curTime = TimeUtility.GetDateTime((int)curTimeRecord);
                if (preTime.Day != curTime.Day || preTime.Month != curTime.Month)
                {
                    // 清零
                    todayCnt = 0;
                }
                LocalSettings.Instance.SetInt(string.Format("{0}_{1}_entermap_today_cnt", mapID, roleId), todayCnt + 1);
                LocalSettings.Instance.SetLong(string.Format("{0}_{1}_entermap_timestamnp", mapID, roleId), curTimeRecord);

            }
        }

        public bool IsTodayFirstEnterMap(int mapID)
        {
            if (Singleton<GameDataCentre>.Instance != null)
            {
                string name = ActorUtility.GetHeroName();
                ulong roleId = _SimpleHash(name);
                int todayCnt = LocalSettings.Instance.GetInt(string.Format("{0}_{1}_entermap_today_cnt", mapID, roleId), 0);
                long preTimeRecord = LocalSettings.Instance.GetLong(string.Format("{0}_{1}_entermap_timestamnp", mapID, roleId), 0);
                long curTimeRecord = (long)Singleton<NetworkSys>.Instance.GetServerSecond();
                System.DateTime preTime = TimeUtility.GetDateTime((int)preTimeRecord);
                System.DateTime curTime = TimeUtility.GetDateTime((int)curTimeRecord);

                return todayCnt <= 1 || preTime.Day != curTime.Day || preTime.Month != curTime.Month;
            }

            return false;
        }

        public void LoadNpcSightNear(NPCActor actor)
        {
            if (!IsFirstNpcDialog(actor.npcNO))
            {
                return;
            }
            IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (resourceManager != null && NpcSightNear.GetInstance() == null)
            {
                resourceManager.LoadResource("Resources/UI/Prefabs/Story/NpcSightNear.prefab", typeof(GameObject), (resource, error, resourcePath, customParam) =>
                {
                    var tmpRes = resource as GameObject;
                    if (tmpRes != null)
                    {
                        GameObject viewObj = GameObject.Instantiate(tmpRes) as GameObject;
                        NpcSightNear viewCom = viewObj.GetComponent<NpcSightNear>();
                        if (viewCom != null)
                        {
                            viewObj.transform.localPosition = Vector3.zero;
                            viewObj.transform.localRotation = Quaternion.identity;
                            viewObj.transform.localScale = Vector3.one;
                            viewCom.DoCameraMoveToNpc(actor);
                        }
                        else
                        {
                            viewObj.SetActive(false);
                            Debug.Error("NpcSightNear組件丟失!!!");
                        }
                    }
                    else
                    {
                        Debug.Error("加載 " + resourcePath + " 失敗！");
                    }
                },
                null, true);
                
            }
        }
        #endregion
        #region -----------  剧情处理 -------------
        // 当前激活的剧情类型
        public bralevan.EnmStoryType CurActiveStoryType()
        {
            if (m_CurStoryConf != null)
            {
                return (bralevan.EnmStoryType)m_CurStoryConf.iStoryType;
            }
            return bralevan.EnmStoryType.Normal;
        }

        public bool CanSkipCurStory()
        {
            bralevan.EnmStoryType type = CurActiveStoryType();
            if (type == bralevan.EnmStoryType.QTE)
            {
                return false;
            }
            return true;
        }

        public void TriggerSceneViewEnd()
        {
            if (m_eventOnSceneViewEnd != null)
            {
                m_eventOnSceneViewEnd.Invoke();
            }
        }

        public string GetNpcSightNearDesc(uint npcId)
        {
            C_NearSightNpcConf conf = null;
            if (m_DicNpcIdToConf.TryGetValue(npcId, out conf) && conf != null && m_NpcSightNearBinStringTable != null)
            {
                return m_NpcSightNearBinStringTable.GetStringByID(conf.sNpcDesc);
            }
            return string.Empty;
        }

        #endregion

        #region ----------  预加载场景 --------------
        public void PreLoadScene()
        {
            ISceneMgr mgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (mgr != null)
            {
                mgr.StartPreViewSceneThroughLoadingPanel(true);
            }
        }

        public void EndPreLoadScene()
        {
            ISceneMgr mgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
            if (mgr != null)
            {
                mgr.EndPreViewSceneThroughLoadingPanel();
            }

            if (Singleton<UISys>.Instance != null && Singleton<UISys>.Instance.GetUI(UIID.UIID_PrepareFly_UI))
            {
                Singleton<UISys>.Instance.DestroyUI(UIID.UIID_PrepareFly_UI, false);
            }
        }
        #endregion

        #region ---------  Prefab加载 -------------

        private bool LoadPrefabStory(string res)
        {
            res = res.Replace("\\", "/");
            bool bOK = false;
            if (!string.IsNullOrEmpty(res))
            {
                IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                if (resourceManager != null)
                {
                    IResourceRequest req = resourceManager.LoadResource(res, typeof(GameObject), _ResourceLoadedCallBack, null, true);
                    bOK = string.IsNullOrEmpty(req.error);
                }
            }
            return bOK;
        }

        private bool LoadQTEEffect(C_StoryConf conf)
        {
            if (conf != null)
            {
                string res = m_StoryConfBinStringTable.GetStringByID(conf.iQTEEffectPrefabPath);
                if (IsLow())
                {
                    res = m_StoryConfBinStringTable.GetStringByID(conf.iQTELowEffectPrefabPath);
                }
                if (!string.IsNullOrEmpty(res))
                {
                    res = res.Replace("\\", "/");
                    IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                    if (resourceManager != null)
                    {
                        IResourceRequest req = resourceManager.LoadResource(res, typeof(GameObject), _QteEffectLoadOkCallback, null, true);
                        return string.IsNullOrEmpty(req.error);
                    }
                }
            }
            return false;
        }

        public bool IsLow()
        {
            return Singleton<PerformanceDetector>.Instance.HardwarePerformanceLevel >= eHardwarePerformanceLevel.Medium && Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_iStoryEffectQualityLevel >= 1;
        }

        private bool LoadVideoStory(string res)
        {
            bool bRes = false;
            if (!string.IsNullOrEmpty(res))
            {
                if (CGManager.GetInstance() != null)
                {
                    string[] ress = res.Split('/');
                    if (ress.Length > 0)
                    {
                        string custPath = ress[ress.Length - 1];
                        if (!string.IsNullOrEmpty(custPath) && custPath.EndsWith("mp4"))
                        {
                            CGManager.GetInstance().Play(custPath, null, 0, OnSkipStory);
                        }
                        else
                        {
                            Debug.Error("mira: 劇情系統 播放CG劇情失敗! {0}", res);
                        }
                    }
                }
            }
            return bRes;
        }

        public void ChangeLayer(GameObject rootObj, int newLayer)
        {
            if (rootObj != null)
            {
                rootObj.layer = newLayer;
                for (int i = 0; i < rootObj.transform.childCount; ++i)
                {
                    Transform childTrans = rootObj.transform.GetChild(i);
                    if (childTrans != null)
                    {
                        ChangeLayer(childTrans.gameObject, newLayer);
                    }
                }
            }
        }
        #endregion
        private bool _ChangeCloth(GameObject storyObject)
        {
            if (storyObject == null)
            {
                Debug.Error("劇情換裝失敗！");
                return false;
            }
            GameObject heroObj = GetChildByTag(storyObject, "StoryHeroPlayer");
            if (heroObj == null)
            {
                Debug.Error("劇情換裝失敗！ 找不到tag==StoryHeroPlayer的節點!!! {0}", storyObject.name);
                return false;
            }
            SceneActor hero = ActorUtility.GetHeroSceneActor();
            if (hero != null)
            {
                // 读取角色换装
                int heroJob = hero.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_CLOTHES_NO);
                net.ENMGender gender = (net.ENMGender)hero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER);
                int heroFashionID = hero.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_CHARACTER_TYPE);

                PlayerPort.ChangeGameObjectCloth(heroObj, heroJob, heroFashionID, (byte)gender, true);
            }
            Animator heroAnimator = heroObj.GetComponent<Animator>();
            if (heroAnimator != null)
            {
                heroAnimator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
            }
            return true;
        }

        private GameObject GetChildByTag(GameObject obj, string tagName)
        {
            if (obj == null)
            {
                return null;
            }
            if (obj.tag == tagName)
            {
                return obj;
            }
            else
            {
                GameObject found = null;
                for (int i = 0; i < obj.transform.childCount; ++i)
                {
                    Transform trans = obj.transform.GetChild(i);
                    found = GetChildByTag(trans.gameObject, tagName);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
        private bool _AttachStoryContrlPrefab(string storyPrefabPth, GameObject parentObj = null)
        {
            bool bRes = false;
            if (m_CurStoryConf == null)
            {
                Debug.Error("m_CurStoryConf == null");
                return bRes;
            }
            string stroyCtrlPath = null;
            switch ((bralevan.EnmStoryType)m_CurStoryConf.iStoryType)
            {
                case bralevan.EnmStoryType.Normal:
                case bralevan.EnmStoryType.Swear:
                    stroyCtrlPath = storyPrefabPth;
                    break;
                case bralevan.EnmStoryType.CameraAni:
                    stroyCtrlPath = m_StoryConfBinStringTable.GetStringByID(m_CurStoryConf.iCameraAniPrefabPath);
                    break;
                case bralevan.EnmStoryType.QTE:
                    stroyCtrlPath = m_StoryConfBinStringTable.GetStringByID(m_CurStoryConf.iQTEPrefabPath1);
                    break;
                default:
                    stroyCtrlPath = storyPrefabPth;
                    break;
            }

            stroyCtrlPath = stroyCtrlPath.Replace("\\", "/");
            if (string.IsNullOrEmpty(stroyCtrlPath))
            {
                return bRes;
            }
            int idx = stroyCtrlPath.LastIndexOf("/");
            if (idx < 0)
            {
                return bRes;
            }
            string last = stroyCtrlPath.Substring(idx);
            last = last.Replace("/", string.Empty);
            string first = stroyCtrlPath.Substring(0, idx);
            if (string.IsNullOrEmpty(first) || string.IsNullOrEmpty(last))
            {
                return bRes;
            }
            stroyCtrlPath = first + "/" + Ctrl_Prefab_Pre + last;
            if (parentObj == null)
            {
                parentObj = m_CurStoryObj;
            }
            IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (resourceManager != null)
            {
                IResourceRequest req = resourceManager.LoadResource(stroyCtrlPath, typeof(GameObject), _CtrlResourceLoadedCallBack, parentObj, true);
                if (req != null)
                {
                    bRes = string.IsNullOrEmpty(req.error);
                }
            }
            return bRes;
        }

        private void _ResourceLoadedCallBack(Object resource, string error, string resourcePath, object customParam)
        {
            if (resource == null)
            {
                Debug.Error("mira: 劇情系統 加載" + resourcePath + "資源失敗!! error=" + error);
                return;
            }

            GameObject prefabGo = resource as GameObject;
            if (prefabGo != null)
            {
                if (m_CurStoryConf != null)
                {
                    GameObject go = Object.Instantiate(prefabGo) as GameObject;
                    if (go != null)
                    {
                        go.SetActive(false);
                        m_CurStoryObj = go;
                        if (m_CurStoryConf.iStoryID == STORY_ID_CUOZAO || m_CurStoryConf.iStoryID == STORY_ID_CUOZAO_OTHER)
                        {
                            GameObject[] twoObj = GetCurHotspringBathStoryActors();
                            ChangeLayer(twoObj[0], LayerMask.NameToLayer("Default"));
                            ChangeLayer(twoObj[1], LayerMask.NameToLayer("ActorStage"));
                            Transform parent = twoObj[0].transform.parent;
                            for (int i = 0; i < parent.childCount; ++i)
                            {
                                Transform other = parent.GetChild(i);
                                if (other != null && other.gameObject != twoObj[1] && other.gameObject.layer == LayerMask.NameToLayer("ActorStage"))
                                {
                                    other.gameObject.SetActive(false);
                                }
                            }
                        }
                        else
                        {
                            ChangeLayer(go, LayerMask.NameToLayer("Default"));
                        }
                        if (m_CurQteData != null)
                        {
                            m_CurQteData.aniObject = go;
                        }
                        // 加摄像机看脚本
                        if (m_CurStoryObj != null && m_CurStoryConf.iStoryType == (int)bralevan.EnmStoryType.CameraAni)
                        {
                            m_CurStoryObj.AddComponent<SceneViewCtrl>();
                        }
                        ChangeClothFull(m_CurStoryObj);
                        eventOnStoryPrefabLoaded.Invoke(m_CurStoryConf.iStoryID, (bralevan.EnmStoryType)m_CurStoryConf.iStoryType,go);
                        go.SetActive(true);
                        PreformHide();
                        #region 属性控制装载
                        _AttachStoryContrlPrefab(resourcePath);
                        #endregion
                    }
                }
            }
        }

        private void _QteEffectLoadOkCallback(Object resource, string error, string resourcePath, object customParam)
        {
            if (resource == null)
            {
                Debug.Error("mira: 劇情系統 加載" + resourcePath + "資源失敗!! error=" + error);
                return;
            }

            GameObject prefabGo = resource as GameObject;
            if (prefabGo != null)
            {
                GameObject go = Object.Instantiate(prefabGo) as GameObject;
                if (go != null)
                {
                    ChangeLayer(go, LayerMask.NameToLayer("Default"));
                    if (m_CurQteData != null)
                    {
                        m_CurQteData.effectObject = go;
                    }
                }
            }
        }

        private void _CtrlResourceLoadedCallBack(Object resource, string error, string resourcePath, object customParam)
        {
            if (resource == null)
            {
                Debug.Error("mira: 劇情系統 加載劇情控制prefab：" + resourcePath + "資源失敗!! error=" + error);
                return;
            }

            GameObject prefabGo = resource as GameObject;
            GameObject ctrlParent = customParam as GameObject;
            if (prefabGo != null && ctrlParent != null)
            {
                GameObject go = Object.Instantiate(prefabGo) as GameObject;
                if (go != null)
                {
                    go.transform.SetParent(ctrlParent.transform);
                }
            }
        }

        #region --------  转换 -----------
        private bralevan.EnmStoryTriggerType _ConvertTaskStateToTriggerType(net.enmTaskStatus taskState)
        {
            bralevan.EnmStoryTriggerType triggType = bralevan.EnmStoryTriggerType.TriggerInvalid;    // 触发条件类型
            switch (taskState)
            {
                case net.enmTaskStatus.TASK_STATUS_ACCEPTED:
                    {
                        triggType = bralevan.EnmStoryTriggerType.TriggerAcceptTask;
                    }
                    break;

                case net.enmTaskStatus.TASK_STATUS_COMMIT:
                    {
                        triggType = bralevan.EnmStoryTriggerType.TriggerCommitTask;
                    }
                    break;

                case net.enmTaskStatus.TASK_STATUS_WAIT_COMMIT:
                    {
                        triggType = bralevan.EnmStoryTriggerType.TriggerFinTask;
                    }
                    break;

                default:
                    triggType = bralevan.EnmStoryTriggerType.TriggerInvalid;
                    break;
            }

            return triggType;
        }
        #endregion

        #region ------- 工具 ----------
        private bool _CheckCountryLimitWithHero(C_StoryConf conf)
        {
            bool sameCountry = false;
            if (conf != null)
            {
                if ((conf.iTriggerType == (int)bralevan.EnmStoryTriggerType.TriggerOffMap || conf.iTriggerType == (int)bralevan.EnmStoryTriggerType.TriggerEnterMap))
                {
                    if (conf.iTriggerCountry == 0)
                    {
                        sameCountry = true;
                        return sameCountry;
                    }
                    IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                    ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                    SceneActor hero = null;
                    if (actorMgr != null)
                    {
                        hero = actorMgr.GetHero();
                    }
                    if (hero != null)
                    {
                        byte heroCountry = hero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
                        if (sceneMgr != null)
                        {
                            if (conf.iTriggerCountry == 1)
                            {
                                sameCountry = (heroCountry == sceneMgr.GetSceneCountryID());
                            }
                            if (conf.iTriggerCountry == 2)
                            {
                                sameCountry = !(heroCountry == sceneMgr.GetSceneCountryID());
                            }
                        }
                    }
                }
            }
            return sameCountry;
        }

        // 隐藏层删除

        private void _RemoveStoryUIAndObj(bool bRmcover = true)
        {

            if (CurScreenCover != null)
            {
                if (bRmcover)
                {
                    CurScreenCover.DestroySelf();
                }
                
            }
            if (CurStoryChaDialog != null)
            {
                CurStoryChaDialog.DestroySelf();
            }
            if (CurStoryScrollText != null)
            {
                CurStoryScrollText.DestroySelf();
            }
            if (m_CurStoryObj != null)
            {
                Object.Destroy(m_CurStoryObj);
                m_CurStoryObj = null;
            }

            if (m_CurQteData != null && m_CurQteData.effectObject != null)
            {
                Object.Destroy(m_CurQteData.effectObject);
                m_CurQteData.effectObject = null;
                m_CurQteData.aniObject = null;
            }
        }

        #endregion
        #region  ---default 处理 --------
        private void _DefaultEndStoryDo()
        {
            if (m_CurStoryConf != null)
            {
                // 通知服务端结束剧情
                if (!isEnded)
                {
                    _ReqEndStory(m_CurStoryConf.iStoryID);
                }
                
                m_CurStoryConf = null;
            }
            m_CurSplitStoryIndex = -1;
            // 隐藏层删除
            _RemoveStoryUIAndObj();
            // 剧情语音删除
            if (Singleton<AudioManager>.Instance != null)
            {
                Singleton<AudioManager>.Instance.PlayEvent("Stop_All_Juqing", null);
            }
        }

        public void PreformHide(Camera userDefCamera = null, bool disableUICamera = false)
        {
            IAutoFindPathSys pathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if (pathSys != null)
            {
                pathSys.Pause();
            }
            if (m_StoryCamera != null)
            {
                m_StoryCamera.enabled = true;
            }
            if (userDefCamera != null)
            {
                userDefCamera.enabled = true;
            }
            if (m_UICamera != null)
            {
                if (disableUICamera)
                {
                    m_UICamera.enabled = false;
                }
                m_UICamera.cullingMask &= ~(1 << (LayerMask.NameToLayer("UI") & 0x1F));
                m_UICamera.cullingMask |= 1 << (LayerMask.NameToLayer("Story") & 0x1F);
            }
            if (m_MainSceneCamera != null)
            {
                AudioListener al = m_MainSceneCamera.GetComponent<AudioListener>();
                if (al != null)
                {
                    al.enabled = false;
                }
                if (m_MainSceneCamera.cullingMask != 0)
                {
                    m_lastMainCameraCullingMask = m_MainSceneCamera.cullingMask;
                }
                m_MainSceneCamera.cullingMask = 0;
            }
        }
        public void UnPreformHide(Camera userDefCamera = null)
        {
            if (m_CurSplitStoryIndex >= 0 && m_CurSplitStoryIndex < MAX_SPLIT_STORY_NUM && m_CurConfStoryStrs.Count == MAX_SPLIT_STORY_NUM)
            {
                return;
            }
            if (m_UICamera != null)
            {
                m_UICamera.enabled = true;
                m_UICamera.cullingMask |= 1 << (LayerMask.NameToLayer("UI") & 0x1F);
                m_UICamera.cullingMask &= ~(1 << (LayerMask.NameToLayer("Story") & 0x1F));
            }
            if (m_MainSceneCamera != null && m_MainSceneCamera != null)
            {
                AudioListener al = m_MainSceneCamera.GetComponent<AudioListener>();
                if (al != null && !al.enabled)
                {
                    al.enabled = true;
                }
                m_MainSceneCamera.cullingMask = m_lastMainCameraCullingMask;
            }
            if (m_StoryCamera != null && m_StoryCamera.enabled)
            {
                m_StoryCamera.enabled = false;
            }
            if (userDefCamera != null && userDefCamera.enabled)
            {
                userDefCamera.enabled = false;
            }
            
        }
        #endregion 
        #region ------ 热泉沐浴 -----
        public string[] GetCurHotspringBathNodeNames()
        {
            string[] tempStr = new string[2];
            HotSpringData inviteActorInfo = GetInviteHotspringData();
            HotSpringData targetActorInfo = GetTargetHotspringData();
            string gender1 = "m";
            string gender2 = "m";
            if (inviteActorInfo.gender == 2)
            {
                gender1 = "w";
            }
            if (targetActorInfo.gender == 2)
            {
                gender2 = "w";
            }
            string zhengmianNode = LuaScriptMgr.Instance.InvokeFunc<string, string, string, string, string>("CalrinorCallSysFunc", false, "CalrinorHotspringBathSystem", "GetZhengmianModelName", gender1, gender2);
            string beimianNode = LuaScriptMgr.Instance.InvokeFunc<string, string, string, string, string>("CalrinorCallSysFunc", false, "CalrinorHotspringBathSystem", "GetBeimianModelName", gender1, gender2);

            tempStr[0] = (zhengmianNode);
            tempStr[1] = (beimianNode);
            return tempStr;
        }
        public GameObject[] GetCurHotspringBathStoryActors()
        {
            GameObject[] objs = new GameObject[2];
            HotSpringData inviteActorInfo = GetInviteHotspringData();
            HotSpringData targetActorInfo = GetTargetHotspringData();
            string gender1 = "m";
            string gender2 = "m";
            if (inviteActorInfo.gender == 2)
            {
                gender1 = "w";
            }
            if (targetActorInfo.gender == 2)
            {
                gender2 = "w";
            }
            string zhengmianNode = LuaScriptMgr.Instance.InvokeFunc<string, string, string, string, string>("CalrinorCallSysFunc", false, "CalrinorHotspringBathSystem", "GetZhengmianModelName", gender1, gender2);
            string beimianNode = LuaScriptMgr.Instance.InvokeFunc<string, string, string, string, string>("CalrinorCallSysFunc", false, "CalrinorHotspringBathSystem", "GetBeimianModelName", gender1, gender2);

            if (m_CurStoryObj != null)
            {
                Transform modelNode = m_CurStoryObj.transform.FindChild(zhengmianNode);
                if (modelNode != null)
                {
                    objs[0] = modelNode.gameObject;
                }
                modelNode = m_CurStoryObj.transform.FindChild(beimianNode);
                if (modelNode != null)
                {
                    objs[1] = modelNode.gameObject;
                }
            }
            return objs;
        }
        public bool IsHotspringSender()
        {
            HotSpringData inviteActorInfo = GetInviteHotspringData();
            string heroName = ActorUtility.GetHeroName();
            return heroName.Equals(inviteActorInfo.name);
        }
        public HotSpringData GetInviteHotspringData()
        {
            HotSpringData info = new HotSpringData();
            info.countryID = (int)LuaScriptMgr.Instance.InvokeFunc<double, string, string>("CalrinorCallSysFunc", false, "CalrinorHotspringBathSystem", "GetInviteCountry");
            info.gender = (int)LuaScriptMgr.Instance.InvokeFunc<double, string, string>("CalrinorCallSysFunc", false, "CalrinorHotspringBathSystem", "GetInviteActorGender");
            info.name = LuaScriptMgr.Instance.InvokeFunc<string, string, string>("CalrinorCallSysFunc", false, "CalrinorHotspringBathSystem", "GetInviteActorName");

            if (m_CurStoryConf != null && m_CurStoryConf.iStoryID == STORY_ID_CUOZAO_OTHER)
            {
                info.countryID = m_PeepInfo.bInviterCountryID;
                info.gender = m_PeepInfo.bInviterGender;
                info.name = StringUtility.UTF8BytesToString(ref m_PeepInfo.szInviterRolename);
            }
            return info;
        }
        public HotSpringData GetTargetHotspringData()
        {
            HotSpringData info = new HotSpringData();
            info.countryID = (int)LuaScriptMgr.Instance.InvokeFunc<double, string, string>("CalrinorCallSysFunc", false, "CalrinorHotspringBathSystem", "GetTargetCountry");
            info.gender = (int)LuaScriptMgr.Instance.InvokeFunc<double, string, string>("CalrinorCallSysFunc", false, "CalrinorHotspringBathSystem", "GetTargetActorGender");
            info.name = LuaScriptMgr.Instance.InvokeFunc<string, string, string>("CalrinorCallSysFunc", false, "CalrinorHotspringBathSystem", "GetTargetActorName");
            if (m_CurStoryConf != null && m_CurStoryConf.iStoryID == STORY_ID_CUOZAO_OTHER)
            {
                info.countryID = m_PeepInfo.bTargetCountryID;
                info.gender = m_PeepInfo.bTargetGender;
                info.name = StringUtility.UTF8BytesToString(ref m_PeepInfo.szTargetRolename);
            }
            return info;
        }
        #endregion


        public GameObject GetCurStoryObj()
        {
            return m_CurStoryObj;
        }

        public void TestPlayStory(int id)
        {
            var conf = FilterStoryById(id);
            
            if (conf != null)
            {
                LoadStory(conf);
            }
        }

        private string _GetResPathByGender(C_StoryConf conf)
        {
            if (conf == null)
            {
                return string.Empty;
            }
            string res = string.Empty;
            net.ENMGender gender = ActorUtility.GetHeroGender();
            switch (gender)
            {
                case net.ENMGender.ENM_GENDER_MALE:
                    res = m_StoryConfBinStringTable.GetStringByID(conf.iQTEPrefabPath1);
                    break;
                case net.ENMGender.ENM_GENDER_FEMALE:
                    res = m_StoryConfBinStringTable.GetStringByID(conf.iQTEPrefabPath2);
                    break;
                default:
                    res = m_StoryConfBinStringTable.GetStringByID(conf.iQTEPrefabPath1);
                    break;
            }
            return res;
        }

    }
}
