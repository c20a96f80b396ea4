/*
 * Runs the NPC conversation window. ShowNPCDialog reads the NPC's talk tree and task actions. It
 * then either executes a lone auto-executing talk item or asks the UI system to load the window,
 * whose callback fetches the portrait from the preload cache or the resource manager and calls
 * _SetupNPCDialog. That fills in portrait and name, builds the buttons in UpdateActions and may
 * auto-click a task action. Button clicks reach _DoTalkAction, which dispatches by event type to a
 * C# or Lua callback. Talk tree, task actions, callback tables and portrait cache are static and
 * shared, and FixedUpdate closes the window once the hero leaves interaction range.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia.Framework;
using bralevan;
using net;
using CyteTia.LuaInterface;

namespace CyteTia
{
    // npc 头像、姓名显示
    public class NPCDialog : MonoBehaviour
    {
        public GameObject m_ConversationPanelGameObj = null;        // 谈话面板根节点
        public Text m_ConversationText = null;                      // 谈话内容文本框
        public GameObject m_TaskPanel;                              // 可接任务列表面板
        public GameObject m_NpcTalkPanel;                           // npc谈话列表面板

        /// <summary>
        /// These five arrays are parallel and indexed by button slot. Slot i shows
        /// m_CurrentActionItems[i], and OnClickActionBtn expects button ID i + 1 for it. Their
        /// length comes from m_nMaxActionBtn, and UpdateActions loops over exactly that many slots,
        /// so the inspector must fill every entry.
        /// </summary>
        public GameObject[] m_ActionBtnGameObjs = new GameObject[m_nMaxActionBtn];   // 点击对话选项按钮
        public Text[] m_ActionBtnTexts = new Text[m_nMaxActionBtn];                  // 点击对话选项文本框
        public Image[] m_ActionBtnBkgs = new Image[m_nMaxActionBtn];
        public Button[] m_ActionBtns = new Button[m_nMaxActionBtn];
        public Image[] m_ActionBtnIcons = new Image[m_nMaxActionBtn];

        public Sprite m_SpriteQuestionMark = null;           // 黄色问号选项
        public Sprite m_SpriteQuestionMarkGray = null;       // 灰色问号选项
        public Sprite m_SpriteExclamationMark = null;        // 黄色感叹号选项
        public Sprite m_SpriteButtonTaskFinished = null;     // 绿色结束按钮
        public Sprite m_SpriteButtonTaskUnfinished = null;   // 蓝色悬赏按钮
        public Sprite m_SpriteButtonTaskAcceptable = null;   // 橙色接取按钮

        public RectTransform m_ActionBtnBkgTransform = null;    // 操作面板背景。
        public RectTransform m_ActionBtn1 = null;               // 操作按钮
        /// <summary>
        /// Snapshot of m_ActionBtn1's layout taken on the first UpdateActions call. It is written
        /// back whenever the layout is not the single-button layout, which borrows
        /// m_TaskAcceptBtn's layout.
        /// </summary>
        private MyRectTransform m_ActionBtn1_Cpy = null;
        private Vector2 m_ActionBtnBkgTransformAnchoredPosition = new Vector2(0, 0);    // 直接存储RectTransform对象的anchoredPosition值，
        // 动态设置操作按钮用。Unity3d对RectTransform的处理比较奇怪，anchoredPosition=(*, 0)，当设为true后变成(*, 4.5)，设为false后又得不到(*, 0)。
        // 总变成 (*, 0.5) 或 (*, 4.5)。
        public RectTransform m_TaskAcceptBtn = null;            // 任务接取按钮。
        /// <summary>
        /// Disabled only in the single-button layout (one visible, non-auto item). Enabled in every
        /// other case, including when the panel is hidden.
        /// </summary>
        public Image m_ActionBtnBg = null;

        /// <summary>
        /// Button order: talk tree items first, in sorted talk tree order, then task actions.
        /// UpdateActions rebuilds it on each call, and OnClickActionBtn reads it by index.
        /// </summary>
        protected List<ActionItem> m_CurrentActionItems = new List<ActionItem>();

        public Image m_PortraitImage = null;
        public Text m_PortraitNameText = null;

        /// <summary>
        /// Static and shared by all dialogs. ShowNPCDialog assigns it and sorts it before the
        /// window loads, and UpdateActions reads it later, so ShowNPCDialog must run before
        /// UpdateActions.
        /// </summary>
        protected static List<ClientNpcTalkTreeType> m_NpcTalkTreeList = null;   // 当前 NPC 的对话树条目列表。

        /// <summary>
        /// The first Introduce item found while scanning the talk tree. Its text fills
        /// m_ConversationText instead of becoming a button.
        /// </summary>
        protected ClientNpcTalkTreeType m_CurrentIntroTalkItem = null;    // 当前显示的介绍文字条目。

        /// <summary>
        /// Assigned in _SetupNPCDialog and set to null by both close methods. FixedUpdate checks
        /// range only while it is non-null.
        /// </summary>
        public NPCActor m_npcActor = null;            // 当前进行对话的 npc。

        /// <summary>
        /// Ensures the m_ActionBtn1 and background snapshot is taken only once per component,
        /// before any layout overwrite.
        /// </summary>
        private bool m_bFirstOpenUI = true;

        // 点击待接任务图标的回调。
        // @param npcActor 交互的 NPC。当调用回调时，NPCDialog 类不保留对 npcActor 的引用，因此回调函数要自行保存对它的引用。
        // @param nTaskID 被点击的任务 ID
        // @param nTaskValue 点击的任务状态，参考枚举TaskActionInfo.eTaskState的定义。
        public delegate bool OnTaskActionClickedCallback(NPCActor npcActor, int nTaskID, int nTaskValue);
        /// <summary>
        /// Raised from button clicks on task actions and from the auto-show logic in
        /// _SetupNPCDialog. The bool it returns is not used here.
        /// </summary>
        public static event OnTaskActionClickedCallback m_EventOnTaskActionClicked;

        /// <summary>
        /// ShowNPCDialog replaces m_TaskActionInfos with this event's return value. With several
        /// subscribers, a multicast delegate returns only the last subscriber's list.
        /// </summary>
        public static event AddTaskActionsCallback m_EventAddTaskActions;

        public delegate List<TaskActionInfo> AddTaskActionsCallback(uint uiNpcNo);

        // 点击 NPC 对话框中对话树的介绍文本之外的条目时的处理回调函数，即玩家选择执行某个操作。
        // @param npcActor 交谈中的 NPC
        // @param nEventID1 点击的对话树条目的第一个 eTalkEventType 指定的 ID。
        // @param strEventValue1 对 nEventID1 使用 EventValue.Translate 函数处理后的值。
        // @param nEventID2 点击的对话树条目的第二个 eTalkEventType 指定的 ID。
        // @param strEventValue2 对 nEventID2 使用 EventValue.Translate 函数处理后的值。
        // @param nEventID3 点击的对话树条目的第三个 eTalkEventType 指定的 ID。
        // @param strEventValue3 对 nEventID3 使用 EventValue.Translate 函数处理后的值。
        // @param nEventID4 点击的对话树条目的第四个 eTalkEventType 指定的 ID。
        // @param strEventValue4 对 nEventID4 使用 EventValue.Translate 函数处理后的值。
        public delegate void OnTalkActionClickedCallback(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4);
        /// <summary>
        /// One C# callback per talk event type. Dictionary.Add throws if the same type is
        /// registered twice, because RegisterTalkActionCallback does no duplicate check.
        /// </summary>
        protected static Dictionary<eTalkEventType, OnTalkActionClickedCallback> m_DictOnTalkActionClickedCallbacks = new Dictionary<eTalkEventType, OnTalkActionClickedCallback>();
        /// <summary>
        /// Lua handlers keyed by the integer event type. _DoTalkAction consults them only when the
        /// C# table has no entry for the type.
        /// </summary>
        protected static Dictionary<int, LuaEventHandler> m_DicOnTalkActionClickedLuaCallbacks = new Dictionary<int, LuaEventHandler>();
        /// <summary>
        /// Last dispatch route in _DoTalkAction. It is used only when neither earlier table has the
        /// type, and its handler receives the NPC number as an extra first argument.
        /// </summary>
        protected static Dictionary<int, LuaEventHandler> m_DicOnTalkActionClickedLuaCallbacksWithNpcID = new Dictionary<int, LuaEventHandler>();

        public delegate bool TalkItemFilterCallback(ClientNpcTalkTreeType talkItem);
        /// <summary>
        /// Every registered filter must return true for a talk item to become a button in
        /// UpdateActions. The first false hides the item, and null filters are skipped.
        /// </summary>
        protected static Dictionary<TalkItemFilterType, TalkItemFilterCallback> m_DictTalkItemFilters = new Dictionary<TalkItemFilterType, TalkItemFilterCallback>();

        /// <summary>
        /// Caps the talk tree buttons in UpdateActions and sizes the slot arrays. Changing it
        /// without matching the prefab's buttons leaves slots without objects.
        /// </summary>
        protected static int m_nMaxActionBtn = 6;   // 最大操作按钮个数，需要和 prefab 中操作按钮的个数一致。

        public delegate void OnShowNPCDialogCallback(NPCActor npcActor);
        public static event OnShowNPCDialogCallback m_EventOnShowNPCDialog;
        public static event OnShowNPCDialogCallback m_EventOnShowNPCDialogAfterUpdateActions;

        public delegate void OnAbortActionCallback(NPCActor npcActor);
        public static event OnAbortActionCallback m_EventOnAbortAction;

        /// <summary>
        /// One button's source. UpdateActions always sets exactly one of the two fields, and
        /// OnClickActionBtn checks the talk tree item first.
        /// </summary>
        public class ActionItem
        {
            public ClientNpcTalkTreeType m_TalkTreeItem = null;
            public TaskActionInfo m_TaskActionInfo = null;
        }

        /// <summary>
        /// Plain holder for the RectTransform layout values of m_ActionBtn1. They can be restored
        /// after m_TaskAcceptBtn's layout has been copied over them.
        /// </summary>
        private class MyRectTransform
        {
            public Vector2 sizeDelta;
            public Vector2 anchorMax;
            public Vector2 anchorMin;
            public Vector2 offsetMax;
            public Vector2 offsetMin;
            public Vector2 pivot;
            public Vector3 position;
        }

        /// <summary>
        /// Shared task action list. ShowNPCDialog may replace it with the subscriber's list,
        /// UpdateActions replaces it when given a non-null argument, and _SetupNPCDialog reads it
        /// for auto-show.
        /// </summary>
        protected static List<TaskActionInfo> m_TaskActionInfos = new List<TaskActionInfo>();   //临时变量

        /// <summary>
        /// Keyed by the resourcePath reported to _OnNPCPortraitPreLoaded. _OnNPCDialogLoaded looks
        /// entries up as portrait name + ".prefab", so a cache hit needs the two strings to match
        /// exactly.
        /// </summary>
        private static Dictionary<string, GameObject> m_SavedNPCPortrait = new Dictionary<string, GameObject>(); // ：预加载的 NPC 头像。参考 NpcTaskManager.m_NpcPortraitListToLoad

        /// <summary>
        /// Raised at the end of both CloseDlg and TaskCloseDlg, after the UI is destroyed and the
        /// stable UI is shown again.
        /// </summary>
        public static event NoParaDelegate OnCloseNpcDialogCallback;

        /// <summary>
        /// Drops every serialized UI reference when the component is destroyed. Static tables and
        /// caches are not touched and survive across dialogs.
        /// </summary>
        private void OnDestroy()
        {
            m_ConversationPanelGameObj = null;
            m_ConversationText = null;
            m_TaskPanel = null;
            m_NpcTalkPanel = null;
            m_SpriteQuestionMark = null;
            m_SpriteQuestionMarkGray = null;
            m_SpriteExclamationMark = null;
            m_SpriteButtonTaskFinished = null;
            m_SpriteButtonTaskUnfinished = null;
            m_SpriteButtonTaskAcceptable = null;
            m_ActionBtnBkgTransform = null;
            m_ActionBtn1 = null;
            m_ActionBtn1_Cpy = null;
            m_TaskAcceptBtn = null;
            m_ActionBtnBg = null;
            m_PortraitImage = null;
            m_PortraitNameText = null;
            m_ActionBtnGameObjs = null;
            m_ActionBtnTexts = null;
            m_ActionBtnBkgs = null;
            m_ActionBtns = null;
            m_ActionBtnIcons = null;
        }

        /// <summary>
        /// Checked every physics step while an NPC is set. If no hero exists, the dialog stays open
        /// regardless of distance.
        /// </summary>
        public void FixedUpdate()
        {
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor hero = actorManager.GetHero();
            if (m_npcActor != null && hero != null)
            {
                if (!m_npcActor.IsInInteractRange(hero.position))
                {
                    CloseDlg();
                }
            }
        }

        /// <summary>
        /// Returns the component on the loaded dialog UI, or null when the UI system has no NPC
        /// dialog object.
        /// </summary>
        public static NPCDialog GetNpcDialog()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            GameObject uiObj = uiSys.GetUI(UIID.UIID_NPCDialog);
            if (uiObj != null)
            {
                return uiObj.GetComponent<NPCDialog>();
            }
            return null;
        }

        // 判断指定的 NPC 是否在交互距离之内，并且有可执行的操作。Client 根据此函数判断是否显示 NPC 头上的文字提示，以便玩家和这些 NPC 交互。
        //@param npcActor 被检查是否需进行现实角色提示的角色
        public static bool IsShowNPCHint(NPCActor npcActor)
        {
            // A null NPC never shows a hint.
            if (npcActor == null)
            {
                return false;
            }

            // Only Monster and InstMid NPC types can show a hint; every other type returns false
            // before property info is read.
            if (npcActor.npcType != ENpcType.NpcType_Monster  && npcActor.npcType != ENpcType.NpcType_InstMid)
            {
                return false;
            }

            // 设置了 PropertyInfo.HintType = 1，则只根据任务状态显示问号或感叹号，如果没有任务状态，则看有没有可执行的对话树条目，有的话显示，没有的话不显示。

            ClientNpcPropertyInfo propertyInfo = npcActor.m_PropertyInfo;
            // Without property info the result is false. HintType 1 uses task state and then talk
            // items, and any other HintType defers entirely to CanBeInteractWithType.
            if (propertyInfo != null)
            {
                if (propertyInfo.HintType == 1)     //boss头顶气泡条件
                {
                    INPCManager npcManager = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
                    // Any task state other than NoneState is enough to show the hint, without
                    // looking at the talk tree.
                    NpcTaskManager.ENMNpcTaskState taskState = NpcTaskManager.GetInstance().GetNpcTaskStateByNo(npcActor.npcNO);
                    if (taskState != NpcTaskManager.ENMNpcTaskState.ENM_NPCTask_NoneState)
                    {
                        return true;
                    }

                    // The talk tree is keyed by FunctionValue, not NpcNO. One item passing
                    // CheckTalkItem is enough; the registered filters in m_DictTalkItemFilters are
                    // not applied here, unlike in UpdateActions.
                    List<ClientNpcTalkTreeType> npcTalkTreeList = npcManager.FindNpcTalkTree((uint)npcActor.m_PropertyInfo.FunctionValue);
                    if (npcTalkTreeList != null)
                    {
                        for (int i = 0; i < npcTalkTreeList.Count; ++i)
                        {
                            ClientNpcTalkTreeType npcTalkTreeItem = npcTalkTreeList[i];
                            if (CheckTalkItem(npcTalkTreeItem))
                            {
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    return npcActor.CanBeInteractWithType();
                }
            }
            return false;
        }

        /// <param name="npcActor">交互的 NPC</param>
        // 显示NPC对话列表
        public static void ShowNPCDialog(NPCActor npcActor)
        {
            // Flow: fetch and sort the talk tree, collect task actions, possibly execute a lone
            // auto talk item and return, otherwise hide the stable UI, notify the server about a
            // task talk and request the dialog load.
            INPCManager npcManager = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
            // Sort runs in place on the list FindNpcTalkTree returned, and that list becomes the
            // shared static talk tree.
            m_NpcTalkTreeList = npcManager.FindNpcTalkTree((uint)npcActor.m_PropertyInfo.FunctionValue);
            if (m_NpcTalkTreeList != null) // 根据uiSortID大小进行排序
            {
                // Descending by uiSortID. For sort IDs 3, 10, 7 the order becomes 10, 7, 3, so
                // higher IDs get earlier buttons, and the first Introduce item in this order
                // supplies the intro text.
                m_NpcTalkTreeList.Sort((ClientNpcTalkTreeType a, ClientNpcTalkTreeType b) => { return b.uiSortID.CompareTo(a.uiSortID); });
            }
            else
            {
                // Without a talk tree nothing is opened and no task actions are collected.
                Debug.Error("指定交互的 NPC (ID = " + npcActor.m_PropertyInfo.NpcNO + ") 并没有指定对话树 ID，无法打开对话树。");
                return;
            }

            // Cleared so that, with no subscriber, the count below is zero and the auto-execution
            // path can apply.
            m_TaskActionInfos.Clear();
            if (m_EventAddTaskActions != null)
            {
                m_TaskActionInfos = m_EventAddTaskActions(npcActor.m_PropertyInfo.NpcNO);
            }

            //如果只有一个有效的对话项并且是视为自动执行的，并且没有与任务相关的动作，则直接进入对话。
            if (m_TaskActionInfos.Count == 0)
            {
                // Items whose uiEvent1 equals 1 are not counted. validTalkItem ends as the last
                // counted item, so with events 1, 5, 1 the count is 1 and the event 5 item is
                // chosen.
                int iValidTalkCount = 0;
                ClientNpcTalkTreeType validTalkItem = null;
                for (int i = 0; i < m_NpcTalkTreeList.Count; ++i)
                {
                    ClientNpcTalkTreeType talkItem = m_NpcTalkTreeList[i];
                    if (talkItem.uiEvent1 != 1)
                    {
                        iValidTalkCount++;
                        validTalkItem = talkItem;
                    }
                }
                // All three checks must hold. The action then runs without loading the window,
                // hiding the stable UI or sending a task talk request.
                if (iValidTalkCount == 1 && _IsAutoExecutionTalkAction(validTalkItem) && CheckTalkItem(validTalkItem))
                {
                    _DoTalkAction(validTalkItem, npcActor);
                    return;
                }
            }

            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys == null)
            {
                return;
            }

            // Hides the stable UI for the duration of the dialog; CloseDlg and TaskCloseDlg show
            // it again.
            uiSys.ShowStableUI(false);

            ITaskSystem taskSys = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            Dictionary<uint, List<int>> dictNpcTask = taskSys.GetNpcTalkDic();
            List<int> taskIDs = null;
            // When the NPC has task talks, one talk request is sent. AutoTaskMgr's current task is
            // preferred if this NPC's list contains it; otherwise the first listed task ID is
            // used.
            if (dictNpcTask != null && dictNpcTask.TryGetValue(npcActor.m_PropertyInfo.NpcNO, out taskIDs))
            {
                if (AutoTaskMgr.Instance.curTaskID != 0 && taskIDs.Contains(AutoTaskMgr.Instance.curTaskID))
                {
                    TaskMsgSender.RequestNpcTalk(AutoTaskMgr.Instance.curTaskID);
                }
                else
                {
                    TaskMsgSender.RequestNpcTalk(taskIDs[0]);
                }
            }
            // Asynchronous load; npcActor comes back as the para argument of _OnNPCDialogLoaded,
            // which continues the setup.
            uiSys.ReqLoadUI(UIID.UIID_NPCDialog, _OnNPCDialogLoaded, npcActor);
            
            // The near-sight view loads only when both StorySys checks pass for this NPC number.
            // The coroutine may wait up to 60 frames for the actor to exist.
            if (Singleton<StorySys>.Instance.ShouldPresentNearSightView(npcActor.npcNO) && Singleton<StorySys>.Instance.IsFirstNpcDialog(npcActor.npcNO))
            {
                GameKernel.StartMonoCoroutine(DelayLoadNpcSightNear(npcActor, 60));
            }
        }
        /// <summary>
        /// Waits at most maxWaitFrames end-of-frame steps for the actor and its gameObject. With
        /// the default 60, if they are still missing after 60 frames, nothing is loaded or
        /// recorded.
        /// </summary>
        public static IEnumerator DelayLoadNpcSightNear(NPCActor npcactor, int maxWaitFrames = 60)
        {
            int nFrames = 0;
            while ((npcactor == null || npcactor.gameObject == null) && nFrames < maxWaitFrames)
            {
                ++nFrames;
                yield return new WaitForEndOfFrame();
            }

            // The dialog is recorded only if the near-sight view was actually loaded.
            if (npcactor != null && npcactor.gameObject != null)
            {
                Singleton<StorySys>.Instance.LoadNpcSightNear(npcactor);
                Singleton<StorySys>.Instance.RecordNpcDialog(npcactor.npcNO);
            }
        }
        /// <summary>
        /// Same steps as CloseDlg except that NpcTaskUI's m_bTaskCloseFlag is set to true rather
        /// than false.
        /// </summary>
        public void TaskCloseDlg()
        {
            NpcTaskUI npcTaskUI = NpcTaskUI.GetNpcTaskUI();
            if (npcTaskUI != null)
            {
                npcTaskUI.m_bTaskCloseFlag = true;
            }

            // The abort event fires before m_npcActor is cleared, so subscribers still receive the
            // NPC.
            if (m_EventOnAbortAction != null)
            {
                m_EventOnAbortAction(m_npcActor);
            }

            // Cleared before destroying the UI, so FixedUpdate stops checking range and cannot
            // call CloseDlg a second time.
            m_npcActor = null;
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_NPCDialog, false);
                uiSys.ShowStableUI(true);
            }
            if (OnCloseNpcDialogCallback != null)
                OnCloseNpcDialogCallback();
        }

        /// <summary>
        /// Closes the window and restores the stable UI. Also called by FixedUpdate when out of
        /// range and by a click on the conversation panel.
        /// </summary>
        public void CloseDlg()
        {
            NpcTaskUI npcTaskUI = NpcTaskUI.GetNpcTaskUI();
            if (npcTaskUI != null)
            {
                npcTaskUI.m_bTaskCloseFlag = false;
            }

            if (m_EventOnAbortAction != null)
            {
                m_EventOnAbortAction(m_npcActor);
            }

            m_npcActor = null;
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_NPCDialog, false);
                uiSys.ShowStableUI(true);
            }
            if (OnCloseNpcDialogCallback != null)
                OnCloseNpcDialogCallback();
        }

        // 注册谈话条目过滤函数，这样可以根据配置的逻辑，动态判断某些谈话条目是否在这次显示。
        // 注意，这和 NPCDialog.CheckTalkItem 不同，因为该函数总是被调用，所以不能长时间阻塞。
        // @param eFilterType 配置的待检查的类型
        // @param filterCallback 过滤函数
        public static bool RegisterTalkItemFilterCallback(TalkItemFilterType eFilterType, TalkItemFilterCallback filterCallback)
        {
            // Duplicates are rejected with an error and a false return, unlike
            // RegisterTalkActionCallback, which would throw instead.
            if (m_DictTalkItemFilters.ContainsKey(eFilterType))
            {
                Debug.Error("不允许重复注册同类型的对话树条目过滤函数。");
                return false;
            }
            // A null filter can be stored; UpdateActions skips it when filtering.
            m_DictTalkItemFilters.Add(eFilterType, filterCallback);
            return true;
        }

        // 反注册谈话条目过滤函数。
        // @param eFilterType 指定的待检查的类型
        public static void UnregisterTalkItemFilterCallback(TalkItemFilterType eFilterType)
        {
            // Removing a type that was never registered does nothing.
            m_DictTalkItemFilters.Remove(eFilterType);
        }

        // 直接刷新NPC对话框的任务图标
        public void DirectlyUpdateNpcTaskUI(TaskActionInfo.eTaskState stat)
        {
            // Needs m_npcActor to be set. It rebuilds the task actions from NpcTaskManager for
            // this NPC and refreshes the buttons before deciding whether to auto-click.
            List<TaskActionInfo> taskActionInfos = NpcTaskManager.GetInstance().AddTaskActionInfo(m_npcActor.npcNO);
            UpdateActions(taskActionInfos);
            if (taskActionInfos != null && taskActionInfos.Count == 1 && taskActionInfos[0].m_bAutoShow == true)
            {
                // A single auto-show task is clicked with the passed stat rather than the action's
                // own m_nTaskValue, and the dialog is not reopened.
                NpcTaskManager.GetInstance().OnTaskActionClicked(m_npcActor, taskActionInfos[0].m_nTaskID, (int)stat);
                return;
            }
            else if (taskActionInfos.Count > 1)
            {
                // With several task actions, the first one that is weekly-classified and auto-show
                // is clicked. If none qualifies, control falls through to ShowNPCDialog.
                for (int i = 0; i < taskActionInfos.Count; ++i)
                {
                    TaskActionInfo actionInfo = taskActionInfos[i];
                    TaskData taskData;

                    if ((GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem).GetTaskDataByID(actionInfo.m_nTaskID, out taskData) && taskData.TaskBase.bTaskClassify == (byte)enmTaskClassify.enmTC_Weekly && actionInfo.m_bAutoShow == true)
                    {
                        NpcTaskManager.GetInstance().OnTaskActionClicked(m_npcActor, actionInfo.m_nTaskID, (int)stat);
                        return;
                    }
                }
            }

            else
            {
                // Reached with zero task actions or with a single one that is not auto-show. It
                // switches from the task panel back to the talk list.
                if (m_TaskPanel != null)
                {
                    m_TaskPanel.SetActive(false);
                }

                if (m_NpcTalkPanel != null)
                {
                    m_NpcTalkPanel.SetActive(true);
                }
            }

            // ShowNPCDialog runs again from the start, re-reading the talk tree and task actions
            // and asking the UI system to load the dialog.
            ShowNPCDialog(m_npcActor);
        }

        // 标准接口：注册对话条目响应类型的回调函数。
        public static void RegisterTalkActionCallback(eTalkEventType eventType, OnTalkActionClickedCallback callback)
        {
            // Dictionary.Add throws when the event type is already registered, so unregister first
            // to replace a callback.
            m_DictOnTalkActionClickedCallbacks.Add(eventType, callback);
        }

        // 标准接口：反注册对话条目响应类型的回调函数。
        public static void UnregisterTalkActionCallback(eTalkEventType eventType)
        {
            m_DictOnTalkActionClickedCallbacks.Remove(eventType);
        }

        // Lua 接口：注册对话条目响应类型的回调函数。
        public static void LuaRegisterTalkActionCallback(int iEventType, LuaFunction func, LuaTable table = null)
        {
            // A null Lua function is ignored.
            if (func == null)
            {
                return;
            }

            // The first registration for a type wins; later registrations for the same type are
            // ignored silently until it is unregistered.
            if (!m_DicOnTalkActionClickedLuaCallbacks.ContainsKey(iEventType))
            {
                LuaEventHandler handler = new LuaEventHandler();
                handler.mSelf = table;
                handler.mFunc = func;
                m_DicOnTalkActionClickedLuaCallbacks[iEventType] = handler;
            }
        }

        public static void LuaRegisterTalkActionCallBackWithNpcID(int iEventType, LuaFunction func, LuaTable table = null)
        {
            if (func == null)
            {
                return;
            }

            // Same rules as LuaRegisterTalkActionCallback: null is ignored and the first handler
            // per type is kept.
            if (!m_DicOnTalkActionClickedLuaCallbacksWithNpcID.ContainsKey(iEventType))
            {
                LuaEventHandler handler = new LuaEventHandler();
                handler.mSelf = table;
                handler.mFunc = func;
                m_DicOnTalkActionClickedLuaCallbacksWithNpcID[iEventType] = handler;
            }
        }

        // Lua 接口：反注册对话条目响应类型的回调函数。
        public static void LuaUnregisterTalkActionCallback(int iEventType)
        {
            // Removing an absent type does nothing.
            m_DicOnTalkActionClickedLuaCallbacks.Remove(iEventType);
        }

        // Lua 接口：反注册对话条目响应类型的回调函数。
        public static void LuaUnregisterTalkActionCallbackWithNpcID(int iEventType)
        {
            m_DicOnTalkActionClickedLuaCallbacksWithNpcID.Remove(iEventType);
        }


        public void OnClickActionBtn(int nBtnID)
        {
            // The abort event fires on every click, before the chosen action runs.
            if (m_EventOnAbortAction != null)
            {
                m_EventOnAbortAction(m_npcActor);
            }

            // Button IDs are 1-based: button 1 maps to index 0. IDs beyond the current item count
            // log an error and do nothing.
            int nActionItemIndex = nBtnID - 1;
            if (nActionItemIndex >= m_CurrentActionItems.Count)
            {
                Debug.Error("点击 NPC 对话框对话条目按钮时传入了错误的按钮 ID = " + nBtnID);
                return;
            }

            ActionItem actionItem = m_CurrentActionItems[nActionItemIndex];
            // A talk tree item is executed directly. A task action is forwarded only if a
            // task-click subscriber exists; otherwise the click has no effect.
            if (actionItem.m_TalkTreeItem != null)
            {
                _DoTalkAction(actionItem.m_TalkTreeItem, m_npcActor);
            }
            else if (actionItem.m_TaskActionInfo != null && m_EventOnTaskActionClicked != null)
            {
                m_EventOnTaskActionClicked(m_npcActor, actionItem.m_TaskActionInfo.m_nTaskID, actionItem.m_TaskActionInfo.m_nTaskValue);
            }
        }

        public void OnClickConversationPanel()
        {
            CloseDlg();
        }

        // UI 加载完后设置 UIRole 的头像信息
        public static void _OnNPCDialogLoaded(object para, GameObject go)
        {
            // A missing object or a para that is not an NPCActor ends the setup, leaving the
            // loaded window without a configured NPC.
            if (go == null)
            {
                return;
            }

            NPCActor npcActor = para as NPCActor;
            if (npcActor == null)
            {
                return;
            }

            NPCDialog npcDialog = go.GetComponent<NPCDialog>();
            if (npcDialog != null)
            {
                PortraitLoadParam plp = new PortraitLoadParam();
                plp.m_npcActor = npcActor;
                plp.m_npcDialog = npcDialog;

                INPCManager npcMgr  = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
                // The portrait name comes from the NPC's DialogPortrait resource entry. A null or
                // empty name sets up the dialog with no portrait.
                string portraitStr = npcMgr.GetNpcResourceString(plp.m_npcActor.m_ResInfo.DialogPortrait);

                if (portraitStr != null && portraitStr.Length > 0)
                {
                    string file = portraitStr + ".prefab";
                    GameObject goCached = null;
                    // On a cache miss the portrait loads asynchronously and _OnNPCPortraitLoaded
                    // finishes the setup; on a hit the setup runs immediately with the cached
                    // object.
                    if (!m_SavedNPCPortrait.TryGetValue(file, out goCached))
                    {
                        IResourceManager resMgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
                        resMgr.LoadResource(file, typeof(GameObject), _OnNPCPortraitLoaded, plp);
                    }
                    else
                    {
                        plp.m_npcDialog._SetupNPCDialog(plp.m_npcActor, goCached);
                    }
                }
                else
                {
                    plp.m_npcDialog._SetupNPCDialog(plp.m_npcActor, null);
                }
            }
        }

        // NPC 的头像图加载完成，处理之。
        public static void _OnNPCPortraitLoaded(Object resource, string error, string resourcePath, object customParam)
        {
            // On a load error go stays null and the dialog is still set up, just without a
            // portrait image.
            GameObject go = null;
            if (error == null)
            {
                // 没有错误时使用该资源。
                go = resource as GameObject;
            }

            // 处理 NPCRole
            PortraitLoadParam plp = customParam as PortraitLoadParam;
            plp.m_npcDialog._SetupNPCDialog(plp.m_npcActor, go);
        }

        // 预载 NPC 头像资源，以使后续对话打开时速度更快。
        // @param npcPortraitListToLoad 待预载的头像资源列表
        public static void PreloadNPCPortrait(List<string> npcPortraitListToLoad)
        {
            // Each non-empty name is requested as name + ".prefab"; results arrive in
            // _OnNPCPortraitPreLoaded with no custom parameter.
            foreach (string portrait in npcPortraitListToLoad)
            {
                if (!string.IsNullOrEmpty(portrait))
                {
                    IResourceManager resMgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
                    string file = portrait + ".prefab";
                    resMgr.LoadResource(file, typeof(GameObject), _OnNPCPortraitPreLoaded);
                }
            }
        }

        // NPC 的头像图预加载完成，处理之。
        public static void _OnNPCPortraitPreLoaded(Object resource, string error, string resourcePath, object customParam)
        {
            // A repeated path is logged and the first cached entry is kept.
            if (m_SavedNPCPortrait.ContainsKey(resourcePath))
            {
                // 目前应该不可能重复预加载头像。
                Debug.Error("repeat portrait file path:{0} in preload list", resourcePath);
            }
            else
            {
                // The error argument is not checked. A failed or non-GameObject result is cached
                // as null, and a later cache hit then sets up the dialog without a portrait.
                m_SavedNPCPortrait.Add(resourcePath, resource as GameObject);
            }
        }

        public static void ClearSavedNPCPortrait()
        {
            // Empties the preload cache, so later dialogs load their portraits asynchronously
            // again.
            m_SavedNPCPortrait.Clear();
        }

        // 根据传入的任务操作列表或保存的任务操作列表更新对话列表。
        // @param taskActionInfos 任务操作列表。如果该参数为 null，则使用保存的操作列表。
        public void UpdateActions(List<TaskActionInfo> taskActionInfos)
        {
            // _SetupNPCDialog sets m_npcActor before calling this, and m_NpcTalkTreeList must
            // already be set by ShowNPCDialog.
            if (m_npcActor == null)
            {
                Debug.Error("未指定对话交互的 NPC，无法打开对话树。");
                return;
            }

            // 第一次打开UI时，保存原始 UI 设置
            if (m_bFirstOpenUI)
            {
                m_bFirstOpenUI = false;

                // 由于之后我们要对 RectTransform 的部分属性进行设置，因此需要做一份副本。
                m_ActionBtn1_Cpy = new MyRectTransform();
                m_ActionBtn1_Cpy.sizeDelta = m_ActionBtn1.sizeDelta;
                m_ActionBtn1_Cpy.anchorMax = m_ActionBtn1.anchorMax;
                m_ActionBtn1_Cpy.anchorMin = m_ActionBtn1.anchorMin;
                m_ActionBtn1_Cpy.offsetMax = m_ActionBtn1.offsetMax;
                m_ActionBtn1_Cpy.offsetMin = m_ActionBtn1.offsetMin;
                m_ActionBtn1_Cpy.pivot = m_ActionBtn1.pivot;
                m_ActionBtn1_Cpy.position = m_ActionBtn1.position;

                // Stores the background's anchoredPosition as loaded, so it can be restored after
                // the single-button layout sets it to zero.
                m_ActionBtnBkgTransformAnchoredPosition = m_ActionBtnBkgTransform.anchoredPosition;
            }


            // Intro item and button list are rebuilt from scratch on every call.
            m_CurrentIntroTalkItem = null;
            m_CurrentActionItems.Clear();
            // Only the first Introduce item becomes intro text. Later Introduce items go through
            // the same filtering as any other item and can become buttons.
            for (int i = 0; i < m_NpcTalkTreeList.Count; ++i)

            {
                ClientNpcTalkTreeType talkItem = m_NpcTalkTreeList[i];
                if (m_CurrentIntroTalkItem == null && talkItem.uiEvent1 == (uint)eTalkEventType.Introduce)
                {
                    m_CurrentIntroTalkItem = talkItem;
                }
                else
                {
                    // The cap counts talk items only, and the break also ends the search for an
                    // Introduce item. Task actions are appended afterwards, and items beyond
                    // m_nMaxActionBtn get no slot.
                    if (m_CurrentActionItems.Count >= m_nMaxActionBtn)
                    {
                        break;
                    }

                    bool bFiltered = false;
                    foreach (TalkItemFilterCallback filterCallback in m_DictTalkItemFilters.Values)
                    {
                        if (filterCallback != null && !filterCallback(talkItem))
                        {
                            bFiltered = true;
                            break;
                        }
                    }
                    if (bFiltered)
                    {
                        continue;
                    }
                    // Items failing the world or display conditions are skipped without using a
                    // slot.
                    if (!CheckTalkItem(talkItem))
                    {
                        continue;
                    }

                    ActionItem actionItem = new ActionItem();
                    actionItem.m_TalkTreeItem = talkItem;
                    actionItem.m_TaskActionInfo = null;
                    m_CurrentActionItems.Add(actionItem);
                }
            }

            // A null argument keeps the previous m_TaskActionInfos, which ShowNPCDialog set for
            // this NPC.
            if (taskActionInfos != null)
            {
                m_TaskActionInfos = taskActionInfos;
            }

            // Null entries are skipped, so they take no button.
            for (int i = 0; i < m_TaskActionInfos.Count; ++i)
            {
                TaskActionInfo taskActionInfo = m_TaskActionInfos[i];
                if (taskActionInfo != null)
                {
                    ActionItem action = new ActionItem();
                    action.m_TalkTreeItem = null;
                    action.m_TaskActionInfo = taskActionInfo;
                    m_CurrentActionItems.Add(action);
                }
            }

            INPCManager npcMgr = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
            if (m_CurrentIntroTalkItem != null)
            {
                m_ConversationText.text = npcMgr.GetTalkTreeString(m_CurrentIntroTalkItem.szConversation);
            }
            else
            {
                // 没有 ClientNpcTalkTreeType.Introduce 这种类型的对话条目。
                m_ConversationText.text = string.Empty;
            }

            // Every slot is visited. Slot i is shown only if an item exists at index i, so with 2
            // items slots 0 and 1 are shown and slots 2 to 5 are hidden.
            for (int i = m_nMaxActionBtn - 1; i >= 0; --i)
            {
                if (m_CurrentActionItems.Count > i)
                {
                    m_ActionBtnGameObjs[i].SetActive(true);

                    ActionItem actionItem = m_CurrentActionItems[i];

                    Text actionBtnText = m_ActionBtnTexts[i];

                    Image btnBkg = m_ActionBtnBkgs[i];
                    Sprite actionIcon = null;
                    Sprite btnBkgSprite = null;
                    // A talk tree button gets only its text: no icon, and its background sprite is
                    // left as it was.
                    if (actionItem.m_TalkTreeItem != null)
                    {
                        actionBtnText.text = npcMgr.GetTalkTreeString(actionItem.m_TalkTreeItem.szConversation);
                    }
                    else if (actionItem.m_TaskActionInfo != null)
                    {
                        TaskActionInfo taskAction = actionItem.m_TaskActionInfo;
                        // Finished shows a yellow question mark on green, Unfinished a gray
                        // question mark on blue, and Acceptable an exclamation mark on orange. Any
                        // other state gets the orange background and no icon.
                        switch (taskAction.m_eTaskState)
                        {
                            case TaskActionInfo.eTaskState.Finished:
                                actionIcon = m_SpriteQuestionMark;
                                btnBkgSprite = m_SpriteButtonTaskFinished;
                                break;
                            case TaskActionInfo.eTaskState.Unfinished:
                                actionIcon = m_SpriteQuestionMarkGray;
                                btnBkgSprite = m_SpriteButtonTaskUnfinished;
                                break;
                            case TaskActionInfo.eTaskState.Acceptable:
                                actionIcon = m_SpriteExclamationMark;
                                btnBkgSprite = m_SpriteButtonTaskAcceptable;
                                break;
                            default:
                                btnBkgSprite = m_SpriteButtonTaskAcceptable;
                                break;
                        }
                        actionBtnText.text = taskAction.m_strBtnText;
                        btnBkg.sprite = btnBkgSprite;
                    }

                    Image btnImg = m_ActionBtnIcons[i];
                    // The icon image is disabled whenever no icon sprite was chosen, which
                    // includes all talk tree buttons.
                    if (actionIcon == null)
                    {
                        btnImg.enabled = false;
                        btnImg.sprite = null;
                    }
                    else
                    {
                        btnImg.enabled = true;
                        btnImg.sprite = actionIcon;
                    }
                }
                else
                {
                    m_ActionBtnGameObjs[i].SetActive(false);
                }
            }

            if (m_ActionBtnBkgTransform != null)
            {
                // Slot 0 supplies the reference button height, but with more than one item slot 1
                // is used instead.
                RectTransform firstActionRectTransform = m_ActionBtnGameObjs[0].GetComponent<RectTransform>();
                bool bVisible = true;

                // 要么不在列表中添加按钮，要么只添加一个任务操作。
                bool bSafeHard_BtnTexture = false;
                int iSafeHard_ActionItemCount = m_CurrentActionItems.Count;
                // With no items the panel is hidden and the background image stays enabled.
                if (iSafeHard_ActionItemCount == 0)
                {
                    bVisible = false;
                }
                else if (iSafeHard_ActionItemCount == 1)
                {
                    ActionItem actionItem = m_CurrentActionItems[0];
                    // A lone item that is an auto-show task or an auto-executing talk action hides
                    // the panel instead of showing one button.
                    if ((actionItem.m_TaskActionInfo != null && actionItem.m_TaskActionInfo.m_bAutoShow) ||
                        (actionItem.m_TalkTreeItem != null && _IsAutoExecutionTalkAction(actionItem.m_TalkTreeItem)) == true)
                    {
                        bVisible = false;
                    }
                    else
                    {
                        // 只有一个对话按钮时使用 prefab 原始布局。
                        bSafeHard_BtnTexture = true;
                    }
                }
                else if (iSafeHard_ActionItemCount > 1)
                {
                    firstActionRectTransform = m_ActionBtnGameObjs[1].GetComponent<RectTransform>();
                }
                if (bVisible)
                {
                    // Each button adds its height plus 10, and 36 is added once. For example, 3
                    // items with 40 high buttons give 3 * (40 + 10) + 36 = 186.
                    float height = m_CurrentActionItems.Count * (firstActionRectTransform.rect.height + 10) + 36;
                    m_ActionBtnBkgTransform.sizeDelta = new Vector2(m_ActionBtnBkgTransform.rect.width, height);
                    // The layout swap needs the accept button, button 1 and the snapshot. Without
                    // any of them, only the height and the background visibility change.
                    if (m_TaskAcceptBtn != null && m_ActionBtn1 != null && m_ActionBtn1_Cpy != null)
                    {
                        // Single-button layout: the panel is anchored at zero and button 1 takes
                        // every layout value of m_TaskAcceptBtn. Otherwise the saved snapshot is
                        // written back.
                        if (bSafeHard_BtnTexture == true)
                        {
                            m_ActionBtnBkgTransform.anchoredPosition = Vector3.zero;
                            m_ActionBtn1.sizeDelta = m_TaskAcceptBtn.sizeDelta;
                            m_ActionBtn1.anchorMax = m_TaskAcceptBtn.anchorMax;
                            m_ActionBtn1.anchorMin = m_TaskAcceptBtn.anchorMin;
                            m_ActionBtn1.offsetMax = m_TaskAcceptBtn.offsetMax;
                            m_ActionBtn1.offsetMin = m_TaskAcceptBtn.offsetMin;
                            m_ActionBtn1.pivot = m_TaskAcceptBtn.pivot;
                            m_ActionBtn1.position = m_TaskAcceptBtn.position;
                        }
                        else
                        {
                            m_ActionBtnBkgTransform.anchoredPosition = m_ActionBtnBkgTransformAnchoredPosition;
                            m_ActionBtn1.sizeDelta = m_ActionBtn1_Cpy.sizeDelta;
                            m_ActionBtn1.anchorMax = m_ActionBtn1_Cpy.anchorMax;
                            m_ActionBtn1.anchorMin = m_ActionBtn1_Cpy.anchorMin;
                            m_ActionBtn1.offsetMax = m_ActionBtn1_Cpy.offsetMax;
                            m_ActionBtn1.offsetMin = m_ActionBtn1_Cpy.offsetMin;
                            m_ActionBtn1.pivot = m_ActionBtn1_Cpy.pivot;
                            m_ActionBtn1.position = m_ActionBtn1_Cpy.position;
                        }
                    }
                }
                m_ActionBtnBg.enabled = !bSafeHard_BtnTexture;
                // Hides or shows the whole panel after sizing, so a hidden panel still gets the
                // height computed for its items.
                m_ActionBtnBkgTransform.gameObject.SetActive(bVisible);
            }
        }

        /// <summary>
        /// Carries the dialog and NPC through the asynchronous portrait load to
        /// _OnNPCPortraitLoaded.
        /// </summary>
        protected class PortraitLoadParam
        {
            public NPCActor m_npcActor;
            public NPCDialog m_npcDialog;
        }

        protected void _SetupNPCDialog(NPCActor npcActor, GameObject npcPortraitGameObj)
        {
            // Must be set first: UpdateActions and the events below all use m_npcActor.
            m_npcActor = npcActor;

            // The name is converted for vertical display before being shown.
            m_PortraitNameText.text = TextUtility.ToVerticalText(m_npcActor.GetRoleName());
            // The portrait stays hidden unless the loaded object has an Image with a sprite.
            m_PortraitImage.enabled = false;

            if (npcPortraitGameObj != null)
            {
                Image npcPortraitImg = npcPortraitGameObj.GetComponent<Image>();
                if (npcPortraitImg != null && npcPortraitImg.sprite != null)
                {
                    m_PortraitImage.sprite = npcPortraitImg.sprite;
                    m_PortraitImage.material = npcPortraitImg.material;
                    // The portrait is sized to its sprite's pixel rectangle.
                    m_PortraitImage.rectTransform.sizeDelta = new Vector2(npcPortraitImg.sprite.rect.width, npcPortraitImg.sprite.rect.height);
                    m_PortraitImage.enabled = true;
                }
            }

            // One show event fires before the buttons are built and another after, so subscribers
            // can act on either state.
            if (m_EventOnShowNPCDialog != null)
            {
                m_EventOnShowNPCDialog(m_npcActor);
            }

            UpdateActions(null);

            if (m_EventOnShowNPCDialogAfterUpdateActions != null)
            {
                m_EventOnShowNPCDialogAfterUpdateActions(m_npcActor);
            }

            if (m_ConversationPanelGameObj != null)
            {
                // The TaskPanel child is initialized with the NPC number and then hidden, leaving
                // the talk list visible.
                Transform tf = m_ConversationPanelGameObj.transform.Find("TaskPanel");

                if (tf != null)
                {
                    NpcTaskUI taskUI = tf.GetComponent<NpcTaskUI>();

                    if (taskUI != null)
                        taskUI.Init(m_npcActor.m_PropertyInfo.NpcNO);
                    tf.gameObject.SetActive(false);
                }
            }

            if (m_EventOnTaskActionClicked != null)
            {
                // A single auto-show task action is clicked at once. With several, each auto-show
                // entry whose ID equals AutoTaskMgr's current task is clicked, with no early exit.
                if (m_TaskActionInfos.Count == 1)
                {
                    TaskActionInfo ta = m_TaskActionInfos[0];
                    if (ta != null && ta.m_bAutoShow == true)
                    {
                        m_EventOnTaskActionClicked(m_npcActor, ta.m_nTaskID, ta.m_nTaskValue);
                    }
                }

                else if (m_TaskActionInfos.Count > 1)
                {
                    int taskAction_Count = m_TaskActionInfos.Count;
                    for (int i = 0; i < taskAction_Count; ++i)
                    {
                        TaskActionInfo ta = m_TaskActionInfos[i];
                        if (ta.m_nTaskID == AutoTaskMgr.Instance.curTaskID && ta.m_bAutoShow == true)
                        {
                            m_EventOnTaskActionClicked(m_npcActor, ta.m_nTaskID, ta.m_nTaskValue);
                        }
                    }
                }
            }
        }

        protected static bool _IsAutoExecutionTalkAction(ClientNpcTalkTreeType npcTalkTreeItem)
        {
            // Only the first event type of the item decides auto-execution. It returns true for
            // the statue, Carter, JiMao and the three marriage types.
            eTalkEventType eEventType = (eTalkEventType)npcTalkTreeItem.uiEvent1;
            switch (eEventType)
            {
                case eTalkEventType.Carter:
                case eTalkEventType.JiMao:
                case eTalkEventType.WishStatuary:       // 心愿雕像
                case eTalkEventType.RespectStatuary:    // 敬仰雕像
                    {
                        return true;
                    }

                // 需求：只有一个结婚操作的对话时，自动弹出对话界面。
                case eTalkEventType.Jiehun_guohunxibang:
                case eTalkEventType.Jiehun_Suili:
                case eTalkEventType.Jiehun_Zhufu:
                    {
                        return true;
                    }
            }
            return false;
        }

        // 执行对话动作
        protected static void _DoTalkAction(ClientNpcTalkTreeType npcTalkTreeItem, NPCActor npcActor)
        {
            // A null item does nothing.
            if (npcTalkTreeItem == null)
            {
                return;
            }

            OnTalkActionClickedCallback onTalkActionCallback = null;
            LuaEventHandler handler = null;
            // With ||, the Lua table is queried only when the C# table has no entry, so handler
            // stays null whenever a C# callback is found.
            if (m_DictOnTalkActionClickedCallbacks.TryGetValue((eTalkEventType)npcTalkTreeItem.uiEvent1, out onTalkActionCallback) ||
                m_DicOnTalkActionClickedLuaCallbacks.TryGetValue((int)npcTalkTreeItem.uiEvent1, out handler))
            {
                INPCManager npcMgr = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
                // All four event values go through GetTalkTreeString before dispatch, whichever
                // callback runs.
                string strEventValue1 = npcMgr.GetTalkTreeString(npcTalkTreeItem.szEventValue1);
                string strEventValue2 = npcMgr.GetTalkTreeString(npcTalkTreeItem.szEventValue2);
                string strEventValue3 = npcMgr.GetTalkTreeString(npcTalkTreeItem.szEventValue3);
                string strEventValue4 = npcMgr.GetTalkTreeString(npcTalkTreeItem.szEventValue4);

                // If a type is registered with a null value, neither branch runs, and the NPC ID
                // table is not consulted either.
                if (onTalkActionCallback != null)
                {
                    onTalkActionCallback(
                        npcActor,
                        npcTalkTreeItem.uiEvent1,
                        strEventValue1,
                        npcTalkTreeItem.uiEvent2,
                        strEventValue2,
                        npcTalkTreeItem.uiEvent3,
                        strEventValue3,
                        npcTalkTreeItem.uiEvent4,
                        strEventValue4);
                }
                else if (handler != null)
                {
                    handler.FireEvent(npcTalkTreeItem.uiEvent1,
                                    strEventValue1,
                                    npcTalkTreeItem.uiEvent2,
                                    strEventValue2,
                                    npcTalkTreeItem.uiEvent3,
                                    strEventValue3,
                                    npcTalkTreeItem.uiEvent4,
                                    strEventValue4);
                }
            }
            // 添加带NPC的ID的监听对话事件
            else if (m_DicOnTalkActionClickedLuaCallbacksWithNpcID.TryGetValue((int)npcTalkTreeItem.uiEvent1, out handler) &&
                     handler != null)
            {
                // Reached only when neither of the first two tables has the type; the NPC number
                // is passed ahead of the event arguments.
                INPCManager npcMgr = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
                string strEventValue1 = npcMgr.GetTalkTreeString(npcTalkTreeItem.szEventValue1);
                string strEventValue2 = npcMgr.GetTalkTreeString(npcTalkTreeItem.szEventValue2);
                string strEventValue3 = npcMgr.GetTalkTreeString(npcTalkTreeItem.szEventValue3);
                string strEventValue4 = npcMgr.GetTalkTreeString(npcTalkTreeItem.szEventValue4);

                handler.FireEvent(
                    npcActor.npcNO,
                    npcTalkTreeItem.uiEvent1,
                    strEventValue1,
                    npcTalkTreeItem.uiEvent2,
                    strEventValue2,
                    npcTalkTreeItem.uiEvent3,
                    strEventValue3,
                    npcTalkTreeItem.uiEvent4,
                    strEventValue4);
            }
        }

        // 检查对话树条目是否要显示，如果有错误或该条目配置在 WhichWorld 中没支持的世界种类上则返回 false，其它返回 true。
        // o 如果没有要求显示条件，或配置的条件值查找不到（如配置的任务 ID 在 UI 场景中不存在），则显示当前对话项目
        //      没有要求显示条件，如对话项目没有显示条件设置选项
        //      配置的条件值查找不到，如必须完成A任务才能显示当前对话，A任务查找不到
        // o 否则根据显示条件的类型，判断不同条件是否满足
        public static bool CheckTalkItem(ClientNpcTalkTreeType talkItem)
        {
            // A null item counts as displayable.
            bool bResult = true;
            if (talkItem != null)
            {
                bool bIsWorldOK = false;
                int nWorldID = 0;
                // Without a hero player the world value stays 0.
                PlayerActor pPlayer = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
                if (pPlayer != null)
                {
                    nWorldID = pPlayer.Attribute.GetByteAttribute((int)eAttributeId.ENMAId_WorldFrom);
                }
                // InteractPlayerWorld 0 requires world 0, 1 requires any non-zero world, and 2
                // accepts all. Any other value leaves bIsWorldOK false and hides the item.
                switch (talkItem.InteractPlayerWorld)
                {
                    case 0:
                        bIsWorldOK = (nWorldID == 0);
                        break;
                    case 1:
                        bIsWorldOK = (nWorldID != 0);
                        break;
                    case 2:
                        bIsWorldOK = true;
                        break;
                }
                if (!bIsWorldOK)
                    return false;
                // The four conditions are combined with AND. A condition type of 0 means the slot
                // is unused and is skipped.
                if (talkItem.uiShowCondition1 != 0)
                {
                    if (!IsShowTalkItem(talkItem.uiShowCondition1, talkItem.uiCondition1_Param1, talkItem.uiCondition1_Param2))
                        return false;
                }
                if (talkItem.uiShowCondition2 != 0)
                {
                    if (!IsShowTalkItem(talkItem.uiShowCondition2, talkItem.uiCondition2_Param1, talkItem.uiCondition2_Param2))
                        return false;
                }
                if (talkItem.uiShowCondition3 != 0)
                {
                    if (!IsShowTalkItem(talkItem.uiShowCondition3, talkItem.uiCondition3_Param1, talkItem.uiCondition3_Param2))
                        return false;
                }
                if (talkItem.uiShowCondition4 != 0)
                {
                    if (!IsShowTalkItem(talkItem.uiShowCondition4, talkItem.uiCondition4_Param1, talkItem.uiCondition4_Param2))
                        return false;
                }
            }
            return bResult;
        }

        private static bool IsShowTalkItem(uint nShowCondition, uint nParam1, uint nParam2)
        {
            bool bResult = true;
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor hero = actorMgr.GetHero();
            // With no hero every condition passes.
            if (hero == null)   // 无主角，则以默认值判断
                return true;

            // A condition value outside the handled cases leaves bResult true.
            switch ((TalkItemShowCondition)nShowCondition)
            {
                case TalkItemShowCondition.TISC_COUNTRY:
                    {
                        ISceneMgr sceneMgr = (ISceneMgr)GameKernel.Get(EServiceType.SceneMgr);
                        int countryID = sceneMgr.GetSceneCountryID();
                        int playerCountryID = hero.Attribute.GetByteAttribute((int)eAttributeId.ENMAId_CountryID);
                        ICountrySys countrysys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
                        CountryRelation cr = countrysys.GetCountryRelation();
                        eCountryRelationType crt = cr.GetCountryRelation((ENMCountryID)playerCountryID, (ENMCountryID)countryID);
                        // Passes only when the relation between the player's country and the
                        // scene's country equals nParam1.
                        if (crt == (eCountryRelationType)nParam1)
                        {
                            bResult = true;
                        }

                        else
                        {
                            bResult = false;
                        }


                        break;
                    }
                case TalkItemShowCondition.TISC_GENDER:
                    {
                        int playerGender = hero.Attribute.GetByteAttribute((int)eAttributeId.ENMAId_GenderID);
                        // Passes when the hero's gender attribute equals nParam1.
                        if (playerGender == nParam1)
                        {
                            bResult = true;
                        }
                        else
                        {
                            bResult = false;
                        }
                    }
                    break;
                case TalkItemShowCondition.TISC_LEVEL:
                    {
                        int playerLevel = hero.Attribute.GetIntAttribute((int)eAttributeId.ENMAId_Level);
                        // Inclusive range: nParam1 = 10 and nParam2 = 20 accept levels 10 through
                        // 20.
                        if (playerLevel >= nParam1 && playerLevel <= nParam2)
                        {
                            bResult = true;
                        }
                        else
                        {
                            bResult = false;
                        }
                    }
                    break;
                case TalkItemShowCondition.TISC_FAMILY:
                    {
                        IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
                        // Starts false. It needs a family and an official position at least
                        // nParam1, and then only nParam2 == 1 makes it true.
                        bResult = false;
                        if (familySys != null)
                        {
                            if (familySys.IfHasFamily())
                            {
                                ENMFamilyOfficialPosition officialPos = familySys.GetHeroOfficialPos();
                                if ((int)officialPos >= nParam1)
                                {
                                    if (nParam2 == 1)
                                    {
                                        bResult = true;
                                    }
                                    else if (nParam2 == 0)
                                    {
                                        bResult = false;
                                    }
                                }
                                else
                                {
                                    bResult = false;
                                }
                            }
                        }
                    }
                    break;
                case TalkItemShowCondition.TISC_TASK:
                    {
                        ITaskSystem taskSys = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
                        // Starts false and turns true only if the task with ID nParam1 exists and
                        // is in progress.
                        bResult = false;
                        if (null != taskSys)
                        {
                            bResult = false;
                            TaskData data;
                            if (taskSys.GetTaskDataByID((int)nParam1, out data) && (data.TaskState == (byte)ENMTaskState.TASK_STATE_PROGRESS))
                            {
                                bResult = true;
                            }
                        }
                    }
                    break;
                case TalkItemShowCondition.TISC_FINISHTASK:
                    {
                        ITaskSystem taskSys = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
                        // Unlike TISC_TASK, a missing task system leaves the result true.
                        // Otherwise the task with ID nParam1 must be complete.
                        if (null != taskSys)
                        {
                            bResult = false;
                            TaskData data;
                            if (taskSys.GetTaskDataByID((int)nParam1, out data) && (data.TaskState == (byte)ENMTaskState.TASK_STATE_COMPLETE))
                            {
                                bResult = true;
                            }
                        }
                    }
                    break;
                case TalkItemShowCondition.TISC_ITEM:
                    {
                        IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                        // Checks the prop bag for an item with ID nParam1. A missing system or bag
                        // leaves the result true.
                        if (gamePropsSys != null)
                        {
                            PackBase pack = gamePropsSys.GetPack(EnmBagType.BAG_TYPE_PROP);
                            if (pack != null)
                            {
                                if (pack.GetPropsByPropsID(nParam1) != null)
                                {
                                    bResult = true;
                                }
                                else
                                {
                                    bResult = false;
                                }
                            }
                        }
                    }
                    break;
                case TalkItemShowCondition.TISC_MONEY:
                    {
                        // nParam1 selects the money type from the mall shop and nParam2 is the
                        // minimum amount. A missing shop leaves the result true.
                        IShop shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop(ShopType.eMall);
                        if (shop != null)
                        {
                            long playerMoney = shop.GetMoney((EnmMoneyType)nParam1);
                            if (playerMoney >= nParam2)
                            {
                                bResult = true;
                            }
                            else
                            {
                                bResult = false;
                            }
                        }
                    }
                    break;
            }
            return bResult;
        }

        public void HideButtons()
        {
            // Hides the button panel only if it is currently active in the hierarchy.
            if (m_ActionBtnBkgTransform != null && m_ActionBtnBkgTransform.gameObject.activeInHierarchy)
            {
                m_ActionBtnBkgTransform.gameObject.SetActive(false);
            }
        }

        private void OnApplicationPause(bool pauseState)
        {
            Debug.Error("dev: Application PauseState: {0}", pauseState);
            // On resume (pauseState false) any running story is skipped through StorySys.
            if (pauseState == false)
            {
                if (Singleton<StorySys>.Instance != null)
                    Singleton<StorySys>.Instance.OnSkipStory();
            }
        }
    }
}
