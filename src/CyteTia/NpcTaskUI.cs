/*
 * Runs the task panel inside the NPC dialog. OnShowNpcTaskPanel loads a task's data by ID and
 * fills in the name and dialogue text. It then sets up the buttons, reward text and reward icons
 * for the given state, and resizes the text area one frame later. A coroutine counts down once per
 * second; when it reaches zero while counting is allowed, it runs the panel's default action:
 * accept, commit or confirm. Story start and end events, subscribed only while the NPC dialog is
 * open, pause and resume that countdown. Accept and commit send requests built from the stored NPC
 * number, task ID and chosen reward index.
 */
namespace CyteTia
{
    using DG.Tweening;
    using net;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using static TaskGuide;
    using UnityEngine;
    using UnityEngine.UI;
    using CyteTia.Framework;

    /// <summary>
    /// Holds the last task shown (m_iTaskID, m_stTaskData, m_eState). Every button handler reads
    /// that state, so OnShowNpcTaskPanel must run before any of them.
    /// </summary>
    public class NpcTaskUI : MonoBehaviour
    {
        /// <summary>
        /// Countdown length in seconds. The coroutine decrements the timer once per second, so the
        /// default action fires on the seventh tick, when the timer reads zero.
        /// </summary>
        private const int COUNT_DOWN_TIME = 6;
       
        public Text TaskNameText;
        public Text MainText;
        public UnityEngine.UI.Mask MainTextMask;
        public RectTransform MainTextScrollPanelRectTrans;
        public Text AwardText;
        public Text AwardStaticText;
        public Button AcceptButton;
        public Button CommitButton;
        public Text NoButtonCountDownText;
        public Image ScrollImage;
        /// <summary>
        /// Looping nudge animation on ScrollImage. It is built in Start, then restarted or rewound
        /// by the resize step depending on whether the text overflows.
        /// </summary>
        private Tweener m_ScrollTweener;
        /// <summary>
        /// Resting Y of ScrollImage, read in Start before the tween moves it; the tween runs from
        /// here to 10 units lower.
        /// </summary>
        private float m_fOrigScrollImageAnchoredY;
        public GameObject AwardDescPanel;
        public GridLayoutGroup IconGroupGrid;
        public IconBox[] IconBoxArray;
        public GameObject AwardPanelGO;
        public GameObject SelectAwardPanelGO;
        public Text[] CountDownTextArray;
        public Text[] AlwaysCountDownTextArray;
        public ScrollRect SelfScrollRect;
        /// <summary>
        /// Scroll content position captured in Awake. Each resize writes it back so new text starts
        /// at the top. A zero value is treated as "not set" and skipped.
        /// </summary>
        private Vector2 m_SelfScrollContentPos;
        /// <summary>
        /// Grid position under AwardPanelGO, saved so the grid can be put back after it has been
        /// moved onto SelectAwardPanelGO.
        /// </summary>
        private Vector3 m_IconGroupPos;
        private Vector3 m_AwardDescPos;
        private uint m_uiNpcNo;
        private int m_iTaskID;
        private TaskData m_stTaskData;
        private TaskActionInfo.eTaskState m_eState;
        /// <summary>
        /// Index into IconBoxArray of the chosen reward; -1 means nothing is chosen. Commit refuses
        /// to send for selectable-reward tasks while it is negative.
        /// </summary>
        private int m_iSelectIndex;
        [HideInInspector]
        public bool m_bTaskCloseFlag;
        /// <summary>
        /// Gates the countdown action and shows or hides CountDownTextArray. Story events, the task
        /// state and the task function ID all change it.
        /// </summary>
        private bool m_bNeedCountdown = true;
        /// <summary>
        /// Seconds left. The coroutine decrements it without a floor, so it can go below zero.
        /// Every new task display resets it to COUNT_DOWN_TIME.
        /// </summary>
        private float m_fCountDownTime;
        /// <summary>
        /// Raised with the task ID after reward data has been laid out.
        /// </summary>
        public static event Action<int> eventOnShowAward;

        /// <summary>
        /// Raised with the reward-selection guide area whenever a reward icon is clicked through
        /// OnCLickAwardItem.
        /// </summary>
        public static event TaskGuideResponseEvent eventOnClickAwardItem;

        /// <summary>
        /// Subscribes to UI open and destroy so the story hooks follow the NPC dialog's lifetime.
        /// It also captures the starting layout values that later steps restore.
        /// </summary>
        private void Awake()
        {
            Singleton<UISys>.Instance.UIOpenEventHander.RegisterHandler(new UISys.UIOpenDelegate(this._UIFakeStart));
            Singleton<UISys>.Instance.UIDestroyEventHander.RegisterHandler(new UISys.UIDestroyDelegate(this._UIFakeDestroy));
            bool gotContentPos = false;
            if (SelfScrollRect != null)
            {
                RectTransform content = SelfScrollRect.content;
                if (content != null)
                {
                    m_SelfScrollContentPos = content.anchoredPosition;
                    gotContentPos = true;
                }
            }
            if (!gotContentPos)
            {
                // Fallback used when no scroll content exists to read from. It keeps the stored
                // position non-zero, so the resize step still applies it.
                m_SelfScrollContentPos = new Vector2(-166f, 34.8f);
            }
            if (IconGroupGrid != null)
            {
                m_IconGroupPos = IconGroupGrid.transform.localPosition;
            }
        }

