/*
 * Keeps the client-side state of the travel task chain (current task, step, committed count, level
 * stage) and the config tables that describe its rewards. Init registers two game-server
 * notification handlers and starts loading four binary tables; UnInit removes the handlers. Both
 * the info notification and the task notification pass through InitTravelTaskInnerData. That
 * method first derives the level stage from the hero's level and the extra-award table, then the
 * next extra-reward step from that stage and the current step. The UI-facing getters read this
 * derived state, and until a notification arrives the level stage keeps its starting value of 60.
 * When no task exists yet, opening the UI sends a request and leaves the actual opening to the
 * task notification.
 */
#define YLM_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using bralevan;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    public class TravelTaskMgr
    {
        #region 接口实现
        /// <summary>
        /// Raised at the end of every successful task notification, after the state and the UI have
        /// been updated, so subscribers see the new values.
        /// </summary>
        public event Action eventOnGetNewTravelTask;        //收到周遊列國新任務時觸發的事件

        public static TravelTaskMgr Instance
        {
            get
            {
                // Returns the manager held by TaskSystem rather than a static field of this class.
                return TaskSystem.Instance.m_TravelTaskMgr;
            }
        }

        public byte curStep
        {
            get
            {
                return m_curStep;
            }
        }

        public TaskData curTaskData
        {
            get
            {
                return m_curTaskData;
            }
        }

        public int leftTotalTaskCount
        {
            get
            {
                return m_leftTotalTaskCount;
            }
        }

        public bool allFinished         //周遊列國已完成
        {
            get
            {
                // The maximum is 0 when the hero level reads 0 or no extra-award row matches the
                // stored level stage. Any byte count is at least 0, so in those cases this is true
                // at once.
                return m_commitedNum >= GetMaxTravelTaskStep();
            }
        }

        public string leftTotalTaskCountTxt
        {
            get
            {
                // The remaining count is the maximum minus the committed count, computed as an
                // int. For example, a maximum of 20 with 7 committed shows 13.
                return "(本日可接：<color=#ffffff>" + (GetMaxTravelTaskStep() - m_commitedNum) + "</color>個)";
            }
        }

        public int leftCountToGetExtraReward
        {
            get
            {
                return m_leftCountToGetExtraReward;
            }
        }

        public string leftCountToGetExtraRewardTxt
        {
            get
            {
                // For example, next extra-reward step 6 with 4 committed gives 2, so the 'complete
                // 2 more' text is shown. A result of 0 or 1 shows the 'this task earns it' text
                // instead.
                byte byStepCountToExtraReward = GetStepNumToExtraReward();
                if (byStepCountToExtraReward <= 1)
                {
                    return "完成本次任務獲取額外獎勵";
                }
                else
                {
                    return "再完成 <color=#ffdb33>" + byStepCountToExtraReward + "</color> 個任務獲取額外獎勵";
                }
            }
        }
        #endregion

        public void Init()
        {
            // Must be paired with UnInit, which removes the handlers but leaves the loaded tables
            // in place.
            _RegisterMsgHandler();
            _LoadBins();
        }

        public void UnInit()
        {
            _UnRegisterMsgHandler();
        }

        /// <summary>
        /// 打开周游列国UI
        /// </summary>
        public void OpenTravelTaskUI()
        {
            // A step and task ID both at 0 mean no task has been received. The flag is set before
            // the request so that the task notification opens the UI when it arrives, instead of
            // only refreshing it.
            if (m_curStep == 0 && m_curTaskId == 0)     //如果发起了请求，等待服务器发信息下来才打开界面(该情况可能会发生，周游列国页面一直开着，一直处于完成后服务器没有发新的周游列国任務的情况)
            {
                m_waitNotifyToOpenUI = true;
                ReqGetNewTravelTask();
            }else
            {
                OpenTravelTaskUIInner();
            }

        }

        /// <summary>
        /// 请求周游列国任务信息
        /// </summary>
        public void ReqGetNewTravelTask()
        {
            // Carries no body fields. OpenTravelTaskUI and OnNotifyZhouYouInfo both use it to ask
            // the server for a fresh task.
            net.CSPKG stPKG = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_GET_ZHOUYOU_TASK, 0);
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref stPKG, eYlmConnectorType.GameSvr);
        }

        #region 界面会使用的接口
        public List<GameProps> GetTravelTaskAwardItemList()     //获取周游列国的奖励道具列表
        {
            // Uses the level stage stored at the last notification, not the hero's current level.
            return GetTravelTaskAwardItemList(m_levelStage);
        }

        public List<GameProps> GetTravelTaskExtraAwardItemList()     //获取周游列国的额外奖励道具列表
        {
            // Looks up the row for the stored level stage together with the next extra-reward
            // step, so the items shown are those of the upcoming extra reward.
            return GetTravelTaskExtraAwardItemList(m_levelStage,m_nextExtraRewardStep);
        }

        public TravelTaskQuickFinishConf GetQuickFinishConf()
        {
            return GetQuickFinishConf(m_levelStage);
        }

        /// <summary>
        /// Returns 0 when the table, actor manager, hero or its attributes are missing, or when the
        /// current level stage has no row.
        /// </summary>
        public int GetExpAward()
        {
            if (m_travelTaskExpAwardDic == null)
            {
                return 0;
            }
            int rstExp = 0;
            int iHeroActorID = 0;
            IActorManager actMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actMgr == null)
            {
                return rstExp;
            }
            SceneActor hero = actMgr.GetHero();
            if (hero == null || hero.Attribute == null)
            {
                return rstExp;
            }
            iHeroActorID = hero.Attribute.GetIntAttribute((int)eActorAttr.ACTOR_ATTR_CONFIG_ID);
            TravelTaskExpAward award = null;
            // The table is keyed by level stage on load and looked up here by the current level
            // stage.
            m_travelTaskExpAwardDic.TryGetValue(m_levelStage, out award);
            if (award != null)
            {
                rstExp = award.iExp;
            }
            return rstExp;
        }

        public byte GetMaxTravelTaskStep()                      //获取玩家当前等级可接的周游列国任务总数
        {
            byte maxStep = 0;
            int iLevel = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero().Attribute.GetIntAttribute((int)eActorAttr.eActorAttr_Lv);
            // A level of 0 gives 0 at once. Any other level goes to GetMaxTravelTaskStepByLevel,
            // whose lookup is keyed by the stored level stage.
            if (iLevel != 0)
            {
                maxStep = GetMaxTravelTaskStepByLevel(iLevel);
            }
            return maxStep;
        }

        public byte GetStepNumToExtraReward()               //获取再完成多少个任务获取额外奖励
        {
            // When no extra-award row is at or after the current step, the next step is 255, so
            // this returns 255 minus the committed count.
            return (byte)(m_nextExtraRewardStep - m_commitedNum);
        }
        #endregion

        public List<AwardCurrencyPair> GetTaskRewardCurrency()
        {
            if (m_travelTaskAwardList == null)
            {
                return null;
            }

            ICurrencySys ics = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
            if (ics == null)
            {
                return null;
            }
            int iAward = 0;
            
            // The first row whose stage equals the stored level stage supplies iAwardMoney. With
            // no match, 0 is passed on below.
            for (int i = 0; i < m_travelTaskAwardList.Count; i++)
            {
                if (m_travelTaskAwardList[i].iLevelStage == m_levelStage)
                {
                    iAward = m_travelTaskAwardList[i].iAwardMoney;
                    break;
                }
            }

            IActorManager actMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);

            if (actMgr == null)
            {
                return null;
            }

            SceneActor hero = actMgr.GetHero();
            if (hero == null)
            {
                return null;
            }
            
            int heroActorId = hero.Attribute.GetIntAttribute((int)eActorAttr.ACTOR_ATTR_CONFIG_ID);

            // The money value and the hero's config ID are both handed to the currency service,
            // which builds the returned pairs.
            return ics.GetActAward(iAward, heroActorId);
           
        }

        void OnNotifyZhouYouInfo(CSMsgResult result, net.CSPKG msg)
        {
            // A failed result leaves all state untouched.
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // Here the task ID comes from the byte field bCurrTaskID and is widened to int, while
            // the task notification supplies the int iTaskID.
            InitTravelTaskInnerData(msg.stBody.stCSNotifyZhouYouInfo.bCurrTaskID, msg.stBody.stCSNotifyZhouYouInfo.bCurrStep, msg.stBody.stCSNotifyZhouYouInfo.bCommitTaskNum);
            ITaskSystem ts = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            // Task data is looked up only for a nonzero task ID. A zero ID, or a missing task
            // system, clears the cached data, and GetDoneTravelTaskNum then falls back to the step
            // value.
            if (ts != null && msg.stBody.stCSNotifyZhouYouInfo.bCurrTaskID != 0)
            {
                ts.GetTaskDataByID(m_curTaskId, out m_curTaskData);

            }
            else
            {
                m_curTaskData = null;
            }

            //周遊列國界面打开时，请求服务器下发任务以刷新界面
            TravelTaskUI UI = TravelTaskUI.GetTravelTaskUI();
            // This handler never touches the UI itself. The refresh happens in OnNotifyZhouYouTask
            // through UpdateTravelTaskUI.
            if (UI != null)
            {
                ReqGetNewTravelTask();
            }
        }

        void OnNotifyZhouYouTask(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            else if(msg.stBody.stCSNotifyGetZhouYouTask.iRet != (int)ENMRetCode.RetCode_OK)
            {
                // A nonzero return code is cast straight to a game text ID and shown in an OK box,
                // and the stored state is not updated.
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)msg.stBody.stCSNotifyGetZhouYouTask.iRet);
                return;
            }

            InitTravelTaskInnerData(msg.stBody.stCSNotifyGetZhouYouTask.iTaskID, msg.stBody.stCSNotifyGetZhouYouTask.bCurrStep, msg.stBody.stCSNotifyGetZhouYouTask.bCommitTaskNum);
            ITaskSystem ts = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (ts != null)
            {
                ts.GetTaskDataByID(m_curTaskId, out m_curTaskData);
            }

            if (m_waitNotifyToOpenUI)
            {
                // The flag is cleared before opening, so later notifications only refresh. Without
                // the flag, an open UI is refreshed in place.
                m_waitNotifyToOpenUI = false;
                OpenTravelTaskUIInner();
            }else
            {
                UpdateTravelTaskUI();
            }

            if (eventOnGetNewTravelTask != null)
            {
                eventOnGetNewTravelTask();
            }
            
        }

        #region 私有方法
        void InitTravelTaskInnerData(int taskId, byte step, byte commitedNum)
        {
            // Order matters here. The step is stored, and the level stage is computed, before
            // GetNextExtraRewardStep runs, because that method filters by both m_curStep and
            // m_levelStage.
            m_curStep = step;
            m_commitedNum = commitedNum;
            m_curTaskId = taskId;
            m_levelStage = GetHeroLevelStage();
            m_nextExtraRewardStep = GetNextExtraRewardStep();
        }

        void UpdateTravelTaskUI()
        {
            TravelTaskUI UI = TravelTaskUI.GetTravelTaskUI();
            if (UI != null)
            {
                UI.UpdateTravelTaskUI();
            }
        }

        void _RegisterMsgHandler()
        {
            // Both handlers are bound to the GameSvr connector. UnInit must pass the same method
            // groups to remove them.
            Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_ZHOUYOU_INFO, OnNotifyZhouYouInfo, eYlmConnectorType.GameSvr);
            Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_ZHOUYOU_TASK, OnNotifyZhouYouTask, eYlmConnectorType.GameSvr);
        }

        void _UnRegisterMsgHandler()
        {
            Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_ZHOUYOU_INFO, OnNotifyZhouYouInfo, eYlmConnectorType.GameSvr);
            Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_ZHOUYOU_TASK, OnNotifyZhouYouTask, eYlmConnectorType.GameSvr);
        }

        void _LoadBins()
        {
            // Each table loads through its own callback. GetHeroLevelStage and the step lookups
            // read the extra-award list, so they return int.MinValue, 0 or 255 respectively while
            // that list has no rows.
            BinFileLoader.LoadBinFileData<TravelTaskAward>("BinFile/task/c_travel_task_award.bytes", _OnTravelTaskAwardBinLoaded);
            BinFileLoader.LoadBinFileData<TravelTaskExtraAward>("BinFile/task/c_travel_task_extra_award.bytes", _OnTravelTaskExtraAwardBinLoaded);
            BinFileLoader.LoadBinFileData<TravelTaskQuickFinishConf>("BinFile/task/c_travel_task_quick_finish.bytes", _OnTravelTaskQuickFinishLoaded);
            BinFileLoader.LoadBinFileData<TravelTaskExpAward>("BinFile/task/c_travel_task_exp_award.bytes", _OnTravelTaskExpAwardBinLoaded);
        }

        void _OnTravelTaskAwardBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On a load error the error is logged and the collection stays as it was.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0, imax = listLoadedBinData.Count; i < imax; ++i)
            {
                TravelTaskAward data = listLoadedBinData[i] as TravelTaskAward;
                if (data == null)
                {
                    continue;
                }

                // Rows are appended in file order. Later lookups take the first row for a level
                // stage, so when a stage appears twice the earlier row wins.
                m_travelTaskAwardList.Add(data);
            }
        }

        void _OnTravelTaskQuickFinishLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0, imax = listLoadedBinData.Count; i < imax; ++i)
            {
                TravelTaskQuickFinishConf data = listLoadedBinData[i] as TravelTaskQuickFinishConf;
                if (data == null)
                {
                    continue;
                }

                // Unlike the award list, duplicates are rejected here. The first row for a stage
                // is kept, and later ones are only logged.
                if (!m_travelTaskQuickFinishDic.ContainsKey(data.iLevelStage))
                {
                    m_travelTaskQuickFinishDic.Add(data.iLevelStage, data);
                }
                else
                {
                    Debug.Error("重復的周遊列國-一鍵完成配置，等級段=" + data.iLevelStage);
                }
            }
        }

        void _OnTravelTaskExtraAwardBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0, imax = listLoadedBinData.Count; i < imax; ++i)
            {
                TravelTaskExtraAward data = listLoadedBinData[i] as TravelTaskExtraAward;
                if (data == null)
                {
                    continue;
                }

                // Several rows can share a level stage, one per extra-award step.
                // GetNextExtraRewardStep and GetTravelTaskExtraAwardItemList tell them apart by
                // bExtraAwardStep.
                m_travelTaskExtraAwardList.Add(data);
            }
        }

        void _OnTravelTaskExpAwardBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0, imax = listLoadedBinData.Count; i < imax; ++i)
            {
                TravelTaskExpAward data = listLoadedBinData[i] as TravelTaskExpAward;
                if (data == null)
                {
                    continue;
                }

                // Creates the dictionary only if it is null; the field initializer normally
                // creates it.
                if (m_travelTaskExpAwardDic == null)
                {
                    m_travelTaskExpAwardDic = new Dictionary<int, TravelTaskExpAward>();
                }
                // Dictionary.Add throws on a repeated level stage, which ends the loop at that
                // row.
                m_travelTaskExpAwardDic.Add(data.iLevelStage, data);
            }
        }

        List<GameProps> GetTravelTaskExtraAwardItemList(int levelStage, byte step)
        {
            List<GameProps> itemList = new List<GameProps>();
            TravelTaskExtraAward awardData = null;
            // A row must match both the level stage and the step, and the first match wins.
            for (int i = 0; i < m_travelTaskExtraAwardList.Count; i++)
            {
                if (m_travelTaskExtraAwardList[i].iLevelStage == levelStage &&
                    m_travelTaskExtraAwardList[i].bExtraAwardStep == step)
                {
                    awardData = m_travelTaskExtraAwardList[i];
                    break;
                }
            }

            // No matching row gives an empty list, but a missing props service gives null, so
            // callers must handle both results.
            if (awardData == null || awardData.arrAwardItems == null)
            {
                return itemList;
            }

            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys == null)
            {
                return null;
            }

            for (int i = 0; i < awardData.arrAwardItems.Length; i++)
            {
                // Item numbers that do not build into a GameProps are skipped. Every other item
                // gets iItemNum as its count.
                GameProps tmpGP = gamePropsSys.BuildGameProps((uint)awardData.arrAwardItems[i].iItemNo);
                if (tmpGP == null)
                {
                    continue;
                }
                tmpGP.Count = awardData.arrAwardItems[i].iItemNum;
                itemList.Add(tmpGP);
            }

            return itemList;
        }

        List<GameProps> GetTravelTaskAwardItemList(int levelStage)
        {
            List<GameProps> itemList = new List<GameProps>();
            TravelTaskAward awardData = null;
            for (int i = 0; i < m_travelTaskAwardList.Count; i++)
            {
                if (m_travelTaskAwardList[i].iLevelStage == levelStage)
                {
                    awardData = m_travelTaskAwardList[i];
                    break;
                }
            }

            // Same rule as the extra-award version: an empty list when no row matches, and null
            // when the props service is missing.
            if (awardData == null || awardData.arrAwardItems == null)
            {
                return itemList;
            }

            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys == null)
            {
                return null;
            }

            for (int i = 0; i < awardData.arrAwardItems.Length; i++)
            {
                GameProps tmpGP = gamePropsSys.BuildGameProps((uint)awardData.arrAwardItems[i].iItemNo);
                if (tmpGP == null)
                {
                    continue;
                }
                tmpGP.Count = awardData.arrAwardItems[i].iItemNum;
                itemList.Add(tmpGP);
            }

            return itemList;
        }

        TravelTaskQuickFinishConf GetQuickFinishConf(int levelStage)
        {
            // A null dictionary and an unknown stage both give null.
            if (m_travelTaskQuickFinishDic == null)
            {
                return null;
            }
            TravelTaskQuickFinishConf ret = null;
            m_travelTaskQuickFinishDic.TryGetValue(levelStage, out ret);
            return ret;
        }

        int GetHeroLevelStage()
        {
            // Starts at int.MinValue so any qualifying row replaces it. If no row's stage is at or
            // below the hero level, int.MinValue is returned, and it matches no table row.
            int matchLevelStage = int.MinValue;

            int heroLevel = 0;
            IActorManager actMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actMgr == null)
            {
                return matchLevelStage;
            }
            SceneActor hero = actMgr.GetHero();
            if (hero == null || hero.Attribute == null)
            {
                return matchLevelStage;
            }
            heroLevel = hero.Attribute.GetIntAttribute((int)eActorAttr.eActorAttr_Lv);
            if (m_travelTaskExtraAwardList == null)
            {
                return matchLevelStage;
            }
            // Picks the highest stage that is not above the hero level. For example, stages 1, 30
            // and 60 with hero level 45 give 30, and hero level 60 gives 60.
            for (int i = 0; i < m_travelTaskExtraAwardList.Count; i++)
            {
                int tmpLevelAge = m_travelTaskExtraAwardList[i].iLevelStage;
                if (tmpLevelAge <= heroLevel && tmpLevelAge > matchLevelStage)
                {
                    matchLevelStage = tmpLevelAge;
                }
            }

            return matchLevelStage;
        }

        byte GetMaxTravelTaskStepByLevel(int iLevel)
        {
            byte totalStep = 0;

            if (m_travelTaskExtraAwardList == null)
            {
                return totalStep;
            }
            TravelTaskExtraAward levelExtraReward = null;
            for (int i = 0; i < m_travelTaskExtraAwardList.Count; i++)
            {
                // The row is chosen by the stored level stage. The first such row's bTotalStep is
                // the total, or 0 when no row matches.
                if (m_travelTaskExtraAwardList[i].iLevelStage == m_levelStage)
                {
                    levelExtraReward = m_travelTaskExtraAwardList[i];
                    break;
                }
            }

            if (levelExtraReward != null)
            {
                totalStep = levelExtraReward.bTotalStep;
            }
            return totalStep;
        }
        //获取下一个能得到奖励的步骤
        public byte GetNextExtraRewardStep()
        {
            if (m_travelTaskExtraAwardList == null)
            {
                return 0;
            }

            //提取出所有属于所在等级段的额外奖励
            List<TravelTaskExtraAward> listLevelExtraReward = new List<TravelTaskExtraAward>();

            for (int i = 0; i < m_travelTaskExtraAwardList.Count; i++)
            {
                if (m_travelTaskExtraAwardList[i].iLevelStage == m_levelStage)
                {
                    listLevelExtraReward.Add(m_travelTaskExtraAwardList[i]);
                }
            }

            byte minStepExtraReward = 255;          //可接周游列國任務總數不會超過255

            // Keeps the smallest step that is not below the current step. For example, steps 3, 6
            // and 10 give 6 at current step 4 and also 6 at step 6; at step 11 none qualify and
            // 255 is returned.
            for (int i = 0; i < listLevelExtraReward.Count; i++)
            {
                if (listLevelExtraReward[i].bExtraAwardStep >= m_curStep &&
                    listLevelExtraReward[i].bExtraAwardStep <= minStepExtraReward)
                {
                    minStepExtraReward = listLevelExtraReward[i].bExtraAwardStep;
                }
            }
            return minStepExtraReward;
        }

        //返回已经完成的周遊列國任務数量
        public byte GetDoneTravelTaskNum()
        {
            byte doneNum = 0;
            // Once every task is finished, the count is the maximum, whatever the step.
            if (allFinished)
            {
                doneNum = GetMaxTravelTaskStep();
                return doneNum;
            }

            if (m_curStep <= 0)         //异常情况,不可能发生
            {
                doneNum = 0;
                return doneNum;
            }else if (m_curTaskData != null)
            {
                // Each listed status gives the step minus 1, so the current task is not yet
                // counted; for example, step 5 gives 4. A status that is not listed leaves the
                // count at 0.
                switch ((net.enmTaskStatus)m_curTaskData.TaskState)
                {
                    case net.enmTaskStatus.TASK_STATUS_CAN_ACCEPT:
                    case net.enmTaskStatus.TASK_STATUS_ACCEPTED:
                    case net.enmTaskStatus.TASK_STATUS_WAIT_COMMIT:
                    case net.enmTaskStatus.TASK_STATUS_COMMIT:
                    case net.enmTaskStatus.TASK_STATUS_CANNOT_ACCEPT:
                    case net.enmTaskStatus.TASK_STATUS_FAILED: //任务失败时不累积完成的
                        {
                            doneNum = (byte)(m_curStep - 1);
                        }
                        break;
                    
                }
                return doneNum;
            }
            else
            {
                // Without task data, the step value itself is reported as the done count.
                return m_curStep;
            }
        }

        void OpenTravelTaskUIInner()
        {
            IUISys uisys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uisys != null)
            {
                //关闭隐藏活动界面
                GameObject preUI = uisys.GetUI(UIID.UIID_ACTIVITYUI);
                if (preUI != null)
                {
                    preUI.SetActive(false);
                }

                // The activity UI is only deactivated, not unloaded, before the travel UI load is
                // requested.
                uisys.ReqLoadUI(UIID.UIID_TravelTaskUI);
            }
        }
        #endregion

        #region 变量
        /// <summary>
        /// Filled by the bin-load callbacks and scanned linearly by level stage.
        /// </summary>
        List<TravelTaskAward> m_travelTaskAwardList = new List<TravelTaskAward>();
        List<TravelTaskExtraAward> m_travelTaskExtraAwardList = new List<TravelTaskExtraAward>();
        /// <summary>
        /// Keyed by level stage. GetExpAward returns 0 for any stage without an entry.
        /// </summary>
        Dictionary<int, TravelTaskExpAward> m_travelTaskExpAwardDic = new Dictionary<int, TravelTaskExpAward>();
       
        Dictionary<int, TravelTaskQuickFinishConf> m_travelTaskQuickFinishDic = new Dictionary<int, TravelTaskQuickFinishConf>();
        byte m_commitedNum;                 //完成任务的数量
        byte m_curStep;                     //周遊當前步數
        int m_curTaskId;                   //當前任務ID(未接取任務時ID为0)
        TaskData m_curTaskData;             //當前任務數據

        public bool quickFinishing;         //一键完成中
        public bool autoTask;               //自动任务
        /// <summary>
        /// Level stage the award getters use until the first notification recomputes it from the
        /// hero level.
        /// </summary>
        int m_levelStage = 60;
        int m_leftTotalTaskCount;           //玩家当前等级可接周遊任務總數量
        int m_leftCountToGetExtraReward;    //完成特定数量的任务后的额外奖励的道具内容和剩余数量
        /// <summary>
        /// Step at which the next extra reward is given, or 255 when none remains at or after the
        /// current step.
        /// </summary>
        byte m_nextExtraRewardStep;

        /// <summary>
        /// Set only by OpenTravelTaskUI and cleared by the next successful task notification.
        /// </summary>
        bool m_waitNotifyToOpenUI;
        #endregion

       
    }
}
