/*
 * Tracks the player's current emperor (HuangBang) task chain on the client. Server messages set
 * the current step, commit count, task ID, color and accept state. Three binary tables loaded in
 * Init supply rewards, extra rewards and change costs for each level stage. Every table is keyed
 * by the hero level rounded down to a multiple of ten, so each lookup derives that stage first.
 * Two flags let the server notify and the task system's init event arrive in either order;
 * whichever comes second resolves the task data and writes the stored accept state into it.
 */
using System;
using System.Collections.Generic;
using bralevan;
using net;
using UnityEngine;
using CyteTia.Framework;
namespace CyteTia
{
    using tsf4g_tdr_csharp = net;

    public class EmperorTaskMgr
    {
        public const int EMPEROR_TASK_MIN_LEVEL = 25;

        /// <summary>
        /// Read by GetHeroEmperorTaskExtraAward as m_iCurStep - 1 to pick the next extra-award
        /// milestone. The notify handler compares it with the stage's total step count to tell
        /// whether the chain is finished.
        /// </summary>
        private int m_iCurStep; //当前步数(完成的步数，如果1则表示完成第一步)
        /// <summary>
        /// Updated from bCommitTaskNum by both the notify and the get-task reply.
        /// </summary>
        private int m_iCurSucStep; //成功提交的数量
        /// <summary>
        /// Resolved from the task system by m_iCurTaskID. It is null when there is no current task,
        /// when the chain is finished, or before the lookup has succeeded.
        /// </summary>
        private TaskData m_stCurTaskData; //当前任务基本数据
        /// <summary>
        /// Kept apart from m_stCurTaskData so _OnTaskInit can look the task up again when the
        /// notify arrived first; 0 means no current task.
        /// </summary>
        private int m_iCurTaskID;
        /// <summary>
        /// Set from the server's color byte, and forced to purple after a successful to-purple
        /// reply; GetHeroEmperorTaskAward looks up rewards by it.
        /// </summary>
        private ENMTaskColor m_eCurColor; //当前任务颜色

        /// <summary>
        /// Raw task-state byte from the notify; SetCurEmperorTaskState copies it as is into the
        /// current TaskData's TaskState.
        /// </summary>
        private byte m_btAccept; //任务接收状态

        /// <summary>
        /// Together with m_bEmperorTaskInit, this lets _OnTaskInit and _OnNotifyHuangBangInfo run
        /// in either order, with the later one applying the accept state.
        /// </summary>
        private bool m_bTaskInit;
        /// <summary>
        /// Set at the end of every successful notify, including the all-finished branch;
        /// _OnTaskInit only touches task data once this is true.
        /// </summary>
        private bool m_bEmperorTaskInit;

        /// <summary>
        /// Raised only by _OnResGetHuangBangTask, after color, step, commit count and task data
        /// have been updated from the reply, so handlers can read them.
        /// </summary>
        public event Action eventOnGetNewEmperorTask;

        //帝皇领取奖励表<等级段(10-19,20-29), <列表>>，用于获取帝皇次数的奖励信息
        private Dictionary<int, List<EmperorTaskAward>> m_dicEmperorTaskAward = new Dictionary<int, List<EmperorTaskAward>>();

        //帝皇领取额外奖励表<等级段(10-19,20-29), <列表>>，用于获取帝皇额外奖励信息
        private Dictionary<int, List<EmperorTaskExtraAward>> m_dicEmperorTaskExtraAward = new Dictionary<int, List<EmperorTaskExtraAward>>();

        //帝皇直升紫色和直接完成的花费表<等级段(10-19,20-29), >，用于获取花费信息
        private Dictionary<int, EmperorTaskChangeCost> m_dicEmperorTaskChangeCost = new Dictionary<int, EmperorTaskChangeCost>();

        //static function
        public static EmperorTaskMgr Instance
        {
            get
            {
                // The manager is not created here; it is the field held by the TaskSystem
                // singleton, so it is reachable only through that singleton.
                return Singleton<TaskSystem>.Instance.m_EmperorTaskMgr;
            }
        }

        public int curStep
        {
            get
            {
                return m_iCurStep;
            }
            // Other code can overwrite the step here; the next notify or get-task reply replaces
            // it again.
            set
            {
                m_iCurStep = value;
            }
        }

        public int curSucStep
        {
            get
            {
                return m_iCurSucStep;
            }
        }

        public TaskData curTaskData
        {
            get
            {
                return m_stCurTaskData;
            }
            set
            {
                m_stCurTaskData = value;
            }
        }

        public ENMTaskColor curColor
        {
            get
            {
                return m_eCurColor;
            }
        }