        /// <summary>
        /// Reads the image's resting Y here rather than in Awake. The tween is then built moving 10
        /// units down over one second, looping forever with Restart. Rewind sends it back to the
        /// start and pauses it until the text turns out to need scrolling.
        /// </summary>
        private void Start()
        {
            if (ScrollImage != null)
            {
                m_fOrigScrollImageAnchoredY = ScrollImage.rectTransform.anchoredPosition.y;
                m_ScrollTweener = ScrollImage.rectTransform.DOAnchorPosY(m_fOrigScrollImageAnchoredY - 10f, 1f, false);
                m_ScrollTweener.SetLoops(-1, LoopType.Restart);
                m_ScrollTweener.Rewind(true);
            }
        }

        /// <summary>
        /// Filters UI open events to the NPC dialog only. StopCountDown and ContinueCountDown are
        /// tied to story start and end, so a story playing over the dialog holds off the automatic
        /// action.
        /// </summary>
        private void _UIFakeStart(UIID uiid)
        {
            if (uiid == UIID.UIID_NPCDialog)
            {
                IStorySys service = GameKernel.Get<IStorySys>(EServiceType.StorySys);
                if (service != null)
                {
                    service.eventOnStoryStart.RegisterHandler(new StoryStateChange(this.StopCountDown));
                    service.eventOnStoryEnd.RegisterHandler(new StoryStateChange(this.ContinueCountDown));
                }
            }
        }

        /// <summary>
        /// Runs on each activation. It resets the timer and starts a fresh countdown coroutine;
        /// Unity stops coroutines when the object is disabled.
        /// </summary>
        private void OnEnable()
        {
            m_fCountDownTime = COUNT_DOWN_TIME;
            base.StartCoroutine(this.NpcTaskCountDown());
        }

        /// <summary>
        /// Stores the NPC number sent with accept and commit requests and compared against the
        /// task's commit NPC in OnClickOK.
        /// </summary>
        public void Init(uint uiNpcNo)
        {
            m_uiNpcNo = uiNpcNo;
        }

        /// <summary>
        /// Removes the UI event handlers registered in Awake and drops the references to scene
        /// objects and array elements.
        /// </summary>
        private void OnDestroy()
        {
            Singleton<UISys>.Instance.UIOpenEventHander.UnregisterHandler(new UISys.UIOpenDelegate(this._UIFakeStart));
            Singleton<UISys>.Instance.UIDestroyEventHander.UnregisterHandler(new UISys.UIDestroyDelegate(this._UIFakeDestroy));
            TaskNameText = null;
            MainText = null;
            MainTextMask = null;
            MainTextScrollPanelRectTrans = null;
            AwardText = null;
            AwardStaticText = null;
            AcceptButton = null;
            CommitButton = null;
            NoButtonCountDownText = null;
            ScrollImage = null;
            AwardDescPanel = null;
            IconGroupGrid = null;
            AwardPanelGO = null;
            SelectAwardPanelGO = null;
            SelfScrollRect = null;
            if (IconBoxArray != null)
            {
                for (int i = 0; i < IconBoxArray.Length; i++)
                {
                    IconBoxArray[i] = null;
                }
                IconBoxArray = null;
            }
            if (CountDownTextArray != null)
            {
                for (int j = 0; j < CountDownTextArray.Length; j++)
                {
                    CountDownTextArray[j] = null;
                }
                CountDownTextArray = null;
            }
            if (AlwaysCountDownTextArray != null)
            {
                for (int k = 0; k < AlwaysCountDownTextArray.Length; k++)
                {
                    AlwaysCountDownTextArray[k] = null;
                }
                AlwaysCountDownTextArray = null;
            }
        }

        /// <summary>
        /// When the NPC dialog closes, optionally hands the task to AutoTaskMgr. It then removes
        /// the story handlers added in _UIFakeStart. m_stTaskData must already be set if
        /// m_bTaskCloseFlag is true.
        /// </summary>
        private void _UIFakeDestroy(UIID uiid)
        {
            if (uiid == UIID.UIID_NPCDialog)
            {
                if (m_bTaskCloseFlag)
                {
                    AutoTaskMgr.Instance.AutoTask(m_stTaskData.TaskBase.iTaskID);
                }
                IStorySys service = GameKernel.Get<IStorySys>(EServiceType.StorySys);
                if (service != null)
                {
                    service.eventOnStoryStart.UnregisterHandler(new StoryStateChange(this.StopCountDown));
                    service.eventOnStoryEnd.UnregisterHandler(new StoryStateChange(this.ContinueCountDown));
                }
            }
        }

        /// <summary>
        /// Looks the panel up through the UI system. It returns null if the NPC dialog is not
        /// loaded, the child path is missing, or no NpcTaskUI sits on that child.
        /// </summary>
        public static NpcTaskUI GetNpcTaskUI()
        {
            GameObject uI = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_NPCDialog);
            if (uI != null)
            {
                Transform transform = uI.transform.Find("ConversationPanel/TaskPanel");
                if (transform != null)
                {
                    return transform.GetComponent<NpcTaskUI>();
                }
            }
            return null;
        }

        public void StopCountDown()
        {
            m_bNeedCountdown = false;
        }

        public void ContinueCountDown()
        {
            m_bNeedCountdown = true;
        }

