/*
 * Drives a task-backed activity entry. The activity's table row names a task, and the entry
 * reports that task's finish count. When invoked, it acts on the task's current state.
 * GetTaskState turns the task system's data into an action, and Invole dispatches on that action.
 * It sends an accept or commit request, and it moves the player into the beauty voice room for
 * accept and in-progress. A missing service, table row or task makes the lookups return 0 or None,
 * or makes Invole do nothing.
 */
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    public class BeautyTask : IActivity
    {
        public BeautyTask() { }

        /// <summary>
        /// Reads the ActivityDetail row for m_ActivityID, then the task that row names. Returns
        /// that task's FinishTimes, or 0 if any step finds nothing.
        /// </summary>
        public override int GetLimitTimes()
        {
            IDataCenter dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (null == dataCenter)
                return 0;
            ActivityDetail detail = dataCenter.GetTableData<ActivityDetail>((uint)m_ActivityID) as ActivityDetail;
            if (null == detail)
                return 0;
            TaskData task;
            if (!(GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem).GetTaskDataByID((int)detail.TaskID, out task))
                return 0;
            return task.FinishTimes;
        }

        public override void Invole()
        {
            IDataCenter dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (null != dataCenter)
            {
                ActivityDetail detail = dataCenter.GetTableData<ActivityDetail>((uint)m_ActivityID) as ActivityDetail;
                if (null == detail)
                {
                    // A missing row is logged before returning. A missing task below returns
                    // without a log.
                    Debug.Error("找不到活動配置信息");
                    return;
                }
                TaskData task;
                if (!(GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem).GetTaskDataByID((int)detail.TaskID, out task))
                    return;
                // The task data fetched above is used only for its release and commit NPC numbers.
                // The state itself comes from GetTaskState, which looks the task up again by the
                // same ID.
                eTaskAction action = GetTaskState((int)detail.TaskID);
                IVoiceSystem voiceSys = GameKernel.Get(EServiceType.VoiceSystem) as IVoiceSystem;
                switch (action)
                {
                    case eTaskAction.None:
                        break;
                    case eTaskAction.Accept:
                        {
                            // Accepting also switches the player to the beauty voice room. The
                            // in-progress case only switches the room, and committing does not
                            // switch it.
                            TaskMsgSender.RequestAcceptTask(task.TaskBase.uiReleaseNpcNo, task.TaskBase.iTaskID);
                            voiceSys.RequestChangeVoiceRoom(net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY);
                        }
                        break;
                    case eTaskAction.Involing:
                        {
                            voiceSys.RequestChangeVoiceRoom(net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY);
                        }
                        break;
                    case eTaskAction.Commit:
                        {
                            TaskMsgSender.RequestCommitTask(task.TaskBase.uiCommitNpcNo, task.TaskBase.iTaskID);
                        }
                        break;
                    case eTaskAction.Completed:
                        break;
                    case eTaskAction.CannotAccept:
                        break;
                }
            }
        }

        public override bool NeedCloseActivityUI()
        {
            return true;
        }

        public eTaskAction GetTaskState(int iTaskId)
        {
            ITaskSystem taskSys = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;

            TaskData task;
            if (!GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem).GetTaskDataByID(iTaskId, out task))
                return eTaskAction.None;

            // The accept check runs before the state checks, so a task the system reports as
            // acceptable yields Accept whatever its TaskState. Otherwise state 3 gives Commit, 2
            // gives Involing and 4 gives Completed. Any other value gives CannotAccept.
            if (taskSys.IsTaskCanAccept(iTaskId) == ENMTaskCannotAcceptReason.CanAccept)
                return eTaskAction.Accept;
            else if (task.TaskState == 3)
                return eTaskAction.Commit;
            else if (task.TaskState == 2)
                return eTaskAction.Involing;
            else if (task.TaskState == 4)
                return eTaskAction.Completed;

            return eTaskAction.CannotAccept;
        }

        /// <summary>
        /// Returns the TaskID configured for this activity, or 0 when the data center or the row is
        /// missing. It is virtual, so a subclass may override it.
        /// </summary>
        public virtual uint GetTaskID()
        {
            IDataCenter dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (null == dataCenter)
                return 0;
            ActivityDetail detail = dataCenter.GetTableData<ActivityDetail>((uint)m_ActivityID) as ActivityDetail;
            if (null == detail)
                return 0;
            return detail.TaskID;
        }
    }
}
