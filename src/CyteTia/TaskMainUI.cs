/*
 * Shows the current main-class task in a panel: its name, goal text, up to three currency awards,
 * item award icons, difficulty stars, the releasing NPC's portrait, a play description, and an
 * action button whose label and effect depend on the task's state. Awake looks up the task system.
 * Start reads its current main task, subscribes one handler to the accept, commit, finish and
 * failed events, and draws once. OnDestroy removes those handlers. Each redraw goes through
 * UpdateUI, which also stores in m_eOKBtnStat what the OK button will do. The click handlers then
 * send accept, commit or skip requests, start automatic task pathing, or close the panel.
 */
using System.Collections.Generic;
using System.Text;
using bralevan;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// The panel's drawn state always comes from the task system's curMainTaskData, never from the
    /// data carried by an event.
    /// </summary>
    public class TaskMainUI : MonoBehaviour
    {
        /// <summary>
        /// Cap on currency award slots. UpdateUI indexes AwardTextGoArray, AwardTypeIconImageArray
        /// and AwardNumTextArray for every index below this cap, so each of those arrays needs at
        /// least this many elements.
        /// </summary>
        private const int MAX_AWARD_NUM = 3;
        /// <summary>
        /// Cap on difficulty stars. UpdateUI calls GetChild for every index below this cap, so
        /// StarsGroup needs at least this many children.
        /// </summary>
        private const int MAX_DIFFICULTY_NUM = 3;
        private const int MAX_AWARD_ITEM_NUM = 3;

        // text
        public Text TaskNameText;
        public Text TaskGoalText;
        /// <summary>
        /// The three award arrays are parallel and indexed by award slot. Showing or hiding a
        /// slot's icon acts on the image's parent object, not on the image itself.
        /// </summary>
        public Image[] AwardTypeIconImageArray;
        public Text[]  AwardNumTextArray;
        public GameObject[] AwardTextGoArray;
        
        public GameObject AwardItemGroup;
        /// <summary>
        /// Box i shows TaskBase.arrAwardItems[i]. UpdateUI leaves any box whose index is past the
        /// end of that array untouched, so it keeps whatever state it had before.
        /// </summary>
        public IconBox[] IconBoxArray;

        public GameObject StarsGroup;

        public Image TaskImage;
        public Text TaskDescText;
        public Toggle NoTimeToggle;

        public Button OKCompleteButton;
        public Button DirectlyCompleteButton;

        public Text TextInOKButton;
        public GameObject TaskAwardPanel;

        /// <summary>
        /// Copy of curMainTaskData taken on each redraw. The button handlers read this field, so
        /// they act on the task that was last drawn.
        /// </summary>
        private TaskData m_stSingleTaskData;
        /// <summary>
        /// Set only inside UpdateUI, and only when TextInOKButton is assigned.
        /// OnOKCompleteButtonClicked switches on this value to choose its action.
        /// </summary>
        private ENMTaskOKBtnStat m_eOKBtnStat;

        // task system
        ITaskSystem m_kTaskSys = null;
        #region MonoBehaviour functions
        void Awake()
        {
            // Resolved in Awake so that Start can subscribe. If the lookup yields null, Start
            // skips the subscription and UpdateUI tries the lookup again.
            m_kTaskSys = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
        }

        void Start()
        {
            if (null != m_kTaskSys)
            {
                m_stSingleTaskData = m_kTaskSys.curMainTaskData;
                // The same handler is registered on four events. OnDestroy must remove it from the
                // same four; otherwise the task system would keep calling a destroyed component.
                m_kTaskSys.eventOnTaskAccept.RegisterHandler(_OnUpdateTaskUI);
                m_kTaskSys.eventOnTaskCommit.RegisterHandler(_OnUpdateTaskUI);
                m_kTaskSys.eventOnTaskFinish.RegisterHandler(_OnUpdateTaskUI);
                m_kTaskSys.eventOnTaskFailed.RegisterHandler(_OnUpdateTaskUI);
            }

            // Runs even when the task system is missing. In that case UpdateUI changes nothing.
            UpdateUI();
        }

        void OnDestroy()
        {
            if (null != m_kTaskSys)
            {
                m_kTaskSys.eventOnTaskAccept.UnregisterHandler(_OnUpdateTaskUI);
                m_kTaskSys.eventOnTaskCommit.UnregisterHandler(_OnUpdateTaskUI);
                m_kTaskSys.eventOnTaskFinish.UnregisterHandler(_OnUpdateTaskUI);
                m_kTaskSys.eventOnTaskFailed.UnregisterHandler(_OnUpdateTaskUI);
            }
            
            // text
            TaskNameText = null;
            TaskGoalText = null;
            StarsGroup = null;
            TaskImage = null;
            TaskDescText = null;
            NoTimeToggle = null;
            OKCompleteButton = null;
            DirectlyCompleteButton = null;
            TextInOKButton = null;
            TaskAwardPanel = null;

            AwardItemGroup = null;

            // Each array is null-checked before its elements are cleared and before the array
            // itself is dropped.
            if (null != AwardTypeIconImageArray)
            {
                for (int i = 0; i < AwardTypeIconImageArray.Length; i++)
                {
                    AwardTypeIconImageArray[i] = null;
                }
                AwardTypeIconImageArray = null;
            }

            if (null != AwardNumTextArray)
            {
                for (int i = 0; i < AwardNumTextArray.Length; i++)
                {
                    AwardNumTextArray[i] = null;
                }
                AwardNumTextArray = null;
            }

            if (null != AwardTextGoArray)
            {
                for (int i = 0; i < AwardTextGoArray.Length; i++)
                {
                    AwardTextGoArray[i] = null;
                }
                AwardTextGoArray = null;
            }

            if (null != IconBoxArray)
            {
                for (int i = 0; i < IconBoxArray.Length; i++)
                {
                    IconBoxArray[i] = null;
                }
                IconBoxArray = null;
            }
        }

        #endregion

        #region static functions

        /// <summary>
        /// Returns the TaskMainUI component on the open panel. Returns null when the UI service is
        /// missing or the panel is not currently open.
        /// </summary>
        public static TaskMainUI GetTaskMainUI()
        {
            IUISys kUISys = GameKernel.Get(EServiceType.UISys) as IUISys;

            if (kUISys != null)
            {
                GameObject kGo = kUISys.GetUI(UIID.UIID_TaskMainUI);

                if (kGo != null)
                {
                    return kGo.GetComponent<TaskMainUI>();
                }
            }

            return null;
        }
        #endregion
        #region probate functions

        /// <summary>
        /// Only events for a main-class task trigger a redraw; events for any other class are
        /// ignored. The redraw rereads curMainTaskData rather than using the event's data.
        /// </summary>
        void _OnUpdateTaskUI(TaskData data)
        {
            if ((byte)enmTaskClassify.TASK_CLASS_MAIN == data.TaskBase.bTaskClassify) 
                this.UpdateUI();
        }

        /// <summary>
        /// Performs a full redraw. If the task system is still null, it retries the lookup using
        /// the generic Get. When there is no task system or no current main task, nothing is
        /// touched and the previous display stays on screen.
        /// </summary>
        public void UpdateUI()
        {
            if (m_kTaskSys == null)
            {
                m_kTaskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            }

            if (m_kTaskSys != null)
            {
                m_stSingleTaskData = m_kTaskSys.curMainTaskData;

                if (m_stSingleTaskData != null)
                {
                    // review task
                    if (null != TaskNameText)
                    {
                        // The task name is stored compressed and is decoded together with the task
                        // ID.
                        TaskNameText.text = m_kTaskSys.GetCompressedBinString(m_stSingleTaskData.TaskBase.szTaskName, m_stSingleTaskData.TaskBase.iTaskID);
                    }
                    string szTaskGoal;
                    string szTaskCommitDesc;
                    if (null != TaskGoalText)
                    {
                        // For the can-accept, accepted and failed states the goal shows
                        // szTaskDesc. For the wait-commit and commit states it shows
                        // szTaskFinishDesc. Any other state, or a failed translation, leaves the
                        // previous goal text in place.
                        switch ((net.enmTaskStatus)(m_stSingleTaskData.TaskState))
                        {
                            case net.enmTaskStatus.TASK_STATUS_CAN_ACCEPT:
                            case net.enmTaskStatus.TASK_STATUS_ACCEPTED:
                            case net.enmTaskStatus.TASK_STATUS_FAILED:
                                 if (TaskTextUtility.GetInstance().TranslateTaskText(m_kTaskSys.GetCompressedBinString(m_stSingleTaskData.TaskBase.szTaskDesc, m_stSingleTaskData.TaskBase.iTaskID), out szTaskGoal, m_stSingleTaskData.TaskBase.iTaskID))
                                    {
                                        TaskGoalText.text = szTaskGoal;
                                    }
                                    break;
                            case net.enmTaskStatus.TASK_STATUS_WAIT_COMMIT:
                            case net.enmTaskStatus.TASK_STATUS_COMMIT:
                                 if (TaskTextUtility.GetInstance().TranslateTaskText(m_kTaskSys.GetCompressedBinString(m_stSingleTaskData.TaskBase.szTaskFinishDesc, m_stSingleTaskData.TaskBase.iTaskID), out szTaskCommitDesc, m_stSingleTaskData.TaskBase.iTaskID))
                                 {
                                     TaskGoalText.text = szTaskCommitDesc;
                                 }
                                break;
                            default:
                                break;
                        }
                    }

                    // get award info
                    List<AwardValue> m_szAwardList = m_kTaskSys.GetTaskAwardList(m_stSingleTaskData.TaskBase.iTaskID);

                    // count is the smaller of the award count and three. For example, five awards
                    // fill three slots. A single award fills slot 0, and the loop below hides
                    // slots 1 and 2.
                    int count = m_szAwardList.Count >= MAX_AWARD_NUM ? MAX_AWARD_NUM : m_szAwardList.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        ENMAwardType type = m_szAwardList[i].type;

                        if (null != AwardTextGoArray[i])
                            AwardTextGoArray[i].SetActive(true);

                        if (null != AwardTypeIconImageArray[i])
                        {
                            AwardTypeIconImageArray[i].transform.parent.gameObject.SetActive(true);
                            Sprite sp = TaskUtility.GetTaskAwardIcon(type);
                            if (sp != null)
                            {
                                AwardTypeIconImageArray[i].sprite = sp;
                                AwardTypeIconImageArray[i].SetNativeSize();
                            }
                        }

                        if (null != AwardNumTextArray[i])
                        {
                            // Silver and bound silver amounts are formatted through GetSilverStr.
                            // Every other award type shows its raw number.
                            if (type == ENMAwardType.AWARD_TYPE_SILVER ||
                                type == ENMAwardType.AWARD_TYPE_BINDSILVER)
                            {
                                AwardNumTextArray[i].text = TextUtility.GetSilverStr(m_szAwardList[i].iNum);
                            }
                            else
                            {
                                AwardNumTextArray[i].text = m_szAwardList[i].iNum.ToString();
                            }
                        }
                    }

                    // close other
                    for (int i = count; i < MAX_AWARD_NUM; ++i)
                    {
                        // Hides the unused slots from count up to the cap, so awards left over
                        // from a previously drawn task disappear.
                        if (null != AwardTextGoArray[i])
                            AwardTextGoArray[i].SetActive(false);

                        if (null != AwardTypeIconImageArray[i])
                            AwardTypeIconImageArray[i].transform.parent.gameObject.SetActive(false);
                    }

                    if (IconBoxArray != null)
                    {
                        var len = IconBoxArray.Length;
                        for (int i = 0; i < len; ++i)
                        {
                            // Box indices beyond arrAwardItems are skipped entirely; they are
                            // neither shown nor hidden.
                            if (i < m_stSingleTaskData.TaskBase.arrAwardItems.Length)
                            {
                                uint id = (uint)m_stSingleTaskData.TaskBase.arrAwardItems[i].iItemNo;
                                IconBox iconBox = IconBoxArray[i];
                                // The props service is fetched on every loop pass. If the service
                                // or the box is null, the box is left unchanged.
                                IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                                
                                if ((gamePropsSys != null) && (iconBox != null))
                                {
                                    // An item number of 0 marks an empty award entry, so its box
                                    // is hidden.
                                    if (id == 0)
                                    {
                                        iconBox.gameObject.SetActive(false);
                                        continue;
                                    }

                                    // The number is first tried as a props ID and then as a VID.
                                    // If both lookups return null, the box is hidden.
                                    GameProps props = gamePropsSys.BuildGameProps(id);
                                    if (props == null)
                                    {
                                        props = gamePropsSys.BuildGamePropsByVID(id);
                                    }
                                    
                                    if (props == null)
                                    {
                                        iconBox.gameObject.SetActive(false);
                                    }
                                    else
                                    {
                                        //special check
                                        if (props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
                                        {
                                            GamePropsEquip equip = (props as GamePropsEquip);
                                            SceneActor hero = GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHero();
                                            net.ENMGender heroGender = (net.ENMGender)hero.Attribute.GetByteAttribute((int)EActorAttribDef.EACT_Sex);

                                            // An equipment reward is shown only when its base info
                                            // Gender equals the hero's sex attribute or equals 3.
                                            // A failed cast to GamePropsEquip or missing base info
                                            // also hides the box.
                                            if (equip == null || equip.m_kEquipBaseInfo == null
                                                || ((equip.m_kEquipBaseInfo.Gender != (byte)heroGender)
                                                    && (equip.m_kEquipBaseInfo.Gender != 3)))
                                            {
                                                iconBox.gameObject.SetActive(false);
                                                continue;
                                            }
                                        }
                                        
                                        // The stack count is taken from the award entry, not from
                                        // the built props.
                                        props.Count = m_stSingleTaskData.TaskBase.arrAwardItems[i].iItemNum;
                                        iconBox.SetProps(props, 71);
                                        iconBox.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                                        iconBox.gameObject.SetActive(true);
                                    }
                                }
                            }
                        }
                    }
                                        

                    if (null != StarsGroup)
                    {
                        // get show stars count
                        count = (m_stSingleTaskData.TaskBase.bDifficulty < MAX_DIFFICULTY_NUM) ? (int)m_stSingleTaskData.TaskBase.bDifficulty : MAX_DIFFICULTY_NUM;

                        // show
                        for (int i = 0; i < count; ++i)
                        {
                            Transform trans = StarsGroup.transform.GetChild(i);
                            if (null != trans)
                                trans.gameObject.SetActive(true);
                        }

                        // close
                        for (int i = count; i < MAX_DIFFICULTY_NUM; ++i)
                        {
                            Transform trans = StarsGroup.transform.GetChild(i);
                            if (null != trans)
                                trans.gameObject.SetActive(false);
                        }
                    }

                    // release task npc head icon
                    UI_Utl.LoadNpcPortrait(m_stSingleTaskData.TaskBase.uiReleaseNpcNo, TaskImage);
                    
                    // task desc
                    if (null != TaskDescText)
                    {
                        TaskDescText.text = m_kTaskSys.GetCompressedBinString(m_stSingleTaskData.TaskBase.szTaskPlayDesc, m_stSingleTaskData.TaskBase.iTaskID);
                    }

                    // no time
                    if (null != NoTimeToggle)
                        NoTimeToggle.isOn = false;

                    // OKButton status
                    if (null != TextInOKButton)
                    {
                        // The checks run in this order. First, a zero result from IsTaskCanAccept
                        // gives Goto when bNeedTalkToNPC is 1 and Accept otherwise. Next, the
                        // commit state gives Goto or Commit by the same flag. Next, the
                        // wait-commit state always gives Goto. Every other case gives OK, which
                        // only closes the panel.
                        if ((int)(m_kTaskSys.IsTaskCanAccept(m_stSingleTaskData.TaskBase.iTaskID)) == 0)
                        {
                            switch (m_stSingleTaskData.TaskBase.bNeedTalkToNPC)
                            {
                                case 1:
                                    m_eOKBtnStat = ENMTaskOKBtnStat.Goto;
                                    TextInOKButton.text = "前 往";
                                    break;
                                default:
                                    m_eOKBtnStat = ENMTaskOKBtnStat.Accept;
                                    TextInOKButton.text = "接 受";
                                    break;
                            }
                        }
                        else if (m_stSingleTaskData.TaskState == (byte)net.enmTaskStatus.TASK_STATUS_COMMIT)
                        {
                            switch (m_stSingleTaskData.TaskBase.bNeedTalkToNPC)
                            {
                                case 1:
                                    m_eOKBtnStat = ENMTaskOKBtnStat.Goto;
                                    TextInOKButton.text = "前 往";
                                    break;
                                default:
                                    m_eOKBtnStat = ENMTaskOKBtnStat.Commit;
                                    TextInOKButton.text = "完 成";
                                    break;
                            }
                        }
                        else if (m_stSingleTaskData.TaskState == (byte)net.enmTaskStatus.TASK_STATUS_WAIT_COMMIT)
                        {
                            m_eOKBtnStat = ENMTaskOKBtnStat.Goto;
                            TextInOKButton.text = "前 往";
                        }
                        else
                        {
                            m_eOKBtnStat = ENMTaskOKBtnStat.OK;
                            TextInOKButton.text = "確 定";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Swaps which completion button is visible: the direct-complete button when checked, the
        /// normal OK button when unchecked.
        /// </summary>
        public void OnNoTimeToggleValueChanged(bool check)
        {
            if (check)
            {
                if (null != OKCompleteButton)
                    OKCompleteButton.gameObject.SetActive(false);
                if (null != DirectlyCompleteButton)
                    DirectlyCompleteButton.gameObject.SetActive(true);
            }
            else
            {
                if (null != OKCompleteButton)
                    OKCompleteButton.gameObject.SetActive(true);
                if (null != DirectlyCompleteButton)
                    DirectlyCompleteButton.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Accept sends a request to the releasing NPC, and Commit sends one to the commit NPC.
        /// Goto starts automatic pathing for the task and then closes the panel. OK only closes the
        /// panel.
        /// </summary>
        public void OnOKCompleteButtonClicked()
        {
            switch (m_eOKBtnStat)
            {
                case ENMTaskOKBtnStat.Accept:
                    TaskMsgSender.RequestAcceptTask(m_stSingleTaskData.TaskBase.uiReleaseNpcNo, m_stSingleTaskData.TaskBase.iTaskID);
                    break;

                case ENMTaskOKBtnStat.Commit:
                    TaskMsgSender.RequestCommitTask(m_stSingleTaskData.TaskBase.uiCommitNpcNo, m_stSingleTaskData.TaskBase.iTaskID, 0, null);
                    break;

                case ENMTaskOKBtnStat.Goto:
                    AutoTaskMgr.Instance.AutoTask(m_stSingleTaskData.TaskBase.iTaskID);
                    IUISys sys = GameKernel.Get(EServiceType.UISys) as IUISys;
                    sys.DestroyUI(UIID.UIID_TaskMainUI);
                    break;

                case ENMTaskOKBtnStat.OK:
                    IUISys sys1 = GameKernel.Get(EServiceType.UISys) as IUISys;
                    sys1.DestroyUI(UIID.UIID_TaskMainUI);
                    break;
            }
        }

        public void OnDirectlyCompleteButtonClicked()
        {
            // Counts the props with ID 110022 in the prop bag and compares that count with
            // iNeedMianZuoNum. If the count is high enough, the skip request is sent at once.
            // Otherwise the player is asked to confirm paying money instead.
            PackBag bag = (GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            int HaveMianZuoNum = bag.GetPropsNumByPropsID(110022);
            if (HaveMianZuoNum >= m_stSingleTaskData.TaskBase.iNeedMianZuoNum)
            {
                TaskMsgSender.RequestMianZuoTask(m_stSingleTaskData.TaskBase.iTaskID);
            }
            else
            {
                StringBuilder strBuilder = new StringBuilder("免做權杖不足，使用");
                // Reads the first two deduction entries. Entries with money type 0 are left out.
                // Each kept entry appends its amount followed by its money-type name, and a
                // joining word is placed before the second entry.
                for (int i = 0; i < 2; i++)
                {
                    var money = m_stSingleTaskData.TaskBase.arrMianZuoDeductMoney[i];
                    byte moneyType = money.MoneyType;
                    if (moneyType != 0)
                    {
                        if (i > 0)                        
                            strBuilder.Append("加");                        
                        strBuilder.Append(money.MoneyNum);
                        strBuilder.Append(TaskUtility.GetMoneyTypeName((TaskMoneyDef)moneyType));
                    }                   
                }            
                strBuilder.Append("直接完成該任務？");


                IUISys sys = GameKernel.Get(EServiceType.UISys) as IUISys;
                // An OK/Cancel box. Only the OK path has a callback, which sends the same skip
                // request; Cancel does nothing.
                sys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strBuilder.ToString(), true, MianZuoMsgboxOKCallback, null, null, null, false, true, 30);
            }
           
        }

        /// <summary>
        /// Sends the skip request for the task last drawn without checking the prop count again.
        /// </summary>
        private void MianZuoMsgboxOKCallback(object para)
        {
            TaskMsgSender.RequestMianZuoTask(m_stSingleTaskData.TaskBase.iTaskID);
        }

        /// <summary>
        /// Closes the panel through the UI service, doing nothing if the service is missing.
        /// </summary>
        public void OnClosePanel()
        {
            IUISys sys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (sys != null)
            {
                sys.DestroyUI(UIID.UIID_TaskMainUI);
            }
        }

        //private function
        private void ClearMainTaskUI()
        {
            // review
            if (null != TaskNameText)
                TaskNameText.text = string.Empty;
            if (null != TaskGoalText)
                TaskGoalText.text = string.Empty;

            // other
            for (int i = 0; i < MAX_AWARD_NUM; ++i)
            {
                if (null != AwardTextGoArray[i])
                    AwardTextGoArray[i].SetActive(false);
            }

            if (AwardItemGroup != null)
            {
                // Walks every child of AwardItemGroup, not just the first few. It clears the ones
                // that carry an IconBox and hides all of them.
                foreach(Transform trans in AwardItemGroup.transform)
                {
                    var iconBox = trans.GetComponent<IconBox>();

                    if (iconBox != null)
                    {
                        iconBox.Clear();
                    }
                    trans.gameObject.SetActive(false);
                }
            }

            if (null != StarsGroup)
            {
                // Hides every child of StarsGroup, whereas UpdateUI touches only the first three.
                foreach (Transform trans in StarsGroup.transform)
                {
                    trans.gameObject.SetActive(false);
                }

            }

            // task desc
            if (null != TaskDescText)
                TaskDescText.text = string.Empty;

            // no time
            if (null != NoTimeToggle)
                NoTimeToggle.isOn = false;
        }
        #endregion
    }

}
