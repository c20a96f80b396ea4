/*
 * Drives one row of a task list: it shows a TaskData's name, progress count, description and
 * gradient colours, sizes the row to its text, and sends clicks on the row to the matching game
 * system. Init stores the data and calls UpdateUI, which fills the content through _SetContent and
 * then measures with GetHeight and applies the result in _SetHeight. _SetHeight also adds or
 * removes a flying-particle effect and raises OnResizeHeight so the owning list can redo its
 * layout. CreateCommitFlag clones a template flag and prepares a looping tween, which _SetContent
 * shows or rewinds depending on the task state. OnClickTaskItem clears other highlights through
 * TaskListPanelUI, then dispatches by function ID, task state, type or classification, and falls
 * back to a Lua hook and then AutoTaskMgr.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// The serialized references are wired in the inspector, and each one is null-checked before
    /// use, so a missing text, image or layout element only skips that part of the update.
    /// </summary>
    public class TaskListItemUI : MonoBehaviour
    {
        public Text TaskNameText;
        public Text TaskDescText;
        public LayoutElement ItemEle;
        public Image BkgImage;

        //任务状态标志预制体（带动态效果）
        public GameObject OrigCommitFlagItem;
        /// <summary>
        /// Set by CreateCommitFlag to the first Image found under the cloned flag, with inactive
        /// children included; _SetContent shows or hides its GameObject by task state.
        /// </summary>
        [HideInInspector]
        public Image CommitFlagImage;
        /// <summary>
        /// LayoutElement of the cloned flag. _SetHeight keeps its preferred height equal to the
        /// row's, and OnDestroy destroys the clone, because it is placed under the template's
        /// parent rather than under this object.
        /// </summary>
        private LayoutElement CommitItemEle;

        /// <summary>
        /// Gradient top and bottom colours written into taskNameGraColor. The doing pair is used
        /// for can-accept, accepted and failed states, and the commit pair for wait-commit; any
        /// other state keeps whichever colours were set last.
        /// </summary>
        [Header("正在做的任务名称显示颜色")]
        public Color m_doingTopColor;
        public Color m_doingBottomColor;
        [Header("已完成的任务名称显示颜色")]
        public Color m_commitTopColor;
        public Color m_commitBottomColor;
        /// <summary>
        /// Added twice, once above and once below, to the measured text heights in GetHeight.
        /// </summary>
        public float m_fPadding;
        public UiEffect.GradientColor taskNameGraColor;

        #region 特效

        /// <summary>
        /// Assigned in _OnParticalAttached once the particle prefab arrives. It is null before that
        /// and again after _SetHeight destroys the effect.
        /// </summary>
        private UIFlyParticle m_effectParticle;
        // 完成闪光UI的Tweener对象
        public DG.Tweening.Tweener m_FinishFlagTweener;
        /// <summary>
        /// Starting anchored X of the flag image, read in CreateCommitFlag before the tween is
        /// built so the tween swings between this value and 10 units to its left; 50 is only the
        /// value held before that read.
        /// </summary>
        private float m_fOrigAnchoredX = 50;

        //是否加载了当前任务列表项的浮动文字粒子效果
        private bool m_bIfUseParticleEffect = false;

        #endregion

        /// <summary>
        /// Null until Init runs. UpdateUI returns early while it is null, but OnClickTaskItem reads
        /// TaskBase directly, so Init must have been called before the row can be clicked.
        /// </summary>
        private TaskData m_stTaskData;
        public TaskData taskData
        {
            get
            {
                return m_stTaskData;
            }
        }

        /// <summary>
        /// Raised at the end of every _SetHeight with the new total height, even when the height
        /// did not change.
        /// </summary>
        public event System.Action<float> OnResizeHeight;

        /// <summary>
        /// Sprite names looked up in the MainUI permanent atlas by SetHighlight: true selects the
        /// highlight name and false the normal one.
        /// </summary>
        string m_strHighlightSptName = "ui_task_highlight_RGB";
        string m_strNormalSptName = "ui_task_bkg_RGB";

        /// <summary>
        /// Destroys the cloned commit flag, which lives under the template's parent and not under
        /// this row, and then drops the component references.
        /// </summary>
        void OnDestroy()
        {
            if (CommitItemEle != null)
            {
                UnityEngine.Object.Destroy(CommitItemEle.gameObject);
            }
            TaskNameText = null;
            TaskDescText = null;
            ItemEle = null;
            BkgImage = null;
            OrigCommitFlagItem = null;
            CommitFlagImage = null;
            CommitItemEle = null;
            taskNameGraColor = null;
        }

        /// <summary>
        /// 创建带有动态效果的任务状态标志。
        /// </summary>
        public void CreateCommitFlag()
        {
            // Without a template no clone is made, but a CommitFlagImage that is already set is
            // still used to rebuild the tween below.
            if (OrigCommitFlagItem != null)
            {
                Transform parent = OrigCommitFlagItem.transform.parent;
                GameObject item = UnityEngine.Object.Instantiate(OrigCommitFlagItem.gameObject) as GameObject;
                if (item != null)
                {
                    item.SetActive(true);
                    // SetParent with the default worldPositionStays keeps world placement, so
                    // position and scale are reset afterwards to sit at the parent's origin at
                    // unit size.
                    item.transform.SetParent(parent);
                    item.transform.localPosition = Vector3.zero;
                    item.transform.localScale = Vector3.one;
                    // 获得标志项的所有子物体Image组件
                    Image[] imgs = item.GetComponentsInChildren<Image>(true);
                    if (imgs != null && imgs.Length > 0)
                    {
                        // Only the first Image in hierarchy order is kept, which is the clone's
                        // root if the root has an Image.
                        CommitFlagImage = imgs[0];
                    }
                    CommitItemEle = item.GetComponent<LayoutElement>();
                }
            }
            if (CommitFlagImage != null)
            {
                m_fOrigAnchoredX = CommitFlagImage.rectTransform.anchoredPosition.x;
                // The previous tween is rewound before it is replaced so that its target returns
                // to where that tween started.
                if (m_FinishFlagTweener != null)
                {
                    m_FinishFlagTweener.Rewind(true);
                }
                // Moves the flag 10 units left over 0.75 seconds, and SetLoops(-1, Yoyo) makes it
                // swing back and forth without end; for example, a start X of 50 goes 50 → 40 → 50
                // and repeats.
                m_FinishFlagTweener = CommitFlagImage.rectTransform.DOAnchorPosX(m_fOrigAnchoredX - 10f, 0.75f, false);
                m_FinishFlagTweener.SetLoops(-1, LoopType.Yoyo);
                // Rewind returns the tween to its start and pauses it, so the flag stays still
                // until it is replayed; _SetContent asks the panel to restart the commit tweens
                // when a task reaches state 3.
                m_FinishFlagTweener.Rewind(true);
            }
        }

        /// <summary>
        /// Keeps the reference to the data object and redraws at once; call UpdateUI again whenever
        /// that object changes.
        /// </summary>
        public void Init(TaskData data)
        {
            m_stTaskData = data;

            UpdateUI();
        }

        /// <summary>
        /// Content is set before measuring because GetHeight reads the preferredHeight of the texts
        /// that were just filled in.
        /// </summary>
        public void UpdateUI()
        {
            if (m_stTaskData == null)
                return;

            _SetContent();

            _SetHeight(GetHeight());
        }

        /// <summary>
        /// Only swaps the background sprite; passing false puts back the normal sprite.
        /// </summary>
        public void SetHighlight( bool check )
        {
            if ( BkgImage != null )
            {
                string highlightSptName = check ? m_strHighlightSptName : m_strNormalSptName;

                BkgImage.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.MainUI, highlightSptName);

            }
        }

        /// <summary>
        ///     日常运营活动任务，点击按钮 
        /// </summary>
        public void OnClickTaskItem()
        {
            // 添加任务框高亮
            TaskListPanelUI taskListPanel = TaskListPanelUI.GetTaskListPanelUI();
            // Other rows are cleared first so that only this row stays highlighted; if no panel is
            // found, older highlights remain.
            if(taskListPanel != null )
            {
                taskListPanel.ClearHighlight();
            }

            SetHighlight(true);

            // Without the UI system the click ends here, after the highlight and before any task
            // action.
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys == null)
                return;

            //特殊事件 美人请音乐
            if ( m_stTaskData.TaskBase.iTaskFuncID == 3024)
            {
                // For function ID 3024 the click requests the voice room change in the accepted
                // state or commits the task while it waits to commit; other states do nothing. In
                // every case the general dispatch below is skipped.
                IVoiceSystem voiceSystem = (IVoiceSystem)GameKernel.Get(EServiceType.VoiceSystem);
                switch ((net.enmTaskStatus)m_stTaskData.TaskState)
                {
                    case net.enmTaskStatus.TASK_STATUS_ACCEPTED:
                        voiceSystem.RequestChangeVoiceRoom(net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY);
                        break;
                    case net.enmTaskStatus.TASK_STATUS_WAIT_COMMIT:
                        // Commits using the task's own commit NPC number, while the CutStatuary
                        // and CutFlag commits further down pass 0.
                        TaskMsgSender.RequestCommitTask(m_stTaskData.TaskBase.uiCommitNpcNo, m_stTaskData.TaskBase.iTaskID, 0, null);
                        break;
                }
                return;
            }

            if (m_stTaskData.TaskBase.iTaskID == 3065)
            {
                // Task ID 3065 is first offered to the Lua function YlmCallSysFunc under
                // YlmFamilyElephantSystem.TryProcessTaskClick. A true result ends the click; a
                // false result lets the normal dispatch continue.
                var isProcessed = LuaScriptMgr.Instance.InvokeFunc<bool, String, string, int>("YlmCallSysFunc", false, "YlmFamilyElephantSystem", "TryProcessTaskClick", m_stTaskData.TaskBase.iTaskID);
                if(isProcessed)
                {
                    return;
                }
            }

            // Set by any branch that hands the click to the generic path at the end, which tries
            // Lua YlmTaskSystem.ClickTaskItem and then input detection with auto-tasking.
            bool isElseAction = false;

            // Dispatch goes by task state, then by function ID, and at last by classification in
            // the wait-commit state or by task type in the accepted state; every other state goes
            // straight to the generic path.
            switch((net.enmTaskStatus)m_stTaskData.TaskState)
            {
                case net.enmTaskStatus.TASK_STATUS_WAIT_COMMIT:
                    switch ((eTaskFuncID)m_stTaskData.TaskBase.iTaskFuncID)
                    {
                        //家族种植任务，跳转到家族场景
                        case eTaskFuncID.PlantSeries:
                        case eTaskFuncID.PlantGather:
                        {
                            // Inside the family manor the generic path does the work, and outside
                            // it the player is sent into the manor through the planting activity;
                            // without a family system nothing happens.
                            IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                            if (familySys != null)
                            {
                                //如果当前已经在家族场景中，执行操作；否则自动跳转到家族场景
                                if (familySys.inManor)
                                {
                                    isElseAction = true;
                                }
                                else
                                {
                                    FamilyActItemUI.EnterManorByActID(enmFamilyActID.ZhongZhi);
                                }
                            }
                            break;
                        }
                        //家族桃发任务
                        case eTaskFuncID.TaoFa:
                        uiSys.ReqLoadUI(UIID.UIID_TaoFaLingUI, null, null, UILayer.UILayer_Illegal, null, null);
                            break;
                        //家族种植特产任务，跳转到家族场景
                        case eTaskFuncID.PlantSpecial:
                            {
                                // Uses the same manor check as planting, and the special plant
                                // task also enters the manor through the planting activity ID.
                                IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                                if (familySys != null)
                                {
                                    //如果当前已经在家族场景中，执行操作；否则自动跳转到家族场景
                                    if (familySys.inManor)
                                    {
                                        isElseAction = true;
                                    }
                                    else
                                    {
                                        FamilyActItemUI.EnterManorByActID(enmFamilyActID.ZhongZhi);
                                    }
                                }
                                break;
                            }
                        //家族养马任务，跳转到家族场景
                        case eTaskFuncID.YangMa:
                            {
                                IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                                if (familySys != null)
                                {
                                    //如果当前已经在家族场景中，执行操作；否则自动跳转到家族场景
                                    if (familySys.inManor)
                                    {
                                        isElseAction = true;
                                    }
                                    else
                                    {
                                        // YangMa enters the manor through its own activity ID
                                        // rather than the planting one.
                                        FamilyActItemUI.EnterManorByActID(enmFamilyActID.YangMa);
                                    }
                                }
                                break;
                            }
                        //家族桃林任务，跳转到家族场景
                        case eTaskFuncID.TaoNi:
                            {
                                IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                                if (familySys != null)
                                {
                                    //如果当前已经在家族场景中，执行操作；否则自动跳转到家族场景
                                    if (familySys.inManor)
                                    {
                                        isElseAction = true;
                                    }
                                    else
                                    {
                                        // TaoNi has its own activity ID. It is handled only in the
                                        // wait-commit state; in the accepted state it falls
                                        // through to the task-type dispatch.
                                        FamilyActItemUI.EnterManorByActID(enmFamilyActID.TaoNi);
                                    }
                                }
                                break;
                            }
                        //家族砍雕像和祭旗，直接提交任务
                        case eTaskFuncID.CutStatuary:
                            case eTaskFuncID.CutFlag:
                            {
                                // Both cut tasks commit straight away, with commit NPC 0 and no
                                // callback.
                                TaskMsgSender.RequestCommitTask(0, m_stTaskData.TaskBase.iTaskID, 0, null);
                            }
                        break;
                        default:
                            // Function IDs not listed above fall back to the task classification:
                            // emperor and travel open their own UIs, and any other classification
                            // goes to the generic path.
                            switch ((bralevan.TaskClassify)m_stTaskData.TaskBase.bTaskClassify)
                            {
                                case bralevan.TaskClassify.TASK_CLASSIFY_EMPEROR:
                                    uiSys.ReqLoadUI(UIID.UIID_EmperorTaskUI, null, null, UILayer.UILayer_Illegal, null, null);
                                    break;
                                case bralevan.TaskClassify.TASK_CLASSIFY_TRAVEL:
                                    uiSys.ReqLoadUI(UIID.UIID_TravelTaskUI, null, null, UILayer.UILayer_Illegal, null, null);
                                    break;
                                //剩余冥界幻境、暗布斯波岛，鬼王试炼、羽山、御魂、轮回之境、愚公移山打开具体UI
                                default:
                                    isElseAction = true;
                                    break;
                            }
                            break;
                    }
                    break;
                case net.enmTaskStatus.TASK_STATUS_ACCEPTED:
                    switch ((eTaskFuncID)m_stTaskData.TaskBase.iTaskFuncID)
                    {
                        //皇榜引导覆盖层
                        case eTaskFuncID.AcceptHuangBang:
                            uiSys.ReqLoadUI(UIID.UIID_EmperorTaskUI, null, null, UILayer.UILayer_Illegal, null, null);
                            break;
                        //跑环任务引导覆盖层
                        case eTaskFuncID.AcceptTravelTask:
                            // The last argument is handed back to _OnActivityUILoaded as the
                            // button ID; for example, 3 here makes the activity UI open button 3
                            // once it has loaded. The cases below pass 8, 9, 1, 10 and 12 in the
                            // same way.
                            uiSys.ReqLoadUI(UIID.UIID_ACTIVITYUI, null, null, UILayer.UILayer_Illegal, _OnActivityUILoaded, 3);
                            break;
                        //衙门偷猪任务引导覆盖层
                        case eTaskFuncID.AcceptStealPig:
                            uiSys.ReqLoadUI(UIID.UIID_ACTIVITYUI, null, null, UILayer.UILayer_Illegal, _OnActivityUILoaded, 8);
                            break;
                        //衙门跑环任务引导覆盖层
                        case eTaskFuncID.AcceptZhanLongMai:
                            uiSys.ReqLoadUI(UIID.UIID_ACTIVITYUI, null, null, UILayer.UILayer_Illegal, _OnActivityUILoaded, 9);
                            break;
                        //天机阁任务引导覆盖层
                        case eTaskFuncID.AcceptCountryConvey:
                            uiSys.ReqLoadUI(UIID.UIID_ACTIVITYUI, null, null, UILayer.UILayer_Illegal, _OnActivityUILoaded, 1);
                            break;
                        //群贤阁任务引导覆盖层
                        case eTaskFuncID.AcceptJiMao:
                            uiSys.ReqLoadUI(UIID.UIID_ACTIVITYUI, null, null, UILayer.UILayer_Illegal, _OnActivityUILoaded, 10);
                            break;
                        //探境任务
                        case eTaskFuncID.AcceptTouJing:
                            uiSys.ReqLoadUI(UIID.UIID_ACTIVITYUI, null, null, UILayer.UILayer_Illegal, _OnActivityUILoaded, 12);
                            break;
                        //家族种植任务，跳转到家族场景
                        case eTaskFuncID.PlantSeries:
                        case eTaskFuncID.PlantGather:
                        {
                            // In the accepted state the manor check uses the building manager's
                            // inManor, and a missing manager also does nothing. Outside the manor
                            // it calls the activity button handler rather than entering the manor
                            // directly as the wait-commit branch does.
                            IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                            if (familySys != null)
                            {
                                var build = familySys.GetFamilyBuildingMgr();
                                if (build != null)
                                {
                                    //如果当前已经在家族场景中，执行操作；否则自动跳转到家族场景
                                    if (build.inManor)
                                    {
                                        isElseAction = true;
                                    }
                                    else
                                    {
                                        FamilyActItemUI.OnClickFamilyActBtn(enmFamilyActID.ZhongZhi);
                                    }
                                }
                            }
                        }
                        break;
                        //家族桃发任务
                        case eTaskFuncID.TaoFa:
                            uiSys.ReqLoadUI(UIID.UIID_TaoFaLingUI, null, null, UILayer.UILayer_Illegal, null, null);
                            break;
                        //家族种植特产任务，跳转到家族场景
                        case eTaskFuncID.PlantSpecial:
                        {
                            IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                            if (familySys != null)
                            {
                                var build = familySys.GetFamilyBuildingMgr();
                                if (build != null)
                                {
                                    //如果当前已经在家族场景中，执行操作；否则自动跳转到家族场景
                                    if (build.inManor)
                                    {
                                        isElseAction = true;
                                    }
                                    else
                                    {
                                        FamilyActItemUI.OnClickFamilyActBtn(enmFamilyActID.ZhongZhi);
                                    }
                                }
                            }
                        }
                        break;
                        //家族养马任务，跳转到家族场景
                        case eTaskFuncID.YangMa:
                        {
                            IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                            if(familySys != null)
                            {
                                var build = familySys.GetFamilyBuildingMgr();
                                if (build != null)
                                {
                                    //如果当前已经在家族场景中，执行操作；否则自动跳转到家族场景
                                    if (build.inManor)
                                    {
                                        isElseAction = true;
                                    }
                                    else
                                    {
                                        FamilyActItemUI.OnClickFamilyActBtn(enmFamilyActID.YangMa);
                                    }
                                }
                            }
                        }
                        break;
                        //家族砍旗任务
                        case eTaskFuncID.CutFlag:
                        {
                            // An accepted cut-flag task only shows a text message; the commit
                            // happens in the wait-commit branch.
                            GameTextManager.Instance.ShowGameText(ENMGameTextID.TEXTID_FAMILY_CUT_FLAG_TASK);
                            break;
                        }
                        default:
                            // The remaining accepted tasks are dispatched by task type.
                            switch ((bralevan.TaskType)m_stTaskData.TaskBase.bTaskType)
                            {
                                //面板-活动打开具体UI
                                case bralevan.TaskType.TASK_TYPE_ARRIVE_LEVEL:
                                    // Opens the activity UI with no load callback, so no specific
                                    // button is selected.
                                    uiSys.ReqLoadUI(UIID.UIID_ACTIVITYUI, null, null, UILayer.UILayer_Illegal, null, null);
                                    break;
                                case bralevan.TaskType.TASK_TYPE_FINNISH_GIVEN_FUBEN:
                                {
                                    var pworlID = m_stTaskData.TaskBase.iFinishDungeonID;
                                    // Opens the dungeon UI for the dungeon ID the task must
                                    // finish.
                                    DungeonManager.OpenDungonUIByPWorldType(pworlID);
                                    break;
                                }
                                case bralevan.TaskType.TASK_TYPE_DUNGEON:
                                {
                                    //云游副本任务开启自动战斗
                                    IAISys ais = GameKernel.Get<IAISys>(EServiceType.AISys);
                                    // Turns on automatic dungeon combat for the player; nothing
                                    // happens if the AI system is missing.
                                    if (ais != null)
                                        ais.EnablePlayerAI(ePlayerAIType.DungeonAutoCombat, null);
                                    break;
                                }
                                //剩余冥界幻境、暗布斯波岛，鬼王试炼、羽山、御魂、轮回之境、愚公移山打开具体UI
                                default:
                                    isElseAction = true;
                                    break;
                            }
                            break;
                    }
                    break;
                default:
                    // Any state other than accepted and wait-commit goes to the generic path.
                    isElseAction = true;
                    break;
            }

            if(isElseAction)
            {
                // Lua gets the first chance to handle the click. Only when it returns false does
                // the client trigger task-click input detection and start auto-tasking for the
                // task ID.
                var isProcessTaskByLua = LuaScriptMgr.Instance.InvokeFunc<bool, String, string, TaskData>("YlmCallSysFunc", false, "YlmTaskSystem", "ClickTaskItem", m_stTaskData);
                if (isProcessTaskByLua == false)
                {

                    //触发任务输入侦测
                    InputPort InputPort = (InputPort)GameKernel.Get(EServiceType.InputPort);
                    InputPort.TriggerInputDetect(eInputSenderType.TaskClick);


                    AutoTaskMgr.Instance.AutoTask(m_stTaskData.TaskBase.iTaskID);
                }
            }
        }

        /// <summary>
        /// Load callback for the activity UI. para is the boxed int given to ReqLoadUI and is
        /// unboxed here as the button ID; if the object or its ActivityUI component is missing,
        /// nothing is opened.
        /// </summary>
        private void _OnActivityUILoaded(object para,GameObject go)
        {
            if(go != null)
            {
                ActivityUI newUI = go.GetComponent<ActivityUI>();
                if(newUI != null)
                {
                    int iBtnID = (int)para;
                    newUI.OpenActivityUI(iBtnID);
                }
            }
        }

        /// <summary>
        /// Fills the name, description and commit flag from the current task data. It needs the
        /// task system service to be registered, because that service is used for every string
        /// lookup.
        /// </summary>
        void _SetContent()
        {
            ITaskSystem taskSys = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;

            // 任务名称
            if (TaskNameText != null)
            {
                string strTaskTimes = string.Empty;
                // The progress suffix appears only when the total is above 1: current 2 of total 5
                // appends (2/5), while a total of 0 or 1 appends nothing.
                int iCurTimes = TaskTextUtility.GetInstance().GetTaskCurrentTimes(m_stTaskData);
                int iTotalTimes = TaskTextUtility.GetInstance().GetTaskTotalTimes(m_stTaskData);
                if (iTotalTimes > 1)
                {
                    strTaskTimes = "(" + iCurTimes.ToString() + "/" + iTotalTimes.ToString() + ")";
                }
                // The name is built as "[classification] name" plus the suffix, and both strings
                // are resolved through GetCompressedBinString keyed by task ID, for example "[X]
                // Y(2/5)".
                TaskNameText.text = "[" + taskSys.GetCompressedBinString(m_stTaskData.TaskBase.szTaskClassify, m_stTaskData.TaskBase.iTaskID) + "] " + taskSys.GetCompressedBinString(m_stTaskData.TaskBase.szTaskName, m_stTaskData.TaskBase.iTaskID) + strTaskTimes;
                
                //设置名称标签颜色
                if (taskNameGraColor != null)
                {
                    // States not listed leave the previous colours in place, but Refresh still
                    // runs.
                    switch ((net.enmTaskStatus)m_stTaskData.TaskState)
                    {
                        // 可接取状态
                        case net.enmTaskStatus.TASK_STATUS_CAN_ACCEPT:
                        // 已接取状态
                        case net.enmTaskStatus.TASK_STATUS_ACCEPTED:
                        // 失败状态
                        case net.enmTaskStatus.TASK_STATUS_FAILED:
                            taskNameGraColor.colorTop = m_doingTopColor;
                            taskNameGraColor.colorBottom = m_doingBottomColor;
                            break;
                        // 等待提交状态
                        case net.enmTaskStatus.TASK_STATUS_WAIT_COMMIT:
                            taskNameGraColor.colorTop = m_commitTopColor;
                            taskNameGraColor.colorBottom = m_commitBottomColor;
                            break;
                    }
                    taskNameGraColor.Refresh();
                }
            }
            // 任务详情
            if (TaskDescText != null)
            {
                // State 3 shows the finish text. State 2, or any task that can be accepted now,
                // shows the normal text. A level mismatch shows a required-level line built from
                // bAcceptMinLevel, and in any other case strDesc stays empty.
                string strDesc = string.Empty;
                // 任务完成描述
                if (m_stTaskData.TaskState == 3)
                {
                    strDesc = taskSys.GetCompressedBinString(m_stTaskData.TaskBase.szTaskFinishDesc, m_stTaskData.TaskBase.iTaskID);
                }
                // 任务进行描述
                else if (m_stTaskData.TaskState == 2
                    || taskSys.IsTaskCanAccept(m_stTaskData.TaskBase.iTaskID) == ENMTaskCannotAcceptReason.NoError)
                {
                    strDesc = taskSys.GetCompressedBinString(m_stTaskData.TaskBase.szTaskDesc, m_stTaskData.TaskBase.iTaskID);
                }
                else if (taskSys.IsTaskCanAccept(m_stTaskData.TaskBase.iTaskID) == ENMTaskCannotAcceptReason.LevelNotMatch)
                {
                    // The minimum level is wrapped in a white rich-text colour tag; for example,
                    // level 30 gives 達到<color=white>30</color>級.
                    strDesc = "達到<color=white>" + m_stTaskData.TaskBase.bAcceptMinLevel.ToString() + "</color>級";
                }
                //需要解析ubb的地方
                //包括 会导致战斗的点击
                String _text;
                // TranslateTaskText expands the markup in the text, including clickable parts. If
                // it returns false, the description shown before stays on screen.
                if (taskSys.TranslateTaskText(strDesc, out _text, m_stTaskData.TaskBase.iTaskID))
                {
                    TaskDescText.text = _text;
                }
            }
            // 显示完成任务的互动标志
            if (CommitFlagImage != null)
            {
                // State 3 shows the flag and asks the panel to restart every row's commit tween.
                // Any other state hides the flag and rewinds this row's tween to its start.
                if (m_stTaskData.TaskState == 3)
                {
                    CommitFlagImage.gameObject.SetActive(true);
                    // 重新执行所有列表项的完成浮动文字动态效果
                    TaskListPanelUI panel = TaskListPanelUI.GetTaskListPanelUI();
                    if (panel != null)
                    {
                        panel.RestartAllItemCommitTween();
                    }
                }
                else
                {
                    CommitFlagImage.gameObject.SetActive(false);
                    if (m_FinishFlagTweener != null)
                    {
                        m_FinishFlagTweener.Rewind(true);
                    }
                }
            }
        }

        /// <summary>
        /// The height is padding above and below plus 2, plus the preferred heights of both texts;
        /// for example, padding 10 with texts of 30 and 48 gives 20 + 2 + 30 + 48 = 100.
        /// </summary>
        public float GetHeight()
        {
            float totalHeight = m_fPadding * 2 + 2;

            if(TaskNameText != null)
            {
                // Sets sizeDelta.x to the current rect width and keeps sizeDelta.y before
                // preferredHeight is read, since that value depends on the text's width.
                TaskNameText.rectTransform.sizeDelta = new Vector2(TaskNameText.rectTransform.rect.width, TaskNameText.rectTransform.sizeDelta.y);
                totalHeight += TaskNameText.preferredHeight;
            }
            if(TaskDescText != null)
            {
                TaskDescText.rectTransform.sizeDelta = new Vector2(TaskDescText.rectTransform.rect.width, TaskDescText.rectTransform.sizeDelta.y);
                totalHeight += TaskDescText.preferredHeight;
            }

            return totalHeight;
        }
       
        /// <summary>
        /// Applies the height to the row's layout element and to the flag's, then adds, rebuilds or
        /// removes the particle effect, and finally notifies listeners.
        /// </summary>
        void _SetHeight(float fTotalHeight)
        {
            bool refreshScrollView = false;
            if(ItemEle != null)
            {
                // Only a change of more than 3 units counts as a resize that rebuilds the particle
                // bounds below; for example, 100 → 102 keeps the old bounds, while 100 → 110
                // rebuilds them.
                if (Mathf.Abs(ItemEle.preferredHeight - fTotalHeight) > 3)
                    refreshScrollView = true;

                ItemEle.preferredHeight = fTotalHeight;
            }

            // 高互动标志项的高度适应
            if(CommitItemEle != null)
            {
                CommitItemEle.preferredHeight = fTotalHeight;
            }

            // 检查是否需要添加浮动文字效果
            if (_IfUseParticleEffect())
            {
                // 加载浮动文字效果
                if (!m_bIfUseParticleEffect)
                {
                    // The flag is set right after the request so that later calls do not ask for a
                    // second copy; _OnParticalAttached clears it again if no object arrives.
                    UI_Utl.AttachPrefabToUIObj("Resources/Effect/ui/Y_UI_lizi.prefab", gameObject, _OnParticalAttached);
                    m_bIfUseParticleEffect = true;
                }
                else if (refreshScrollView && m_effectParticle != null && ItemEle != null)
                {
                    //重置合适的边界框
                    m_effectParticle.points = new Vector3[4];
                    // Corners of a rectangle centred on the row, going clockwise from top-left and
                    // sized from the preferred width and the new height; width 400 and height 100
                    // give (-200,50), (200,50), (200,-50), (-200,-50).
                    m_effectParticle.points[0] = new Vector3(-ItemEle.preferredWidth / 2.0f, ItemEle.preferredHeight / 2.0f, 0);
                    m_effectParticle.points[1] = new Vector3(ItemEle.preferredWidth / 2.0f, ItemEle.preferredHeight / 2.0f, 0);
                    m_effectParticle.points[2] = new Vector3(ItemEle.preferredWidth / 2.0f, -ItemEle.preferredHeight / 2.0f, 0);
                    m_effectParticle.points[3] = new Vector3(-ItemEle.preferredWidth / 2.0f, -ItemEle.preferredHeight / 2.0f, 0);
                    m_effectParticle.Play();
                }
            }
            else if (m_bIfUseParticleEffect)
            {
                // 销毁浮动文字效果
                if (m_effectParticle != null)
                {
                    // When the rules no longer call for the effect, the particle object is
                    // destroyed and the flag is cleared so that a later change can attach it
                    // again.
                    GameObject.Destroy(m_effectParticle.gameObject);
                    m_effectParticle = null;
                }
                m_bIfUseParticleEffect = false;
            }


            // 通知ScrollView刷新位置布局
            if (OnResizeHeight != null)
            {
                // Invoked with the same height that was written to the layout elements above.
                OnResizeHeight(fTotalHeight);
            }
        }

        /// <summary>
        /// 是否检查当前任务列表项需要的浮动文字粒子效果
        /// 规则：
        /// 玩家角色40级以下会加载
        /// 任务是修行者
        /// 副本任务只在完成后才加
        /// </summary>
        /// <returns>是否检查</returns>
        bool _IfUseParticleEffect()
        {
            // The effect needs classification 1 and a hero level below 40. Type 10 also needs
            // state 3, while any other type qualifies; for example, level 39 with type 10 in state
            // 2 gives false, level 39 with type 4 gives true, and level 40 gives false.
            bool useEffectFlag = false;
            if(m_stTaskData != null && m_stTaskData.TaskBase.bTaskClassify == 1 && ActorUtility.GetHeroLevel() < 40)
            {
                if(m_stTaskData.TaskBase.bTaskType == 10)
                {
                    if (m_stTaskData.TaskState == 3)
                    {
                        useEffectFlag = true;
                    }
                }
                else
                {
                    useEffectFlag = true;
                }
            }
            return useEffectFlag;
        }

        void _OnParticalAttached(GameObject go)
        {
            // A null object means the attach failed, and clearing the flag lets the next
            // _SetHeight try again.
            if (go == null)
            {
                m_bIfUseParticleEffect = false;
                return;
            }

            UIEffect uiEffect = go.GetComponent<UIEffect>();
            if (uiEffect != null)
            {
                uiEffect.ResetLayer(UIEffect.UIEffectLayer.UIEffect_OnStableUI);
            }

            m_effectParticle = go.GetComponent<UIFlyParticle>();
            if (m_effectParticle != null)
            {
                // CustomPos is set before the corner points are assigned. If ItemEle is missing,
                // no bounds are set and the effect is neither masked nor played.
                m_effectParticle.CustomPos = true;
                if (ItemEle != null)
                {
                    m_effectParticle.points = new Vector3[4];
                    m_effectParticle.points[0] = new Vector3(-ItemEle.preferredWidth / 2.0f, ItemEle.preferredHeight / 2.0f, 0);
                    m_effectParticle.points[1] = new Vector3(ItemEle.preferredWidth / 2.0f, ItemEle.preferredHeight / 2.0f, 0);
                    m_effectParticle.points[2] = new Vector3(ItemEle.preferredWidth / 2.0f, -ItemEle.preferredHeight / 2.0f, 0);
                    m_effectParticle.points[3] = new Vector3(-ItemEle.preferredWidth / 2.0f, -ItemEle.preferredHeight / 2.0f, 0);
                    // The mask is set only here at attach time; later bound rebuilds in _SetHeight
                    // only call Play.
                    m_effectParticle.SetMask();
                    m_effectParticle.Play();
                }
            }
        }
    }
}
