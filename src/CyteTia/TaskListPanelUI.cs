/*
 * Shows the hero's current tasks as a scrolling list of item widgets and keeps that list in step
 * with task, dungeon and hero-level events. Every event handler calls UpdateUI, which only sets a
 * flag; LateUpdate then rebuilds the list at most once per frame through UpdateStableTaskUI. The
 * rebuild gathers and sorts the task data, reuses, destroys or clones item objects under the
 * template's parent, then updates the commit-flag mask and raises eventOnTaskListRefresh. Inside a
 * dungeon with a task ID, only that task is shown. Scrolling to a finished task and restarting
 * commit-flag tweens are also queued as fields and carried out in LateUpdate, after the rebuild.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class TaskListPanelUI : MonoBehaviour
    {
        /// <summary>
        /// Raised at the end of every UpdateStableTaskUI pass that gets past the active check, so
        /// listeners see the rebuilt item list.
        /// </summary>
        public static event NoParaDelegate eventOnTaskListRefresh;

        /// <summary>
        /// Template item, kept inactive; its parent also holds the reused "TaskItemN" clones, so
        /// the parent's child count includes the template.
        /// </summary>
        public GameObject OrigTaskItem;
        public ScrollRect m_ScrollRect;
        public RectTransform m_ViewPortRectTransform;
        public RectTransform m_ContentRectTransform;
        public GameObject m_CommitFlagMaskGO;             // 未提交任务提示（红圈）显示区域检测标示
        public Transform m_CommitFlagContentTransform;    // 未提交任务提示（红圈）显示位置
        /// <summary>
        /// Tasks in display order, rebuilt by UpdateStableTaskUI; index i maps to the widget named
        /// "TaskItem" + i.
        /// </summary>
        private List<TaskData> m_lstShowTaskData = new List<TaskData>();
        /// <summary>
        /// Widgets that currently show m_lstShowTaskData, in the same order; every lookup by task
        /// ID or position in this class reads from it.
        /// </summary>
        private List<TaskListItemUI> m_lstTaskItemUI = new List<TaskListItemUI>();
        /// <summary>
        /// Set by UpdateUI and cleared in LateUpdate, so several events in one frame lead to a
        /// single rebuild.
        /// </summary>
        private bool m_bUpdateUIFlag = false;
        private bool m_bIfRestartTween = false;

        private readonly float SCROLL_TIME_LIMIT = 0.5f;               // Task列表滚动的最大时间
        /// <summary>
        /// Task to scroll to on the next LateUpdate; 0 means nothing is queued.
        /// </summary>
        private int m_iToScrollTaskID = 0;
        /// <summary>
        /// Dungeon task ID; when it is non-zero and the task system knows the task, the list shows
        /// only that task.
        /// </summary>
        private int m_iShowedSpecialTaskID = 0;

        /// <summary>
        /// Hooks every refresh source and reads the current dungeon first, so a panel created
        /// inside a dungeon starts in single-task mode.
        /// </summary>
        void Start()
        {
            OrigTaskItem.SetActive(false);
            PlayerActor pPlayer = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
            if (pPlayer != null)
            {
                pPlayer.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnHeroLevelChange);
            }

            ITaskSystem taskSystem = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSystem != null)
            {
                taskSystem.eventOnTaskAccept.RegisterHandler(_OnRefreshTask);
                taskSystem.eventOnTaskUpdate.RegisterHandler(_OnRefreshSingleTask);
                taskSystem.eventOnTaskFinish.RegisterHandler(_OnFinishTask);
                taskSystem.eventOnTaskCommit.RegisterHandler(_OnRefreshTaskAndClearHighlight);
                taskSystem.eventOnTaskFailed.RegisterHandler(_OnRefreshTaskAndClearHighlight);
                // Task-system initialisation uses a plain delegate rather than the
                // handler-registration objects above, so it is added with += and removed with -=.
                taskSystem.eventOnTaskInit += UpdateUI;
            }

            IDungeonManager dungeonManager = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (dungeonManager != null)
            {
                dungeonManager.OnDungeonEnterCallBack += _OnEnterDungeon;
                dungeonManager.OnDungeonLeaveCallBack += _OnLeaveDungeon;
                var mPWorldInfo = dungeonManager.GetDungeonData();
                if (mPWorldInfo != null)
                {
                    m_iShowedSpecialTaskID = mPWorldInfo.iTaskID;
                }
            }

            UpdateUI();
        }

        /// <summary>
        /// Order matters: the list is rebuilt first so that the tween restart and ScrollToTask work
        /// on the new widgets rather than the previous ones.
        /// </summary>
        void LateUpdate()
        {
            if (m_bUpdateUIFlag)
            {
                m_bUpdateUIFlag = false;
                UpdateStableTaskUI();
            }

            if (m_bIfRestartTween)
            {
                m_bIfRestartTween = false;

                for (int i = 0; i < m_lstTaskItemUI.Count; ++i )
                {
                    TaskListItemUI mTaskListItemUI = m_lstTaskItemUI[i];
                    var m_CommitFlagTweener = mTaskListItemUI.m_FinishFlagTweener;
                    // Only flags whose image is shown get their tween restarted; hidden flags stay
                    // idle.
                    if (mTaskListItemUI.CommitFlagImage != null &&
                        mTaskListItemUI.CommitFlagImage.gameObject.activeSelf == true &&
                        m_CommitFlagTweener != null)
                    {
                        m_CommitFlagTweener.Restart();
                    }
                        
                }
            }

            if (m_iToScrollTaskID != 0)
            {
                ScrollToTask(m_iToScrollTaskID);
                m_iToScrollTaskID = 0;
            }
        }

        /// <summary>
        /// LateUpdate does not run while the object is inactive and UpdateStableTaskUI returns
        /// early then, so re-enabling queues a rebuild to pick up changes made while hidden.
        /// </summary>
        void OnEnable()
        {
            UpdateUI();
        }

        /// <summary>
        /// Removes the same dungeon and task-system handlers added in Start, then drops references.
        /// With the list fields set to null, a later UpdateStableTaskUI skips gathering data
        /// because of its null check.
        /// </summary>
        void OnDestroy()
        {
            IDungeonManager dungeonManager = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (dungeonManager != null)
            {
                dungeonManager.OnDungeonEnterCallBack -= _OnEnterDungeon;
                dungeonManager.OnDungeonLeaveCallBack -= _OnLeaveDungeon;
            }

            ITaskSystem taskSystem = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSystem != null)
            {
                taskSystem.eventOnTaskAccept.UnregisterHandler(_OnRefreshTask);
                taskSystem.eventOnTaskUpdate.UnregisterHandler(_OnRefreshSingleTask);
                taskSystem.eventOnTaskFinish.UnregisterHandler(_OnFinishTask);
                taskSystem.eventOnTaskCommit.UnregisterHandler(_OnRefreshTaskAndClearHighlight);
                taskSystem.eventOnTaskFailed.UnregisterHandler(_OnRefreshTaskAndClearHighlight);
                taskSystem.eventOnTaskInit -= UpdateUI;
            }

            OrigTaskItem = null;
            m_ScrollRect = null;
            m_ViewPortRectTransform = null;
            m_ContentRectTransform = null;
            m_CommitFlagMaskGO = null;
            m_CommitFlagContentTransform = null;
            for (int i = 0; i < m_lstShowTaskData.Count; i++)
            {
                m_lstShowTaskData[i] = null;
            }
            m_lstShowTaskData = null;
            for (int i = 0; i < m_lstTaskItemUI.Count; i++)
            {
                m_lstTaskItemUI[i] = null;
            }
            m_lstTaskItemUI = null;
        }

        #region Dungeon

        /// <summary>
        /// Re-reads the dungeon data, and only queues a refresh when there is some; the dungeon
        /// task ID can be 0, which still gives the normal list.
        /// </summary>
        private void _OnEnterDungeon()
        {
            IDungeonManager dungeonManager = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (dungeonManager != null)
            {
                var mPWorldInfo = dungeonManager.GetDungeonData();
                if (mPWorldInfo != null)
                {
                    m_iShowedSpecialTaskID = mPWorldInfo.iTaskID;
                    UpdateUI();
                }
            }
        }

        private void _OnLeaveDungeon()
        {
            m_iShowedSpecialTaskID = 0;
            UpdateUI();
        }

        #endregion

        public List<TaskListItemUI> GetTaskListItems()
        {
            return m_lstTaskItemUI;
        }

        /// <summary>
        /// Finds the panel on the task UI at the child path "Panel/TaskListPanel"; returns null
        /// when that UI is not open or the path is missing.
        /// </summary>
        public static TaskListPanelUI GetTaskListPanelUI()
        {
            var m_UIGameObject = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_TaskUI);
            if (m_UIGameObject != null)
            {
                var mTaskListPanel = m_UIGameObject.transform.Find("Panel/TaskListPanel");
                if (mTaskListPanel != null)
                {
                    return mTaskListPanel.GetComponent<TaskListPanelUI>();
                }
            }
            return null;
        }

        /// <summary>
        /// Clicks the first main-task widget in display order; after the sort a main task is at the
        /// front, so normally only index 0 is tested. Does nothing when no main task is listed.
        /// </summary>
        public void ContinueMainTask()
        {
            for (int i = 0, icnt = m_lstTaskItemUI.Count; i < icnt; i++)
            {
                var mTaskListItemUI = m_lstTaskItemUI[i];
                if (mTaskListItemUI != null &&
                    mTaskListItemUI.taskData != null &&
                    mTaskListItemUI.taskData.TaskBase.bTaskClassify == (byte)ETaskType.MainTask)
                {
                    mTaskListItemUI.OnClickTaskItem();
                    break;
                }
            }
        }

        private void _OnRefreshTask(TaskData data)
        {
            UpdateUI();
        }

        private void _OnRefreshTaskAndClearHighlight(TaskData data)
        {
            ClearHighlight();
            UpdateUI();
        }

        /// <summary>
        /// Only tasks that wait for a manual commit queue a scroll, because an auto-committed task
        /// leaves the list anyway.
        /// </summary>
        private void _OnFinishTask(TaskData data)
        {
            //如果任务需要自动提交, 那么不在Task Panel滚动到任务
            if (data.TaskBase.bAutoCommit == 0)
            {
                m_iToScrollTaskID = data.TaskBase.iTaskID;
            }

            UpdateUI();
        }

        /// <summary>
        /// Updates matching widgets in place without a rebuild, so order and widget count stay the
        /// same; every widget with that ID is re-initialised.
        /// </summary>
        private void _OnRefreshSingleTask(TaskData data)
        {
            int cnt = m_lstTaskItemUI.Count;
            for (int i = 0; i < cnt; i++)
            {
                var taskListItem = m_lstTaskItemUI[i];
                if (taskListItem.taskData.TaskBase.iTaskID == data.TaskBase.iTaskID)
                {
                    taskListItem.Init(data);
                }
            }
        }

        /// <summary>
        /// Sort order: main tasks first, then circle tasks, then by state (waiting-commit before
        /// doing), then by classify byte, then by ascending task ID. Example: a waiting-commit side
        /// task and a doing side task of the same type give -1, so the waiting one comes first. Two
        /// doing tasks of one type with IDs 12 and 7 give 1, so 7 comes first.
        /// </summary>
        private int _TaskCompareTo(TaskData self, TaskData other)
        {
            // 先比较任务类型
            // 主线任务优先级最高
            if (self.TaskBase.bTaskClassify == (byte)ETaskType.MainTask &&
                other.TaskBase.bTaskClassify != (byte)ETaskType.MainTask)
            {
                return -1;
            }
            else if (self.TaskBase.bTaskClassify != (byte)ETaskType.MainTask &&
                other.TaskBase.bTaskClassify == (byte)ETaskType.MainTask)
            {
                return 1;
            }

            // 循环任务第二
            if (self.TaskBase.bTaskClassify == (byte)ETaskType.CircleTask &&
                other.TaskBase.bTaskClassify != (byte)ETaskType.CircleTask)
            {
                return -1;
            }
            else if (self.TaskBase.bTaskClassify != (byte)ETaskType.CircleTask &&
                other.TaskBase.bTaskClassify == (byte)ETaskType.CircleTask)
            {
                return 1;
            }

            // 相同类型的任务第二级优先级
            // 未提交任务优先级高于进行中任务
            if (self.TaskState == (byte)ETaskState.eTaskState_WaitingCommit &&
                other.TaskState == (byte)ETaskState.eTaskState_Doing)
            {
                return -1;
            }
            else if (self.TaskState == (byte)ETaskState.eTaskState_Doing &&
                other.TaskState == (byte)ETaskState.eTaskState_WaitingCommit)
            {
                return 1;
            }

            // 任务编号小的优先级高
            var compareTypeResult = self.TaskBase.bTaskClassify.CompareTo(other.TaskBase.bTaskClassify);
            if (compareTypeResult != 0)
            {
                return compareTypeResult;
            }

            return self.TaskBase.iTaskID.CompareTo(other.TaskBase.iTaskID);
        }

        /// <summary>
        /// Never rebuilds right away; callers that need the widgets to be current must wait until
        /// after the next LateUpdate.
        /// </summary>
        public void UpdateUI()
        {
            m_bUpdateUIFlag = true;
        }

        /// <summary>
        /// Builds the display list and then the widgets. If the task system is missing, the old
        /// m_lstShowTaskData stays and the widgets are rebuilt from it unchanged.
        /// </summary>
        public void UpdateStableTaskUI()
        {
            if (!gameObject.activeInHierarchy)
                return;

            var taskSystem = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if ((taskSystem != null) && (m_lstShowTaskData != null))
            {
                m_lstShowTaskData.Clear();

                TaskData taskData = null;

                if (m_iShowedSpecialTaskID != 0)
                {
                    // GetTaskDataByID leaves taskData null when the ID is unknown, which falls
                    // through to the normal list below.
                    taskSystem.GetTaskDataByID(m_iShowedSpecialTaskID, out taskData);
                }

                if (taskData != null)
                {
                    // The dungeon task is always shown as in progress, whatever its stored state,
                    // and is the only entry, so no sort is needed.
                    taskData.TaskState = (byte)ETaskState.eTaskState_Doing;
                    m_lstShowTaskData.Add(taskData);
                }
                else
                {
                    // The main task is added directly and skipped in both dictionaries, so it
                    // appears exactly once; a null curMainTaskData is not added.
                    if (taskSystem.curMainTaskData != null)
                    {
                        m_lstShowTaskData.Add(taskSystem.curMainTaskData);
                    }

                    // 添加未提交任务
                    var mWaitingCommitTask = taskSystem.dicWaitCommitTask;
                    foreach (var mTaskData in mWaitingCommitTask)
                    {
                        if (mTaskData.Value.TaskBase.bTaskClassify != (byte)ETaskType.MainTask)
                        {
                            m_lstShowTaskData.Add(mTaskData.Value);
                        }
                    }

                    // 添加进行中任务
                    var mDoingTask = taskSystem.dicDoingTask;
                    foreach (var mTaskData in mDoingTask)
                    {
                        if (mTaskData.Value.TaskBase.bTaskClassify != (byte)ETaskType.MainTask)
                        {
                            m_lstShowTaskData.Add(mTaskData.Value);
                        }
                    }

                    // Sorting places the main task first whatever its position in the
                    // dictionaries.
                    m_lstShowTaskData.Sort(_TaskCompareTo);
                }
            }

            SetTaskList();
            _CheckCommitFlag();

            if (eventOnTaskListRefresh != null)
            {
                eventOnTaskListRefresh();
            }
        }
        

        // 检测当前是否有可提交任务，用来控制任务提示（小圆点）的关闭
        private void _CheckCommitFlag()
        {
            bool bIfShowCommitFlag = false;
            for (int i = 0; i < m_lstTaskItemUI.Count; ++i)
            {
                Image mCommitFlagImage = m_lstTaskItemUI[i].CommitFlagImage;
                if (mCommitFlagImage != null && mCommitFlagImage.gameObject.activeSelf == true)
                {
                    bIfShowCommitFlag = true;
                    break;
                }
            }

            if (m_CommitFlagMaskGO != null)
            {
                m_CommitFlagMaskGO.SetActive(bIfShowCommitFlag);
            }
        }

        public void ClearHighlight()
        {
            int icnt = m_lstTaskItemUI.Count;
            for (int i = 0; i < icnt; i++)
            {
                m_lstTaskItemUI[i].SetHighlight(false);
            }
        }

        /// <summary>
        /// Clears all highlights and then sets only the widgets whose task ID matches; an unknown
        /// ID leaves none highlighted.
        /// </summary>
        public void SetTaskHighlight(int iTaskID)
        {
            ClearHighlight();

            int icnt = m_lstTaskItemUI.Count;
            for (int i = 0; i < icnt; i++)
            {
                var mTaskListItemUI = m_lstTaskItemUI[i];
                if (mTaskListItemUI.taskData.TaskBase.iTaskID == iTaskID)
                {
                    mTaskListItemUI.SetHighlight(true);
                }
                else
                {
                    mTaskListItemUI.SetHighlight(false);
                }
            }
        }

        // 设置Node的列表
        private void SetTaskList()
        {
            int taskCount = 0;
            if (m_lstShowTaskData != null)
            {
                taskCount = m_lstShowTaskData.Count;
                m_lstTaskItemUI.Clear();

                var recycleParent = OrigTaskItem.transform.parent;
                // Minus one removes the template, which is also a child of this parent.
                int recyleCount = recycleParent.childCount - 1;
                int showCount = Math.Min(taskCount, recyleCount);

                // 有多余的Node就显示
                for (int i = 0; i < showCount; ++i)
                {
                    var taskData = m_lstShowTaskData[i];
                    // Lookup by name requires the "TaskItem" + i naming that the clone loop below
                    // gives.
                    var showTransform = recycleParent.Find("TaskItem" + i);
                    if (showTransform != null)
                    {
                        showTransform.gameObject.SetActive(true);
                        var taskItemUI = showTransform.GetComponent<TaskListItemUI>();
                        if (taskItemUI != null)
                        {
                            taskItemUI.Init(taskData);
                            m_lstTaskItemUI.Add(taskItemUI);
                        }
                    }
                }

                // 去掉无用的Node
                for (int i = taskCount; i < recyleCount; i++)
                {
                    var showTransform = recycleParent.Find("TaskItem" + i);
                    if (showTransform != null)
                    {
                        // GameObject.Destroy runs at the end of the frame, so the removed widgets
                        // are not in m_lstTaskItemUI but are still children until then.
                        GameObject.Destroy(showTransform.gameObject);
                    }
                }

                // 没有足够的Node就新建
                for (int i = recyleCount; i < taskCount; ++i)
                {
                    var taskData = m_lstShowTaskData[i];
                    var go = MonoBehaviour.Instantiate(OrigTaskItem.gameObject) as GameObject;
                    if (go != null)
                    {
                        go.name = "TaskItem" + i;
                        go.transform.SetParent(recycleParent);
                        go.transform.localPosition = Vector3.zero;
                        go.transform.localScale = Vector3.one;
                        go.SetActive(true);

                        var taskItemUI = go.GetComponent<TaskListItemUI>();
                        if (taskItemUI != null)
                        {
                            // Only new clones get CreateCommitFlag; reused widgets are expected to
                            // have theirs from when they were cloned.
                            taskItemUI.CreateCommitFlag();
                            taskItemUI.Init(taskData);
                            m_lstTaskItemUI.Add(taskItemUI);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the widgets and forgets them but does not destroy them, so the next SetTaskList
        /// finds them by name again and reuses them.
        /// </summary>
        public void ClearStableTaskUI()
        {
            int count = m_lstTaskItemUI.Count;
            for (int i = 0; i < count; i++)
            {
                if (m_lstTaskItemUI[i] != null)
                {
                    m_lstTaskItemUI[i].gameObject.SetActive(false);
                }
            }
            m_lstTaskItemUI.Clear();
        }

        /// <summary>
        /// Only the level attribute triggers a refresh; the other int attributes are ignored.
        /// </summary>
        private void OnHeroLevelChange(int iType, int iOld, int iNew)
        {
            if (iType == (int)EObjAttr.eObjAttr_Int_Level)
            {
                UpdateUI();
            }
        }

        #region Scroll to task

        // 把Task列表滚动到对应的Task
        public void ScrollToTask(int iTaskID)
        {
            int iTaskItemCnt = m_lstTaskItemUI.Count;

            float fCurrentLength = 0;
            for (int i = 0; i < iTaskItemCnt; ++i)
            {
                TaskListItemUI mTaskListItemUI = m_lstTaskItemUI[i];
                if (mTaskListItemUI.taskData.TaskBase.iTaskID != iTaskID)
                {
                    fCurrentLength += mTaskListItemUI.ItemEle.preferredHeight;
                    continue;
                }

                float fMaxPos = fCurrentLength;
                // fMin is the scroll distance left below the item's top; fMin + fMaxPos equals
                // content height minus viewport height, the full scroll range.
                float fMin = m_ContentRectTransform.rect.height - fMaxPos - m_ViewPortRectTransform.rect.height;
                if (fMin > 0)
                {
                    StartCoroutine(RealScrollFromTo(fMin / (fMin + fMaxPos)));
                }
                else
                {
                    StartCoroutine(RealScrollFromTo(0));
                }

                break;

            }
        }

        // 使得提示动画重新启动一次
        public void RestartAllItemCommitTween()
        {
            m_bIfRestartTween = true;
        }

        /// <summary>
        /// 滚动到任务，需等待一下帧，否则scrollToTop不生效
        /// </summary>
        private IEnumerator RealScrollFromTo(float newPos)
        {
            if (m_ScrollRect != null)
            {
                if( newPos < 0 )
                    newPos = 0;
                if( newPos > 1 )
                    newPos = 1;

                float scrollTime = 0;
                while (Mathf.Abs(m_ScrollRect.verticalNormalizedPosition - newPos) > 0.01f && scrollTime < SCROLL_TIME_LIMIT)
                {
                    scrollTime += Time.deltaTime;
                    m_ScrollRect.verticalNormalizedPosition = Mathf.Lerp(m_ScrollRect.verticalNormalizedPosition, newPos, Time.deltaTime * 10);
                    yield return null;
                }
            }
        }

        #endregion

        private void OnFontTextureRebuild(Font font)
        {
            UpdateUI();
        }

        #region Commit Flags

        // Task List界面移动时, 需要保证提示Commit的小白圈显示正常
        public void OnTaskRectMove(Vector2 value)
        {
            if (m_CommitFlagContentTransform != null && m_ContentRectTransform != null)
            {
                m_CommitFlagContentTransform.localPosition = new Vector3(m_CommitFlagContentTransform.localPosition.x, m_ContentRectTransform.localPosition.y, 0);
            }
        }

        #endregion

    }
}