        /// <summary>
        /// Example with the timer at 6: ticks show 6, 5, 4, 3, 2, 1, 0, and on the 0 tick
        /// OnClickTaskPanel runs if counting is allowed. Each later tick finds the timer at or
        /// below zero and runs it again while counting is allowed. When counting is off the timer
        /// still drops, so resuming after zero acts on the next tick.
        /// </summary>
        private IEnumerator NpcTaskCountDown()
        {
            while (true)
            {
                // Truncates toward zero; negative values are ignored by _SetCountDownText, so the
                // texts keep showing 0.
                this._SetCountDownText((int)m_fCountDownTime);
                if ((m_fCountDownTime <= 0f) && m_bNeedCountdown)
                {
                    this.OnClickTaskPanel();
                }
                m_fCountDownTime--;
                yield return new WaitForSeconds(1f);
            }
        }

        /// <summary>
        /// Writes the same number into two groups of texts. CountDownTextArray is shown only while
        /// counting is enabled, so it hides when a story or state pauses the countdown.
        /// AlwaysCountDownTextArray is always shown. Negative numbers leave both groups untouched.
        /// </summary>
        private void _SetCountDownText(int num)
        {
            if ((CountDownTextArray != null) && (num >= 0))
            {
                int length = CountDownTextArray.Length;
                for (int i = 0; i < length; i++)
                {
                    Text text = CountDownTextArray[i];
                    if (text != null)
                    {
                        text.text = num.ToString();
                        text.gameObject.SetActive(this.m_bNeedCountdown);
                    }
                }
            }
            if ((AlwaysCountDownTextArray != null) && (num >= 0))
            {
                int alwaysLength = AlwaysCountDownTextArray.Length;
                for (int j = 0; j < alwaysLength; j++)
                {
                    Text alwaysText = AlwaysCountDownTextArray[j];
                    if (alwaysText != null)
                    {
                        alwaysText.text = num.ToString();
                        alwaysText.gameObject.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for showing a task. If the task system is missing or has no data for the ID,
        /// nothing changes, including the stored task. iTaskValue is cast straight to the task
        /// state enum.
        /// </summary>
        public void OnShowNpcTaskPanel(int iTaskID, int iTaskValue)
        {
            ITaskSystem service = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
            if (service != null)
            {
                TaskData data;
                if (service.GetTaskDataByID(iTaskID, out data))
                {
                    TaskActionInfo.eTaskState state = (TaskActionInfo.eTaskState)iTaskValue;
                    m_iTaskID = iTaskID;
                    m_stTaskData = data;
                    m_eState = state;
                    if (TaskNameText != null)
                    {
                        // Text fields in task data are fetched through GetCompressedBinString
                        // together with the task ID rather than used directly.
                        TaskNameText.text = service.GetCompressedBinString(data.TaskBase.szTaskName, iTaskID);
                    }
                    if (MainText != null)
                    {
                        string szTaskFinishDialogue = string.Empty;
                        switch (state)
                        {
                            case TaskActionInfo.eTaskState.Acceptable:
                                szTaskFinishDialogue = service.GetCompressedBinString(data.TaskBase.szTaskPlayDesc, iTaskID);
                                break;

                            // Unfinished tasks with type 1 show the finish dialogue; other types
                            // show the play description.
                            case TaskActionInfo.eTaskState.Unfinished:
                                if (data.TaskBase.bTaskType == 1)
                                {
                                    szTaskFinishDialogue = service.GetCompressedBinString(data.TaskBase.szTaskFinishDialogue, iTaskID);
                                    break;
                                }
                                szTaskFinishDialogue = service.GetCompressedBinString(data.TaskBase.szTaskPlayDesc, iTaskID);
                                break;

                            case TaskActionInfo.eTaskState.Finished:
                                {
                                    string finishDialogue = service.GetCompressedBinString(data.TaskBase.szTaskFinishDialogue, iTaskID);
                                    // Null or empty finish dialogue falls back to a fixed message
                                    // so the text area is never blank for a finished task.
                                    if ((finishDialogue == null) || (finishDialogue.Length == 0))
                                    {
                                        szTaskFinishDialogue = "恭喜你已完成任務！";
                                    }
                                    else
                                    {
                                        szTaskFinishDialogue = finishDialogue;
                                    }
                                    break;
                                }
                        }
                        MainText.text = szTaskFinishDialogue;
                    }
                    // The layout work waits a frame so MainText's line count reflects the new
                    // string. Buttons and rewards are set right away, and _ShowAwardData reads the
                    // task and state fields assigned above.
                    base.StartCoroutine(this._ResizeTaskArea());
                    this._ShowBtnByStat(data, state);
                    this._ShowAwardData(data);
                    m_fCountDownTime = COUNT_DOWN_TIME;
                }
            }
        }

        /// <summary>
        /// Yields one frame and then resizes. Reading cachedTextGenerator in the same frame as
        /// setting the text could see the previous string's layout.
        /// </summary>
        private IEnumerator _ResizeTaskArea()
        {
            yield return null;
            this._ResizeTaskAreaInNextFrame();
        }

        /// <summary>
        /// Skips everything unless the desc panel, mask and main text all exist. It resets the
        /// scroll, then picks a layout by whether award items exist.
        /// </summary>
        private void _ResizeTaskAreaInNextFrame()
        {
            if (((AwardDescPanel != null) && (MainTextMask != null)) && (MainText != null))
            {
                if (((SelfScrollRect != null) && (m_SelfScrollContentPos != Vector2.zero)) && (SelfScrollRect.content != null))
                {
                    SelfScrollRect.content.anchoredPosition = m_SelfScrollContentPos;
                }
                // Line threshold before scrolling is needed. Example: with award items the mask is
                // 63 high and allows 2 lines, so a 3-line dialogue turns on scrolling. Without
                // items the mask grows to 94 and allows 3 lines.
                int num = 2;
                if (TaskUtility.IfHasAwardItem(m_stTaskData))
                {
                    AwardDescPanel.transform.localPosition = new Vector3(0f, 28f);
                    MainTextMask.rectTransform.sizeDelta = new Vector2(MainTextMask.rectTransform.sizeDelta.x, 63f);
                    num = 2;
                }
                else
                {
                    AwardDescPanel.transform.localPosition = new Vector3(0f, -30f);
                    MainTextMask.rectTransform.sizeDelta = new Vector2(MainTextMask.rectTransform.sizeDelta.x, 94f);
                    num = 3;
                }
                // lineCount comes from the layout produced in the frame that _ResizeTaskArea
                // waited through.
                bool needScroll = MainText.cachedTextGenerator.lineCount > num;
                if (SelfScrollRect != null)
                {
                    SelfScrollRect.enabled = needScroll;
                }
                if (ScrollImage != null)
                {
                    ScrollImage.gameObject.SetActive(needScroll);
                    if (m_ScrollTweener != null)
                    {
                        if (needScroll)
                        {
                            // Restart replays the hint animation from the resting position; Rewind
                            // returns it there and pauses.
                            m_ScrollTweener.Restart(true);
                        }
                        else
                        {
                            m_ScrollTweener.Rewind(true);
                        }
                    }
                }
                if (MainTextScrollPanelRectTrans != null)
                {
                    // Grows the scroll panel by however much the text is taller than the mask.
                    // Example: panel 200, mask 63 and text 120 give a scroll panel height of 257.
                    float height = base.GetComponent<RectTransform>().rect.height;
                    float panelHeight = (height - MainTextMask.rectTransform.rect.height) + MainText.rectTransform.rect.height;
                    MainTextScrollPanelRectTrans.sizeDelta = new Vector2(MainTextScrollPanelRectTrans.sizeDelta.x, panelHeight);
                }
            }
        }

        /// <summary>
        /// Shows the accept or commit button for the state and sets whether the countdown may fire.
        /// Unfinished never auto-fires. Finished auto-fires except when the task's function ID is
        /// 2. States other than these three leave the buttons as they were but still reset the
        /// timer.
        /// </summary>
        private void _ShowBtnByStat(TaskData data, TaskActionInfo.eTaskState stat)
        {
            TaskActionInfo.eTaskState state = stat;
            switch (state)
            {
                case TaskActionInfo.eTaskState.Acceptable:
                    if (AcceptButton != null)
                    {
                        AcceptButton.gameObject.SetActive(true);
                    }
                    if (CommitButton != null)
                    {
                        CommitButton.gameObject.SetActive(false);
                    }
                    m_bNeedCountdown = true;
                    break;

                case TaskActionInfo.eTaskState.Unfinished:
                    if (AcceptButton != null)
                    {
                        AcceptButton.gameObject.SetActive(false);
                    }
                    if (CommitButton != null)
                    {
                        CommitButton.gameObject.SetActive(true);
                        // Both branches disable commit; only tasks whose type is not 1 are also
                        // greyed. The Finished case below ungreys those same tasks.
                        if (data.TaskBase.bTaskType == 1)
                        {
                            CommitButton.interactable = false;
                        }
                        else
                        {
                            UI_Utl.SetButtonGrey(CommitButton.gameObject, true, null);
                            CommitButton.interactable = false;
                        }
                    }
                    m_bNeedCountdown = false;
                    break;

                case TaskActionInfo.eTaskState.Finished:
                    if (AcceptButton != null)
                    {
                        AcceptButton.gameObject.SetActive(false);
                    }
                    if (CommitButton != null)
                    {
                        CommitButton.gameObject.SetActive(true);
                        if (data.TaskBase.bTaskType == 1)
                        {
                            CommitButton.interactable = true;
                        }
                        else
                        {
                            UI_Utl.SetButtonGrey(CommitButton.gameObject, false, null);
                            CommitButton.interactable = true;
                        }
                    }
                    m_bNeedCountdown = true;
                    // Reads m_stTaskData rather than the data parameter. OnShowNpcTaskPanel
                    // assigns both to the same object before calling here.
                    if (m_stTaskData.TaskBase.iTaskFuncID == 2)
                    {
                        m_bNeedCountdown = false;
                    }
                    break;
            }
            // The timer is reset here and again in OnShowNpcTaskPanel, and the number shown at
            // once so the previous value does not linger.
            m_fCountDownTime = COUNT_DOWN_TIME;
            this._SetCountDownText(COUNT_DOWN_TIME);
        }

        /// <summary>
        /// Builds the reward text, chooses between the selection layout and the plain layout, and
        /// fills one icon box per award item. When the task has no award, it hides the label, text
        /// and every box instead.
        /// </summary>
        private void _ShowAwardData(TaskData data)
        {
            if (TaskUtility.IfHasAward(data))
            {
                if (AwardStaticText != null)
                {
                    AwardStaticText.gameObject.SetActive(true);
                }
                List<AwardValue> taskAwardList = ((ITaskSystem)GameKernel.Get(EServiceType.TaskSystem)).GetTaskAwardList(data.TaskBase.iTaskID);
                int count = taskAwardList.Count;
                StringBuilder builder = new StringBuilder();
                // Optional award description that prefixes the list. Each entry is padded with
                // four spaces so entries sit on one line.
                string newUiacceptCommitText = ((ITaskSystem)GameKernel.Get(EServiceType.TaskSystem)).GetCompressedBinString(data.TaskBase.szAwardTextDesc, data.TaskBase.iTaskID);
                if ((newUiacceptCommitText != null) && (newUiacceptCommitText.Length != 0))
                {
                    builder.Append(newUiacceptCommitText + "    ");
                }
                for (int i = 0; i < count; i++)
                {
                    if (taskAwardList[i].type != ENMAwardType.AWARD_TYPE_NONE)
                    {
                        string numText = string.Empty;
                        // Both silver award types go through GetSilverStr; other types print the
                        // raw number.
                        if ((taskAwardList[i].type == ENMAwardType.AWARD_TYPE_SILVER) || (taskAwardList[i].type == ENMAwardType.AWARD_TYPE_BINDSILVER))
                        {
                            numText = TextUtility.GetSilverStr(taskAwardList[i].iNum);
                        }
                        else
                        {
                            numText = taskAwardList[i].iNum.ToString();
                        }
                        builder.AppendFormat("{0}: {1}    ", taskAwardList[i].szType, numText);
                    }
                }
                if (AwardText != null)
                {
                    AwardText.text = builder.ToString();
                }
                // Selection layout applies only to selectable-award tasks that are Finished, or
                // Unfinished with task type 1. Function ID 2 opens the equip job display instead
                // of the selection panel.
                if (((m_stTaskData != null) && (m_stTaskData.TaskBase.bIsSelectableAward == 1)) && ((m_eState == TaskActionInfo.eTaskState.Finished) || ((m_eState == TaskActionInfo.eTaskState.Unfinished) && (m_stTaskData.TaskBase.bTaskType == 1))))
                {
                    if (SelectAwardPanelGO != null)
                    {
                        if (m_stTaskData.TaskBase.iTaskFuncID == 2)
                        {
                            IEquipJobDisplaySystem system = GameKernel.Get<IEquipJobDisplaySystem>(EServiceType.EquipJobDisplaySystem);
                            if (system != null)
                            {
                                system.Display(true);
                            }
                        }
                        else
                        {
                            SelectAwardPanelGO.SetActive(true);
                            if (IconGroupGrid != null)
                            {
                                // The grid is reparented onto the selection panel and centred. The
                                // else branch moves it back under AwardPanelGO at the position
                                // saved in Awake.
                                IconGroupGrid.transform.SetParent(SelectAwardPanelGO.transform, false);
                                IconGroupGrid.transform.localPosition = new Vector3(0f, -8f, 0f);
                                IconGroupGrid.childAlignment = TextAnchor.MiddleCenter;
                                IconGroupGrid.spacing = new Vector2(8f, 0f);
                            }
                        }
                    }
                }
                else
                {
                    if (SelectAwardPanelGO != null)
                    {
                        SelectAwardPanelGO.SetActive(false);
                    }
                    if ((IconGroupGrid != null) && (AwardPanelGO != null))
                    {
                        IconGroupGrid.transform.SetParent(AwardPanelGO.transform, false);
                        IconGroupGrid.transform.localPosition = m_IconGroupPos;
                        IconGroupGrid.childAlignment = TextAnchor.MiddleLeft;
                        IconGroupGrid.spacing = Vector2.zero;
                    }
                }
                if (IconBoxArray != null)
                {
                    // Clears any earlier choice before the auto-selection below runs. Boxes whose
                    // index is at or past the length of arrAwardItems are not touched here.
                    this.m_iSelectIndex = -1;
                    count = IconBoxArray.Length;
                    for (int j = 0; j < count; j++)
                    {
                        if (j < data.TaskBase.arrAwardItems.Length)
                        {
                            int iItemNo = data.TaskBase.arrAwardItems[j].iItemNo;
                            IconBox iconBox = IconBoxArray[j];
                            IGamePropsSys propsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                            if ((propsSys != null) && (iconBox != null))
                            {
                                if (iItemNo == 0)
                                {
                                    iconBox.gameObject.SetActive(false);
                                }
                                else
                                {
                                    // Tries the item number as a props number first, then as a
                                    // VID. An item number of 0, or neither lookup succeeding,
                                    // hides the box.
                                    GameProps props = propsSys.BuildGameProps((uint)iItemNo);
                                    if (props == null)
                                    {
                                        props = propsSys.BuildGamePropsByVID((uint)iItemNo);
                                    }
                                    if (props == null)
                                    {
                                        iconBox.gameObject.SetActive(false);
                                    }
                                    else
                                    {
                                        if (props.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
                                        {
                                            GamePropsEquip equip = props as GamePropsEquip;
                                            SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
                                            ENMGender heroGender = (ENMGender)hero.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER);
                                            // Equipment is shown only when its base info exists
                                            // and its gender equals the hero's gender byte or is
                                            // 3. Anything else hides the box and skips the rest of
                                            // this item.
                                            if (((equip == null) || (equip.m_kEquipBaseInfo == null)) || ((equip.m_kEquipBaseInfo.Gender != (byte)heroGender) && (equip.m_kEquipBaseInfo.Gender != 3)))
                                            {
                                                iconBox.gameObject.SetActive(false);
                                                continue;
                                            }
                                        }
                                        props.Count = data.TaskBase.arrAwardItems[j].iItemNum;
                                        iconBox.SetProps(props, 0x47);
                                        // Only Finished selectable tasks let clicks choose a
                                        // reward and show the name label. Every other case sets
                                        // clicks to show tips and clears the selected look.
                                        if (((m_stTaskData != null) && (m_stTaskData.TaskBase.bIsSelectableAward == 1)) && (m_eState == TaskActionInfo.eTaskState.Finished))
                                        {
                                            iconBox.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;
                                            // Auto-selects items that CheckIfSelect matches. If
                                            // several match, each is clicked in turn and
                                            // m_iSelectIndex ends on the last match.
                                            if (this.CheckIfSelect(props, j))
                                            {
                                                this.OnCLickAwardItem(j);
                                            }
                                            Transform transform = iconBox.transform.Find("ItemNameText");
                                            if (transform != null)
                                            {
                                                transform.gameObject.SetActive(true);
                                                transform.GetComponent<Text>().text = this.GetItemNameText(props);
                                            }
                                        }
                                        else
                                        {
                                            iconBox.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                                            iconBox.Selected = false;
                                            Transform nameTextTransform = iconBox.transform.Find("ItemNameText");
                                            if (nameTextTransform != null)
                                            {
                                                nameTextTransform.gameObject.SetActive(false);
                                            }
                                        }
                                        iconBox.gameObject.SetActive(true);
                                    }
                                }
                            }
                        }
                    }
                }
                if (NpcTaskUI.eventOnShowAward != null)
                {
                    NpcTaskUI.eventOnShowAward(this.m_iTaskID);
                }
            }
            else
            {
                if (AwardStaticText != null)
                {
                    AwardStaticText.gameObject.SetActive(false);
                }
                if (AwardText != null)
                {
                    AwardText.text = string.Empty;
                }
                if (IconBoxArray != null)
                {
                    int boxCount = IconBoxArray.Length;
                    for (int k = 0; k < boxCount; k++)
                    {
                        IconBox box = IconBoxArray[k];
                        if (box != null)
                        {
                            box.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a reward fits the hero. Equipment in wear positions 2 and 6 matches on
        /// job type. Other equipment matches on attack or defence attribute against the hero's
        /// weapon-derived job. Goods match on job byte. Any other type matches only at index 0.
        /// </summary>
        private bool CheckIfSelect(GameProps props, int index)
        {
            bool shouldSelect = false;
            switch (props.PropsType)
            {
                case EnmItemType.ITEM_TYPE_EQUIP:
                    {
                        GamePropsEquip equip = props as GamePropsEquip;
                        if (equip != null)
                        {
                            EnmActorJobType heroJobTypeByWeapon = ActorUtility.GetHeroJobTypeByWeapon();
                            if ((equip.m_kEquipBaseInfo.WearPos == 2) || (equip.m_kEquipBaseInfo.WearPos == 6))
                            {
                                EnmActorJobType jobType = ActorUtility.GetJobType(equip.m_kEquipBaseInfo.Job);
                                // Both job types must be known; a NONE on either side never
                                // matches.
                                if (((heroJobTypeByWeapon != EnmActorJobType.ENM_ACTOR_JOB_TYPE_NONE) && (jobType != EnmActorJobType.ENM_ACTOR_JOB_TYPE_NONE)) && (jobType == heroJobTypeByWeapon))
                                {
                                    shouldSelect = true;
                                }
                            }
                            else
                            {
                                switch (((ePropsAttribute)equip.m_kEquipBaseInfo.Attribute))
                                {
                                    case ePropsAttribute.PhysicsAttack:
                                    case ePropsAttribute.PhysicsAttackBlood:
                                        switch (heroJobTypeByWeapon)
                                        {
                                            case EnmActorJobType.ENM_ACTOR_JOB_TYPE_DADAO:
                                            case EnmActorJobType.ENM_ACTOR_JOB_TYPE_GONGJIAN:
                                            case EnmActorJobType.ENM_ACTOR_JOB_TYPE_YINQIANG:
                                            // A hero with no weapon-derived job is treated like
                                            // the physical jobs, so physical attack gear is
                                            // selected for it.
                                            case EnmActorJobType.ENM_ACTOR_JOB_TYPE_NONE:
                                                shouldSelect = true;
                                                break;
                                        }
                                        break;

                                    case ePropsAttribute.MagicAttack:
                                    case ePropsAttribute.MagicAttackBlood:
                                        if ((heroJobTypeByWeapon == EnmActorJobType.ENM_ACTOR_JOB_TYPE_SHANZI) || (heroJobTypeByWeapon == EnmActorJobType.ENM_ACTOR_JOB_TYPE_ZHONGJIAN))
                                        {
                                            shouldSelect = true;
                                        }
                                        break;

                                    // Defence gear is selected for every job.
                                    case ePropsAttribute.PhysicsMagicDeffense:
                                    case ePropsAttribute.PhysicsDeffenseBlood:
                                        shouldSelect = true;
                                        break;
                                }
                            }
                        }
                        break;
                    }
                case EnmItemType.ITEM_TYPE_GOODS:
                    {
                        GamePropsItem item = props as GamePropsItem;
                        if (item != null)
                        {
                            EnmActorJobType heroJobType = ActorUtility.GetHeroJobTypeByWeapon();
                            if (item.m_kGoodsBaseInfo.Job == ((byte)heroJobType))
                            {
                                shouldSelect = true;
                            }
                        }
                        break;
                    }
                default:
                    // Example: for a non-equipment, non-goods reward list, only the first box is
                    // auto-selected.
                    if (index == 0)
                    {
                        shouldSelect = true;
                    }
                    break;
            }
            return shouldSelect;
        }

        /// <summary>
        /// Builds the label under a selectable icon. Wear position 2 uses the weapon-type job name.
        /// Wear position 6 maps job values 2 to 6 to fixed labels. Other equipment maps attribute
        /// pairs (1/5, 2/6, 3/7, 4/8) to four labels. Goods use the job name when their job is
        /// non-zero and a fixed label otherwise. Anything unmatched gives an empty string.
        /// </summary>
        private string GetItemNameText(GameProps props)
        {
            string str = string.Empty;
            switch (props.PropsType)
            {
                case EnmItemType.ITEM_TYPE_EQUIP:
                    {
                        GamePropsEquip equip = props as GamePropsEquip;
                        if (equip != null)
                        {
                            if (equip.m_kEquipBaseInfo.WearPos == 2)
                            {
                                str = ActorUtility.GetJobNameByWeaponType(equip.m_kEquipBaseInfo.Job);
                            }
                            else if (equip.m_kEquipBaseInfo.WearPos == 6)
                            {
                                switch (equip.m_kEquipBaseInfo.Job)
                                {
                                    case 2:
                                        str = "霸刀副手";
                                        break;

                                    case 3:
                                        str = "羽扇副手";
                                        break;

                                    case 4:
                                        str = "重劍副手";
                                        break;

                                    case 5:
                                        str = "弓箭副手";
                                        break;

                                    case 6:
                                        str = "銀槍副手";
                                        break;
                                }
                            }
                            else
                            {
                                switch (equip.m_kEquipBaseInfo.Attribute)
                                {
                                    case 1:
                                    case 5:
                                        str = "物攻";
                                        break;

                                    case 2:
                                    case 6:
                                        str = "法攻";
                                        break;

                                    case 3:
                                    case 7:
                                        str = "物防";
                                        break;

                                    case 4:
                                    case 8:
                                        str = "法防";
                                        break;
                                }
                            }
                        }
                        return str;
                    }
                case EnmItemType.ITEM_TYPE_GOODS:
                    {
                        GamePropsItem item = props as GamePropsItem;
                        if (item != null)
                        {
                            if (item.m_kGoodsBaseInfo.Job != 0)
                            {
                                str = ActorUtility.GetJobNameByWeaponType(item.m_kGoodsBaseInfo.Job);
                            }
                            else
                            {
                                str = "道具";
                            }
                        }
                        return str;
                    }
            }
            return str;
        }

        /// <summary>
        /// Selects the reward at index and forwards a synthetic click to its box. Out-of-range
        /// indexes and a missing array are ignored. The selectable flag is read from m_stTaskData
        /// without a null check, so a task must have been shown first.
        /// </summary>
        public void OnCLickAwardItem(int index)
        {
            if (this.IconBoxArray != null)
            {
                if ((index < 0) || (index >= this.IconBoxArray.Length))
                {
                    return;
                }
                // Resets every box's click mode before handling the new click, so a box previously
                // switched to tips goes back to selecting in the Finished state.
                if (this.m_stTaskData.TaskBase.bIsSelectableAward == 1)
                {
                    foreach (IconBox box in this.IconBoxArray)
                    {
                        if (box != null)
                        {
                            if (this.m_eState == TaskActionInfo.eTaskState.Finished)
                            {
                                box.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;
                            }
                            else
                            {
                                box.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                            }
                        }
                    }
                }
                IconBox selectedBox = this.IconBoxArray[index];
                if (selectedBox != null)
                {
                    // Clicking the already chosen box turns this click into a tip display rather
                    // than a reselect. The index stays recorded either way.
                    if (this.m_iSelectIndex == index)
                    {
                        selectedBox.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                    }
                    this.m_iSelectIndex = index;
                    // Passes a null event; the box's click handler must accept that.
                    selectedBox.OnPointerClick(null);
                }
                if (NpcTaskUI.eventOnClickAwardItem != null)
                {
                    NpcTaskUI.eventOnClickAwardItem(GuideArea.GUIDE_AREA_SELECT_TASK_REWARD);
                }
            }
        }

        /// <summary>
        /// Sends the accept request only when the task system reports the task can be accepted.
        /// After that, unless the state and the NPC's marker agree (Acceptable with CAN_ACCEPT, or
        /// Finished with CAN_COMMIT), a type-1 task whose description names the releasing NPC
        /// switches straight to the Unfinished view.
        /// </summary>
        public void OnClickAccpetnBtn()
        {
            ITaskSystem service = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
            if (service != null)
            {
                if (service.IsTaskCanAccept(this.m_iTaskID) == ENMTaskCannotAcceptReason.CanAccept)
                {
                    TaskMsgSender.RequestAcceptTask(this.m_uiNpcNo, this.m_iTaskID);
                }
                NpcTaskManager.ENMNpcTaskState npcTaskStateByNo = NpcTaskManager.GetInstance().GetNpcTaskStateByNo(this.m_uiNpcNo);
                if ((this.m_eState != TaskActionInfo.eTaskState.Acceptable) || (npcTaskStateByNo != NpcTaskManager.ENMNpcTaskState.CAN_ACCEPT))
                {
                    if ((this.m_eState != TaskActionInfo.eTaskState.Finished) || (npcTaskStateByNo != NpcTaskManager.ENMNpcTaskState.CAN_COMMIT))
                    {
                        NPCDialog npcDialog = NPCDialog.GetNpcDialog();
                        uint npcNoInText;
                        // GetNpcNoInText parses an NPC number out of the task description. The
                        // switch happens only if parsing succeeds and the number equals the task's
                        // release NPC.
                        if (((npcDialog != null) && (this.m_stTaskData.TaskBase.bTaskType == 1)) && (TaskTextUtility.GetInstance().GetNpcNoInText(service.GetCompressedBinString(this.m_stTaskData.TaskBase.szTaskDesc, this.m_iTaskID), out npcNoInText, 0) && (npcNoInText == this.m_stTaskData.TaskBase.uiReleaseNpcNo)))
                        {
                            npcDialog.DirectlyUpdateNpcTaskUI(TaskActionInfo.eTaskState.Unfinished);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tasks with classify value 5 close the NPC dialog and open the emperor task UI instead of
        /// committing.
        /// </summary>
        public void OnClickCommitBtn()
        {
            if ((this.m_stTaskData != null) && (this.m_stTaskData.TaskBase.bTaskClassify == 5))
            {
                NPCDialog npcDialog = NPCDialog.GetNpcDialog();
                if (npcDialog != null)
                {
                    npcDialog.CloseDlg();
                }
                ((IUISys)GameKernel.Get(EServiceType.UISys)).ReqLoadUI(UIID.UIID_EmperorTaskUI, null, null, UILayer.UILayer_Illegal, null, null);
            }
            else
            {
                // One-slot choice array. For non-selectable tasks it stays at index 0 with a count
                // of 0.
                int[] itmChooseIdx = new int[1];
                int bitmCount = 0;
                if ((this.m_stTaskData != null) && (this.m_stTaskData.TaskBase.bIsSelectableAward == 1))
                {
                    if (this.m_iSelectIndex >= 0)
                    {
                        itmChooseIdx[0] = this.m_iSelectIndex;
                        bitmCount = 1;
                    }
                    else
                    {
                        ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).ShowGameText(ENMGameTextID.TEXTID_TASK_NO_CHOOSE_AWARD);
                        // Selectable-reward tasks with no choice show a prompt and send nothing.
                        return;
                    }
                }
                TaskMsgSender.RequestCommitTask(this.m_uiNpcNo, this.m_iTaskID, bitmCount, itmChooseIdx);
            }
        }

        /// <summary>
        /// Handles the confirm action. Talking to the task's commit NPC while Unfinished, when that
        /// NPC is marked CAN_COMMIT, moves the view to Finished. Every other case closes the dialog
        /// through TaskCloseDlg. Nothing happens without an NPC dialog or task system.
        /// </summary>
        public void OnClickOK()
        {
            NPCDialog npcDialog = NPCDialog.GetNpcDialog();
            if (npcDialog != null)
            {
                ITaskSystem service = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
                if (service != null)
                {
                    if (this.m_uiNpcNo == this.m_stTaskData.TaskBase.uiCommitNpcNo)
                    {
                        NpcTaskManager.ENMNpcTaskState npcTaskStateByNo = NpcTaskManager.GetInstance().GetNpcTaskStateByNo(this.m_uiNpcNo);
                        if ((this.m_eState == TaskActionInfo.eTaskState.Unfinished) && (npcTaskStateByNo == NpcTaskManager.ENMNpcTaskState.CAN_COMMIT))
                        {
                            npcDialog.DirectlyUpdateNpcTaskUI(TaskActionInfo.eTaskState.Finished);
                        }
                        else
                        {
                            npcDialog.TaskCloseDlg();
                        }
                    }
                    else
                    {
                        npcDialog.TaskCloseDlg();
                    }
                }
            }
        }

        /// <summary>
        /// Resets the panel to an empty state: texts cleared, every child of the grid cleared and
        /// hidden, buttons and the selection panel hidden. The desc panel goes back to the
        /// award-items position used by the resize step.
        /// </summary>
        public void ClearNpcTaskPanel()
        {
            if (MainText != null)
            {
                MainText.text = string.Empty;
            }
            if (AwardText != null)
            {
                AwardText.text = string.Empty;
            }
            if (IconGroupGrid != null)
            {
                foreach (Transform transform in IconGroupGrid.transform)
                {
                    IconBox component = transform.GetComponent<IconBox>();
                    if (component != null)
                    {
                        component.Clear(false);
                    }
                    transform.gameObject.SetActive(false);
                }
            }
            if (CommitButton != null)
            {
                CommitButton.gameObject.SetActive(false);
            }
            if (AcceptButton != null)
            {
                AcceptButton.gameObject.SetActive(false);
            }
            if (SelectAwardPanelGO != null)
            {
                SelectAwardPanelGO.SetActive(false);
            }
            if (AwardDescPanel != null)
            {
                AwardDescPanel.transform.localPosition = new Vector3(0f, 28f);
            }
        }

        /// <summary>
        /// Default action, shared by a panel click and the countdown reaching zero. Priority is
        /// accept if its button is showing, then commit if showing and enabled, otherwise confirm.
        /// AcceptButton and CommitButton are used without null checks here.
        /// </summary>
        public void OnClickTaskPanel()
        {
            this._SetCountDownText((int)m_fCountDownTime);
            // activeInHierarchy is false when any parent is inactive, so a button under a hidden
            // parent does not count as showing.
            if (AcceptButton.gameObject.activeInHierarchy)
            {
                this.OnClickAccpetnBtn();
            }
            else if (CommitButton.gameObject.activeInHierarchy && CommitButton.interactable)
            {
                this.OnClickCommitBtn();
            }
            else
            {
                this.OnClickOK();
            }
        }
    }
}
