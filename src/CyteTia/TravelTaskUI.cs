/*
 * Panel for the current travel task held by TravelTaskMgr. Start runs UpdateTravelTaskUI once with
 * m_bFirstOpenUI set. That update derives a state from the task status, then fills the name,
 * description, stars, goal text, reward icons, left-count texts, buttons, quick-finish cost and
 * money widget from manager data. The button handlers send accept, instant-do or commit requests
 * through TaskMsgSender or hand the task to AutoTaskMgr. Accept and goto also destroy the activity
 * UI and this panel, and GetTravelTaskUI lets other code find the open panel to update it again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

using net;

using pelnelix;
using bralevan;

namespace CyteTia
{
    public class TravelTaskUI : MonoBehaviour
    {
        public Text taskName;
        public Text taskGoal;                 // 任務目標
        public Text m_taskDesc;               // 新任務的歇后語
        public Image[] starGroup;	          // 星級難度組
        public Text taskRewardExp;            // 任務經驗獎勵
        public Text taskRewardMoneyVal;       // 任務默認貨幣獎勵
        public Image taskRewardMoneyType;     // 任務默認貨幣類型
        public IconBox[] taskRewardItemList; // 任務獎勵物品數組
        public Text taskExtraRewardDesc;      // 多倍獎勵的標題
        public IconBox[] taskExtraRewardItemList; // 任務獎勵（vip多倍獎勵）
        public Text taskLeftCount;            // 剩余的任務獎勵個數
        public Text quickFinishMoneyVal;      // 快速完成的消耗，貨幣數值
        public Image quickFinsishMoneyType;   // 快速完成的消耗，貨幣類型
		public GameObject rewardItemPrefab;   // 獎勵物品的pfb
		public GameObject itemScrollRectRoot; // 獎勵物品滑動欄的root
		public GameObject extraItemScrollRectRoot; // vip多倍獎勵滑動欄的root
        public Button acceptTaskBtn;          // 接受任務按鈕
        public Button quickFinshBtn;		  // 快速完成按鈕
		public Button gotoBtn;                // 去做任務的按鈕
		public Button getRewardBtn;			  // 领取任务奖励的按钮
		public Text doneAllTask;			  // 周游列国任务全部完成的提示
        public CurrencyUnit currencyUnit;	  // 完成快速完成，消耗货币显示组件
        public CurrencyUnit currencyUnitGray;  // 完成快速完成，消耗货币显示组件的
        public CurrencyUnit[] currencyRewardList;  // 完成任务的奖励货币

        public YLMoneyItemOnTitle m_PlayerMoneyInfo;	//英雄身上金钱信息

        public GameObject NewTaskEffect;    // 表示刚刚收到一場遊歷任務的特效

        /// <summary>
        /// Pool of icon boxes created under itemScrollRectRoot. It grows to the longest reward list
        /// seen, and surplus boxes are hidden rather than destroyed.
        /// </summary>
        private List<IconBox> m_rewardItemBoxList = new List<IconBox>(); //获得奖励的物品列表
        /// <summary>
        /// Separate pool for the extra rewards under extraItemScrollRectRoot, managed the same way
        /// as m_rewardItemBoxList.
        /// </summary>
        private List<IconBox> m_extraRewardItemBoxList = new List<IconBox>(); //额外获得奖励的物品列表


        /// <summary>
        /// State from the last UpdateTravelTaskUI run. UpdateTaskGoal, UpdateBtnStatus and the
        /// quick-finish callback read it, so it must be set before those run.
        /// </summary>
        private eTravelTaskStat m_taskStat = eTravelTaskStat.UnAccept;
        /// <summary>
        /// True only while Start runs the first update, so the new-task effect is not replayed on
        /// that first fill.
        /// </summary>
        private bool m_bFirstOpenUI = false;
        /// <summary>
        /// Drops every serialized reference and clears each array and pooled list entry by entry
        /// before nulling it. Pooled IconBox objects are only dereferenced here, not destroyed.
        /// </summary>
        void OnDestroy()
        {

            taskName = null;
            taskGoal = null;                 // 任務目標
            m_taskDesc = null;               // 新任務的歇后語
            taskRewardExp = null;            // 任務經驗獎勵
            taskRewardMoneyVal = null;       // 任務默認貨幣獎勵
            taskRewardMoneyType = null;      // 任務默認貨幣類型

            taskExtraRewardDesc = null;      // 多倍獎勵的標題
            taskLeftCount = null;            // 剩余的任務獎勵個數
            quickFinishMoneyVal = null;      // 快速完成的消耗，貨幣數值
            quickFinsishMoneyType = null;    // 快速完成的消耗，貨幣類型
            rewardItemPrefab = null;
            itemScrollRectRoot = null;
            extraItemScrollRectRoot = null;
            acceptTaskBtn = null;
            quickFinshBtn = null;
            gotoBtn = null;
            getRewardBtn = null;
            doneAllTask = null;
            currencyUnit = null;
            currencyUnitGray = null;

            m_PlayerMoneyInfo = null;

            NewTaskEffect = null;

            if (starGroup != null)                // 星級難度組
            {
                for (int i = 0; i < starGroup.Length; i++)
                    starGroup[i] = null;
                starGroup = null;
            }
            if (taskRewardItemList != null)       // 任務獎勵物品數組
            {
                for (int i = 0; i < taskRewardItemList.Length; i++)
                    taskRewardItemList[i] = null;
                taskRewardItemList = null;
            }
            if (taskExtraRewardItemList != null)  // 任務獎勵（vip多倍獎勵）
            {
                for (int i = 0; i < taskExtraRewardItemList.Length; i++)
                    taskExtraRewardItemList[i] = null;
                taskExtraRewardItemList = null;
            }
            if (currencyRewardList != null)       // 完成任务的奖励货币
            {
                for (int i = 0; i < currencyRewardList.Length; i++)
                    currencyRewardList[i] = null;
                currencyRewardList = null;
            }
            if (m_rewardItemBoxList != null)      //获得奖励的物品列表
            {
                for (int i = 0; i < m_rewardItemBoxList.Count; i++)
                    m_rewardItemBoxList[i] = null;
                m_rewardItemBoxList = null;
            }
            if (m_extraRewardItemBoxList != null) //额外获得奖励的物品列表
            {
                for (int i = 0; i < m_extraRewardItemBoxList.Count; i++)
                    m_extraRewardItemBoxList[i] = null;
                m_extraRewardItemBoxList = null;
            }
        }

        /// <summary>
        /// Looks the panel up through the UI system and returns its TravelTaskUI component, or null
        /// when GetUI yields no object.
        /// </summary>
        public static TravelTaskUI GetTravelTaskUI()
        {
            GameObject ui = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_TravelTaskUI);

            if (ui != null)
                return ui.GetComponent<TravelTaskUI>();
            return null;
        }

        // 点击接受任务的按键
        public void OnClickAcceptTravelTaskBtn()
        {
            // Does nothing without a current task. Otherwise it sends the accept request and sets
            // autoTask on the manager. It then destroys the activity UI before closing this panel;
            // OnClickCloseBtn reactivates the activity UI only if GetUI still returns it after
            // CloseActivityUI.
            TaskData taskData = TravelTaskMgr.Instance.curTaskData;
            if (taskData == null)
                return;
            TaskMsgSender.RequestAcceptTask(0, taskData.TaskBase.iTaskID);
            TravelTaskMgr.Instance.autoTask = true;
            CloseActivityUI();
            OnClickCloseBtn();
        }

        public void OnClickGotoBtn()
        {
            // Hands the current task ID to AutoTaskMgr, then closes the activity UI and this panel
            // in the same order as accept.
            if (TravelTaskMgr.Instance.curTaskData == null)
                return;
            AutoTaskMgr.Instance.AutoTask(TravelTaskMgr.Instance.curTaskData.TaskBase.iTaskID);
            CloseActivityUI();
            OnClickCloseBtn();
        }

        // 快速完成按钮被点击
        public void OnClickQuickFinishTaskBtn()
        {
            // Returns silently without a current task, the task system or a quick-finish config.
            // Cost type and amount come from the config, and the lambda is handed to
            // CheckMoneyIsEnough as its callback.
            TaskData taskData = TravelTaskMgr.Instance.curTaskData;

            ITaskSystem taskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskData == null || taskSys == null)
                return;

            TravelTaskQuickFinishConf quickFinishConf = TravelTaskMgr.Instance.GetQuickFinishConf();
            if (quickFinishConf == null)
                return;

            CyteTia.Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(((EnmMoneyType)quickFinishConf.bMoneyType), quickFinishConf.iMoneyCost, () =>
            {
                // Reads m_taskStat when the callback runs, not when the button was clicked. In
                // Doing the task is already accepted, so only the instant-do request goes out. In
                // any other state the task is accepted, with quickFinishing set on the manager
                // first.
                if (m_taskStat == eTravelTaskStat.Doing)
                {
                    TaskMsgSender.RequestMianZuoTask( taskData.TaskBase.iTaskID ); // 秒做
                }
                else
                {
                    TravelTaskMgr.Instance.quickFinishing = true;
                    TaskMsgSender.RequestAcceptTask( 0, taskData.TaskBase.iTaskID ); // 秒接秒做
                }
            });
        }

        public void OnClickGetRewardBtn()
        {
            // Sends the commit request for the current task. The panel contents are not redrawn
            // here.
            TaskData taskData = TravelTaskMgr.Instance.curTaskData;
            if (taskData == null)
                return;
            TaskMsgSender.RequestCommitTask(0, taskData.TaskBase.iTaskID, 0, null);
        }
        
        public void OnClickCloseBtn()
        {
            // Destroys this panel and reshows the activity UI if it still exists. Does nothing
            // when the UI system is unavailable.
            IUISys iUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (iUISys != null)
            {
                iUISys.DestroyUI(UIID.UIID_TravelTaskUI);
                GameObject activityUI = iUISys.GetUI(UIID.UIID_ACTIVITYUI);
                if (activityUI != null)
                    activityUI.SetActive(true);
            }
        }

        /// <summary>
        /// Returns early, keeping the previous contents, when there is no current task or task
        /// system. curTaskData is read fresh from the manager on every call, so the panel can be
        /// rerun after the task changes.
        /// </summary>
        public void UpdateTravelTaskUI()
        {
            TaskData taskData = TravelTaskMgr.Instance.curTaskData;
            if (taskData == null)
                return;

            ITaskSystem taskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSys == null)
                return;

            // The state is recomputed before any drawing because the helpers below read
            // m_taskStat. In Done the panel closes itself instead of drawing.
            m_taskStat = GetTravelTaskStat();
            if (m_taskStat == eTravelTaskStat.Done)
            {
                OnClickCloseBtn();
                return;
            }


            // Turning the effect off then on restarts it. This is skipped on the first fill from
            // Start, so it plays only when a later update finds a task in the Accept state.
            if (m_taskStat == eTravelTaskStat.Accept && m_bFirstOpenUI == false)
            {
                NewTaskEffect.SetActive(false);
                NewTaskEffect.SetActive(true);
            }

            // Both texts come from GetCompressedBinString keyed by the task ID. m_taskDesc is
            // optional and skipped when unassigned.
            taskName.text = taskSys.GetCompressedBinString(taskData.TaskBase.szTaskName, (int)taskData.TaskBase.iTaskID);
            if (m_taskDesc != null)
                m_taskDesc.text = taskSys.GetCompressedBinString(taskData.TaskBase.szTaskPlayDesc, (int)taskData.TaskBase.iTaskID);
            UpdateTaskDifficulty(taskData.TaskBase.bDifficulty);
            UpdateTaskGoal(taskData, taskSys);

            // The remaining updaters each read manager data directly rather than taskData.
            UpdateTaskRewardItem();
            UpdateTaskExtraRewardItem();
            UpdateTaskCurrencyReward();
            UpdateTaskLeftCount();
            UpdateBtnStatus();
			UpdateSelfMoneyInfo();
        }

        /// <summary>
        /// Destroys the activity UI if the UI system is available. Used before this panel closes on
        /// accept and goto.
        /// </summary>
        private void CloseActivityUI()
        {
            IUISys iUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (iUISys != null)
            {
                iUISys.DestroyUI(UIID.UIID_ACTIVITYUI);
            }
        }

        #region update all ui 
        /// <summary>
        /// Shows the first diff stars and hides the rest. For example, diff 3 with a five-entry
        /// starGroup shows indexes 0 to 2. A diff larger than the array shows every star.
        /// </summary>
        private void UpdateTaskDifficulty(Byte diff)
        {
            if (starGroup == null)
                return;
            for (int i = 0; i < starGroup.Length; ++i )
            {
                starGroup[i].gameObject.SetActive(i < diff);
            }
        }

        /// <summary>
        /// Accept, Doing and UnAccept show szTaskDesc, and any other state shows szTaskFinishDesc.
        /// The text goes through TranslateTaskText, and taskGoal keeps its old text when that
        /// returns false.
        /// </summary>
        private void UpdateTaskGoal(TaskData data, ITaskSystem taskSys)
        {
            if (data == null || null == taskSys)
                return;
            if (m_taskStat == eTravelTaskStat.Accept || m_taskStat == eTravelTaskStat.Doing || m_taskStat == eTravelTaskStat.UnAccept)
            {
                string strText;
                string strDesText = taskSys.GetCompressedBinString(data.TaskBase.szTaskDesc, (int)data.TaskBase.iTaskID);
                if (TaskTextUtility.GetInstance().TranslateTaskText(strDesText, out strText, (int)data.TaskBase.iTaskID))
                {
                    this.taskGoal.text = strText;
                }
            }
            else
            {
                string strText;
                string strDesText = taskSys.GetCompressedBinString(data.TaskBase.szTaskFinishDesc, (int)data.TaskBase.iTaskID);
                if (TaskTextUtility.GetInstance().TranslateTaskText(strDesText, out strText, (int)data.TaskBase.iTaskID))
                {
                    this.taskGoal.text = strText;
                }
            }
        }

        /// <summary>
        /// Reuses pooled boxes for the first entries and instantiates new ones from
        /// rewardItemPrefab for the rest, then hides pooled boxes past the list end. For example, a
        /// pool of 4 with 2 rewards fills boxes 0 to 1 and hides 2 to 3. A later list of 5 refills
        /// 0 to 3 and creates one more.
        /// </summary>
        private void UpdateTaskRewardItem()
        {
            List<GameProps> gamePropsList = TravelTaskMgr.Instance.GetTravelTaskAwardItemList();
            if (gamePropsList == null)
                return;

            int iconSize = 7;
            for (int i = 0; i < gamePropsList.Count; i++)
            {
                if (i < m_rewardItemBoxList.Count)
                {
                    // A null reward entry leaves its pooled box in whatever state it already had.
                    if (gamePropsList[i] != null && m_rewardItemBoxList[i] != null)
                    {
                        m_rewardItemBoxList[i].gameObject.SetActive(true);
                        m_rewardItemBoxList[i].SetProps(gamePropsList[i], iconSize);
                    }
                }
                else // 创建
                {
                    var iconBoxGameObj = UnityEngine.Object.Instantiate(rewardItemPrefab) as GameObject;
                    // SetParent keeps the world transform by default, so scale is reset to one and
                    // local z to 0 afterwards, keeping x and y.
                    iconBoxGameObj.transform.SetParent(itemScrollRectRoot.transform);
                    iconBoxGameObj.transform.localScale = Vector3.one;
                    iconBoxGameObj.transform.localPosition = new Vector3(iconBoxGameObj.transform.localPosition.x, iconBoxGameObj.transform.localPosition.y, 0);

                    IconBox iconBox = iconBoxGameObj.GetComponent<IconBox>();
                    if (iconBox != null)
                    {
                        if (gamePropsList[i] != null)
                        {
                            iconBox.SetProps(gamePropsList[i], iconSize);
                            iconBox.m_eTipsType = EnmuTipsType.IconTips_NoBtn;  // 一定要设置NoBtn
                        }
                        // A created box is pooled even when its entry is null, so pool indexes
                        // keep matching list indexes.
                        m_rewardItemBoxList.Add(iconBox);
                    }
                }
            }

            // Surplus pooled boxes from earlier, longer lists are hidden.
            for (int i = gamePropsList.Count; i < m_rewardItemBoxList.Count; i++)
            {
                m_rewardItemBoxList[i].gameObject.SetActive(false);
            }

            // The experience reward text is refreshed with the item rewards, from GetExpAward.
            if (taskRewardExp != null)
                taskRewardExp.text = TravelTaskMgr.Instance.GetExpAward().ToString();
        }

        /// <summary>
        /// Same pooling scheme as UpdateTaskRewardItem, but for the extra reward list, with its own
        /// pool under extraItemScrollRectRoot. Both pools instantiate from rewardItemPrefab.
        /// </summary>
        private void UpdateTaskExtraRewardItem()
        {
            List<GameProps> gamePropsList = TravelTaskMgr.Instance.GetTravelTaskExtraAwardItemList();
            if (gamePropsList == null)
                return;
            int iconSize = 7;
            for (int i = 0; i < gamePropsList.Count; i++)
            {
                if (i < m_extraRewardItemBoxList.Count)
                {
                    if (gamePropsList[i] != null && m_extraRewardItemBoxList[i] != null)
                    {
                        m_extraRewardItemBoxList[i].gameObject.SetActive(true);
                        m_extraRewardItemBoxList[i].SetProps(gamePropsList[i], iconSize);
                    }
                }
                else // 创建
                {
                    var iconBoxGameObj = UnityEngine.Object.Instantiate(rewardItemPrefab) as GameObject;
                    iconBoxGameObj.transform.SetParent(extraItemScrollRectRoot.transform);
                    iconBoxGameObj.transform.localScale = Vector3.one;
                    iconBoxGameObj.transform.localPosition = new Vector3(iconBoxGameObj.transform.localPosition.x, iconBoxGameObj.transform.localPosition.y, 0);

                    IconBox iconBox = iconBoxGameObj.GetComponent<IconBox>();
                    if (iconBox != null)
                    {
                        if (gamePropsList[i] != null)
                        {
                            iconBox.SetProps(gamePropsList[i], iconSize);
                            iconBox.m_eTipsType = EnmuTipsType.IconTips_NoBtn;  // 一定要设置NoBtn
                        }
                        m_extraRewardItemBoxList.Add(iconBox);
                    }
                }
            }

            for (int i = gamePropsList.Count; i < m_extraRewardItemBoxList.Count; i++)
            {
                m_extraRewardItemBoxList[i].gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Copies two preformatted strings from the manager. Skipped entirely if either text widget
        /// is unassigned.
        /// </summary>
        private void UpdateTaskLeftCount()
        {
            if (taskExtraRewardDesc == null || taskLeftCount == null)
                return;
            taskExtraRewardDesc.text = TravelTaskMgr.Instance.leftCountToGetExtraRewardTxt;
            taskLeftCount.text = TravelTaskMgr.Instance.leftTotalTaskCountTxt; 
        }

        /// <summary>
        /// Without a current task, curStep 0 means UnAccept. Otherwise the result is Done if
        /// allFinished is set, else an error is logged and the result stays UnAccept. With a task,
        /// allFinished takes priority over the task's own status.
        /// </summary>
        private eTravelTaskStat GetTravelTaskStat()
        {
            eTravelTaskStat stat = eTravelTaskStat.UnAccept;
            TaskData taskData = TravelTaskMgr.Instance.curTaskData;
            byte iStep = TravelTaskMgr.Instance.curStep;
            if (taskData == null)
            {
                if (iStep == 0)
                    stat = eTravelTaskStat.UnAccept;
                else
                {
                    if (TravelTaskMgr.Instance.allFinished == true)
                        stat = eTravelTaskStat.Done;
                    else
                        Debug.Error("周遊列國任務：task為空");
                }
            }
            else
            {
                if (TravelTaskMgr.Instance.allFinished == true)  //是否所有任務都做完
                    stat = eTravelTaskStat.Done;
                else
                {
                    // CAN_ACCEPT, COMMIT and FAILED all map to Accept, which shows the accept
                    // button. ACCEPTED maps to Doing and WAIT_COMMIT to Commit. Any other status
                    // keeps the UnAccept default.
                    switch ((net.enmTaskStatus)taskData.TaskState)
                    {
                        case net.enmTaskStatus.TASK_STATUS_CAN_ACCEPT:   // 任務可以被接取  
                        case net.enmTaskStatus.TASK_STATUS_COMMIT:       // 任務可以完成
                        case net.enmTaskStatus.TASK_STATUS_FAILED:       // 任務失敗
                            stat = eTravelTaskStat.Accept;
                            break;
                        case net.enmTaskStatus.TASK_STATUS_ACCEPTED:     // 任務已經被接取，正在做
                            stat = eTravelTaskStat.Doing;
                            break;
                        case net.enmTaskStatus.TASK_STATUS_WAIT_COMMIT:  // 任務已經完成，等待提交
                            stat = eTravelTaskStat.Commit;
                            break;
                    }
                }
            }
            return stat;
        }

        /// <summary>
        /// Requires all five widgets, otherwise leaves them untouched. Accept shows accept and
        /// quick finish. Doing shows goto and quick finish. Commit shows only get reward. UnAccept
        /// shows none of the four. Done hides them all and shows doneAllTask.
        /// </summary>
        private void UpdateBtnStatus()
        {
            if (acceptTaskBtn == null || quickFinshBtn == null || getRewardBtn == null || doneAllTask == null || gotoBtn == null)
                return;
            if (m_taskStat == eTravelTaskStat.Done)
            {
                acceptTaskBtn.gameObject.SetActive(false);
                quickFinshBtn.gameObject.SetActive(false);
                gotoBtn.gameObject.SetActive(false);
                getRewardBtn.gameObject.SetActive(false);
                doneAllTask.gameObject.SetActive(true);
            }
            else
            {
                doneAllTask.gameObject.SetActive(false);
                bool bAccept = eTravelTaskStat.Accept == m_taskStat || eTravelTaskStat.Done == m_taskStat;
                bool bCommit = eTravelTaskStat.Commit == m_taskStat;
                bool bQuickFinish = eTravelTaskStat.Doing == m_taskStat || eTravelTaskStat.Accept == m_taskStat || eTravelTaskStat.Done == m_taskStat;
                bool bGotoBtn = m_taskStat == eTravelTaskStat.Doing;

                acceptTaskBtn.gameObject.SetActive(bAccept);
                getRewardBtn.gameObject.SetActive(bCommit);
                gotoBtn.gameObject.SetActive(bGotoBtn);
                quickFinshBtn.gameObject.SetActive(bQuickFinish);

                UpdateQuickFinishCostCurrency();
            }
        }

        /// <summary>
        /// Gives the normal and grey cost widgets the same type and amount from the quick-finish
        /// config. Which of the two is visible is not decided here.
        /// </summary>
        private void UpdateQuickFinishCostCurrency()
        {
            if (currencyUnit == null || currencyUnitGray == null)
                return;
            TravelTaskQuickFinishConf quickFinishConf = TravelTaskMgr.Instance.GetQuickFinishConf();
            if (quickFinishConf == null)
                return;

            currencyUnitGray.UpdateCurrencyUnit((EnmMoneyType)quickFinishConf.bMoneyType, quickFinishConf.iMoneyCost);
            currencyUnit.UpdateCurrencyUnit((EnmMoneyType)quickFinishConf.bMoneyType, quickFinishConf.iMoneyCost);
        }

		/// <summary>
		/// Points the player money widget at the quick-finish currency type and redraws it, so the
		/// displayed balance matches the cost shown on the button.
		/// </summary>
		private void UpdateSelfMoneyInfo()
		{
			if (m_PlayerMoneyInfo == null)
			{
				return;
			}

            TravelTaskQuickFinishConf quickFinishConf = TravelTaskMgr.Instance.GetQuickFinishConf();

            if (quickFinishConf == null)
            {
                return;
            }
            m_PlayerMoneyInfo.m_MoneyType = (enmClientMoneyType)quickFinishConf.bMoneyType;
            m_PlayerMoneyInfo.UpdateUI();
		}

        private void UpdateTaskCurrencyReward()
        {
            if (currencyRewardList == null || currencyRewardList.Length <= 0)
                return;
            List<AwardCurrencyPair> currenctyRewardList = TravelTaskMgr.Instance.GetTaskRewardCurrency();
            if (currenctyRewardList == null || currenctyRewardList.Count <= 0)
                return;
        }

        #endregion

        /// <summary>
        /// Runs the first fill with m_bFirstOpenUI true so the new-task effect is suppressed, then
        /// clears the flag for later calls.
        /// </summary>
        void Start()
        {
            m_bFirstOpenUI = true;
            UpdateTravelTaskUI();
            m_bFirstOpenUI = false;
        }

    }
}