        //member function
        public void Init()
        {
            // Handlers are registered before the tables are cleared and reloaded. Clearing first
            // stops a repeated Init from appending duplicate rows to the grouped lists, or calling
            // Dictionary.Add on a stage already in the cost table.
            _RegisterMsgHandlers();
            m_dicEmperorTaskAward.Clear();
            m_dicEmperorTaskExtraAward.Clear();
            m_dicEmperorTaskChangeCost.Clear();
            _LoadBins();
            var taskSystem = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSystem != null)
            {
                // Removing before adding keeps a single subscription even if Init runs twice;
                // removing a handler that is not subscribed does nothing.
                taskSystem.eventOnTaskInit -= _OnTaskInit;
                taskSystem.eventOnTaskInit += _OnTaskInit;
            }
        }

        public void UnInit()
        {
            // Mirrors Init, but leaves the loaded tables and the current task state in place.
            _UnRegisterMsgHandlers();
            var taskSystem = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSystem != null)
            {
                taskSystem.eventOnTaskInit -= _OnTaskInit;
            }
        }

        private void _RegisterMsgHandlers()
        {
            // All three handlers listen on the GameSvr connection; the two response handlers pair
            // with RequestGetHuangBangTask and RequestHuangBangToPurple.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.NTYPE.NTYPE_NOTIFY_HUANGBANG_INFO, _OnNotifyHuangBangInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.NTYPE.NTYPE_RES_GET_HUANGBANG_TASK, _OnResGetHuangBangTask, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.NTYPE.NTYPE_RES_HUANGBANG_TO_PURPLE, _OnResHuangBangToPurple, eYlmConnectorType.GameSvr);
        }

        private void _UnRegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.NTYPE.NTYPE_NOTIFY_HUANGBANG_INFO, _OnNotifyHuangBangInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.NTYPE.NTYPE_RES_GET_HUANGBANG_TASK, _OnResGetHuangBangTask, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.NTYPE.NTYPE_RES_HUANGBANG_TO_PURPLE, _OnResHuangBangToPurple, eYlmConnectorType.GameSvr);
        }

        //TDR
        private void _LoadBins()
        {
            // Each table has its own callback that fills one dictionary; until a callback has run,
            // the lookups on that table return null or 0.
            BinFileLoader.LoadBinFileData<EmperorTaskAward>("BinFile/task/c_emperor_task_award.bytes", _OnEmperorTaskAwardBinLoaded);
            BinFileLoader.LoadBinFileData<EmperorTaskExtraAward>("BinFile/task/c_emperor_task_extra_award.bytes", _OnEmperorTaskExtraAwardBinLoaded);
            BinFileLoader.LoadBinFileData<EmperorTaskChangeCost>("BinFile/task/c_emperor_task_change_cost.bytes", _OnEmperorTaskChangeCostBinLoaded);
        }

        private void _OnEmperorTaskAwardBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On a load error nothing is added, so every stage lookup on this table falls back to
            // null.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // Rows are grouped by iLevelStage in file order, and rows that are not
            // EmperorTaskAward are skipped by the as-cast. Color lookups later take the first
            // matching row, so file order decides between duplicates.
            for (int i = listLoadedBinData.Count, j = 0; j < i; ++j)
            {
                var taskEmperorAward = listLoadedBinData[j] as EmperorTaskAward;
                if (taskEmperorAward != null)
                {
                    List<EmperorTaskAward> listEmperorTaskAward;
                    if (m_dicEmperorTaskAward.TryGetValue(taskEmperorAward.iLevelStage, out listEmperorTaskAward))
                    {
                        listEmperorTaskAward.Add(taskEmperorAward);
                    }
                    else
                    {
                        listEmperorTaskAward = new List<EmperorTaskAward>();
                        listEmperorTaskAward.Add(taskEmperorAward);
                        m_dicEmperorTaskAward.Add(taskEmperorAward.iLevelStage, listEmperorTaskAward);
                    }
                }
            }
        }

        private void _OnEmperorTaskExtraAwardBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // Grouped the same way as the base awards; GetMaxEmperorTaskStepByLevel reads
            // iTotalStep from the first row of each group.
            for (int i = listLoadedBinData.Count, j = 0; j < i; ++j)
            {
                var taskEmperorExtraAward = listLoadedBinData[j] as EmperorTaskExtraAward;
                if (taskEmperorExtraAward != null)
                {
                    List<EmperorTaskExtraAward> listEmperorTaskExtraAward;
                    if (m_dicEmperorTaskExtraAward.TryGetValue(taskEmperorExtraAward.iLevelStage, out listEmperorTaskExtraAward))
                    {
                        listEmperorTaskExtraAward.Add(taskEmperorExtraAward);
                    }
                    else
                    {
                        listEmperorTaskExtraAward = new List<EmperorTaskExtraAward>();
                        listEmperorTaskExtraAward.Add(taskEmperorExtraAward);
                        m_dicEmperorTaskExtraAward.Add(taskEmperorExtraAward.iLevelStage, listEmperorTaskExtraAward);
                    }
                }
            }
        }

        private void _OnEmperorTaskChangeCostBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            for (int i = listLoadedBinData.Count, j = 0; j < i; ++j)
            {
                var taskEmperorChangeCost = listLoadedBinData[j] as EmperorTaskChangeCost;
                if (taskEmperorChangeCost != null)
                {
                    // Each stage may appear only once, because Dictionary.Add throws
                    // ArgumentException on a repeated iLevelStage.
                    m_dicEmperorTaskChangeCost.Add(taskEmperorChangeCost.iLevelStage, taskEmperorChangeCost);
                }
            }
        }


        private void _OnTaskInit()
        {
            // Task data can only be resolved once the task system is ready. If the notify was
            // already handled, the stored ID is looked up again here and the accept state applied;
            // otherwise the notify handler does this when it sees m_bTaskInit.
            m_bTaskInit = true;
            if (m_bEmperorTaskInit)
            {
                var taskSystem = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
                // An ID of 0 means no current task, including the all-finished case in which the
                // notify cleared it.
                if (taskSystem != null && m_iCurTaskID != 0)
                {
                    taskSystem.GetTaskDataByID(m_iCurTaskID, out m_stCurTaskData);
                }
                SetCurEmperorTaskState();
            }
        }

        //获取主角最大的帝皇步数
        public int GetHeroMaxEmperorTaskStep()
        {
            // Returns 0 when the hero level is 0 or the stage has no extra-award rows.
            int iMaxStepNum = 0;
            int iHeroLevel = ActorUtility.GetHeroLevel();
            if (iHeroLevel != 0)
            {
                iMaxStepNum = this.GetMaxEmperorTaskStepByLevel(iHeroLevel);
            }
            return iMaxStepNum;
        }

        //获取主角当前颜色的基础帝皇奖励
        public EmperorTaskAward GetHeroEmperorTaskAward()
        {
            // Uses m_eCurColor, so after a successful to-purple reply this already returns the
            // purple row.
            EmperorTaskAward awardInfo = null;
            int iHeroLevel = ActorUtility.GetHeroLevel();
            if (iHeroLevel != 0)
            {
                awardInfo = this.GetEmperorTaskAwardByLevelAndColor(iHeroLevel, m_eCurColor);
            }
            return awardInfo;
        }

        //获取主角当前步数的额外奖励
        public EmperorTaskExtraAward GetHeroEmperorTaskExtraAward()
        {
            EmperorTaskExtraAward awardInfo = null;
            int iHeroLevel = ActorUtility.GetHeroLevel();
            if (iHeroLevel != 0)
            {
                // Passing m_iCurStep - 1 targets the smallest multiple of 5 not below m_iCurStep.
                // Step 5 gives 4 → 5, step 6 gives 5 → 10, and step 0 gives -1 → 5, because
                // integer division truncates toward zero.
                awardInfo = this.GetEmperorTaskExtraAwardByLevelAndStep(iHeroLevel, m_iCurStep - 1);
            }
            return awardInfo;
        }

        //获取主角直接完成该步任务到达紫色的花费
        public TaskMoneyType GetHeroDirectlyToPurpleCost()
        {
            // Returns null when the level is 0 or the stage has no cost row, so callers must
            // handle null.
            TaskMoneyType ret = null;
            int iHeroLevel = ActorUtility.GetHeroLevel();
            if (iHeroLevel != 0)
            {
                ret = this.GetEmperorTaskToPurpleCost(iHeroLevel);
            }
            return ret;
        }

        //获取主角直接完成任务的花费
        public TaskMoneyType GetHeroDirectlyFinishCost()
        {
            TaskMoneyType ret = null;
            int iHeroLevel = ActorUtility.GetHeroLevel();
            if (iHeroLevel != 0)
            {
                ret = this.GetEmperorTaskFinishCost(iHeroLevel);
            }
            return ret;
        }

        //获取当前等级段最大的帝皇步数
        public int GetMaxEmperorTaskStepByLevel(int iLevel)
        {
            int iMaxStepNum = 0;
            // Example: level 37 → 37 / 10 = 3 → 30; levels below 10 map to stage 0.
            int iLevelStage = iLevel / 10 * 10; //得到10-19或者20-29

            List<EmperorTaskExtraAward> listEmperorTaskExtraAward;
            if (m_dicEmperorTaskExtraAward.TryGetValue(iLevelStage, out listEmperorTaskExtraAward))
            {
                if (listEmperorTaskExtraAward.Count > 0)
                {
                    // The total step count sits on every extra-award row, but only the first row
                    // of the stage is read.
                    EmperorTaskExtraAward taskExtraAward = listEmperorTaskExtraAward[0];
                    iMaxStepNum = taskExtraAward.iTotalStep;
                }
            }
            return iMaxStepNum;
        }

        //根据等级和颜色查询帝皇基础奖励信息
        public EmperorTaskAward GetEmperorTaskAwardByLevelAndColor(int iLevel, ENMTaskColor eColor)
        {
            EmperorTaskAward ret = null;
            int iLevelStage = iLevel / 10 * 10; //得到10-19或者20-29
            // The color is compared as a byte against each row's bColor; the first match in file
            // order wins, and null comes back if no row has that color.
            byte bColor = (byte)eColor;

            List<EmperorTaskAward> listEmperorTaskAward;
            if (m_dicEmperorTaskAward.TryGetValue(iLevelStage, out listEmperorTaskAward))
            {
                for (int i = listEmperorTaskAward.Count, j = 0; j < i; ++j)
                {
                    var taskEmperorAward = listEmperorTaskAward[j];
                    if (taskEmperorAward.bColor == bColor)
                    {
                        ret = taskEmperorAward;
                        break;
                    }
                }
            }

            return ret;
        }

        //根据等级和步数查询帝皇额外奖励信息
        public EmperorTaskExtraAward GetEmperorTaskExtraAwardByLevelAndStep(int iLevel, int iCurStep)
        {
            EmperorTaskExtraAward ret = null;
            int iLevelStage = iLevel / 10 * 10; //得到10-19或者20-29
            // bStep is the next multiple of 5 strictly above iCurStep: 7 → (1 + 1) * 5 = 10, and
            // 10 → 15. Rows are matched on bExtraAwardStep, so a step past the last milestone row
            // returns null.
            byte bStep = (byte)(((iCurStep / 5) + 1) * 5);

            List<EmperorTaskExtraAward> listEmperorTaskExtraAward;
            if (m_dicEmperorTaskExtraAward.TryGetValue(iLevelStage, out listEmperorTaskExtraAward))
            {
                for (int i = listEmperorTaskExtraAward.Count, j = 0; j < i; ++j)
                {
                    var taskEmperorExtraAward = listEmperorTaskExtraAward[j];
                    if (taskEmperorExtraAward.bExtraAwardStep == bStep)
                    {
                        ret = taskEmperorExtraAward;
                        break;
                    }
                }
            }

            return ret;
        }

        //根据等级查询帝皇任务直升紫色花费信息
        public TaskMoneyType GetEmperorTaskToPurpleCost(int iLevel)
        {
            TaskMoneyType ret = null;
            int iLevelStage = iLevel / 10 * 10; //得到10-19或者20-29

            EmperorTaskChangeCost emperorTaskToPurpleCost;
            if (m_dicEmperorTaskChangeCost.TryGetValue(iLevelStage, out emperorTaskToPurpleCost))
            {
                // A new TaskMoneyType is created on every call and filled from the to-purple
                // fields of the stage's row.
                ret = new TaskMoneyType();
                ret.MoneyType = emperorTaskToPurpleCost.ToPurpleCostType;
                ret.MoneyNum = emperorTaskToPurpleCost.ToPurpleCostNum;
            }

            return ret;
        }

        //根据等级查询帝皇任务直接完成花费信息
        public TaskMoneyType GetEmperorTaskFinishCost(int iLevel)
        {
            TaskMoneyType ret = null;
            int iLevelStage = iLevel / 10 * 10; //得到10-19或者20-29

            EmperorTaskChangeCost emperorFinishCost;
            if (m_dicEmperorTaskChangeCost.TryGetValue(iLevelStage, out emperorFinishCost))
            {
                // Same stage row as GetEmperorTaskToPurpleCost, but read from its finish fields.
                ret = new TaskMoneyType();
                ret.MoneyType = emperorFinishCost.FinishCostType;
                ret.MoneyNum = emperorFinishCost.FinishCostNum;
            }

            return ret;
        }

        //处理通知帝皇任务信息消息
        private void _OnNotifyHuangBangInfo(CSMsgResult result, CSPKG msg)
        {
            // A failed message leaves all state unchanged, including m_bEmperorTaskInit.
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            var body = msg.stBody.stCSNotifyHuangBangInfo;
            m_iCurStep = body.bCurrStep;
            m_iCurSucStep = body.bCommitTaskNum;
            // The chain counts as finished only when the step equals the stage's total step and
            // the accept byte is OVER. If the hero level is 0 the maximum is 0, so a step of 0
            // with OVER also takes this branch.
            if (body.bCurrStep == this.GetHeroMaxEmperorTaskStep() && body.bAccept == (byte)ENMTaskState.ENM_TASK_STATE_OVER)
            {
                m_stCurTaskData = null; //已经做完了所有的帝皇任务，不再需要保存当前任务
                m_iCurTaskID = 0;
            }
            else
            {
                //需要在任务系统初始化后以获取任务信息
                m_iCurTaskID = (int)body.bCurrTaskID;
                var taskSystem = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
                // A zero task ID, or a missing task system, clears the cached TaskData. A nonzero
                // ID is still stored above, so _OnTaskInit can look it up later.
                if (taskSystem != null && body.bCurrTaskID != 0)
                {
                    taskSystem.GetTaskDataByID((int)body.bCurrTaskID, out m_stCurTaskData);
                }
                else
                {
                    m_stCurTaskData = null;
                }
                // Accept state and color are updated only in this branch; the finished branch
                // keeps their previous values.
                m_btAccept = body.bAccept;
                m_eCurColor = (ENMTaskColor)body.bColor;

                if (m_bTaskInit) //任务系统初始化后，设置任务状态为接收，规则是如果收到主角的任务信息通知，则强制设置为接收状态
                {
                    SetCurEmperorTaskState();
                }
            }
            // Set in both branches, so a later _OnTaskInit knows the notify has been processed.
            m_bEmperorTaskInit = true;
        }

        //设置任务状态为接收，规则是如果收到主角的任务信息通知，则强制设置为接收状态
        public void SetCurEmperorTaskState()
        {
            // Nothing happens while no current task has been resolved.
            if (m_stCurTaskData != null)
            {
                m_stCurTaskData.TaskState = m_btAccept;
            }
        }

        //请求获取帝皇任务
        public void RequestGetHuangBangTask()
        {
            // The request carries no body; the server's reply is handled by
            // _OnResGetHuangBangTask.
            CSPKG stPKGMsg = ProtocolUtility.BuildCSMsg((uint)NTYPE.NTYPE_REQ_GET_HUANGBANG_TASK);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stPKGMsg, eYlmConnectorType.GameSvr, false);
        }

        //处理获取帝皇任务信息的消息
        private void _OnResGetHuangBangTask(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            var body = msg.stBody.stCSResGetHuangBangTask;
            // m_btAccept is not changed by this reply and keeps the value from the last notify.
            m_iCurTaskID = body.iTaskID;
            var taskSystem = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if(taskSystem != null)
            {
                taskSystem.GetTaskDataByID(body.iTaskID,out m_stCurTaskData);
            }
            m_eCurColor = (ENMTaskColor)body.bColor;
            m_iCurStep = body.bCurrStep;
            m_iCurSucStep = body.bCommitTaskNum;
            // The null check avoids invoking the event when it has no subscribers.
            if (eventOnGetNewEmperorTask != null)
            {
                eventOnGetNewEmperorTask();
            }
        }

        //请求帝皇直接变为紫色任务
        public void RequestHuangBangToPurple()
        {
            // The reply comes back through _OnResHuangBangToPurple.
            CSPKG stPKGMsg = ProtocolUtility.BuildCSMsg((uint)NTYPE.NTYPE_REQ_HUANGBANG_TO_PURPLE);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stPKGMsg, eYlmConnectorType.GameSvr, false);
        }

        //处理答复帝皇改变为紫色任务接受
        private void _OnResHuangBangToPurple(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSResHuangBangToPurple body = msg.stBody.stCSResHuangBangToPurple;
            // iResult holds a game-text ID. The success ID means the change went through; any
            // other value is shown to the player as that text.
            if (body.iResult == (int)ENMGameTextID.ENM_GAMETEXT_HANDLE_SUCCESS)
            {
                // The color is set locally before the accept request, so curColor and the
                // base-award lookup already use purple. The accept request reuses the current
                // task's ID from m_stCurTaskData.
                m_eCurColor = ENMTaskColor.ENM_TASK_COLOR_PURPLE;
                TaskMsgSender.RequestAcceptTask(0, m_stCurTaskData.TaskBase.iTaskID);
            }
            else
            {
                IGameTextManager gameTextMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (gameTextMgr != null)
                {
                    gameTextMgr.ShowGameText((ENMGameTextID)body.iResult);
                }
            }
        }
    }
}
