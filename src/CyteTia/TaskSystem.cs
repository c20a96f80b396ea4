/*
 * Keeps the client's view of the hero's tasks in step with the game server, and loads the tables
 * used to retrieve missed offline experience. Initialize registers the network handlers and starts
 * five table loads. Each successful load callback lowers a pending counter, which GetServiceState
 * reports. A full task snapshot from the server rebuilds the can-accept, in-progress,
 * waiting-to-commit and finished collections. Accept, commit and update responses then move the
 * same TaskData objects between those collections, refresh NPC header marks, the open NPC dialog,
 * countdown timers and auto pathing, and announce the change through the lazily created FastEvent
 * properties. The offline-experience part caches per-type server entries, tracks which types still
 * have retrievals left, and derives experience and money values from the loaded tables.
 */
#define CALRINOR_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using bralevan;
using pelnelix;
using tsf4g_tdr_csharp;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Implements IInitializeable. Initialize must run before any of the server messages handled
    /// here arrive. The handlers read m_dicMainTaskData and m_dicOtherTaskData, and those are only
    /// fetched from TaskDataMgr in Initialize.
    /// </summary>
    public class TaskSystem : CyteTia.Framework.Singleton<TaskSystem>, CyteTia.Framework.IInitializeable, ITaskSystem
    {
        /// <summary>
        /// Sub-managers for specific task kinds. Initialize calls Init on each of them in this
        /// field order, after the task tables are fetched. UnInitialize calls UnInit in the same
        /// order.
        /// </summary>
        public NpcTaskManager m_NpcTaskManager = new NpcTaskManager();
        public ChickenFeatherLetter m_ChickenFeatherLetter = new ChickenFeatherLetter();
        public EmperorTaskMgr m_EmperorTaskMgr = new EmperorTaskMgr();
        public TravelTaskMgr m_TravelTaskMgr = new TravelTaskMgr();
        public AutoTaskMgr m_AutoTaskMgr = new AutoTaskMgr();
        public TaoFaLing m_TaoFaLing = new TaoFaLing();
        /// <summary>
        /// A task whose countdown is never run on the client. Both the accept handler and the
        /// ticker handler skip the local TaskLastSec timer for this ID.
        /// </summary>
        public const int COUNTRY_CONVEY_TASK_ID = 3003;


        public const uint MIANZUO_ITEM_ID = 110022;
        public const int MAX_MIANZUO_COST_NUM = 2;


        public const int START_MAIN_TASK_ID = 1;
        public const int SHOWED_TASKID_AFTER_ALL_MAIN_TASK = 9999; //所有主线任务结束后显示的数量为0的支线任务ID

        /// <summary>
        /// Raised after OnNotifyTaskInfo has rebuilt every task collection from a full snapshot, so
        /// subscribers see the finished state. As a plain C# event it is null when nobody has
        /// subscribed, which is why the handler checks it before calling.
        /// </summary>
        public event System.Action eventOnTaskInit;
		/// <summary>
		/// Upper bound of the type loop in HasLiXianExp. Only offline-experience types whose
		/// numeric value lies between 1 and this enum value are checked for remaining retrievals.
		/// </summary>
		public const net.ENMLiXianExpType LIXIAN_MAX = net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_DANJI;
		/// <summary>
		/// Written into iMaxTimes of the default entries that GetLiXianExpInfos builds when the
		/// server has sent no offline-experience data.
		/// </summary>
		public const int DEFAULT_LIXIAN_EXP_MAX = -1;

        /// <summary>
        /// Display names per offline-experience type, read by GetLiXianExpNameByType. The entry
        /// count also sets the length of the default array in GetLiXianExpInfos. That array numbers
        /// its entries 1 to Count (1 to 19 with the entries here) instead of using these keys.
        /// </summary>
        public static Dictionary<net.ENMLiXianExpType, string> LIXIAN_EXP_FIND_NAME = new Dictionary<net.ENMLiXianExpType, string>
        {
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_HUANGBANG, "皇榜任務" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_BIAOCHE, "運鏢" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_JIMAO, "雞毛信" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_STEALPIG, "偷豬" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_TOUJING, "偷經" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_GUAJI, "掛機" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_WENQUAN, "泡溫泉" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_CANBAI, "參拜" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_FAMILY_FUBEN, "家族騰蛇" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_FAMILY_TAONI, "家族討逆" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_FAMILY_HEJIU, "喝酒" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_DATI, "答題" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_ZHANLONGMAI, "斬龍脈" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_DONGZHUO, "誓討董卓" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_TAOFA, "討伐令" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_XINGXIU, "星宿幻境" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_HULAO, "重回虎牢" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_DANJI, "單騎救主" },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_SHILIANTA, "試煉塔" },
        };

        /// <summary>
        /// Maps the two offline-experience types whose value comes from a dungeon award to the map
        /// ID passed to DungeonManager.GetPWorldAwardConf. GetRefPWorldIDByType returns -1 for
        /// every other type.
        /// </summary>
        public static Dictionary<net.ENMLiXianExpType, int> LIXIAN_REF_PWORLD = new Dictionary<net.ENMLiXianExpType, int>
        {
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_HULAO, 21 },
            { net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_DANJI, 25 },
        };

        //主线任务是否初始化完毕
        private bool m_isTaskInitOK = false;

        /// <summary>
        /// Backing fields for the public event properties below. They stay null until a property
        /// getter is first read. OnNotifyEscortTaskInfo reads its field directly, so it invokes
        /// nothing if no one has ever asked for that event.
        /// </summary>
        private FastEvent<TaskEvent> _eventOnTaskAccept;
        private FastEvent<TaskEvent> _eventOnTaskFinish;
        private FastEvent<TaskEvent> _eventOnTaskCommit;
        private FastEvent<TaskEvent> _eventOnTaskFailed;
        private FastEvent<TaskEvent> _eventOnTaskUpdate;
        private FastEvent<TaskEvent> _eventOnTaskGatherFinished;
        private FastEvent<OnTaskEscortEvent> _eventOnTaskNotifyEscort;

        /// <summary>
        /// The main-line task currently shown. It is replaced when a main task is accepted or
        /// updated, and advanced to the next main-line follower on commit. ClearTaskInfo leaves it
        /// untouched, so a snapshot that assigns no main task keeps the earlier value.
        /// </summary>
        private TaskData m_stCurMainTaskData;
        /// <summary>
        /// All main-line task definitions and all other task definitions, with their live state,
        /// taken from TaskDataMgr in Initialize. The status collections below hold the same
        /// TaskData instances, so a state written through one is seen through all of them.
        /// </summary>
        private Dictionary<int, TaskData> m_dicMainTaskData;
        private Dictionary<int, TaskData> m_dicOtherTaskData;
        /// <summary>
        /// Offline-experience entries in server order. Set by OnNotifyLiXianExpInfos or, while
        /// still null, filled with default entries by GetLiXianExpInfos. Several methods loop over
        /// it without a null check and expect one of these two to have run.
        /// </summary>
        private net.LiXianExpItemInfo[] m_lixanExpInfos;

        /// <summary>
        /// Pending table loads. -1 means shut down. Initialize sets it to 5 for the five bin files,
        /// and each successful load callback subtracts one, so 0 means every table is in memory.
        /// </summary>
        private int m_nNumBinNeedToLoad = -1;
        private TaskDataMgr m_kTaskDataMgr = new TaskDataMgr();
        /// <summary>
        /// Acceptable tasks keyed by ID. Rebuilt in InitHeroTaskInfo and kept current by the accept
        /// and commit handlers. Main-line tasks only enter it through the follower step after a
        /// commit.
        /// </summary>
        private Dictionary<int, TaskData> m_dicCanAccpetTask = new Dictionary<int, TaskData>();
        /// <summary>
        /// Non-main tasks in progress. Accepted main tasks are tracked through m_stCurMainTaskData
        /// instead, although an update notice carrying the in-progress status adds a main task here
        /// too.
        /// </summary>
        private Dictionary<int, TaskData> m_dicDoingTask = new Dictionary<int, TaskData>();
        /// <summary>
        /// Tasks whose steps are done but which are not handed in yet. Filled from the snapshot and
        /// from update notices with the Finished status; emptied on commit or expiry.
        /// </summary>
        private Dictionary<int, TaskData> m_dicWaitCommitTask = new Dictionary<int, TaskData>();
        /// <summary>
        /// IDs of tasks that reached their cycle limit, or main-line tasks that lie on the
        /// committed chain at login. IsTaskCanAccept treats membership as already committed, and
        /// IsTaskAllFinished reads it directly.
        /// </summary>
        private HashSet<int> m_setFinishedTask = new HashSet<int>();
        /// <summary>
        /// Escort NPC global ID per task. Written by escort notices and dropped when the task is
        /// committed.
        /// </summary>
        private Dictionary<int, ulong> m_dicTaskID2EscortNpcID = new Dictionary<int, ulong>();
        /// <summary>
        /// Per offline-experience type, true when no retrievals are left. A type missing from this
        /// map counts as finished in IsFindLiXianExpFinished.
        /// </summary>
        private Dictionary<int, bool> m_dicLixianExpFinishInfo = new Dictionary<int, bool>();
        /// <summary>
        /// Offline-experience entry per type. Replaced on each server notice, and used as a cache
        /// by GetLiXianExpInfoByType.
        /// </summary>
        private Dictionary<int, net.LiXianExpItemInfo> m_dicLixianExpInfo = new Dictionary<int, net.LiXianExpItemInfo>();
        /// <summary>
        /// Rows of the five offline-experience tables, appended by the load callbacks.
        /// m_lstLiXianExpConf is indexed by hero level minus one in GetSingleLiXianExpByType and
        /// GetLiXianConf.
        /// </summary>
        private List<C_LiXianExpConf> m_lstLiXianExpConf = new List<C_LiXianExpConf>();
        private List<C_LiXianExpFindRateConf> m_lstLiXianExpFindRateConf = new List<C_LiXianExpFindRateConf>();
        private List<C_LiXianExpReqLevel> m_lstLixianStartConf = new List<C_LiXianExpReqLevel>();
        private List<C_LiXianExp_XingXiuHuanJing> m_lstLixianXingXiuConf = new List<C_LiXianExp_XingXiuHuanJing>();
        private List<C_LiXianExp_ShiLianTa> m_lstShiLianTaConf = new List<C_LiXianExp_ShiLianTa>();
        /// <summary>
        /// Maps an NPC number to the IDs of talk tasks that name that NPC first in their
        /// description text. _AddToNpcTalkDic and _RemoveNpcTalkDic keep a key only while its list
        /// is non-empty.
        /// </summary>
        private Dictionary<uint, List<int>> m_dicTalkNpc = new Dictionary<uint, List<int>>();

        /// <summary>
        /// Created on first read, so listeners can register before any handler fires. The getter
        /// never returns null, and the same pattern repeats for the other task events below.
        /// </summary>
        public FastEvent<TaskEvent> eventOnTaskAccept
        {
            get
            {
                if (_eventOnTaskAccept == null)
                {
                    _eventOnTaskAccept = new FastEvent<TaskEvent>();
                }
                return _eventOnTaskAccept;
            }
        }

        public FastEvent<TaskEvent> eventOnTaskFinish
        {
            get
            {
                if (_eventOnTaskFinish == null)
                {
                    _eventOnTaskFinish = new FastEvent<TaskEvent>();
                }
                return _eventOnTaskFinish;
            }
        }

        public FastEvent<TaskEvent> eventOnTaskCommit
        {
            get
            {
                if (_eventOnTaskCommit == null)
                {
                    _eventOnTaskCommit = new FastEvent<TaskEvent>();
                }
                return _eventOnTaskCommit;
            }
        }

        public FastEvent<TaskEvent> eventOnTaskFailed
        {
            get
            {
                if (_eventOnTaskFailed == null)
                {
                    _eventOnTaskFailed = new FastEvent<TaskEvent>();
                }
                return _eventOnTaskFailed;
            }
        }

        public FastEvent<TaskEvent> eventOnTaskUpdate
        {
            get
            {
                if (_eventOnTaskUpdate == null)
                {
                    _eventOnTaskUpdate = new FastEvent<TaskEvent>();
                }
                return _eventOnTaskUpdate;
            }
        }

        public FastEvent<TaskEvent> eventOnTaskGatherFinished
        {
            get
            {
                if (_eventOnTaskGatherFinished == null)
                {
                    _eventOnTaskGatherFinished = new FastEvent<TaskEvent>();
                }
                return _eventOnTaskGatherFinished;
            }
        }

        public FastEvent<OnTaskEscortEvent> eventOnTaskNotifyEscort
        {
            get
            {
                if (_eventOnTaskNotifyEscort == null)
                {
                    _eventOnTaskNotifyEscort = new FastEvent<OnTaskEscortEvent>();
                }
                return _eventOnTaskNotifyEscort;
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so a caller's changes alter the state this
        /// class works with. The same holds for the two properties below.
        /// </summary>
        public Dictionary<int, TaskData> dicCanAcceptTask
        {
            get { return m_dicCanAccpetTask; }
        }

        public Dictionary<int, TaskData> dicDoingTask
        {
            get { return m_dicDoingTask; }
        }

        public Dictionary<int, TaskData> dicWaitCommitTask
        {
            get { return m_dicWaitCommitTask; }
        }

        /// <summary>
        /// Null before the first task snapshot or response, since only the network handlers assign
        /// it.
        /// </summary>
        public TaskData curMainTaskData
        {
            get { return m_stCurMainTaskData; }
        }

        public uint uiServiceLevel { get; set; }

        /// <summary>
        /// Sets m_isTaskInitOK from the hero's level attribute. It becomes true only when the level
        /// reads exactly 1, false for any other level, and is left unchanged when the actor manager
        /// or the hero is missing.
        /// </summary>
        private void  _ShowWelcomePanelPre()
        {
            IActorManager acMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = acMgr == null ? null : acMgr.GetHero();

            if (hero != null)
            {
                int ifReceiveInit = hero.Attribute.GetIntAttribute((int)ATTRIBUTE.ATT_LEVEL);
                if (ifReceiveInit == 1)
                {
                    m_isTaskInitOK = true;
                }
                else
                {
                    m_isTaskInitOK = false;
                }
            }
        }

        /// <summary>
        /// Handler for the end of a game-state change. Entering adventure from login does one of
        /// two things. It offers experience buying when buying is possible and no offline
        /// experience is waiting. Otherwise, when offline experience is waiting, it opens the
        /// activity UI on the offline-experience tab. The two conditions exclude each other.
        /// </summary>
        private void _ShowWelcomePanel(ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
        {
            if (oldState == ENMGameState.GS_LOGIN && newState == ENMGameState.GS_ADVENTURE)
            {
                // 检查是否可以开启经验购买
                IBuyExpSys buyExpSys = GameKernel.Get<IBuyExpSys>(EServiceType.AddBloodSys);
                // CheckLixianExp is evaluated here and again below. With no pending offline
                // experience, only this branch can run.
                if (buyExpSys != null && buyExpSys.CanBuyExp && !CheckLixianExp())
                {
                    IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                    if (uiSys != null)
                        uiSys.ReqLoadUI(UIID.UIID_BuyExpUI);
                }

                //打开活动界面 背包经验找回
                if ( CheckLixianExp() && buyExpSys != null )
                {
                    IUISys uISys = GameKernel.Get(EServiceType.UISys) as IUISys;
                    // The value 4 travels as para to _OnActivityUILoaded, which casts it back to
                    // int and selects the activity toggle with it. NeedOpen is then set on the
                    // buy-exp system.
                    uISys.ReqLoadUI( UIID.UIID_ACTIVITYUI, loadOK: _OnActivityUILoaded, para: 4 );
                    buyExpSys.NeedOpen = true;
                }
            }

            // 进地下城之后重新从服务器拿一下加血信息
            if (oldState == ENMGameState.GS_ADVENTURE && newState == ENMGameState.GS_ADVENTURE)
            {
                // A change from adventure to adventure asks the buy-exp system to fetch its icon
                // data from the server again.
                IBuyExpSys buyExpSys = GameKernel.Get<IBuyExpSys>(EServiceType.AddBloodSys);
                if (buyExpSys != null)
                    buyExpSys.ReqExpIcon();
            }
        }

        /// <summary>
        /// 剧情播放完毕显示欢迎界面
        /// </summary>
        private void _ShowWelcomePanelAfterStory()
        {
            // Refreshes m_isTaskInitOK first, because the check below reads it.
            _ShowWelcomePanelPre();

            TaskData mainTask;
            // Looks up the first main task by its literal ID 1. The return value is ignored, so
            // that task must exist in the tables for mainTask to be usable. The welcome panel
            // opens only when the task's state is 1 and the hero level read just above was 1.
            GetTaskDataByID(1, out mainTask);
            if (mainTask.TaskState == 1 && m_isTaskInitOK)
            {
                IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                uiSys.ReqLoadUI(UIID.UIID_WelcomePanelUI);
            }
        }
        
        /// <summary>
        /// 检查背包里是否有离线经验
        /// </summary>
        /// <returns></returns>
        private bool CheckLixianExp()
        {
            // Returns true only when the guide system exists, the offline-experience function is
            // unlocked for the player, and HasLiXianExp finds at least one type with retrievals
            // left.
            IGuideSystem guideSys = (IGuideSystem)GameKernel.Get(EServiceType.GuideSystem);
            if (guideSys == null)
            {
                return false;
            }

            //如果玩家并没有开启离线经验，则不需要打开
            if (!guideSys.IsFunctionUnlock((int)eFunctionType.FUNCTION_OPEN_LIXIN_EXP))
            {
                return false;
            }

            if (HasLiXianExp())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Load callback of the activity UI. para must be a boxed int, since it is unboxed with a
        /// cast.
        /// </summary>
        private void _OnActivityUILoaded(object para, GameObject go)
        {
            if (go != null)
            {
                ActivityUI oActivityUI = go.GetComponent<ActivityUI>();

                if (oActivityUI != null)
                {
                    int type = (int)para;
                    oActivityUI.OpenActivityToggleByType(type);
                }
            }
        }

        /// <summary>
        /// Decides whether clicking NPC uiNpcNo should gather for task iTaskID. Unknown task IDs
        /// return false; otherwise the rule depends on the task's function ID.
        /// </summary>
        public bool CheckIfCanGather(uint uiNpcNo, int iTaskID)
        {
            bool result = false;
            TaskData task = null;

            if (GetTaskDataByID(iTaskID, out task))
            {
                // Pig stealing accepts clicks in state 2 or 3. Plant gathering accepts them only
                // in state 2. Every other function needs state 2 plus the NPC checks in the
                // default branch.
                eTaskFuncID funcId = (eTaskFuncID)task.TaskBase.iTaskFuncID;
                switch (funcId)
                {
                    case eTaskFuncID.StealPig:
                        if ((task.TaskState == 2) || (task.TaskState == 3))//进行中或等待完成则可以提前点击
                        {
                            result = true;
                        }
                        break;
                    case eTaskFuncID.PlantGather:
                    case eTaskFuncID.PlantSpecial:
                        if (task.TaskState == 2)//进行中需要点击
                        {
                            result = true;
                        }
                        break;
                    default:
                        if (task.TaskState == 2)//进行中需要点击
                        {
                            // Gather NPC numbers come from the task text in the same order as the
                            // sub-task progress entries, so index i in this list selects
                            // SubTaskProgressArray[i].
                            List<uint> gatherNpcList = TaskTextUtility.GetInstance().GetGatherNpcNoListByTaskData(task);
                            int count=gatherNpcList.Count;
                                for (int i = 0; i < count; ++i)
                                {
                                    if (gatherNpcList[i] == uiNpcNo)            //根据对白中的NpcNo去进度列表中查找(前提：一定可采集，而且NpcNo会在对白中出现)
                                    {
                                        INPCManager npcMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);

                                        // The loop stops at the first matching NPC number, whether
                                        // or not that match yields true. Example: list [501, 502]
                                        // with progress [3/3, 1/5]. Clicking 502 matches at i = 1
                                        // and 1 < 5 gives true. Clicking 501 matches at i = 0 and
                                        // 3 < 3 gives false.
                                        if (npcMgr.IsGatherNpc(gatherNpcList[i]))
                                        {
                                            if (task.SubTaskProgressArray[i].iCurProgress < task.SubTaskProgressArray[i].iTotalProgress)   //如果采集已经完成则不再允许点击
                                                result = true;
                                        }
                                        break;
                                    }
                                }
                        }
                        break;

                }

            }


            return result;

        }


        #region IInitializeable接口实现
        public void Initialize()
        {
            // Five matches the number of BinFileLoader calls below. Adding or removing a table
            // load needs this count changed as well, or GetServiceState never reaches Initialized,
            // or reaches it too early. The counter is set before the loads start because each
            // callback decrements it.
            m_nNumBinNeedToLoad = 5;

            RegisterMsgHandlers();
            m_kTaskDataMgr.Init();
            // The dictionaries are fetched after TaskDataMgr.Init and kept as references. Every
            // handler reads them directly.
            m_dicMainTaskData = m_kTaskDataMgr.GetMainTaskDictionary();
            m_dicOtherTaskData = m_kTaskDataMgr.GetOtherTaskDictionary();
            m_NpcTaskManager.Init();
            m_ChickenFeatherLetter.Init();
            m_EmperorTaskMgr.Init();
            m_TravelTaskMgr.Init();
            m_AutoTaskMgr.Init();
            m_TaoFaLing.Init();

            // Each load reports through its own callback. An error or a null result returns
            // without decrementing, which leaves the service in the Initializing state.
            BinFileLoader.LoadBinFileData<C_LiXianExpConf>(
                "BinFile/task/c_lixian_exp.bin", _OnLiXianExpBinLoaded);

            BinFileLoader.LoadBinFileData<C_LiXianExpFindRateConf>(
                "BinFile/task/c_lixian_exp_percent.bin", _OnLiXianExpRateBinLoaded);

            BinFileLoader.LoadBinFileData<C_LiXianExpReqLevel>(
                "BinFile/task/c_lixian_exp_req_level.bin", _OnLiXianExpLevelBinLoaded);

            BinFileLoader.LoadBinFileData<C_LiXianExp_XingXiuHuanJing>(
                "BinFile/task/c_lixian_exp_xingxiu.bin", _OnLiXianExpXingXiuBinLoaded);

            BinFileLoader.LoadBinFileData<C_LiXianExp_ShiLianTa>(
                "BinFile/task/c_lixian_exp_shilianta.bin", _OnLiXianExpShiLianTaBinLoaded);

            // Welcome-panel hooks for game-state changes and for the end of a story scene view.
            // UnInitialize removes both with the same delegates.
            GameState.Instance.EndGameStateChangeEvent.RegisterHandler(this._ShowWelcomePanel);

            StorySys storySys = GameKernel.Get<StorySys>(EServiceType.StorySys);

            if (storySys != null)
            {
                storySys.eventOnSceneViewEnd.RegisterHandler(this._ShowWelcomePanelAfterStory);
            }
        }

        /// <summary>
        /// Mirrors Initialize. It sets the counter to the shutdown value, removes the network
        /// handlers and hooks, and calls UnInit on the sub-managers. The collected task state and
        /// the table lists stay as they are.
        /// </summary>
        public void UnInitialize()
        {
            m_nNumBinNeedToLoad = -1;

            UnRegisterMsgHandlers();
            m_NpcTaskManager.UnInit();
            m_ChickenFeatherLetter.UnInit();
            m_EmperorTaskMgr.UnInit();
            m_TravelTaskMgr.UnInit();
            m_AutoTaskMgr.UnInit();
            m_TaoFaLing.UnInit();

            GameState.Instance.EndGameStateChangeEvent.UnregisterHandler(this._ShowWelcomePanel);
            eventOnTaskInit -= _ShowWelcomePanelPre;

            StorySys storySys = GameKernel.Get<StorySys>(EServiceType.StorySys);
            if (storySys != null)
            {
                storySys.eventOnSceneViewEnd.UnregisterHandler(this._ShowWelcomePanelAfterStory);
            }
        }

        /// <summary>
        /// Maps the pending-load counter to a state: -1 is Shutdown, 0 is Initialized, and any
        /// other value is Initializing. Example: after Initialize the counter is 5. Four successful
        /// loads leave 1 (Initializing), and the fifth gives 0 (Initialized).
        /// </summary>
        public Framework.eServiceState GetServiceState()
        {
            switch (this.m_nNumBinNeedToLoad)
            {
                case -1: 
                    return Framework.eServiceState.Shutdown;
                case 0: 
                    return Framework.eServiceState.Initialized; 
                default: 
                    return Framework.eServiceState.Initializing; 
            }
        }
        #endregion
        #region 注册网络消息

        /// <summary>
        /// All seven handlers listen on the game-server connector. UnRegisterMsgHandlers must list
        /// the same command IDs and methods so that each registration is removed.
        /// </summary>
        private void RegisterMsgHandlers()
        {
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_TASK_INFO, OnNotifyTaskInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_RES_ACCEPT_TASK, OnResAcceptTask, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_RES_COMMIT_TASK, OnResCommitTask, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_UPDATE_TASK_INFO, OnNotifyUpdateTaskInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_ESCORT_TASK_INFO, OnNotifyEscortTaskInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_TASK_TICKER_INFO, OnNotifyTaskTickerInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_LIXIAN_EXP_INFO, OnNotifyLiXianExpInfos, eYlmConnectorType.GameSvr);
        }

        private void UnRegisterMsgHandlers()
        {
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_TASK_INFO, OnNotifyTaskInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_RES_ACCEPT_TASK, OnResAcceptTask, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_RES_COMMIT_TASK, OnResCommitTask, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_UPDATE_TASK_INFO, OnNotifyUpdateTaskInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_ESCORT_TASK_INFO, OnNotifyEscortTaskInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_TASK_TICKER_INFO, OnNotifyTaskTickerInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_LIXIAN_EXP_INFO, OnNotifyLiXianExpInfos, eYlmConnectorType.GameSvr);
        }

        // 【任务相关】 通知任务基本信息
        private void OnNotifyTaskInfo(CSMsgResult result, net.CSPKG msg)
        {
            // Transport errors are ignored without touching any state. Every handler below starts
            // with the same check.
            if (result != CSMsgResult.NoError)
                return;
            net.CSNotifyTaskInfo tbody = msg.stBody.stCSNotifyTaskInfo;

            // A full snapshot. InitHeroTaskInfo discards all earlier status data before applying
            // it, and eventOnTaskInit is raised only after that.
            InitHeroTaskInfo(tbody);

            //触发任务数据（及主线任务状态）初始化完成，发出通知
            if (eventOnTaskInit != null)
            {
                eventOnTaskInit();
            }
        }

        // 接取任务响应
        private void OnResAcceptTask(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            net.CSResponseAcceptTask resAcceptTaskMsgBody = msg.stBody.stCSResponseAcceptTask;

            // A non-zero iResult is a refusal. Its value is shown as a game text ID, and no task
            // state changes.
            if (resAcceptTaskMsgBody.iResult != 0)
            {
                IGameTextManager gameTextMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
				if (gameTextMgr != null)
				{
					gameTextMgr.ShowGameText((ENMGameTextID)resAcceptTaskMsgBody.iResult);
				}

                // Closes the NPC dialog only when it belongs to the NPC that releases the refused
                // task, so an unrelated open dialog stays open.
                NPCDialog dlg = NPCDialog.GetNpcDialog();
                TaskData task;
                if (dlg != null && this.GetTaskDataByID(resAcceptTaskMsgBody.stTaskInfo.iTaskID, out task)
                    && task.TaskBase.uiReleaseNpcNo == dlg.m_npcActor.npcNO)
                {
                    dlg.CloseDlg();
                }
                return;
            }

            //接任务成功音效
            AudioManager.Instance.PlayEvent((int)AudioManager.SoundEffectEvent.TakeTaskSuccess);

            // From here on, the accept succeeded. The task leaves the can-accept list first. It
            // then gets state 2 and a fresh progress array copied from the response, and a main
            // task also becomes the current main task.
            int taskID = resAcceptTaskMsgBody.stTaskInfo.iTaskID;

            this.m_dicCanAccpetTask.Remove(taskID);

            TaskData acceptedTask;
            // Main tasks are checked before other tasks. A main task is not put into
            // m_dicDoingTask here.
            if (this.m_dicMainTaskData.TryGetValue(taskID, out acceptedTask))
            {
                acceptedTask.TaskState = 2;
                acceptedTask.SubTaskNum = resAcceptTaskMsgBody.stTaskInfo.bStepNum;
                // bStepNum entries are copied, so astProgress must hold at least that many items.
                // SubTaskNum and the array length stay equal.
                acceptedTask.SubTaskProgressArray = new TaskProgressData[resAcceptTaskMsgBody.stTaskInfo.bStepNum];
                for (int i = 0; i < resAcceptTaskMsgBody.stTaskInfo.bStepNum; i++)
                {
                    acceptedTask.SubTaskProgressArray[i] = new TaskProgressData();
                    acceptedTask.SubTaskProgressArray[i].iCurProgress = resAcceptTaskMsgBody.stTaskInfo.astProgress[i].iCurrProgress;
                    acceptedTask.SubTaskProgressArray[i].iTotalProgress = resAcceptTaskMsgBody.stTaskInfo.astProgress[i].iTotalProgress;
                }
                acceptedTask.TaskBase = acceptedTask.TaskBase;
                this.m_stCurMainTaskData = acceptedTask;
            }
            else if (this.m_dicOtherTaskData.TryGetValue(resAcceptTaskMsgBody.stTaskInfo.iTaskID, out acceptedTask))
            {
                acceptedTask.TaskState = 2;
                acceptedTask.SubTaskNum = resAcceptTaskMsgBody.stTaskInfo.bStepNum;
                acceptedTask.SubTaskProgressArray = new TaskProgressData[resAcceptTaskMsgBody.stTaskInfo.bStepNum];
                for (int i = 0; i < resAcceptTaskMsgBody.stTaskInfo.bStepNum; i++)
                {
                    acceptedTask.SubTaskProgressArray[i] = new TaskProgressData();
                    acceptedTask.SubTaskProgressArray[i].iCurProgress = resAcceptTaskMsgBody.stTaskInfo.astProgress[i].iCurrProgress;
                    acceptedTask.SubTaskProgressArray[i].iTotalProgress = resAcceptTaskMsgBody.stTaskInfo.astProgress[i].iTotalProgress;
                }
                // Dictionary.Add throws if the ID is already in the in-progress map, so an accept
                // response is expected only for a task not yet in progress.
                this.m_dicDoingTask.Add(resAcceptTaskMsgBody.stTaskInfo.iTaskID, acceptedTask);
            }

            // acceptedTask is null only when the ID is in neither dictionary, because TryGetValue sets
            // its out value to null when it fails.
            if (acceptedTask == null)
            {
                Debug.Error("接受任务响应中的任务ID无法找到数据，任务ID：" + taskID);
            }
            else
            {
				//一键完成，则紧接着提交任务
				if (acceptedTask.TaskBase.bTaskClassify == (byte)eTaskClass.TaskType_Travel)
				{
					// Quick finish on a travel task. The flag is cleared and a MianZuo request is
					// sent right away. The early return skips the header, dialog, timer and
					// accept-event steps below for this response.
					if (TravelTaskMgr.Instance.quickFinishing)
					{
                        TravelTaskMgr.Instance.quickFinishing = false;
						TaskMsgSender.RequestMianZuoTask(acceptedTask.TaskBase.iTaskID);
						return;
					}
					else if (TravelTaskMgr.Instance.autoTask)
					{
						TravelTaskMgr.Instance.autoTask = false;
                        // Auto mode on a travel task. The flag is cleared and auto pathing starts,
                        // after which the normal steps continue.
                        AutoTaskMgr.Instance.AutoTask(acceptedTask.TaskBase.iTaskID);						
					}

					TravelTaskUI travelTaskUI = TravelTaskUI.GetTravelTaskUI();
					if (travelTaskUI != null)
						travelTaskUI.UpdateTravelTaskUI();
				}

                // Refreshes the header marks of both the releasing NPC and the committing NPC
                // after the task's state change.
                NpcTaskManager.GetInstance().UpdateHeaderEffectByNo(acceptedTask.TaskBase.uiReleaseNpcNo);
                NpcTaskManager.GetInstance().UpdateHeaderEffectByNo(acceptedTask.TaskBase.uiCommitNpcNo);

                if (acceptedTask.TaskBase.bTaskType == (byte)eTaskType.Npc_Talk)
                {
                    // For a talk task, the first NPC number (index 0) found in the decompressed
                    // description becomes a key in m_dicTalkNpc. OnResCommitTask and the Finished
                    // and Overdue update paths remove it again.
                    string compressedBinStr = GetCompressedBinString(acceptedTask.TaskBase.szTaskDesc, taskID);
                    uint retNpcNo;

                    if (TaskTextUtility.GetInstance().GetNpcNoInText(compressedBinStr, out retNpcNo, 0))
                    {
                        _AddToNpcTalkDic(retNpcNo, taskID);
                    }

                }

                //说话任务接取和NPC对话窗关闭逻辑
                NPCDialog dlg = NPCDialog.GetNpcDialog();
                // Dialog handling when a dialog is open. Teleport-feather condition tasks and
                // chicken-feather-letter tasks always close it. A dialog of the releasing NPC is
                // closed or refreshed depending on the task. A dialog of any other NPC stays open,
                // and at most auto pathing starts.
                if (dlg != null)
                {
                    //使用传送羽毛接取说话任务特殊处理
                    if ((acceptedTask.TaskBase.bTaskType == (byte)eTaskType.Condition &&        //条件类型任务
                        acceptedTask.TaskBase.iTaskFuncID == (int)eTaskFuncID.ConditionOpt)     //传送羽毛羽毛任务
                        || (acceptedTask.TaskBase.bTaskType == (byte)eTaskType.ChickenFeatherLetter))//宝箱类型任务
                    {
                        dlg.CloseDlg();
                    }
                    else if (dlg.m_npcActor.m_PropertyInfo.NpcNO == acceptedTask.TaskBase.uiReleaseNpcNo)
                    {
                        if (acceptedTask.TaskBase.bTaskType == (byte)eTaskType.Npc_Talk)
                        {
                            uint retNpcNo;

                            if (TaskTextUtility.GetInstance().GetNpcNoInText(GetCompressedBinString(acceptedTask.TaskBase.szTaskDesc, taskID), out retNpcNo, 0))
                            {
                                // When the talk target is the releasing NPC itself, the talk
                                // request goes out at once for the first task ID listed for that
                                // NPC, which is the earliest one added. The dialog then switches
                                // to the unfinished view.
                                if (retNpcNo == acceptedTask.TaskBase.uiReleaseNpcNo)
                                {
                                    List<int> taskIdList;
                                    if (m_dicTalkNpc != null && m_dicTalkNpc.TryGetValue(acceptedTask.TaskBase.uiReleaseNpcNo, out taskIdList))
                                    {
                                        TaskMsgSender.RequestNpcTalk(taskIdList[0]);
                                    }

                                    dlg.DirectlyUpdateNpcTaskUI(TaskActionInfo.eTaskState.Unfinished);
                                }
                                else
                                {
                                    // The talk target is another NPC. With auto pathing enabled
                                    // TaskCloseDlg is used; otherwise a plain CloseDlg.
                                    if (acceptedTask.TaskBase.bAutoFindPathAfterAcceptTask == (byte)1)
                                    {
                                        dlg.TaskCloseDlg();
                                    }
                                    else
                                    {
                                        dlg.CloseDlg();
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (acceptedTask.TaskBase.bAutoFindPathAfterAcceptTask == (byte)1)
                            {
                                dlg.TaskCloseDlg();
                            }
                            else
                            {
                                dlg.CloseDlg();
                            }
                        }
                    }
                    else
                    {
                        // The dialog belongs to a different NPC. It stays open, and auto pathing
                        // starts only when the task asks for it.
                        if (acceptedTask.TaskBase.bAutoFindPathAfterAcceptTask == (byte)1)
                        {

                            AutoTaskMgr.Instance.AutoTask(taskID);
                        }
                    }
                }
                //接任务并寻路
                else if (acceptedTask.TaskBase.bAutoFindPathAfterAcceptTask == (byte)1)
                {
                    // No dialog is open. Auto pathing starts when the task's flag is 1.
                    AutoTaskMgr.Instance.AutoTask(taskID);
                }
            }

            // Tasks with a time limit start a local countdown labeled by their countdown text. A
            // null text means no timer at all.
            if (acceptedTask != null && acceptedTask.TaskBase.iTaskLastSec != 0)
            {
                string desc = GetCompressedBinString(acceptedTask.TaskBase.szCountDownText, taskID);
                if (desc != null)
                {
                    ITimerManager timerMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
                    //国运护送为服务器下发，本地不倒计时
                    if (acceptedTask.TaskBase.iTaskID != TaskSystem.COUNTRY_CONVEY_TASK_ID)
                    {
                        // OnResCommitTask later unregisters this timer by passing the same
                        // countdown text.
                        timerMgr.RegistCountDownTimer(EnmTimerID.TaskLastSec, null, null, acceptedTask.TaskBase.iTaskLastSec, true, desc);
                    }
                }
            }

            // Raised for both main and other tasks. A response whose task ID is in neither table
            // raises nothing.
            if (this.eventOnTaskAccept != null && acceptedTask != null)
            {
                this.eventOnTaskAccept.Invoke(new object[] { acceptedTask });
            }
        }

        // 提交任务响应
        private void OnResCommitTask(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            net.CSResponseCommitTask resCommitTaskMsgBody = msg.stBody.stCSResponseCommitTask;

            // Refusal. The result code is shown as game text, and the dialog closes only if it
            // belongs to the task's committing NPC. No state changes.
            if (resCommitTaskMsgBody.iResult != 0)
            {
                IGameTextManager gameTextMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (gameTextMgr != null)
                {
                    gameTextMgr.ShowGameText((ENMGameTextID)resCommitTaskMsgBody.iResult);
                }
                NPCDialog npcDialog = NPCDialog.GetNpcDialog();
                TaskData commitTask;
                if (npcDialog != null && this.GetTaskDataByID(resCommitTaskMsgBody.iTaskID, out commitTask)
                    && commitTask.TaskBase.uiCommitNpcNo == npcDialog.m_npcActor.npcNO)
                {
                    npcDialog.CloseDlg();
                }
                return;
            }

            //交任务音效
            AudioManager.Instance.PlayEvent((int)AudioManager.SoundEffectEvent.CommitTaskSuccess);

            // The task-finish effect plays only for heroes below the level threshold kept in
            // ActorUtility.
            if (ActorUtility.GetHeroLevel() < ActorUtility.iHeroPlayTaskEffectLevel)
            {
                LevelUpgradeEffect.PlayEffect(LevelUpgradeEffect.enmEffectType.TaskFinish);
            }

            //将任务设置为已完成状态
            this.m_dicWaitCommitTask.Remove(resCommitTaskMsgBody.iTaskID);
            // The ID is removed from the waiting, in-progress and escort maps before the per-table
            // update, whichever of them actually held it.
            this.m_dicDoingTask.Remove(resCommitTaskMsgBody.iTaskID);
            this.m_dicTaskID2EscortNpcID.Remove(resCommitTaskMsgBody.iTaskID);

            TaskData task;
            if (this.m_dicMainTaskData.TryGetValue(resCommitTaskMsgBody.iTaskID, out task)) //主要任务
            {
                //交主线任务之后将下一个主线任务设为当前主线任务
                Dictionary<int, TaskData> dic;
                // Advances the current main task to the first main-line follower, in the
                // enumeration order of the dictionary GetNextTask returns. Followers of other
                // classes are skipped.
                if (this.m_kTaskDataMgr.GetNextTask(task.TaskBase.iTaskID, out dic))
                {
                    System.Collections.IEnumerator enumerator = dic.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<int, TaskData> item = (KeyValuePair<int, TaskData>)enumerator.Current;
                        if (item.Value.TaskBase.bTaskClassify == (byte)eTaskClass.TaskType_MainLine)
                        {
                            this.m_stCurMainTaskData = item.Value;
                            break;
                        }
                    }
                }
                else
                {	// 所有主线任务都完成了, 显示一个ID为SHOWED_TASKID_AFTER_ALL_MAIN_TASK的支线任务
                    // With no follower left, the task with ID SHOWED_TASKID_AFTER_ALL_MAIN_TASK
                    // becomes the current main task, in state 2.
                    if (this.GetTaskDataByID(SHOWED_TASKID_AFTER_ALL_MAIN_TASK, out this.m_stCurMainTaskData))
                    {
                        this.m_stCurMainTaskData.TaskState = 2;
                    }
                }

                // Progress is cleared and the commit count is raised. A main task becomes state 4
                // and joins the finished set once FinishTimes reaches bCycleTimesNum. A cycle
                // count of 0 is reached by the first commit.
                task.SubTaskNum = 0;
                task.SubTaskProgressArray = null;
                task.FinishTimes++;

                if (task.FinishTimes >= task.TaskBase.bCycleTimesNum)
                {
                    task.TaskState = 4;
                    this.m_setFinishedTask.Add(resCommitTaskMsgBody.iTaskID);
                }
            }
            else
            {
                if (this.m_dicOtherTaskData.TryGetValue(resCommitTaskMsgBody.iTaskID, out task))    //其他类型任务
                {
                    task.SubTaskNum = 0;
                    task.SubTaskProgressArray = null;
                    task.FinishTimes++;

                    // For other tasks, a cycle count of 0 means unlimited repeats. Example: with
                    // bCycleTimesNum 3, the second commit gives FinishTimes 2, and 2 < 3, so the
                    // task is acceptable again. The third commit gives 3, and the task is marked
                    // state 4 and finished.
                    if (task.TaskBase.bCycleTimesNum == 0 || task.FinishTimes < task.TaskBase.bCycleTimesNum)
                    {
                        task.TaskState = (int)TaskActionInfo.eTaskState.Acceptable;
                        if (!this.m_dicCanAccpetTask.ContainsKey(resCommitTaskMsgBody.iTaskID))
                        {
                            this.m_dicCanAccpetTask.Add(resCommitTaskMsgBody.iTaskID, task);
                        }
                    }
                    else
                    {
                        task.TaskState = 4;
                        this.m_setFinishedTask.Add(resCommitTaskMsgBody.iTaskID);
                    }
                }
            }
            // task is null only when the ID is in neither table. The remaining steps all need the
            // task's definition, so the handler logs and stops.
            if (task == null)
            {
                Debug.Error("提交任务响应中的任务ID无法找到数据，任务ID：" + resCommitTaskMsgBody.iTaskID);
                return;
            }

            NpcTaskManager.GetInstance().UpdateHeaderEffectByNo(task.TaskBase.uiCommitNpcNo);

            //交任务后接取后续任务
            Dictionary<int, TaskData> dictNextTask;
            // Followers that pass IsTaskCanAccept now join the can-accept list, and their
            // releasing NPC's header is refreshed. This runs after FinishTimes was raised above,
            // so a follower's prerequisite check already sees the committed task as finished.
            if (this.m_kTaskDataMgr.GetNextTask(resCommitTaskMsgBody.iTaskID, out dictNextTask))
            {
                System.Collections.IEnumerator enumerator = dictNextTask.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    KeyValuePair<int, TaskData> item = (KeyValuePair<int, TaskData>)enumerator.Current;
                    if (this.IsTaskCanAccept(item.Key) == ENMTaskCannotAcceptReason.CanAccept)
                    {
                        if (!this.m_dicCanAccpetTask.ContainsKey(item.Key))
                        {
                            this.m_dicCanAccpetTask.Add(item.Key, item.Value);
                        }
                        NpcTaskManager.GetInstance().UpdateHeaderEffectByNo(item.Value.TaskBase.uiReleaseNpcNo);
                    }
                }
            }

            //自动接任务
            NPCDialog dlg = NPCDialog.GetNpcDialog();
            if (dlg != null)
            {
                // With the auto-accept flag, the open dialog switches to the acceptable view, but
                // only when the committing NPC has a task to accept or commit. Without the flag,
                // the dialog closes.
                if (task.TaskBase.bAutoAcceptNextTaskAfterCommit == (byte)1)
                {
                    NpcTaskManager.ENMNpcTaskState state = NpcTaskManager.GetInstance().GetNpcTaskStateByNo(task.TaskBase.uiCommitNpcNo);
                    if (state == NpcTaskManager.ENMNpcTaskState.CAN_ACCEPT || state == NpcTaskManager.ENMNpcTaskState.CAN_COMMIT)
                        dlg.DirectlyUpdateNpcTaskUI(TaskActionInfo.eTaskState.Acceptable);
                }
                else
                {
                    dlg.CloseDlg();
                }
            }

            if (task.TaskBase.iTaskLastSec != 0)
            {
                ITimerManager timerManager = (GameKernel.Get(EServiceType.TimerManager) as ITimerManager);
                if (timerManager != null)
                {
                    // The countdown is removed by the same countdown text it was registered with
                    // in the accept handler.
                    timerManager.UnRegisterTimer(EnmTimerID.TaskLastSec, this.GetCompressedBinString(task.TaskBase.szCountDownText, resCommitTaskMsgBody.iTaskID));
                }
            }

            // A talk task drops its NPC mapping. The NPC number is derived again from the
            // description text, and the list is checked for the ID first.
            if (task.TaskBase.bTaskType == (byte)eTaskType.Npc_Talk)
            {
                string compressedBinStr = GetCompressedBinString(task.TaskBase.szTaskDesc, resCommitTaskMsgBody.iTaskID);
                uint retNpcNo;

                //说话任务提交后移除NPC存储
                if (TaskTextUtility.GetInstance().GetNpcNoInText(compressedBinStr, out retNpcNo, 0))
                {
                    List<int> taskList;
                    if (m_dicTalkNpc.TryGetValue(retNpcNo, out taskList)
                        && taskList.Contains(resCommitTaskMsgBody.iTaskID))
                    {
                        _RemoveNpcTalkDic(retNpcNo, resCommitTaskMsgBody.iTaskID);
                    }
                }
            }

            //皇帝任务
            if (task.TaskBase.bTaskClassify == (byte)eTaskClass.TaskType_emperor)
            {
                // When the emperor task manager is at the hero's last step, its current task is
                // cleared before the emperor UI is rebuilt.
                if (EmperorTaskMgr.Instance.curStep == EmperorTaskMgr.Instance.GetHeroMaxEmperorTaskStep())
                {
                    EmperorTaskMgr.Instance.curTaskData = null;
                }
                EmperorTaskUI emperorTaskUI = EmperorTaskUI.GetEmperorTaskUI();
                if (emperorTaskUI != null)
                    emperorTaskUI.InitUI();
            }

            //长安城内任务
            if (task.TaskBase.bTaskClassify == (byte)eTaskClass.TaskType_Travel)
            {
                TravelTaskUI travelTaskUI = TravelTaskUI.GetTravelTaskUI();
                if (travelTaskUI != null)
                    travelTaskUI.UpdateTravelTaskUI();
            }

            // Stops treating this task as the auto-task target.
            if (AutoTaskMgr.Instance.curTaskID == resCommitTaskMsgBody.iTaskID)
            {
                AutoTaskMgr.Instance.curTaskID = 0;
            }

            if (this.eventOnTaskCommit != null && task != null)
            {
                this.eventOnTaskCommit.Invoke(new object[] { task });
            }
        }

        // 通知用户任务信息更新
        private void OnNotifyUpdateTaskInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            net.CSUpdateTaskInfo updateTaskInfoMsgBody = msg.stBody.stCSUpdateTaskInfo;
            // Applies each task record in order. IDs in neither table are skipped without logging.
            for (int i = 0; i < updateTaskInfoMsgBody.shTaskNum; i++)
            {
                net.TaskInfo info = updateTaskInfoMsgBody.astInfoList[i];
                bool isInTaskDic = false;
                TaskData task;
                // An update for any main task makes that task the current main task.
                if (this.m_dicMainTaskData.TryGetValue(info.iTaskID, out task))
                {
                    this.m_stCurMainTaskData = task;
                    isInTaskDic = true;
                }
                else if (this.m_dicOtherTaskData.TryGetValue(info.iTaskID, out task))
                {
                    isInTaskDic = true;
                }

                if (isInTaskDic)
                {
                    // The previous progress array is kept so the branches below can tell which
                    // step has just reached its total.
                    TaskProgressData[] oldTaskProgress = task.SubTaskProgressArray;
                    task.TaskState = info.bStatus;
                    task.SubTaskNum = info.bStepNum;
                    task.SubTaskProgressArray = new TaskProgressData[task.SubTaskNum];
                    for (int i2 = 0; i2 < task.SubTaskNum; i2++)
                    {
                        task.SubTaskProgressArray[i2] = new TaskProgressData();
                        task.SubTaskProgressArray[i2].iCurProgress = info.astProgress[i2].iCurrProgress;
                        task.SubTaskProgressArray[i2].iTotalProgress = info.astProgress[i2].iTotalProgress;

                    }
                    // Collections, pathing, NPC marks and events depend on the new status. The
                    // travel UI refresh after the switch runs for every status.
                    switch (info.bStatus)
                    {
                        case (int)TaskActionInfo.eTaskState.Unfinished:
                            {
                                // Back to in progress. The task is ensured in the in-progress map
                                // and removed from the waiting map.
                                if (!this.m_dicDoingTask.ContainsKey(info.iTaskID))
                                {
                                    this.m_dicDoingTask.Add(info.iTaskID, task);
                                }
                                this.m_dicWaitCommitTask.Remove(info.iTaskID);


                                //任务寻路
                                //二个步骤的任务
                                if (task.TaskBase.bTaskType == 2 && task.SubTaskNum == 2
                                    && info.astProgress[0].iCurrProgress >= info.astProgress[0].iTotalProgress 
                                    && oldTaskProgress[0].iCurProgress < info.astProgress[0].iTotalProgress)            //子任务1完成（本次任务进度更新表示本次判定ID完成）
                                {
                                    // For two-step tasks of type 2 or of the Gather type, auto
                                    // pathing starts when step one has just reached its total.
                                    // Example: old [2/3, 0/1] and new [3/3, 0/1] start it. A later
                                    // notice with step one still at 3/3 does not, since the old
                                    // value is no longer below the total. Both checks read
                                    // oldTaskProgress[0], so the task needs a progress array from
                                    // an earlier message.
                                    AutoTaskMgr.Instance.AutoTask(info.iTaskID);
                                }
                                else if (task.TaskBase.bTaskType == (int)eTaskType.Gather && task.SubTaskNum == 2
                                    && info.astProgress[0].iCurrProgress >= info.astProgress[0].iTotalProgress
                                    && oldTaskProgress[0].iCurProgress < info.astProgress[0].iTotalProgress)            //子任务1完成（本次任务进度更新表示本次判定ID完成）
                                {
                                    AutoTaskMgr.Instance.AutoTask(info.iTaskID);
                                }
                                //end任务寻路

                                NpcTaskManager.GetInstance().UpdateHeaderEffectByNo(task.TaskBase.uiCommitNpcNo);


                                // For gather tasks, the first step whose progress changed and now
                                // equals its total decides. The gather-finished event fires only
                                // if the NPC at that index is a gather NPC, and the scan stops at
                                // that step either way. The scan reads oldTaskProgress at each
                                // index, so the step count is expected not to grow between
                                // messages.
                                if (task.TaskBase.bTaskType == (int)eTaskType.Gather)
                                {
                                    for (int m = 0; m < task.SubTaskProgressArray.Length; m++)
                                    {
                                        TaskProgressData progress = task.SubTaskProgressArray[m];
                                        if ((progress.iCurProgress != oldTaskProgress[m].iCurProgress) && (progress.iCurProgress == progress.iTotalProgress))
                                        {
                                            List<uint> gatherNpclist = TaskTextUtility.GetInstance().GetGatherNpcNoListByTaskData(task);
                                            INPCManager npcMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
                                            if ((m < gatherNpclist.Count) && (npcMgr.IsGatherNpc(gatherNpclist[m])) && this.eventOnTaskGatherFinished != null && task != null)
                                            {
                                                this.eventOnTaskGatherFinished.Invoke(new object[] { task });
                                            }
                                            break;
                                        }
                                    }
                                }
                                if (this.eventOnTaskUpdate != null && task != null)
                                {
                                    this.eventOnTaskUpdate.Invoke(new object[] { task });
                                }
                                break;
                            }
                        case (int)TaskActionInfo.eTaskState.Finished:
                            {
                                // Steps done. The task moves from the in-progress map to the
                                // waiting-for-commit map.
                                this.m_dicDoingTask.Remove(info.iTaskID);
                                if (!this.m_dicWaitCommitTask.ContainsKey(info.iTaskID))
                                {
                                    this.m_dicWaitCommitTask.Add(info.iTaskID, task);
                                }

                                NPCDialog dlg = NPCDialog.GetNpcDialog();
                                // Only when no dialog is open: auto-commit tasks start auto
                                // pathing; otherwise gather tasks turn the player AI off.
                                if (dlg == null)
                                {
                                    if (task.TaskBase.bAutoCommitAfterFinish == 1)
                                    {                                        
                                        AutoTaskMgr.Instance.AutoTask(info.iTaskID);
                                    }
                                    else if(task.TaskBase.bTaskType == (int)eTaskType.Gather)
                                    {
                                        IAISys aiSys = GameKernel.Get<IAISys>(EServiceType.AISys);

                                        if (aiSys != null)
                                        {
                                            aiSys.DisablePlayerAI();
                                        }
                                    }
                                }

                                NpcTaskManager.GetInstance().UpdateHeaderEffectByNo(task.TaskBase.uiCommitNpcNo);

                                // A finished talk task has its NPC mapping removed, and an open
                                // dialog of that NPC shows the finished view.
                                if (task.TaskBase.bTaskType == (byte)eTaskType.Npc_Talk)
                                {
                                    string compressedBinStr = GetCompressedBinString(task.TaskBase.szTaskDesc, info.iTaskID);
                                    uint retNpcNo;

                                    //说话任务提交后移除NPC存储
                                    if (TaskTextUtility.GetInstance().GetNpcNoInText(compressedBinStr, out retNpcNo, 0))
                                    {
                                        _RemoveNpcTalkDic(retNpcNo, info.iTaskID);

                                        NPCDialog curNpcDlg = NPCDialog.GetNpcDialog();
                                        if (curNpcDlg != null && curNpcDlg.m_npcActor.npcNO == retNpcNo)
                                        {
                                            curNpcDlg.DirectlyUpdateNpcTaskUI(TaskActionInfo.eTaskState.Finished);
                                        }

                                    }
                                }

                                // Gather tasks with the SpecialLife_Fire or LongLifeLamp function
                                // ID raise gather-finished at once. The others run the same
                                // changed-and-complete scan as the in-progress branch, with extra
                                // null checks on the list and the NPC manager.
                                if (task.TaskBase.bTaskType == (byte)eTaskType.Gather)
                                {
                                    //如果是天地寿火，则直接完成采集任务 --编辑器配置是：天地寿火就是npc采集任务
                                    if (task.TaskBase.iTaskFuncID == (int)eTaskFuncID.SpecialLife_Fire ||
                                        task.TaskBase.iTaskFuncID == (int)eTaskFuncID.LongLifeLamp &&
                                            this.eventOnTaskGatherFinished != null)
                                    {
                                        this.eventOnTaskGatherFinished.Invoke(new object[] { task });
                                    }
                                    else
                                    {
                                        for (int m = 0; m < task.SubTaskProgressArray.Length; m++)
                                        {
                                            TaskProgressData progress = task.SubTaskProgressArray[m];
                                            if (progress.iCurProgress != oldTaskProgress[m].iCurProgress && progress.iCurProgress == progress.iTotalProgress)
                                            {
                                                List<uint> gatherNpcList = TaskTextUtility.GetInstance().GetGatherNpcNoListByTaskData(task);
                                                INPCManager npcMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
                                                if (gatherNpcList != null && m < gatherNpcList.Count && npcMgr != null && npcMgr.IsGatherNpc(gatherNpcList[m]) && this.eventOnTaskGatherFinished != null && task != null)
                                                {
                                                    this.eventOnTaskGatherFinished.Invoke(new object[] { task });
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (this.eventOnTaskFinish != null && task != null)
                                {
                                    this.eventOnTaskFinish.Invoke(new object[] { task });
                                }
                                break;
                            }
                        // Status 5 makes no change to collections or events; only the travel UI
                        // refresh below still runs.
                        case 5:
                            break;
                        case (int)TaskActionInfo.eTaskState.Overdue:
                            {
                                // Expired. The task leaves both the in-progress and waiting maps
                                // but is not put back into the can-accept list here. Both of its
                                // NPCs have their header marks refreshed.
                                this.m_dicDoingTask.Remove(info.iTaskID);
                                this.m_dicWaitCommitTask.Remove(info.iTaskID);


                                NpcTaskManager.GetInstance().UpdateHeaderEffectByNo(task.TaskBase.uiCommitNpcNo);
                                NpcTaskManager.GetInstance().UpdateHeaderEffectByNo(task.TaskBase.uiReleaseNpcNo);

                                if (task.TaskBase.bTaskType == (byte)eTaskType.Npc_Talk)
                                {
                                    string compressedBinStr = GetCompressedBinString(task.TaskBase.szTaskDesc, info.iTaskID);
                                    uint retNpcNo;

                                    if (TaskTextUtility.GetInstance().GetNpcNoInText(compressedBinStr, out retNpcNo, 0))
                                    {
                                        _RemoveNpcTalkDic(retNpcNo, info.iTaskID);
                                    }
                                }

                                //皇帝任务
                                if (task.TaskBase.bTaskClassify == (byte)eTaskClass.TaskType_emperor)
                                {
                                    if (EmperorTaskMgr.Instance.curStep == EmperorTaskMgr.Instance.GetHeroMaxEmperorTaskStep())
                                    {
                                        EmperorTaskMgr.Instance.curTaskData = null;
                                    }
                                }

                                // Listeners of eventOnTaskFailed receive the expired task.
                                if (this.eventOnTaskFailed != null)
                                {
                                    this.eventOnTaskFailed.Invoke(new object[] { task });
                                }

                                break;
                            }
                    }

                    // Runs for every applied record, so the travel task UI also reflects expiry
                    // and completion.
                    if (task.TaskBase.bTaskClassify == (byte)eTaskClass.TaskType_Travel)
                    {
                        TravelTaskUI travelTaskUI = TravelTaskUI.GetTravelTaskUI();
                        if (travelTaskUI != null)
                            travelTaskUI.UpdateTravelTaskUI();
                    }
                }
            }
        }

        private void OnNotifyEscortTaskInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            net.CSNotifyEscortTaskInfo tbody = msg.stBody.stCSNotifyEscortTaskInfo;

            // 记录一下taskID<->npcID对应关系
            this.m_dicTaskID2EscortNpcID[tbody.iTaskID] = tbody.ullNpcGID;

            // The escort map is overwritten per task ID, so the latest notice wins. Listeners get
            // the task ID and the NPC global ID as two arguments.
            if (_eventOnTaskNotifyEscort != null)
            {
                _eventOnTaskNotifyEscort.Invoke(new object[] { tbody.iTaskID, tbody.ullNpcGID });
            }
        }


        private void OnNotifyTaskTickerInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            // Registers countdowns again from the server's remaining seconds.
            net.CSNotifyTaskTickerInfo tbody = msg.stBody.stCSNotifyTaskTickerInfo;
            ITimerManager timerMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;

            // 先排序把所有任务的时间按较小到较大排序，接着注册倒计时
            List<net.TaskTicker> lstTaskTicker = new List<net.TaskTicker>();
            for (int i = 0; i < tbody.bNum; i++)
            {
                lstTaskTicker.Add(tbody.astTaskTicker[i]);
            }

            // Registration follows ascending remaining time. Example: tickers with 300, 60 and 120
            // seconds are registered as 60, 120, 300.
            lstTaskTicker.Sort((a, b) => (a.iLeftSec.CompareTo(b.iLeftSec)));

            for (int i = 0; i < lstTaskTicker.Count; i++)
            {
                TaskData task;
                if (GetTaskDataByID(lstTaskTicker[i].iTaskID, out task))
                {
                    string desc = GetCompressedBinString(task.TaskBase.szCountDownText, lstTaskTicker[i].iTaskID);
                    if (desc != null)
                    {
                        // The same skip as in the accept handler. Tasks with unknown IDs or
                        // without countdown text get no timer.
                        if (task.TaskBase.iTaskID != COUNTRY_CONVEY_TASK_ID)
                        {
                            timerMgr.RegistCountDownTimer(EnmTimerID.TaskLastSec, null, null, lstTaskTicker[i].iLeftSec, true, desc);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 初始化主角任务信息
        /// </summary>
        /// <param name="stNotifyTaskInfo"></param>
        private void InitHeroTaskInfo(net.CSNotifyTaskInfo stNotifyTaskInfo)
        {
            // Starts from a clean slate. ClearTaskInfo resets every task to acceptable with zero
            // commits, so each step below only sets what the snapshot states.
            ClearTaskInfo();

            List<uint> showNpcNoEffectList = new List<uint>();

            TaskData taskData;

            // 主线状态初始化
            if (stNotifyTaskInfo.stMainTask.iTaskID == 0)
            {
                // No main task in progress. If there is no last done main task either, the hero
                // starts at main task 1. That task is read with the indexer, so it must exist in
                // the main table.
                int lastDoneMainTaskID = stNotifyTaskInfo.stLastDoneMainTask.iTaskID;
                if (lastDoneMainTaskID == 0)
                {
                    this.m_stCurMainTaskData = this.m_dicMainTaskData[1];
                    this.m_stCurMainTaskData.TaskState = (int)TaskActionInfo.eTaskState.Acceptable;
                }
                else
                {
                    Dictionary<int, TaskData> dic;	// 交完一个主线，看还有没有后续任务
                    // After a finished main task, the first main-line follower becomes current.
                    // With none left, the fallback task is shown in the in-progress state.
                    if (this.m_kTaskDataMgr.GetNextTask(stNotifyTaskInfo.stLastDoneMainTask.iTaskID, out dic))
                    {
                        System.Collections.IEnumerator enumerator = dic.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            KeyValuePair<int, TaskData> item = (KeyValuePair<int, TaskData>)enumerator.Current;
                            if (item.Value.TaskBase.bTaskClassify == (byte)eTaskClass.TaskType_MainLine)
                            {
                                this.m_stCurMainTaskData = item.Value;
                                break;
                            }
                        }
                    }
                    else	// 所有主线任务都完成了, 显示一个ID为SHOWED_TASKID_AFTER_ALL_MAIN_TASK的支线任务
                    {
                        if (this.GetTaskDataByID(SHOWED_TASKID_AFTER_ALL_MAIN_TASK, out this.m_stCurMainTaskData))
                        {
                            this.m_stCurMainTaskData.TaskState = (int)TaskActionInfo.eTaskState.Unfinished;
                        }
                    }
                }
            }
            else if (this.m_dicMainTaskData.TryGetValue(stNotifyTaskInfo.stMainTask.iTaskID, out taskData))
            {
                // A main task in progress copies its status, steps and commit count from the
                // snapshot.
                this.m_stCurMainTaskData = taskData;

                taskData.TaskState = stNotifyTaskInfo.stMainTask.bStatus;
                taskData.SubTaskNum = stNotifyTaskInfo.stMainTask.bStepNum;
                taskData.SubTaskProgressArray = new TaskProgressData[taskData.SubTaskNum];
                for (int i = 0; i < taskData.SubTaskNum; i++)
                {
                    taskData.SubTaskProgressArray[i] = new TaskProgressData();
                    taskData.SubTaskProgressArray[i].iCurProgress = stNotifyTaskInfo.stMainTask.astProgress[i].iCurrProgress;
                    taskData.SubTaskProgressArray[i].iTotalProgress = stNotifyTaskInfo.stMainTask.astProgress[i].iTotalProgress;

                }
                taskData.FinishTimes = stNotifyTaskInfo.stMainTask.iCommitNum;

                // A talk main task that is still in progress registers its NPC mapping, as the
                // accept handler does.
                if (taskData.TaskBase.bTaskType == (byte)eTaskType.Npc_Talk
                    && taskData.TaskState == (int)TaskActionInfo.eTaskState.Unfinished)
                {
                    string compressedBinStr = GetCompressedBinString(taskData.TaskBase.szTaskDesc, taskData.TaskBase.iTaskID);
                    uint retNpcNo;

                    if (TaskTextUtility.GetInstance().GetNpcNoInText(compressedBinStr, out retNpcNo, 0))
                    {
                        _AddToNpcTalkDic(retNpcNo, taskData.TaskBase.iTaskID);
                    }
                }
            }

            // 主线任务显示头顶标识
            if (this.m_stCurMainTaskData.TaskState == (int)TaskActionInfo.eTaskState.Unfinished ||
                this.m_stCurMainTaskData.TaskState == (int)TaskActionInfo.eTaskState.Finished)
            {
                // Header marks: tasks in progress or waiting mark the committing NPC, and
                // acceptable or expired tasks mark the releasing NPC. _AddToList gathers the NPC
                // numbers so each one is refreshed only once, at the end.
                _AddToList(showNpcNoEffectList, this.m_stCurMainTaskData.TaskBase.uiCommitNpcNo);
            }
            else if (this.m_stCurMainTaskData.TaskState == (int)TaskActionInfo.eTaskState.Acceptable ||
                this.m_stCurMainTaskData.TaskState == (int)TaskActionInfo.eTaskState.Overdue)
            {
                _AddToList(showNpcNoEffectList, this.m_stCurMainTaskData.TaskBase.uiReleaseNpcNo);
            }


            // 记录已经交过的任务，状态设置成已完成
            if (m_dicMainTaskData.TryGetValue(stNotifyTaskInfo.stLastDoneMainTask.iTaskID, out taskData))
            {
                // The last done main task and every predecessor reachable through iPreTaskID are
                // marked committed once. Example: last done 5, with predecessors 4, 3, 2, 1 and
                // then 0, marks all five. The walk also stops at an ID missing from the main
                // table.
                taskData.FinishTimes = 1;
                taskData.TaskState = (int)TaskActionInfo.eTaskState.FinishCommited;
                m_setFinishedTask.Add(taskData.TaskBase.iTaskID);


                while (taskData.TaskBase.iPreTaskID != 0)
                {
                    // 注意：这里的赋值！说的是taskData低4行代码的使用是在循环，
                    // 如果在循环里又赋值了，那么第二次操作的时候不知道是哪个任务了
                    // 例如：taskData先为1，第一次循环3行代码的时候使用的是1，在这里被修改成了2
                    // 那么第二次循环的时候，就变成用2来作为taskID继续低4行代码的循环了
                    if (m_dicMainTaskData.TryGetValue(taskData.TaskBase.iPreTaskID, out taskData))
                    {
                        taskData.FinishTimes = 1;
                        taskData.TaskState = (int)TaskActionInfo.eTaskState.FinishCommited;
                        m_setFinishedTask.Add(taskData.TaskBase.iTaskID);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Other tasks with commits keep the server commit count. A cycle count of 0 stays
            // acceptable. A count at or above the cycle limit becomes committed and finished. A
            // partial count such as 1 of 3 keeps the acceptable state set by ClearTaskInfo.
            for (int idt = 0; idt < stNotifyTaskInfo.shDoneTaskNum; idt++)
            {
                int taskid = stNotifyTaskInfo.astDoneTaskList[idt].iTaskID;
                if (m_dicOtherTaskData.TryGetValue(taskid, out taskData))
                {
                    taskData.FinishTimes = stNotifyTaskInfo.astDoneTaskList[idt].iCommitNum;
                    if (taskData.TaskBase.bCycleTimesNum == 0)//可反复完成的任务循环次数为0视为次数不限
                    {
                        taskData.TaskState = (int)TaskActionInfo.eTaskState.Acceptable;
                    }
                    else if (stNotifyTaskInfo.astDoneTaskList[idt].iCommitNum >= taskData.TaskBase.bCycleTimesNum)
                    {
                        taskData.TaskState = (int)TaskActionInfo.eTaskState.FinishCommited;
                        m_setFinishedTask.Add(taskid);
                    }
                }
            }

            // 初始化其他任务（进行中，等待完成）
            for (int i = 0; i < stNotifyTaskInfo.shTaskNum; i++)
            {
                // Other tasks that are in progress or waiting go into their collections. Add
                // expects each ID only once per snapshot, since the collections were just cleared.
                net.TaskInfo info = stNotifyTaskInfo.astInfoList[i];
                if (m_dicOtherTaskData.TryGetValue(info.iTaskID, out taskData))
                {
                    taskData.TaskState = info.bStatus;
                    taskData.SubTaskNum = info.bStepNum;
                    taskData.SubTaskProgressArray = new TaskProgressData[taskData.SubTaskNum];
                    for (int j = 0; j < taskData.SubTaskNum; j++)
                    {
                        taskData.SubTaskProgressArray[j] = new TaskProgressData();
                        taskData.SubTaskProgressArray[j].iCurProgress = info.astProgress[j].iCurrProgress;
                        taskData.SubTaskProgressArray[j].iTotalProgress = info.astProgress[j].iTotalProgress;

                    }
                    taskData.FinishTimes = info.iCommitNum;
                    switch (info.bStatus)
                    {
                        case (int)TaskActionInfo.eTaskState.Unfinished:                //进行中
                            // In-progress and waiting tasks mark their committing NPC. A talk task
                            // in progress also registers its NPC mapping.
                            m_dicDoingTask.Add(info.iTaskID, taskData);
                            _AddToList(showNpcNoEffectList, taskData.TaskBase.uiCommitNpcNo);

                            //记录说话类型任务ID
                            if (taskData.TaskBase.bTaskType == (byte)eTaskType.Npc_Talk)
                            {
                                string compressedBinStr = GetCompressedBinString(taskData.TaskBase.szTaskDesc, taskData.TaskBase.iTaskID);
                                uint retNpcNo;

                                if (TaskTextUtility.GetInstance().GetNpcNoInText(compressedBinStr, out retNpcNo, 0))
                                {
                                    _AddToNpcTalkDic(retNpcNo, taskData.TaskBase.iTaskID);
                                }
                            }
                            break;
                        case (int)TaskActionInfo.eTaskState.Finished:                //等待完成
                            m_dicWaitCommitTask.Add(info.iTaskID, taskData);
                            _AddToList(showNpcNoEffectList, taskData.TaskBase.uiCommitNpcNo);
                            break;
                    }
                }
            }

            // 剩下没记录到的其他任务置为可接取
            Dictionary<int, TaskData>.Enumerator iter = m_dicOtherTaskData.GetEnumerator();
            // Must run after the loops above. IsTaskCanAccept rejects tasks already in progress,
            // waiting or finished, so only the remaining acceptable tasks are added here.
            // Main-line tasks are not scanned.
            while (iter.MoveNext())
            {
                int taskID = (int)((KeyValuePair<int, TaskData>)iter.Current).Key;
                if (IsTaskCanAccept(taskID) == ENMTaskCannotAcceptReason.CanAccept)
                {
                    m_dicCanAccpetTask.Add(taskID, iter.Current.Value);
                    _AddToList(showNpcNoEffectList, iter.Current.Value.TaskBase.uiReleaseNpcNo);
                }
            }

            // Header marks are refreshed once per distinct NPC number collected above.
            for (int i = 0; i < showNpcNoEffectList.Count; i++)
            {
                NpcTaskManager.GetInstance().UpdateHeaderEffectByNo(showNpcNoEffectList[i]);
            }
        }
        /// <summary>
        /// Adds an NPC number unless it is 0 or already present.
        /// </summary>
        private void _AddToList(List<uint> list, uint value)
        {
            if (value == 0)
                return;
            if (list.Contains(value))
                return;
            list.Add(value);
        }

        /// <summary>
        /// 更新角色任务列表状态
        /// </summary>
        private void ClearTaskInfo()
        {
            // Empties the four status collections and the talk-NPC map, and resets every task in
            // both tables to acceptable with zero commits. It then clears the stable task UI and
            // unregisters all TaskLastSec timers. m_stCurMainTaskData and the escort map are left
            // as they are.
            this.m_dicDoingTask.Clear();
            this.m_dicWaitCommitTask.Clear();
            this.m_dicCanAccpetTask.Clear();
            this.m_setFinishedTask.Clear();

            m_dicTalkNpc.Clear();

            System.Collections.IEnumerator enumerator = this.m_dicMainTaskData.GetEnumerator();
            while (enumerator.MoveNext())
            {
                KeyValuePair<int, TaskData> item = (KeyValuePair<int, TaskData>)enumerator.Current;
                TaskData task = item.Value;
                task.TaskState = (int)TaskActionInfo.eTaskState.Acceptable;
                task.FinishTimes = 0;
            }
            enumerator = this.m_dicOtherTaskData.GetEnumerator();
            while (enumerator.MoveNext())
            {
                KeyValuePair<int, TaskData> item = (KeyValuePair<int, TaskData>)enumerator.Current;
                TaskData task = item.Value;
                task.TaskState = (int)TaskActionInfo.eTaskState.Acceptable;
                task.FinishTimes = 0;
            }

            TaskListPanelUI listUI = TaskListPanelUI.GetTaskListPanelUI();
            if (listUI != null)
            {
                listUI.ClearStableTaskUI();
            }

            (GameKernel.Get(EServiceType.TimerManager) as ITimerManager).UnRegisterTimer(EnmTimerID.TaskLastSec);

        }

        /// <summary>
        /// ID 0 counts as finished, so a task without a predecessor passes the prerequisite check.
        /// Otherwise a task counts as finished after at least one commit. Other tasks are looked up
        /// before main tasks, and unknown IDs give false.
        /// </summary>
        public bool IsTaskFinished(int iTaskID)
        {
            if (iTaskID == 0)
            {
                return true;
            }
            TaskData task;
            if (this.m_dicOtherTaskData.TryGetValue(iTaskID, out task))
            {
                if (task.FinishTimes > 0)
                {
                    return true;
                }
                return false;
            }
            else if (this.m_dicMainTaskData.TryGetValue(iTaskID, out task))
            {
                if (task.FinishTimes > 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        public bool GetNpcReleaseTask(uint uiNpcNo, out Dictionary<int, TaskData> dic)
        {
            return this.m_kTaskDataMgr.GetNpcReleaseTask(uiNpcNo, out dic);
        }

        public bool GetNpcCommitTask(uint uiNpcNo, out Dictionary<int, TaskData> dic)
        {
            return this.m_kTaskDataMgr.GetNpcCommitTask(uiNpcNo, out dic);
        }

        /// <summary>
        /// Every lookup by task ID in this class goes through here; the result comes from
        /// TaskDataMgr.
        /// </summary>
        public bool GetTaskDataByID(int iTaskID, out TaskData outdata)
        {
            return this.m_kTaskDataMgr.GetTaskDataByID(iTaskID, out outdata);
        }

        public bool GetExtraTaskCost(int iExtraTaskID, out ExtraTaskCost outdata)
        {
            return m_kTaskDataMgr.GetExtraTaskCost(iExtraTaskID, out outdata);
        }

        /// <summary>
        /// Returns the decompressed accept-talk string, or null for an unknown ID;
        /// GetTaskFinishTalkStr works the same way.
        /// </summary>
        public string GetTaskAcceptTalkStr(int iTaskID)
        {
            TaskData task = null;
            if (GetTaskDataByID(iTaskID, out task))
            {
                return GetCompressedBinString(task.TaskBase.szTaskAcceptTalk, iTaskID);
            }
            return null;
        }

        public string GetTaskFinishTalkStr(int iTaskID)
        {
            TaskData task = null;
            if (GetTaskDataByID(iTaskID, out task))
            {
                return GetCompressedBinString(task.TaskBase.szTaskFinishTalk, iTaskID);
            }
            return null;
        }

        public Dictionary<uint, List<ClientMonstorDistrubuteInfo>> GetMonsDistributeInfo()
        {
            return m_kTaskDataMgr.GetMonsDistributeInfo();
        }

        public bool TranslateTaskText(string szOrigText, out string szOutText, int iTaskID)
        {
            return TaskTextUtility.GetInstance().TranslateTaskText(szOrigText, out szOutText, iTaskID);
        }

        /// <summary>
        /// Checks in this order and returns the first reason that applies: unknown ID, in progress,
        /// waiting for commit, already committed, predecessor not finished, level below minimum,
        /// level above maximum. Each state check also consults the matching collection. A level
        /// limit of 0 means no limit. Example: minimum 20 and maximum 0 accept a level-25 hero and
        /// reject a level-15 one.
        /// </summary>
        public ENMTaskCannotAcceptReason IsTaskCanAccept(int iTaskID)
        {
            // 解析任务条件
            TaskData task;
            if (!GetTaskDataByID(iTaskID, out task))
            {
                return ENMTaskCannotAcceptReason.WrongTaskID;
            }

            // 现在要求主线任务都要接取，客户端显示的主线任务（currentTask）也有已完成但未提交的情况
            if (task.TaskState == (int)TaskActionInfo.eTaskState.Unfinished || m_dicDoingTask.ContainsKey(iTaskID))
            {
                return ENMTaskCannotAcceptReason.Doing;
            }

            if (task.TaskState == (int)TaskActionInfo.eTaskState.Finished || m_dicWaitCommitTask.ContainsKey(iTaskID))
            {
                return ENMTaskCannotAcceptReason.WaitCommit;
            }

            if (task.TaskState == (int)TaskActionInfo.eTaskState.FinishCommited || m_setFinishedTask.Contains(iTaskID))
            {
                return ENMTaskCannotAcceptReason.Commited;
            }

            // 前置任务未完成
            if (!this.IsTaskFinished(task.TaskBase.iPreTaskID))
            {
                return ENMTaskCannotAcceptReason.PreTaskNotFinish;
            }

            // 等级限制不符合
            int heroLv = ActorUtility.GetHeroLevel();
            if (task.TaskBase.bAcceptMinLevel != 0)
            {
                if (heroLv < task.TaskBase.bAcceptMinLevel)
                {
                    return ENMTaskCannotAcceptReason.LevelNotMatch;
                }
            }

            if (task.TaskBase.bAcceptMaxLevel != 0)
            {
                if (heroLv > task.TaskBase.bAcceptMaxLevel)
                {
                    return ENMTaskCannotAcceptReason.LevelNotMatch;
                }
            }
            return ENMTaskCannotAcceptReason.CanAccept;
        }

        public bool GetFindPathInfoByTaskID(int iTaskID, out TaskFindPathInfo info)
        {
            return m_kTaskDataMgr.GetFindPathInfoByTaskID(iTaskID, out info);
        }

        public List<AwardValue> GetTaskAwardList(int iTaskID)
        {
            return m_kTaskDataMgr.GetTaskAwardList(iTaskID);
        }

        public Dictionary<uint, List<int>> GetNpcTalkDic()
        {
            return m_dicTalkNpc;
        }

        ///针对飞行使者返回fly bird 配置表中的source字段
        public string GetFlyBirdStringByID(int id)
        {
            return m_kTaskDataMgr.GetFlyBirdStringByID(id);
        }

        ///根据PathId查FlyBirdConf
        public FlyBirdConf FindFlyBirdConfByPathId(int pathId)
        {
            return m_kTaskDataMgr.FindFlyBirdConfByPathId(pathId);
        }
        ///根据TaskId查FlyBirdConf
        public FlyBirdConf FindFlyBirdConfByTaskId(int pathId)
        {
            return m_kTaskDataMgr.FindFlyBirdConfByTaskId(pathId);
        }
        //根据FlyBirdConf配置的FlyPath表示的资源名获取该资源中的路线点集合
        public bool FindFlyBirdPoints(string resName, out List<Vector3> val)
        {
            return m_kTaskDataMgr.FindFlyBirdPoints(resName, out val);
        }
        /// <summary>
        /// 通过判定等级、前置任务完成情况，判断任务是否需要在界面上展示
        /// </summary>
        /// <param name="iTaskID"></param>
        /// <returns></returns>
        public bool IsTaskCanShowInUI(int iTaskID)
        {
            // Uses the same predecessor and level filters as IsTaskCanAccept, but ignores the
            // task's current state. Unknown IDs give false.
            TaskData task;
            if (GetTaskDataByID(iTaskID, out task))
            {
                // 前置任务未完成
                if (!this.IsTaskFinished(task.TaskBase.iPreTaskID))
                {
                    return false;
                }

                // 等级限制不符合
                int heroLv = ActorUtility.GetHeroLevel();
                if (task.TaskBase.bAcceptMinLevel != 0)
                {
                    if (heroLv < task.TaskBase.bAcceptMinLevel)
                    {
                        return false;
                    }
                }

                if (task.TaskBase.bAcceptMaxLevel != 0)
                {
                    if (heroLv > task.TaskBase.bAcceptMaxLevel)
                    {
                        return false;
                    }
                }

                // Main-line tasks never show in this list, whatever their level or predecessor.
                if(task.TaskBase.bTaskClassify == (byte)eTaskClass.TaskType_MainLine)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 返回在支线任务界面或其他界面展示的应显示的任务列表
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, TaskData> GetTaskShowedInUIList()
        {
            // Builds a new dictionary on each call from the non-main tasks that pass
            // IsTaskCanShowInUI.
            Dictionary<int, TaskData> showedTaskList = new Dictionary<int, TaskData>();

            IEnumerator enumerator = m_dicOtherTaskData.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int id = ((KeyValuePair<int, TaskData>)enumerator.Current).Key;
                TaskData task = ((KeyValuePair<int, TaskData>)enumerator.Current).Value;

                if (IsTaskCanShowInUI(id))
                {
                    showedTaskList.Add(id, task);
                }
            }

            return showedTaskList;
        }

        /// <summary>
        /// 判断任务是否达到反复完成最大次数
        /// </summary>
        /// <param name="iTaskID">任务ID</param>
        /// <returns>true达到反复完成最大次数，否则未达到</returns>
        public bool IsTaskAllFinished(int iTaskID)
        {
            // Membership means the cycle limit was reached, or the task is a main-line task on the
            // committed chain at login.
            return m_setFinishedTask.Contains(iTaskID);
        }

        //片字符串ID转文本表字符串
        public string GetCompressedBinString(int iStringID, int iTaskID)
        {
            // Resolves a string ID from the task tables to text through TaskDataMgr, passing the
            // task ID along with it.
            return m_kTaskDataMgr.GetCompressedBinString(iStringID, iTaskID);
        }

        /// <summary>
        /// Reports the escort NPC recorded for a task, with retVal set to 0 when none is known.
        /// </summary>
        public bool GetEscortNpcIdByTaskId(int iTaskID, out ulong retVal)
        {
            if (m_dicTaskID2EscortNpcID.TryGetValue(iTaskID, out retVal))
            {
                return true;
            }
            else
            {
                retVal = 0;
                return false;
            }
        }

        public bool CanStealBook()
        {
            return true;
        }

        /// <summary>
        /// Appends the task ID to the NPC's list, creating the list on first use. Duplicate IDs are
        /// not filtered.
        /// </summary>
        private void _AddToNpcTalkDic(uint uiNpcNo, int iTaskID)
        {
            List<int> taskIdList;
            if (m_dicTalkNpc.TryGetValue(uiNpcNo, out taskIdList))
            {
                taskIdList.Add(iTaskID);
            }
            else
            {
                taskIdList = new List<int>();
                taskIdList.Add(iTaskID);
                m_dicTalkNpc.Add(uiNpcNo, taskIdList);
            }
        }

        /// <summary>
        /// Removes one occurrence of the task ID and drops the NPC key once its list is empty.
        /// Example: NPC 1001 maps to [12, 15]. Removing 12 leaves [15]; removing 15 removes key
        /// 1001.
        /// </summary>
        private void _RemoveNpcTalkDic(uint uiNpcNo, int iTaskID)
        {
            List<int> taskIdList;
            if (m_dicTalkNpc.TryGetValue(uiNpcNo, out taskIdList))
            {
                if (taskIdList.Contains(iTaskID))
                {
                    taskIdList.Remove(iTaskID);
                    if (taskIdList.Count == 0)
                    {
                        m_dicTalkNpc.Remove(uiNpcNo);
                        taskIdList = null;
                    }
                }
            }
        }
		
        #region 离线经验
		/// <summary>
        /// 收到离经验信息 记录经验任务状态  
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void OnNotifyLiXianExpInfos(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            int infoCount = msg.stBody.stCSNotifyLiXianExpInfo.bNum;

            // A notice with zero entries leaves all earlier offline-experience data in place.
            if (infoCount == 0)
                return;

            // The array is replaced by this notice's entries. The per-type maps are updated entry
            // by entry, so types missing from this notice keep their earlier map entries.
            m_lixanExpInfos = new net.LiXianExpItemInfo[infoCount];

            for (int i = 0; i < infoCount; ++i)
            {
                m_lixanExpInfos[i] = msg.stBody.stCSNotifyLiXianExpInfo.astLiXianInfo[i];
            }

            for (int i = 0; i < infoCount; ++i)
            {
                net.LiXianExpItemInfo item = m_lixanExpInfos[i];

                if (item != null)
                {
                    // Removing before Add replaces any older entry for the type without an
                    // exception.
                    if (m_dicLixianExpInfo.ContainsKey(item.aiType))
                    {
                        m_dicLixianExpInfo.Remove(item.aiType);
                    }

                    m_dicLixianExpInfo.Add(item.aiType, item);

                    // A type counts as finished when bLeftNum is not above 0.
                    if (item.bLeftNum > 0)
                    {
                        if (m_dicLixianExpFinishInfo.ContainsKey(item.aiType))
                        {
                            m_dicLixianExpFinishInfo[item.aiType] = false;
                        }
                        else
                        {
                            m_dicLixianExpFinishInfo.Add(item.aiType, false);
                        }
                    }
                    else
                    {
                        if (m_dicLixianExpFinishInfo.ContainsKey(item.aiType))
                        {
                            m_dicLixianExpFinishInfo[item.aiType] = true;
                        }
                        else
                        {
                            m_dicLixianExpFinishInfo.Add(item.aiType, true);
                        }
                    }
                }
            }

            // This only turns the red point on. Turning it off is left to SetFindLiXianExpFinished
            // and FinishLiXianExpOnce.
            if (FunclistUI_Stable.Instance != null)
            {
                if (this.HasLiXianExp())
                {
                    FunclistUI_Stable.Instance.ShowActivityBtnRedPoint(eActivityBtnRedPointType.eLiXianRedPoint, true);
                }
            }
        }


        /// <summary>
        /// The five table callbacks share one pattern. On error they log and return; on a null list
        /// they return. Otherwise they append the rows and lower the pending counter by one.
        /// </summary>
        private void _OnLiXianExpBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
                return;

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                C_LiXianExpConf task = listLoadedBinData[i] as C_LiXianExpConf;
                m_lstLiXianExpConf.Add(task);
            }

            m_nNumBinNeedToLoad--;
        }

        private void _OnLiXianExpRateBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
                return;

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                C_LiXianExpFindRateConf task = listLoadedBinData[i] as C_LiXianExpFindRateConf;
                m_lstLiXianExpFindRateConf.Add(task);
            }
            m_nNumBinNeedToLoad--;
        }

        private void _OnLiXianExpLevelBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
                return;

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                C_LiXianExpReqLevel task = listLoadedBinData[i] as C_LiXianExpReqLevel;
                m_lstLixianStartConf.Add(task);
            }

            // This table's rows are sorted by Order, so GetLixianReqLevel and GetLixianGetType
            // return the first matching row in that order.
            m_lstLixianStartConf.Sort((a, b) => (a.Order.CompareTo(b.Order)));
            m_nNumBinNeedToLoad--;
        }

        private void _OnLiXianExpXingXiuBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
                return;

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                C_LiXianExp_XingXiuHuanJing item = listLoadedBinData[i] as C_LiXianExp_XingXiuHuanJing;
                m_lstLixianXingXiuConf.Add(item);
            }

            m_nNumBinNeedToLoad--;
        }

        private void _OnLiXianExpShiLianTaBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
                return;

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                C_LiXianExp_ShiLianTa item = listLoadedBinData[i] as C_LiXianExp_ShiLianTa;
                m_lstShiLianTaConf.Add(item);
            }

            m_nNumBinNeedToLoad--;
        }


        /// <summary>
        /// Returns the server entries when present. Otherwise it builds one default entry per name
        /// in LIXIAN_EXP_FIND_NAME, with aiType 1 to Count, no retrievals left and iMaxTimes
        /// DEFAULT_LIXIAN_EXP_MAX. Each entry is registered in both maps as finished, and the array
        /// is kept so later calls return it.
        /// </summary>
        public net.LiXianExpItemInfo[] GetLiXianExpInfos()
        {
            if (m_lixanExpInfos != null)
            {
                return m_lixanExpInfos;
            }

            m_lixanExpInfos = new net.LiXianExpItemInfo[LIXIAN_EXP_FIND_NAME.Count];

            for (int i = 0; i < LIXIAN_EXP_FIND_NAME.Count; ++i)
            {
                m_lixanExpInfos[i] = new net.LiXianExpItemInfo();
                m_lixanExpInfos[i].aiType = (i + 1);
                m_lixanExpInfos[i].bLeftNum = 0;
                m_lixanExpInfos[i].iMaxTimes = DEFAULT_LIXIAN_EXP_MAX;
                net.LiXianExpItemInfo item = m_lixanExpInfos[i];

                if (item != null)
                {
                    m_dicLixianExpInfo.Add(item.aiType, item);

                    if (item.bLeftNum > 0)
                    {
                        m_dicLixianExpFinishInfo.Add(item.aiType, false);
                    }
                    else
                    {
                        m_dicLixianExpFinishInfo.Add(item.aiType, true);
                    }
                } 
            }

            return m_lixanExpInfos;
        }


        public List<C_LiXianExpFindRateConf> GetFindConf()
        {
            return m_lstLiXianExpFindRateConf;
        }


        /// <summary>
        /// Looks in the per-type map first. On a miss it scans m_lixanExpInfos, caches the entry it
        /// finds in the map and returns it; otherwise it returns null.
        /// </summary>
        public net.LiXianExpItemInfo GetLiXianExpInfoByType(int taskType)
        {
            net.LiXianExpItemInfo retVal = null;

            if (m_dicLixianExpInfo.TryGetValue(taskType, out retVal))
            {
                return retVal;
            }
            else
            {
                // This scan reads m_lixanExpInfos without a null check, so a server notice or
                // GetLiXianExpInfos must have filled it.
                for (int i = 0; i < m_lixanExpInfos.Length; ++i)
                {
                    if (m_lixanExpInfos[i].aiType == taskType)
                    {
                        m_dicLixianExpInfo.Add(taskType, m_lixanExpInfos[i]);
                        return m_lixanExpInfos[i];
                    }
                }
            }

            return retVal; 
        }


        /// <summary>
        /// Marks one type as fully retrieved. Its finish flag becomes true only if the type is
        /// already in the finish map. Every array entry of that type gets no retrievals left and
        /// the GET status. When no type has retrievals left, the red points on the function list
        /// and the activity UI are turned off.
        /// </summary>
        public void SetFindLiXianExpFinished(int taskType)
        {
            //local
            bool bRetVal = false;

            if (m_dicLixianExpFinishInfo.TryGetValue(taskType, out bRetVal))
            {
                m_dicLixianExpFinishInfo[taskType] = true;
            }

            //set server data
            for (int i = 0; i < m_lixanExpInfos.Length; ++i)
            {
                // Every array entry with this type is updated, not just the first.
                if (m_lixanExpInfos[i].aiType == taskType)
                {
                    m_lixanExpInfos[i].bLeftNum = 0;
                    m_lixanExpInfos[i].bStatus = (byte)net.ENMLiXianExpStatus.ENM_LIXIAN_EXP_STATUS_GET;
                }
            }

            // 如果没有离线经验了可以灭红点
            if (!this.HasLiXianExp())
            {
                if (FunclistUI_Stable.Instance != null)
                {
                    FunclistUI_Stable.Instance.ShowActivityBtnRedPoint(eActivityBtnRedPointType.eLiXianRedPoint, false);
                }

                ActivityUI oActivityUI = ActivityUI.GetActivityUI();
                if (oActivityUI != null)
                {
                    oActivityUI.SetLixianExpRedPoint();
                }
            }
        }

        /// <summary>
        /// 每次离线经验找回成功后就调用，通知界面至少要减扣次数
        /// </summary>
        /// <param name="taskType"></param>
        public void FinishLiXianExpOnce(int taskType)
        {
            // Counts down one retrieval for each array entry of the type and sets its status to
            // GET. Reaching 0 marks the type finished, if the type is in the finish map. Example:
            // bLeftNum 2 becomes 1 after one call, and 0 after a second call, when the type is
            // marked finished.
            for(int i = 0; i < m_lixanExpInfos.Length; ++i)
            {
                if (m_lixanExpInfos[i].aiType == taskType)
                {
                    m_lixanExpInfos[i].bStatus = (byte)net.ENMLiXianExpStatus.ENM_LIXIAN_EXP_STATUS_GET;
                    //任务获取经验后减少可找回次数
                    m_lixanExpInfos[i].bLeftNum -= 1;

                    if(m_lixanExpInfos[i].bLeftNum < 0)
                    {
                        m_lixanExpInfos[i].bLeftNum = 0;
                    }
                    if (m_lixanExpInfos[i].bLeftNum == 0)
                    {
                        bool bRetVal = false;

                        if (m_dicLixianExpFinishInfo.TryGetValue(taskType, out bRetVal))
                        {
                            m_dicLixianExpFinishInfo[taskType] = true;
                        }
                    }
                }
            }

            // 如果没有离线经验了可以灭红点
            if (!this.HasLiXianExp())
            {
                if (FunclistUI_Stable.Instance != null)
                {
                    FunclistUI_Stable.Instance.ShowActivityBtnRedPoint(eActivityBtnRedPointType.eLiXianRedPoint, false);
                }

                ActivityUI oActivityUI = ActivityUI.GetActivityUI();
                if (oActivityUI != null)
                {
                    oActivityUI.SetLixianExpRedPoint();
                }
            }
        }

        /// <summary>
        /// Types missing from the finish map count as finished.
        /// </summary>
        public bool IsFindLiXianExpFinished(int taskType)
        {
            bool bRetVal = false;

            if (m_dicLixianExpFinishInfo.TryGetValue(taskType, out bRetVal))
            {
                return bRetVal;
            }

            return true;
        }


        /// <summary>
        /// Returns false when no entries exist. Otherwise it returns true as soon as one type
        /// between 1 and LIXIAN_MAX is not finished.
        /// </summary>
        public bool HasLiXianExp()
        {
            if (m_lixanExpInfos == null || m_lixanExpInfos.Length == 0)
            {
                return false;
            }

            for (int i = 1; i <= (int)LIXIAN_MAX; ++i)
            {
                if (this.IsFindLiXianExpFinished(i) == false)
                {
                    return true;
                }
            }

            return false;
        }
       
        /// <summary>
        /// 根据经验任务类型查询单次找回的经验
        /// </summary>
        public int GetSingleLiXianExpByType(int type)
        {
            /// 离线经验数
            int retVal = 0;   


            //如果当前类型的找回次数已经用完了，则不做统计
            if (IsFindLiXianExpFinished(type))
            {
                // A type with no retrievals left contributes 0, as does a missing actor manager or
                // hero.
                return retVal;
            }

            IActorManager acMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (acMgr == null)
            {
                return retVal;
            }
            SceneActor hero = acMgr.GetHero();
            if (hero == null)
            {
                return retVal;
            }

            int userLevel = hero.Attribute.GetIntAttribute((int)ATTRIBUTE.ATT_LEVEL);

            // The hero level is clamped to the table: a level above the row count uses the last
            // row, and a level of 0 or less uses the first. Example: with 100 rows, level 120
            // reads index 99 and level 0 reads index 0. The table must hold at least one row,
            // because index 0 is read even when it is empty.
            int tableSize = m_lstLiXianExpConf.Count;
            userLevel = userLevel >= tableSize ? tableSize : userLevel;
            userLevel = userLevel > 0 ? userLevel : 1;

            C_LiXianExpConf exp_conf = m_lstLiXianExpConf[userLevel - 1];
            // Most types read one column of the level row. XINGXIU, HULAO, DANJI and SHILIANTA
            // take their value from other tables instead.
            switch (type)
            {
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_HUANGBANG: retVal = exp_conf.HuangBang; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_BIAOCHE: retVal = exp_conf.YunBiao; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_JIMAO: retVal = exp_conf.JiMao; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_STEALPIG: retVal = exp_conf.StealPig; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_TOUJING: retVal = exp_conf.TouJing; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_GUAJI: retVal = exp_conf.GuaJi; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_WENQUAN: retVal = exp_conf.WenQuan; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_CANBAI: retVal = exp_conf.CanBai; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_FAMILY_FUBEN: retVal = exp_conf.FamilyFuben; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_FAMILY_TAONI: retVal = exp_conf.TaoNi; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_FAMILY_HEJIU: retVal = exp_conf.HeJiu; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_DATI: retVal = exp_conf.DaTi; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_ZHANLONGMAI: retVal = exp_conf.ZhanLongMai; break;               
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_DONGZHUO: retVal = exp_conf.DongZhuoFuben; break;
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_TAOFA: retVal = exp_conf.TaoFa; break;

                // XINGXIU reads the row whose Level equals the clamped hero level, and gives 0
                // when no row matches.
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_XINGXIU:
                    {
                        //离线经验的值绑定为玩家当前等级
                        C_LiXianExp_XingXiuHuanJing item = GetXingXiuMoneyInfoByLevel((uint)userLevel);
                        if(item != null)
                        {
                            retVal = (int)item.MoneyNum;
                        }
                        break;
                    }
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_HULAO:
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_DANJI:
                    {
                        // HULAO and DANJI: the award config of the mapped map ID supplies a gift
                        // ID, and the item count of that gift's first entry is the value. A
                        // missing config, gift or gift entry leaves 0.
                        DungeonManager dm = GameKernel.Get(EServiceType.DungeonManager) as DungeonManager;
                        // 离线经验的值绑定为对应副本
                        int pwMapId = GetRefPWorldIDByType((net.ENMLiXianExpType)type);

                        PWorldAwardConfData data = dm.GetPWorldAwardConf((uint)pwMapId);
                        if (data != null && data.AwardItemShowID != 0)
                        {
                            FuliSys fuliSys = GameKernel.Get<FuliSys>(EServiceType.FuliSys);
                            if (fuliSys != null)
                            {
                                FuliGift gift = fuliSys.GetFuliGiftByGiftID(data.AwardItemShowID);
                                if (gift != null && gift.GiftContent.Length > 0)
                                {
                                    retVal = gift.GiftContent[0].ItemNum;
                                }
                            }
                        }

                        break;
                    }
                case (int)net.ENMLiXianExpType.ENM_LIXIAN_EXP_TYPE_SHILIANTA:
                    {
                        // SHILIANTA: the tower level derived from dwHighPWorldID picks the row
                        // with the same Level. Missing dungeon data or a missing row leaves 0.
                        IDungeonManager dungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);

                        if (dungeonMgr != null)
                        {
                            ClimbTowerDungeon climbTowerDungeon = dungeonMgr.GetDungeon<ClimbTowerDungeon>(enmDungeonType.eDungeon_ClimbTower);
                            if (climbTowerDungeon != null && climbTowerDungeon.ClimbTowerInfoData != null)
                            {
                                // 离线经验的值绑定为试炼塔最高层数
                                int maxLevel = dungeonMgr.GetClimbTowerLevel(climbTowerDungeon.ClimbTowerInfoData.dwHighPWorldID);
                                C_LiXianExp_ShiLianTa item = GetShiLianTaInfoByTowerLevel((uint)maxLevel);
                                if (item != null)
                                {
                                    retVal = (int)item.ItemNum;
                                }
                            }
                        }
                        break;
                    }
                // Unlisted types log an error and return 0.
                default:
                    {
                        Debug.Error("找不到离线经验任务对应的经验值！（离线经验）  等级:{0}  离线经验任务类型： {1}", userLevel, type);
                        retVal = 0;
                        break;
                    }
            }

            return retVal;
        }

        public int GetFindRateByType(int moneyType)
        {
            // Falls back to 60 when no row has this money type, and logs an error. The first
            // matching row wins.
            int retVal = 60;
            bool find = false;

            for (int i = 0; i < m_lstLiXianExpFindRateConf.Count; ++i)
            {
                if (m_lstLiXianExpFindRateConf[i].MoneyType == moneyType)
                {
                    retVal = m_lstLiXianExpFindRateConf[i].Percent;
                    find = true;
                    break;
                }
            }

            if(!find)
            {
                Debug.Error("找不到金钱类型对应的找回比例配置！（离线经验）  MoneyType:{0}", moneyType);
            }

            return retVal;
        }

        /// <summary>
        /// Returns the ReqLevel of the first row, in Order order, whose LiXianExpType equals
        /// taskId; otherwise 0 with an error log.
        /// </summary>
        public uint GetLixianReqLevel(uint taskId)
        {
            uint retVal = 0;
            bool find = false;

            for (int i = 0; i < m_lstLixianStartConf.Count; ++i)
            {
                if (m_lstLixianStartConf[i].LiXianExpType == taskId)
                {
                    retVal = m_lstLixianStartConf[i].ReqLevel;
                    find = true;
                    break;
                }
            }

            if(!find)
            {
                Debug.Error("找不到任务对应的开启等级配置！（离线经验）  离线经验任务类型:{0}", taskId);
            }

            return retVal;
        }

        /// <summary>
        /// 根据金钱类型 返回 每单位金钱所对应的单位值
        /// </summary>
        /// <param name="moneyType"></param>
        /// <returns></returns>
        public int GetLixianUnit(int moneyType)
        {
            // Returns the Unit of the first row with this money type, or 0 with an error log.
            // CalAllMoney multiplies by this value.
            int retVal = 0;
            bool find = false;

            for (int i = 0; i < m_lstLiXianExpFindRateConf.Count; ++i)
            {
                if (m_lstLiXianExpFindRateConf[i].MoneyType == moneyType)
                {
                    retVal = m_lstLiXianExpFindRateConf[i].Unit;
                    find = true;
                    break;
                }
            }
            if (!find)
            {
                Debug.Error("找不到金钱类型对应的金钱单位配置！（离线经验）  金钱类型:{0}", moneyType);
            }

            return retVal;
        }

        /// <summary>
        /// Returns the GetType of the first matching row in Order order, or 0 with an error log.
        /// </summary>
        public uint GetLixianGetType(uint taskId)
        {
            uint retVal = 0;
            bool find = false;

            for (int i = 0; i < m_lstLixianStartConf.Count; ++i)
            {
                if (m_lstLixianStartConf[i].LiXianExpType == taskId)
                {
                    retVal = m_lstLixianStartConf[i].GetType;
                    find = true;
                    break;
                }
            }

            if (!find)
            {
                Debug.Error("找不到任务对应的找回类型配置！（离线经验）  离线经验任务类型:{0}", taskId);
            }

            return retVal;
        }

        public C_LiXianExpConf GetLiXianConf(int iLevel = 0)
        {
            C_LiXianExpConf retVal = null;

            // iLevel 0 means the hero's own level; a missing manager or hero then gives null. The
            // level is then clamped as in GetSingleLiXianExpByType, so 0 or less uses the first
            // row and values past the table use the last.
            if (iLevel == 0)
            {
                IActorManager acMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (acMgr == null)
                {
                    return retVal;
                }
                SceneActor hero = acMgr.GetHero();
                if (hero == null)
                {
                    return retVal;
                }

                iLevel = hero.Attribute.GetIntAttribute((int)ATTRIBUTE.ATT_LEVEL);
            }

            int tableSize = m_lstLiXianExpConf.Count;
            iLevel = iLevel < tableSize ? iLevel : tableSize;
            iLevel = iLevel <= 0 ? 1 : iLevel;

            retVal = m_lstLiXianExpConf[iLevel - 1];

            return retVal;
        }

        public string GetLiXianExpNameByType(net.ENMLiXianExpType eNMLiXianExpType)
        {
            string retVal = "unknown";

            // TryGetValue sets the out value to null on a miss, so the fallback text is assigned
            // again after the call.
            if (!LIXIAN_EXP_FIND_NAME.TryGetValue(eNMLiXianExpType, out retVal))
            {
                retVal = "unknown";
            }

            return retVal;
        }

        /// <summary>
        /// Linear search for the row whose Level equals level exactly; otherwise null, plus an
        /// error log. GetShiLianTaInfoByTowerLevel works the same way on its own table.
        /// </summary>
        public C_LiXianExp_XingXiuHuanJing GetXingXiuMoneyInfoByLevel(uint level)
        {
            C_LiXianExp_XingXiuHuanJing retVal = null;

            for (int i = 0; i < m_lstLixianXingXiuConf.Count; ++i)
            {
                if (m_lstLixianXingXiuConf[i].Level == level)
                {
                    retVal = m_lstLixianXingXiuConf[i];
                    break;
                }
            }

            if (retVal == null)
            {
                Debug.Error("找不到任务对应的星宿幻境找回金钱配置！等级:{0}",  level);
            }

            return retVal;
        }

        public C_LiXianExp_ShiLianTa GetShiLianTaInfoByTowerLevel(uint maxLevel)
        {
            C_LiXianExp_ShiLianTa retVal = null;

            for (int i = 0; i < m_lstShiLianTaConf.Count; ++i)
            {
                if (m_lstShiLianTaConf[i].Level == maxLevel)
                {
                    retVal = m_lstShiLianTaConf[i];
                    break;
                }
            }

            if (retVal == null)
            {
                Debug.Error("找不到任务对应的试炼塔找回配置！最高层数：{0}", maxLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Returns -1 for types without a map ID. TryGetValue zeroes the out value on a miss, hence
        /// the reassignment.
        /// </summary>
        public int  GetRefPWorldIDByType(net.ENMLiXianExpType eNMLiXianExpType)
        {
            int retVal = -1;

            if (!LIXIAN_REF_PWORLD.TryGetValue(eNMLiXianExpType, out retVal))
            {
                retVal = -1;
            }

            return retVal;
        }

        /// <summary>
        /// Sums the money needed to retrieve every type that still has retrievals left, using the
        /// hero-level row of the experience table.
        /// </summary>
        public uint CalAllMoney()
        {
            uint totalMoney = 0;
            net.LiXianExpItemInfo[] liXianExpInfos = this.GetLiXianExpInfos();
            for (int i = 0; i < liXianExpInfos.Length; i++)
            {
                if (liXianExpInfos[i].bLeftNum <= 0)
                {
                    continue;
                }
                uint single = 0;
                ExpFindPanel.ExpFindInfo info = new ExpFindPanel.ExpFindInfo();
                info.InitWith(liXianExpInfos[i]);
                C_LiXianExpConf conf = this.GetLiXianConf(0);
                // For each type: exp divided by the row's Coefficient, times the unit of the
                // ENM_LIXIAN_MONEY_BULL money type, truncated to uint. Example: exp 1000,
                // Coefficient 10 and unit 5 give 500.
                single = (uint)(((info.exp * 1.0f) / conf.Coefficient) * GetLixianUnit((int)net.ENMLiXianMoney.ENM_LIXIAN_MONEY_BULL));
                // When getTimes is 1, the single value is multiplied by unFinCout. Example: 500
                // with unFinCout 3 gives 1500.
                if (info.getTimes == 1)
                {
                    single *= (uint)info.unFinCout;
                }
                totalMoney += single;
            }
            return totalMoney;
        }
        #endregion

        /// <summary>
        /// 不使用任务ID, 只用任务状态查找对应类型的任务
        /// </summary>
        /// <param name="btStatusBitfield">可以一次查找多种任务状态,状态间用|连接</param>
        /// <param name="bUseTaskID"></param>
        /// <param name="iTaskID"></param>
        /// <returns></returns>
        public bool CheckTaskExsitByStatus(byte btStatusBitfield, bool bUseTaskID = false, int iTaskID = 0)
        {
            // With bUseTaskID set, the task must exist or the result is false. The status checks
            // below then read data.
            TaskData data = null;

            if (bUseTaskID)
            {
                GetTaskDataByID(iTaskID, out data);
                if (data == null)
                {
                    return false;
                }
            }

            // Each requested flag is tested in turn, and the first hit returns true. Example:
            // TASKING | WAIT_COMMIT without a task ID is true when either the in-progress map or
            // the waiting map is non-empty.
            if ((btStatusBitfield & (byte)StatusCheckTask.TASK_ACCEPTABLE) != 0)
            {
                if (bUseTaskID)
                {
                    if (this.IsTaskCanAccept(iTaskID) == ENMTaskCannotAcceptReason.CanAccept)
                    {
                        return true;
                    }
                }
                else
                {
                    // Without a task ID, each status is answered by whether its collection is
                    // non-empty.
                    if (this.m_dicCanAccpetTask.Count > 0)
                    {
                        return true;
                    }
                }
            }

            if ((btStatusBitfield & (byte)StatusCheckTask.TASKING) != 0)
            {
                if (bUseTaskID)
                {
                    if (data.TaskState == (int)TaskActionInfo.eTaskState.Unfinished)
                    {
                        return true;
                    }
                }
                else
                {
                    if (this.m_dicDoingTask.Count > 0)
                    {
                        return true;
                    }
                }
            }

            if ((btStatusBitfield & (byte)StatusCheckTask.WAIT_COMMIT) != 0)
            {
                if (bUseTaskID)
                {
                    if (data.TaskState == (int)TaskActionInfo.eTaskState.Finished)
                    {
                        return true;
                    }
                }
                else
                {
                    if (this.m_dicWaitCommitTask.Count > 0)
                    {
                        return true;
                    }
                }

            }

            if ((btStatusBitfield & (byte)StatusCheckTask.TASK_FINISH) != 0)
            {
                if (bUseTaskID)
                {
                    if (data.TaskState == (int)TaskActionInfo.eTaskState.FinishCommited)
                    {
                        return true;
                    }
                }
                else
                {
                    if (this.m_setFinishedTask.Count > 0)
                    {
                        return true;
                    }
                }
            }

            if ((btStatusBitfield & (byte)StatusCheckTask.OVER_DUE) != 0)
            {
                if (bUseTaskID)
                {
                    if (data.TaskState == (int)TaskActionInfo.eTaskState.Overdue)
                    {
                        return true;
                    }
                }
                else
                {
                    // No collection tracks expired tasks, so both tables are scanned for the
                    // Overdue state.
                    IEnumerator enumerator = m_dicMainTaskData.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<int, TaskData> item = (KeyValuePair<int, TaskData>)enumerator.Current;
                        TaskData task = item.Value;
                        if (task.TaskState == (int)TaskActionInfo.eTaskState.Overdue)
                        {
                            return true;
                        }
                    }
                    enumerator = m_dicOtherTaskData.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<int, TaskData> item = (KeyValuePair<int, TaskData>)enumerator.Current;
                        TaskData task = item.Value;
                        if (task.TaskState == (int)TaskActionInfo.eTaskState.Overdue)
                        {
                            return true;
                        }
                    }
                }
            }

            // None of the requested statuses matched.
            return false;
        }
    }
}
