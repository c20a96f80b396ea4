using net;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CyteTia.Framework;
using bralevan;
//===========================================  
// 文件名称: EmperorTaskUI.cs   
// 创建日期: 2016年02月01日    
// 文件描述: 皇榜任务UI   
//===========================================
namespace CyteTia
{
    public class EmperorTaskUI : MonoBehaviour
    {
        public enum eEmperorTaskStat
        {
            Invalid = 0,            //无效
            UnAccept = 1,           //未接取（显示当前接取任务信息部分）
            Accept  ,               //已接取（显示接取信息并且开始计时）
            Doing        ,          //做任务中 （显示完成信息）
            Commit          ,       //可提交 （点击提交直接完成）
            Done,                   //今日完成, +经验，道具奖励播特效
        }

        //最大的任务星级
        private const int MAX_DIFFICULTY = 3;

        #region 任务颜色
        /// <summary> 任务颜色-白色 </summary>
        public Color m_TaskColorWhite;
        /// <summary> 任务颜色-蓝色 </summary>
        public Color m_TaskColorBlue;
        /// <summary> 任务颜色-黄色 </summary>
        public Color m_TaskColorYellow;
        /// <summary> 任务颜色-绿色 </summary>
        public Color m_TaskColorGreen;
        /// <summary> 任务颜色-紫色 </summary>
        public Color m_TaskColorPurple;
        #endregion

        public Text TaskNameText;                //任务名称
        public GameObject TaskColorGO;           
        public Image TaskColorImage;             //任务颜色
        public Text TaskColorText;               
        public Text TaskPlayDescText;            //任务玩法描述
        public GameObject StarsGroupGO;          //决定任务品质的星级
        public Text TaskGoalText;                  //任务目标

        //完成时显示的部分
        public Image[] AwardIconArray;
        public Text[] AwardValueArray;
        public Text ExtraNumText;                
        public GameObject ExtraItemGroupGO;      

        public Text LeftTimesText;               //剩余次数

        //接取部分的节点
        public GameObject AcceptButtonPanelGO;
        public Image DirectlyToPurpleCostIcon;   
        public Text DirectlyToPurpleCostText;    

        /// <summary> 显示已接取按钮组 </summary>
        public GameObject DoingButtonPanelGO;    

        //显示完成的按钮组
        public GameObject CommitButtonPanelGO;   
        public Image DirectlyFinishCostIcon;     
        public Text DirectlyFinishCostText;      

        //特效
        public GameObject NewTaskEffect;
        
        /// <summary> 当前任务状态 </summary>
        private eEmperorTaskStat m_eTaskStat = eEmperorTaskStat.UnAccept;

        private bool m_bFirstOpenUI;

        void Awake()
        {
            ITaskSystem taskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSys != null)
            {
                taskSys.eventOnTaskAccept.RegisterHandler(_OnRefreshTask);
                taskSys.eventOnTaskFinish.RegisterHandler(_OnRefreshTask);
                taskSys.eventOnTaskUpdate.RegisterHandler(_OnRefreshTask);
                taskSys.eventOnTaskFailed.RegisterHandler(_OnRefreshTask);
            }
            EmperorTaskMgr.Instance.eventOnGetNewEmperorTask -= InitUI;
            EmperorTaskMgr.Instance.eventOnGetNewEmperorTask += InitUI;
        }

        void Start()
        {
            m_bFirstOpenUI = true;
            InitUI();
            m_bFirstOpenUI = false;
        }

