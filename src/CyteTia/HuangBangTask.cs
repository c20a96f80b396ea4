/*
 * Connects an activity entry to EmperorTaskMgr and the task system. Start subscribes Refresh to
 * new emperor tasks and a filter to task commit and failure events, and OnDestroy removes these
 * subscriptions. The filter refreshes only for tasks of classify 5. Invoking opens the emperor
 * task UI, the count is derived from EmperorTaskMgr's current step, and the condition checks for a
 * prerequisite task.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class HuangBangTask : IActivityAsyn
    {
        private void Start()
        {
            // Removing the handler before adding it keeps the subscription to a single one if
            // Start runs on an object that is already subscribed.
            EmperorTaskMgr.Instance.eventOnGetNewEmperorTask -= base.Refresh;
            EmperorTaskMgr.Instance.eventOnGetNewEmperorTask += base.Refresh;
            ITaskSystem system = CyteTia.Framework.GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (system != null)
            {
                system.eventOnTaskCommit.RegisterHandler(new TaskEvent(_OnTaskChange));
                system.eventOnTaskFailed.RegisterHandler(new TaskEvent(_OnTaskChange));
            }
        }

        private void OnDestroy()
        {
            EmperorTaskMgr.Instance.eventOnGetNewEmperorTask -= base.Refresh;
            ITaskSystem system = CyteTia.Framework.GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (system != null)
            {
                system.eventOnTaskCommit.UnregisterHandler(new TaskEvent(_OnTaskChange));
                system.eventOnTaskFailed.UnregisterHandler(new TaskEvent(_OnTaskChange));
            }
        }

        private void _OnTaskChange(TaskData data)
        {
            ITaskSystem system = CyteTia.Framework.GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            // Only tasks whose bTaskClassify is 5 cause a refresh. Commits or failures of other
            // tasks are ignored.
            if ((system != null) && (data.TaskBase.bTaskClassify == 5))
            {
                base.Refresh();
            }
        }

        public override void Invole()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_EmperorTaskUI);
            }
        }

        /// <summary>
        /// Derives the completed count from curStep. Step 0 gives 0. The hero's max step with no
        /// current task gives curStep. Any other step gives curStep - 1, so step 3 with a task in
        /// hand gives 2.
        /// </summary>
        public override int GetLimitTimes()
        {
            int curStep = CyteTia.EmperorTaskMgr.Instance.curStep;
            if (((curStep == 0) || ((curStep == CyteTia.EmperorTaskMgr.Instance.GetHeroMaxEmperorTaskStep()) && (CyteTia.EmperorTaskMgr.Instance.curTaskData == null))))
            {
                return curStep;
            }
            return (curStep - 1);
        }

        public override string GetCondition()
        {
            ITaskSystem system = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (system != null)
            {
                // The value of game config entry 10 is passed to CheckTaskExsitByStatus together
                // with 8 and true. If that check fails, the condition reads "prerequisite task not
                // finished". If the config entry is missing, the condition stays empty.
                bralevan.GameBaseConfData gameConfData = SysUtl.GetGameConfData(10u);
                if ((gameConfData != null) && !system.CheckTaskExsitByStatus(8, true, gameConfData.value))
                {
                    return "前置任務未完成";
                }
            }
            return string.Empty;
        }
    }
}
