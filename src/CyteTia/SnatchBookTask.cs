/*
 * Activity entry backed by the book system's snatch-book data. Start subscribes to
 * eventRspSnatchBook and requests the info, each response triggers Refresh, and OnDestroy removes
 * the handler. Invoking acts on the current snatch-book task according to its state: it accepts,
 * auto-runs or commits the task. The time tips carry the system's fixed time text, which
 * GetCondition parses as a begin-end pair to tell whether the activity has not started yet or has
 * ended.
 */
using System;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class SnatchBookTask : IActivityAsyn
    {
        private void Start()
        {
            IBookSys sys = GameKernel.Get<IBookSys>(EServiceType.BookSys);
            if (sys != null)
            {
                // Removing the handler before adding it keeps exactly one subscription even if
                // Start runs again.
                sys.eventRspSnatchBook -= OnSnatchBookInfoGet;
                sys.eventRspSnatchBook += OnSnatchBookInfoGet;
                sys.ReqGetBookSnatchInfo();
            }
        }

        public override void RequestData()
        {
            IBookSys sys = GameKernel.Get<IBookSys>(EServiceType.BookSys);
            if (sys != null)
            {
                // The base request and the snatch info request both run only when the book system
                // exists.
                base.RequestData();
                sys.ReqGetBookSnatchInfo();
            }
        }

        public override void Invole()
        {
            IBookSys bookSys = GameKernel.Get<IBookSys>(EServiceType.BookSys);
            ITaskSystem taskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (taskSys != null && bookSys != null)
            {
                int taskId = bookSys.snatchBookTaskId;

                TaskData data;
                // Accept and Commit read data.TaskBase, so the task ID from the book system must
                // resolve to task data.
                taskSys.GetTaskDataByID(taskId, out data);

                // The state comes from DailyTask.GetTaskState. None and Completed do nothing.
                eTaskAction state = DailyTask.GetTaskState(taskId);
                switch (state)
                {
                    case eTaskAction.None:
                        break;
                    case eTaskAction.Accept:
                        TaskMsgSender.RequestAcceptTask(data.TaskBase.uiReleaseNpcNo, data.TaskBase.iTaskID);
                        break;
                    case eTaskAction.Involing:
                        AutoTaskMgr.Instance.AutoTask(taskId);
                        // The game text manager must exist here, because the tip is shown right
                        // after auto tasking starts.
                        textMgr.ShowGameText(ENMGameTextID.TEXTID_OPEN_SNATCH_BOOK_TIPS);
                        break;
                    case eTaskAction.Commit:
                        TaskMsgSender.RequestCommitTask(data.TaskBase.uiCommitNpcNo, data.TaskBase.iTaskID, 0, null);
                        break;
                    case eTaskAction.Completed:
                        break;
                    default:
                        break;
                }
            }
        }

        void OnSnatchBookInfoGet()
        {
            Refresh();
        }

        public override TimeTipCfg  GetTimeTips()
        {
            IBookSys sys = GameKernel.Get<IBookSys>(EServiceType.BookSys);
            if (sys == null)
            {
                return TimeTipCfg.Empty;
            }

            TimeTipCfg tipCfg = new TimeTipCfg();
            tipCfg.iTimeType = TimeTipsType.eTTT_FixedTime;
            tipCfg.strFixedTime = sys.snatchBookTimeTips;

            // A task ID of 0 replaces the fixed time text with the "no snatch book info" game
            // text.
            if (sys.snatchBookTaskId == 0)
            {
                IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (textMgr != null)
                {
                    tipCfg.strFixedTime = textMgr.GetGameText(ENMGameTextID.TEXTID_NO_SNATCH_BOOK_INFO);
                }
            }

            return tipCfg;
        }


        /// <summary>
        /// Returns "not open" when the task ID is 0, "time not reached" before the begin time, and
        /// "ended" from the end time onward. Otherwise it returns empty.
        /// </summary>
        public override string GetCondition()
        {
            string condition = string.Empty;
            IBookSys sys = GameKernel.Get<IBookSys>(EServiceType.BookSys);
            if (sys != null)
            {
                if (sys.snatchBookTaskId == 0)
                {
                    condition = "奪書未開啓";
                    return condition;
                }
                else
                {
                    TimeTipCfg tipCfg = GetTimeTips();
                    if (tipCfg.iTimeType == TimeTipsType.eTTT_FixedTime &&
                        string.IsNullOrEmpty(tipCfg.strFixedTime) == false)
                    {
                        // Expects exactly one '-' between the begin and end texts. For example,
                        // "19:00-20:00" parses to today's 19:00 and 20:00, so 18:30 reports "時間未到"
                        // and 20:00 or later reports "活動已結束". Any other number of parts, or
                        // unparseable text, gives no condition.
                        string[] time = tipCfg.strFixedTime.Split('-');
                        if (time != null && time.Length == 2)
                        {
                            DateTime nowTime = DateTime.Now;
                            DateTime bTime, eTime;
                            if (DateTime.TryParse(time[0], out bTime) && DateTime.TryParse(time[1], out eTime))
                            {
                                if (nowTime < bTime)
                                {
                                    condition = "時間未到";
                                    return condition;
                                }
                                else if (nowTime >= eTime)
                                {
                                    condition = "活動已結束";
                                    return condition;
                                }
                            }
                        }
                    }

                }
            }

            return condition;
        }

        public override string GetActivityName(string name)
        {
            // The given name is kept when the book system or its snatch info is missing.
            string activityName = name;

            IBookSys sys = GameKernel.Get<IBookSys>(EServiceType.BookSys);
            if (sys != null)
            {
                SnatchBookInfo info = sys.GetBookSnatchInfo();
                if (info != null)
                {
                    activityName = info.activityName;
                }
            }

            return activityName;
        }

        /// <summary>
        /// Returns 1 only when the snatch-book status is SNATCH_BOOK_FINISH. Any other status, or a
        /// missing system, gives 0.
        /// </summary>
        public override int GetLimitTimes()
        {
            IBookSys sys = GameKernel.Get<IBookSys>(EServiceType.BookSys);
            if (sys == null)
            {
                return 0;
            }

            SNATCH_BOOK_STATUS status = sys.GetSnatchBookTaskStatus();
            if (status == SNATCH_BOOK_STATUS.SNATCH_BOOK_FINISH)
            {
                return 1;
            }

            return 0;
        }

        private void OnDestroy()
        {
            IBookSys sys = GameKernel.Get<IBookSys>(EServiceType.BookSys);
            if (sys != null)
            {
                sys.eventRspSnatchBook -= OnSnatchBookInfoGet;
            }
        }
    }

}