        void OnDestroy()
        {
            ITaskSystem taskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSys != null)
            {
                taskSys.eventOnTaskAccept.UnregisterHandler(_OnRefreshTask);
                taskSys.eventOnTaskFinish.UnregisterHandler(_OnRefreshTask);
                taskSys.eventOnTaskUpdate.UnregisterHandler(_OnRefreshTask);
                taskSys.eventOnTaskFailed.UnregisterHandler(_OnRefreshTask);
            }
            EmperorTaskMgr.Instance.eventOnGetNewEmperorTask -= InitUI;
            TaskNameText = null;
            TaskColorGO = null;
            TaskColorImage = null;
            TaskColorText = null;
            TaskPlayDescText = null;
            StarsGroupGO = null;
            TaskGoalText = null;
            ExtraNumText = null;
            ExtraItemGroupGO = null;
            LeftTimesText = null;
            AcceptButtonPanelGO = null;
            DirectlyToPurpleCostIcon = null;
            DirectlyToPurpleCostText = null;
            DoingButtonPanelGO = null;
            CommitButtonPanelGO = null;
            DirectlyFinishCostIcon = null;
            DirectlyFinishCostText = null;
            NewTaskEffect = null;
            if (AwardIconArray != null)
            {
                for (int i = 0; i < AwardIconArray.Length; i++)
                {
                    AwardIconArray[i] = null;
                }
                AwardIconArray = null;
            }
            if (AwardValueArray != null)
            {
                for (int i = 0; i < AwardValueArray.Length; i++)
                {
                    AwardValueArray[i] = null;
                }
                AwardValueArray = null;
            }
        }

        public static EmperorTaskUI GetEmperorTaskUI()
        {
            GameObject go = ((IUISys) GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_EmperorTaskUI);
            if (go != null)
            {
                return go.GetComponent<EmperorTaskUI>();
            }

            return null;
        }

        public void InitUI()
        {
            TaskData data = EmperorTaskMgr.Instance.curTaskData;
            int step = EmperorTaskMgr.Instance.curStep;
            UpdateEmperorTaskUI(data, step);
        }

        private void _OnRefreshTask(TaskData data)
        {
            TaskData curData = EmperorTaskMgr.Instance.curTaskData;
            if (curData == null || curData.TaskBase.iTaskID == data.TaskBase.iTaskID)
            {
                UpdateEmperorTaskUI(curData, EmperorTaskMgr.Instance.curStep);
            }
        }

        /// <summary>
        /// 获取皇榜任务当前状态
        /// </summary>
        /// <param name="task"></param>
        private eEmperorTaskStat _GetEmperorTaskStat(TaskData task, int step)
        {
            eEmperorTaskStat retStat = eEmperorTaskStat.Invalid;
            if (task == null)
            {
                if (step == 0)
                {
                    retStat = eEmperorTaskStat.UnAccept;
                }
                else if (step == EmperorTaskMgr.Instance.GetHeroMaxEmperorTaskStep())  //玩家发送请求得到任务的途中把任务做完了
                {
                    retStat = eEmperorTaskStat.Done;
                }
                else
                {
#if YLM_LOG_ERROR_ON
                    Debug.Error("找不到皇榜任務");
#endif
                }
            }
            else
            {
                switch ((enmTaskStatus)task.TaskState)
                {
                    case enmTaskStatus.TASK_STATUS_CAN_ACCEPT:
                    case enmTaskStatus.TASK_STATUS_COMMIT:
                    case enmTaskStatus.TASK_STATUS_FAILED:
                        retStat = eEmperorTaskStat.Accept;
                        break;
                    case enmTaskStatus.TASK_STATUS_ACCEPTED:
                        retStat = eEmperorTaskStat.Doing;
                        break;
                    case enmTaskStatus.TASK_STATUS_WAIT_COMMIT:
                        retStat = eEmperorTaskStat.Commit;
                        break;
                }
            }

            return retStat;
        }

        /// <summary>
        /// 更新皇榜任务
        /// </summary>
        /// <param name="data">TaskData，由step或者commitType获得，可能为空</param>
        /// <param name="step"></param>
        public void UpdateEmperorTaskUI(TaskData data, int step)
        {
            ITaskSystem taskSys = (ITaskSystem) GameKernel.Get(EServiceType.TaskSystem);
            if (taskSys == null)
            {
#if YLM_LOG_ERROR_ON
                Debug.Error("TaskSystem為空");
#endif
                return;
            }

            //如果任务为空，则显示接取按钮以及接取任务收费
            m_eTaskStat = _GetEmperorTaskStat(data, step);
            switch (m_eTaskStat)
            {
                case eEmperorTaskStat.UnAccept:
                {
                    EmperorTaskMgr.Instance.RequestGetHuangBangTask();
                }
                    break;
                case eEmperorTaskStat.Done:
                {
                    ClosePanel();
                }
                    break;
                case eEmperorTaskStat.Accept:
                case eEmperorTaskStat.Doing:
                case eEmperorTaskStat.Commit:
                {
                    //如果任务不为空
                    //set title
                    if (TaskNameText != null)
                    {
                        TaskNameText.text = taskSys.GetCompressedBinString(data.TaskBase.szTaskName, data.TaskBase.iTaskID);
                    }

                    //set color
                    if (TaskColorGO != null && !TaskColorGO.activeSelf)
                    {
                        TaskColorGO.SetActive(true);
                    }
                    if (TaskColorImage != null)
                    {
                        TaskColorImage.color = _GetEmperorTaskColor(EmperorTaskMgr.Instance.curColor);
                    }
                    if (TaskColorText != null)
                    {
                        TaskColorText.text = "(" + TextUtility.GetChineseColorString((EnmColorQuality) EmperorTaskMgr.Instance.curColor) + "色品質)";
                    }

                    if (!m_bFirstOpenUI)
                    {
                        if (m_eTaskStat == eEmperorTaskStat.Accept || (m_eTaskStat == eEmperorTaskStat.Doing && EmperorTaskMgr.Instance.curColor==ENMTaskColor.ENM_TASK_COLOR_PURPLE))
                        {
                            NewTaskEffect.SetActive(false);
                            NewTaskEffect.SetActive(true);
                        }
                    }

                    //set play desc
                    if (TaskPlayDescText != null)
                    {
                        TaskPlayDescText.text = taskSys.GetCompressedBinString(data.TaskBase.szTaskPlayDesc, data.TaskBase.iTaskID);
                    }

                    //set star
                    if (StarsGroupGO != null)
                    {
                        for (int i = 0; i < data.TaskBase.bDifficulty; i++)
                        {
                            Transform child = StarsGroupGO.transform.GetChild(i);
                            if (child != null && !child.gameObject.activeSelf)
                            {
                                child.gameObject.SetActive(true);
                            }
                        }
                        for (int i = data.TaskBase.bDifficulty; i < MAX_DIFFICULTY; i++)
                        {
                            Transform child = StarsGroupGO.transform.GetChild(i);
                            if (child != null && child.gameObject.activeSelf)
                            {
                                child.gameObject.SetActive(false);
                            }
                        }
                    }

                    //set desc
                    if (TaskGoalText != null)
                    {
                        if (m_eTaskStat == eEmperorTaskStat.Accept || m_eTaskStat == eEmperorTaskStat.Doing)
                        {
                            string source = taskSys.GetCompressedBinString(data.TaskBase.szTaskDesc, data.TaskBase.iTaskID);
                            string output = string.Empty;
                            if (TaskTextUtility.GetInstance().TranslateTaskText(source, out output, data.TaskBase.iTaskID))
                            {
                                TaskGoalText.text = output;
                            }
                        }
                        else
                        {
                            string source = taskSys.GetCompressedBinString(data.TaskBase.szTaskFinishDesc, data.TaskBase.iTaskID);
                            string output = string.Empty;
                            if (TaskTextUtility.GetInstance().TranslateTaskText(source, out output, data.TaskBase.iTaskID))
                            {
                                TaskGoalText.text = output;
                            }
                        }
                    }

                    string expDesc = string.Empty;
                    switch (EmperorTaskMgr.Instance.curColor)
                    {
                        case ENMTaskColor.ENM_TASK_COLOR_WHITE:
                            expDesc = "少量經驗";
                            break;
                        case ENMTaskColor.ENM_TASK_COLOR_BLUE:
                            expDesc = "普通經驗";
                            break;
                        case ENMTaskColor.ENM_TASK_COLOR_YELLOW:
                            expDesc = "大量經驗";
                            break;
                        case ENMTaskColor.ENM_TASK_COLOR_GREEN:
                            expDesc = "巨量經驗";
                            break;
                        case ENMTaskColor.ENM_TASK_COLOR_PURPLE:
                            expDesc = "海量經驗";
                            break;
                    }

                    ICurrencySys curSys = GameKernel.Get(EServiceType.CurrencySys) as ICurrencySys;

                    AwardIconArray[0].sprite = curSys.GetExpIcon();
                    AwardIconArray[0].SetNativeSize();
                    AwardValueArray[0].text = expDesc;

                    EmperorTaskAward award = EmperorTaskMgr.Instance.GetHeroEmperorTaskAward();
                    if (award != null)
                    {
                        int j = 1;
                        List<AwardCurrencyPair> actAwardList = curSys.GetActAward(award.iAwardID, ActorUtility.GetHeroLevel());
                        if (actAwardList != null)
                        {
                            for (int i = 0; i < actAwardList.Count; i++)
                            {
                                AwardCurrencyPair actAwardToShow = actAwardList[i];
                                if (AwardIconArray != null && AwardIconArray.Length > j && AwardIconArray[j] != null)
                                {
                                    AwardIconArray[j].sprite = curSys.GetCurrencyIcon(actAwardToShow.eType);
                                    AwardIconArray[j].SetNativeSize();
                                    if (!AwardIconArray[j].transform.parent.gameObject.activeSelf)
                                        AwardIconArray[j].transform.parent.gameObject.SetActive(true);
                                    if (AwardValueArray != null && AwardValueArray.Length > j && AwardValueArray[j] != null)
                                    {
                                        AwardValueArray[j].text = curSys.GetCurrencyShowedString(actAwardToShow.iNum, actAwardToShow.eType);
                                    }
                                    j++;
                                }
                            }
                        }
                        for (int i = j; i < AwardIconArray.Length; i++)
                        {
                            if (AwardIconArray != null && AwardIconArray.Length > j && AwardIconArray[i] != null)
                            {
                                if (AwardIconArray[i].transform.parent.gameObject.activeSelf)
                                    AwardIconArray[i].transform.parent.gameObject.SetActive(false);
                            }
                        }
                    }

                    if (ExtraNumText != null)
                    {
                        int curNum = EmperorTaskMgr.Instance.curSucStep;
                        if (curNum == 20)
                        {
                            ExtraNumText.text = "0";
                        }
                        else
                        {
                            ExtraNumText.text = ((5 - curNum % 5)).ToString();
                        }
                    }

                    EmperorTaskExtraAward extraAward = EmperorTaskMgr.Instance.GetHeroEmperorTaskExtraAward();
                    if (extraAward != null && ExtraItemGroupGO != null)
                    {
                        int childCount = ExtraItemGroupGO.transform.childCount;
                        for (int i = 0; i < childCount; i++)
                        {
                            Transform child = ExtraItemGroupGO.transform.GetChild(i);
                            if (child != null)
                            {
                                TaskItemType itemType = extraAward.arrAwardItems[i];
                                if (itemType == null || itemType.iItemNo == 0)
                                {
                                    child.gameObject.SetActive(false);
                                }
                                else
                                {
                                    child.gameObject.SetActive(true);
                                    IconBox iconBox = child.GetComponent<IconBox>();
                                    if (iconBox != null)
                                    {
                                        var vGP = ((IGamePropsSys) GameKernel.Get(EServiceType.GamePropsSys)).BuildGameProps((uint) itemType.iItemNo);
                                        if (vGP == null)
                                        {
                                            vGP =
                                                ((IGamePropsSys)
                                                    GameKernel.Get(EServiceType.GamePropsSys)).BuildGamePropsByVID(
                                                    (uint) itemType.iItemNo);
                                        }
                                        if (vGP == null)
                                            continue;
                                        vGP.Count = itemType.iItemNum;
                                        iconBox.SetProps(vGP);   
                                    }
                                }
                            }
                        }
                    }

                    if (LeftTimesText != null)
                    {
                        //总次数 减去 已经发过的任务次数
                        int maxTimes = EmperorTaskMgr.Instance.GetHeroMaxEmperorTaskStep();
                        if (data.TaskState == (int) enmTaskStatus.TASK_STATUS_CAN_ACCEPT
                            || data.TaskState == (int)enmTaskStatus.TASK_STATUS_COMMIT //显示可提交时要剩余次数+1
                            || data.TaskState == (int)enmTaskStatus.TASK_STATUS_FAILED) //可放弃和已失败
                        {
                            LeftTimesText.text = (maxTimes - step + 1).ToString();
                        }
                        else
                        {
                            LeftTimesText.text = (maxTimes - step).ToString();
                        }
                    }

                    //show and set button
                    _ShowButtonPanel(m_eTaskStat);

                    //根据颜色显示 直接提升到紫色的费用
                    if (m_eTaskStat == eEmperorTaskStat.Accept)
                    {
                        TaskMoneyType MoneyType = EmperorTaskMgr.Instance.GetHeroDirectlyToPurpleCost();
                        if (MoneyType != null && DirectlyToPurpleCostIcon != null)
                        {
                            DirectlyToPurpleCostIcon.sprite = TaskUtility.GetTaskAwardIcon(TaskUtility.GetMoneyAwardType(MoneyType.MoneyType));
                            if (MoneyType.MoneyType == (int)(EnmMoneyType.ENM_MT_Money_Int64_T) || MoneyType.MoneyType == (int)(EnmMoneyType.ENM_MT_IngotBind_Int64_T))
                            {
                                DirectlyToPurpleCostText.text = TextUtility.GetSilverStr(MoneyType.MoneyNum);
                            }
                            else
                            {
                                DirectlyToPurpleCostText.text = MoneyType.MoneyNum.ToString();
                            }
                        }
                    }
                    else if (m_eTaskStat == eEmperorTaskStat.Doing && DirectlyFinishCostText != null)
                    {
                        TaskMoneyType MoneyType = EmperorTaskMgr.Instance.GetHeroDirectlyFinishCost();
                        if (MoneyType != null)
                        {
                            if (DirectlyFinishCostIcon != null)
                            {
                                DirectlyFinishCostIcon.sprite = TaskUtility.GetTaskAwardIcon(TaskUtility.GetMoneyAwardType(MoneyType.MoneyType));
                            }
                            if (MoneyType.MoneyType == (int) (EnmMoneyType.ENM_MT_Money_Int64_T) ||
                                MoneyType.MoneyType == (int) (EnmMoneyType.ENM_MT_IngotBind_Int64_T))
                            {
                                DirectlyFinishCostText.text = TextUtility.GetSilverStr(MoneyType.MoneyNum);
                            }
                            else
                            {
                                DirectlyFinishCostText.text = MoneyType.MoneyNum.ToString();
                            }
                        }
                    }
                    break;
                }
            }
        }

        private void _ShowButtonPanel(eEmperorTaskStat stat)
        {
            switch (stat)
            {
                case eEmperorTaskStat.Accept:
                    if (AcceptButtonPanelGO != null && !AcceptButtonPanelGO.activeSelf)
                    {
                        AcceptButtonPanelGO.SetActive(true);
                    }
                    if (DoingButtonPanelGO != null && DoingButtonPanelGO.activeSelf)
                    {
                        DoingButtonPanelGO.SetActive(false);
                    }
                    if (CommitButtonPanelGO != null && CommitButtonPanelGO.activeSelf)
                    {
                        CommitButtonPanelGO.SetActive(false);
                    }
                    break;
                case eEmperorTaskStat.Doing:
                    if (AcceptButtonPanelGO != null && AcceptButtonPanelGO.activeSelf)
                    {
                        AcceptButtonPanelGO.SetActive(false);
                    }
                    if (DoingButtonPanelGO != null && !DoingButtonPanelGO.activeSelf)
                    {
                        DoingButtonPanelGO.SetActive(true);
                    }
                    if (CommitButtonPanelGO != null && CommitButtonPanelGO.activeSelf)
                    {
                        CommitButtonPanelGO.SetActive(false);
                    }
                    break;
                case eEmperorTaskStat.Commit:
                    if (AcceptButtonPanelGO != null && AcceptButtonPanelGO.activeSelf)
                    {
                        AcceptButtonPanelGO.SetActive(false);
                    }
                    if (DoingButtonPanelGO != null && DoingButtonPanelGO.activeSelf)
                    {
                        DoingButtonPanelGO.SetActive(false);
                    }
                    if (CommitButtonPanelGO != null && !CommitButtonPanelGO.activeSelf)
                    {
                        CommitButtonPanelGO.SetActive(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// 点击接取或刷新任务的时候直接接取任务
        /// </summary>
        public void OnClickAcceptButton()
        {
            TaskMsgSender.RequestAcceptTask(0, EmperorTaskMgr.Instance.curTaskData.TaskBase.iTaskID);
        }

        public void OnClickDirectlyToPurpleButton()
        {
            if (EmperorTaskMgr.Instance.curColor == ENMTaskColor.ENM_TASK_COLOR_PURPLE)
            {
                //已经是紫色了，无需提升
                GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).ShowGameText(ENMGameTextID.TEXTID_EMPEROR_TASK_DONT_NEED_PURPLE);
            }
            else
            {
                TaskMoneyType need = EmperorTaskMgr.Instance.GetHeroDirectlyToPurpleCost();
                MoneyManager.Instance.CheckMoneyIsEnough((EnmMoneyType) need.MoneyType, need.MoneyNum, () =>
                {
                    EmperorTaskMgr.Instance.RequestHuangBangToPurple();
                });
            }
        }

        public void OnClickGiveUpButton()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_ENSURE_GIVEUP_TASK, false, (para) => TaskMsgSender.RequestGiveUpTask(EmperorTaskMgr.Instance.curTaskData.TaskBase.iTaskID));
        }

        /// <summary>
        /// 去完成任务，自动寻路 
        /// </summary>
        public void OnClickGotoButton()
        {
            AutoTaskMgr.Instance.AutoTask(EmperorTaskMgr.Instance.curTaskData.TaskBase.iTaskID);
            ClosePanel();
            GameKernel.Get<IUISys>(EServiceType.UISys).DestroyUI(UIID.UIID_ACTIVITYUI);
        }

        public void OnClickDirectlyFinishButton()
        {
            TaskMoneyType need = EmperorTaskMgr.Instance.GetHeroDirectlyFinishCost();

            if (need != null)
            {
                MoneyManager.Instance.CheckMoneyIsEnough((EnmMoneyType) need.MoneyType, need.MoneyNum, () =>
                {
                    if (EmperorTaskMgr.Instance.curTaskData != null)
                    {
                        int taskId = EmperorTaskMgr.Instance.curTaskData.TaskBase.iTaskID;
                        TaskMsgSender.RequestMianZuoTask(taskId);
                    }
                });
            }
        }

        public void OnClickCommitButton()
        {
            TaskMsgSender.RequestCommitTask(0, EmperorTaskMgr.Instance.curTaskData.TaskBase.iTaskID);
        }

        public void ClosePanel()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_EmperorTaskUI);
            }
        }

        private Color _GetEmperorTaskColor(ENMTaskColor color)
        {
            switch (color)
            {
                case ENMTaskColor.ENM_TASK_COLOR_WHITE:
                    return m_TaskColorWhite;
                case ENMTaskColor.ENM_TASK_COLOR_BLUE:
                    return m_TaskColorBlue;
                case ENMTaskColor.ENM_TASK_COLOR_YELLOW:
                    return m_TaskColorYellow;
                case ENMTaskColor.ENM_TASK_COLOR_GREEN:
                    return m_TaskColorGreen;
                case ENMTaskColor.ENM_TASK_COLOR_PURPLE:
                    return m_TaskColorPurple;
                default:
                    return m_TaskColorWhite;
            }
        }
    }
}
