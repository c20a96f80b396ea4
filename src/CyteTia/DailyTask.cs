/*
 * Runs a daily activity that is backed by one task. The activity id is mapped through the
 * ActivityDetail table to a task id, and that task's data in the task system decides what a click
 * does, which finish count is shown and which blocking reason is displayed. GetTaskState turns the
 * task's acceptability and state into an eTaskAction. Invole switches on that action to send an
 * accept or commit request, or to pass the task to the auto-task manager. Every method re-reads
 * the table and the services on each call and caches nothing.
 */
using UnityEngine;
using DataCenter;
using CyteTia.Framework;
using CyteTia;
using pelnelix;
using Debug = CyteTia.Debug;

namespace CyteTia
{
    public class DailyTask : IActivity
    {
        public override void Invole()
        {
            var dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (null != dataCenter)
            {
                // The row is keyed by the activity id, with 0 as the second argument. A missing
                // row is logged and ends the click.
                var table_activity = (pelnelix.ActivityDetail)dataCenter.GetTableData<pelnelix.ActivityDetail>((uint)m_ActivityID, 0);
                if (null == table_activity)
                {
                    Debug.Error("找不到活動配置信息");
                    return;
                }

                TaskData taskdata;
                var task_sys = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
                // An unknown task id ends the click silently. taskdata is needed for the NPC
                // numbers sent with the accept and commit requests.
                if (!task_sys.GetTaskDataByID((int)table_activity.TaskID, out taskdata))
                {
                    return;
                }

                eTaskAction taskAction = GetTaskState((int)table_activity.TaskID);

                // None and Completed do nothing, and CannotAccept has no case, so it also does
                // nothing. Only Accept, Involing and Commit lead to a request or to automation.
                switch (taskAction)
                {
                    case eTaskAction.None:
                        break;
                    case eTaskAction.Accept:
                        // GetTaskState only returns Accept when uiReleaseNpcNo is 0, so this
                        // request always carries release NPC 0. A nonzero release NPC maps to
                        // Involing instead.
                        TaskMsgSender.RequestAcceptTask(taskdata.TaskBase.uiReleaseNpcNo, taskdata.TaskBase.iTaskID);
                        break;
                    case eTaskAction.Involing:
                        AutoTaskMgr.Instance.AutoTask((int)table_activity.TaskID);
                        break;
                    case eTaskAction.Commit:
                        // For the same reason this request always carries commit NPC 0. The two
                        // trailing arguments are fixed at 0 and null.
                        TaskMsgSender.RequestCommitTask(taskdata.TaskBase.uiCommitNpcNo, taskdata.TaskBase.iTaskID, 0, null);
                        break;
                    case eTaskAction.Completed:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the task's FinishTimes. It returns 0 when the data center, the table row or the
        /// task data is missing, so a missing config shows as no finishes.
        /// </summary>
        public override int GetLimitTimes()
        {
            var dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (null == dataCenter)
                return 0;

            var table_activity = (pelnelix.ActivityDetail)dataCenter.GetTableData<pelnelix.ActivityDetail>((uint)m_ActivityID, 0);
            if (null == table_activity)
                return 0;

            TaskData taskdata;
            var task_sys = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
            if (!task_sys.GetTaskDataByID((int)table_activity.TaskID, out taskdata))
            {
                return 0;
            }
            return taskdata.FinishTimes;
        }

        public override bool NeedCloseActivityUI()
        {
            return true;
        }

        public override string GetCondition()
        {
            var dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (null != dataCenter)
            {
                var table_manager = dataCenter.GetTableManager();
                var str_map = dataCenter.GetBinStringTable<pelnelix.ActivityDetail>();
                // Both the table manager and the string table must exist before any condition is
                // evaluated. Otherwise the result is the empty string, which is the same as having
                // no blocking condition.
                if (null != table_manager && null != str_map)
                {
                    var table_activity = (pelnelix.ActivityDetail)dataCenter.GetTableData<pelnelix.ActivityDetail>((uint)m_ActivityID, 0);
                    if (null == table_activity)
                        return string.Empty;

                    var task_sys = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
                    var task_id = table_activity.TaskID;
                    if (task_id == 0)
                        task_id = GetTaskID();
                    var reason = task_sys.IsTaskCanAccept((int)table_activity.TaskID);
                    // A task that can be accepted, is in progress, is waiting for commit or is
                    // already committed shows no condition. Only the blocking reasons produce
                    // text.
                    switch ((ENMTaskCannotAcceptReason)reason)
                    {
                        case ENMTaskCannotAcceptReason.EN_TaskCanAccept:
                        case ENMTaskCannotAcceptReason.Doing:
                        case ENMTaskCannotAcceptReason.WaitCommit:
                        case ENMTaskCannotAcceptReason.Commited:
                            return string.Empty;

                        case ENMTaskCannotAcceptReason.PreTaskNotFinish:
                            return "前置任務未完成";

                        // Shows the task's minimum accept level; for example, bAcceptMinLevel 20
                        // gives "需要20級". If the task data is missing, the break leads to the empty
                        // string at the end.
                        case ENMTaskCannotAcceptReason.LevelNotMatch:
                            TaskData taskdata;
                            if (task_sys.GetTaskDataByID((int)table_activity.TaskID, out taskdata))
                            {
                                return "需要" + taskdata.TaskBase.bAcceptMinLevel.ToString() + "級";
                            }
                            break;

                        // Any other reason is logged, and its numeric code is put into the text
                        // that is returned.
                        default:
                            Debug.Error("這是異常或未處理的情況,任務不可接錯誤碼："+reason);
                            return "不可接("+reason+")";
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Classifies a task in this order. An unknown task gives None. A task that can be accepted
        /// gives Involing if it has a nonzero release NPC, and Accept otherwise. A task ready to
        /// commit gives Involing if it has a nonzero commit NPC, and Commit otherwise. A task in
        /// progress gives Involing, a committed task gives Completed, and anything else gives
        /// CannotAccept. For example, a task that can be accepted and has uiReleaseNpcNo 0 gives
        /// Accept.
        /// </summary>
        public static eTaskAction GetTaskState(int iTaskId)
        {
            var sys = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
 
            TaskData td;
            if (!sys.GetTaskDataByID(iTaskId, out td))
            {
                return eTaskAction.None;
            }

            if (sys.IsTaskCanAccept(iTaskId) == ENMTaskCannotAcceptReason.EN_TaskCanAccept)
            {
                if (td.TaskBase.uiReleaseNpcNo != 0)
                {
                    return eTaskAction.Involing;
                }
                else
                {
                    return eTaskAction.Accept;
                }
            }
            else
                if (td.TaskState == ENMTaskState.EN_TaskCanCommit)
                {
                    if (td.TaskBase.uiCommitNpcNo != 0)
                    {
                        return eTaskAction.Involing;
                    }
                    else
                    {
                        return eTaskAction.Commit;
                    }
                }
                else if (td.TaskState == ENMTaskState.EN_TaskDoing)
                {
                    return eTaskAction.Involing;
                }
                else if (td.TaskState == ENMTaskState.EN_TaskCommited)
                {
                    return eTaskAction.Completed;
                }
                else
                {
                    return eTaskAction.CannotAccept;
                }
        }

        /// <summary>
        /// Virtual. The base version returns ActivityDetail.TaskID, or 0 when the data center or
        /// the row is missing.
        /// </summary>
        public virtual uint GetTaskID()
        {
            var dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (null == dataCenter)
                return 0;
            var table_activity = (pelnelix.ActivityDetail)dataCenter.GetTableData<pelnelix.ActivityDetail>((uint)m_ActivityID, 0);
            if (null == table_activity)
                return 0;
            return table_activity.TaskID;
        }
    }
}
