/*
 * Runs queued jobs one after another inside a single coroutine started through GameKernel. Each
 * job is a callback plus a parameter that returns an IEnumerator. The processing coroutine steps
 * that enumerator to its end, passing every value it yields up to the runner, before it dequeues
 * the next job. Start and Stop only change m_JobCoroutineState, and the running coroutine reads it
 * once per pass over the queue, so a stop takes effect after the current pass while jobs can be
 * pushed at any time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    /** 协程任务队列
     */
    public class CoroutineJobQueue
    {
        /** 任务结构
         */
        protected class Job
        {
            public Job(JobCallback callback, object param)
            {
                m_Callback = callback;
                m_Param = param;
            }
            /// <summary>
            /// A null callback, or one that throws before returning, fails here; the coroutine logs
            /// it and moves on to the next job.
            /// </summary>
            public IEnumerator Invoke()
            {
                return m_Callback(m_Param);
            }

            protected JobCallback m_Callback;
            protected object m_Param;
        }

        public enum EJobCoroutineState
        {
            NotRunning = 0,
            Running,
            /// <summary>
            /// Stopping means a stop was requested but the coroutine has not yet seen it and
            /// exited.
            /// </summary>
            Stopping,
        }

        //----------------------------------------------------------------------
        // 公开的方法
        //----------------------------------------------------------------------
        public delegate IEnumerator JobCallback(object jobParam);

        public void StartJobCoroutine()
        {
            switch (m_JobCoroutineState)
            {
                case EJobCoroutineState.NotRunning:
                    m_JobCoroutineState = EJobCoroutineState.Running;
                    CyteTia.Framework.GameKernel.StartMonoCoroutine(_JobProcessingCoroutine());
                    break;
                // The old coroutine is still looping, so setting Running again keeps it alive;
                // starting another would leave two coroutines draining one queue.
                case EJobCoroutineState.Stopping:
                    m_JobCoroutineState = EJobCoroutineState.Running;
                    break;
                case EJobCoroutineState.Running:
                default:
                    Debug.Error("工作任務隊列處理協程已在運行，無需重新啓動。");
                    break;
            }
        }

        public void StopJobCoroutine()
        {
            if (m_JobCoroutineState != EJobCoroutineState.Running)
            {
                Debug.Error("工作任務隊列處理協程並未在運行，無法停止。");
            }
            else
            {
                // The coroutine sets NotRunning itself once it notices this, so a
                // StartJobCoroutine in between resumes the same coroutine.
                m_JobCoroutineState = EJobCoroutineState.Stopping;
            }
        }

        public EJobCoroutineState GetJobCoroutineState()
        {
            return m_JobCoroutineState;
        }

        /** 向工作任務隊列尾部推入一個工作任务。
         *! @param callback 工作處理完成時的回調函數。無論工作成功失敗都要回調。
         * @param param 推入工作任務隊列的入口參數。
         */
        public void PushJob(JobCallback callback, object param)
        {
            Job job = new Job(callback, param);
            m_JobQueue.Enqueue(job);
        }

        /** 清除隊列中所有的工作項。
         *! @note 慎用！！該調用會使該隊列中所有工作項無法回調。
         */
        public void ClearAllJobs()
        {
            // A job already dequeued, including the one being stepped, is not affected.
            m_JobQueue.Clear();
        }

        //----------------------------------------------------------------------
        // 實現細節
        //----------------------------------------------------------------------
        protected EJobCoroutineState m_JobCoroutineState;

        protected Queue<Job> m_JobQueue = new Queue<Job>();

        /// <summary>
        /// Caps the jobs run per pass, and only values above 1 apply, so the default -1, 0 and 1
        /// all mean the whole queue is drained. With a cap of 3 and five queued jobs, three run,
        /// the coroutine yields a frame, and then the last two run.
        /// </summary>
        public int m_nMaxJobsPerFrame = -1;

        public IEnumerator _JobProcessingCoroutine()
        {
            while (m_JobCoroutineState == EJobCoroutineState.Running)
            {
                int nJobProcessedThisFrame = 0;

                // This loop does not check the state, so a stop requested mid-pass waits until the
                // queue empties or the cap is hit.
                while (m_JobQueue.Count > 0)
                {
                    Job job = m_JobQueue.Dequeue();
                    IEnumerator jobprocess = null;
                    try
                    {
                        jobprocess = job.Invoke();
                    }
                    catch (Exception ex)
                    {
                        Debug.Error("CoroutineJobQueue catched an exception, forward to next job automatically. Exception message : " + ex.Message + "\nCall stack :\n" + ex.StackTrace);
                    }

                    while (jobprocess != null)
                    {
                        try
                        {
                            if (!jobprocess.MoveNext())
                            {
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // do exception log, and forward to next job automatically.

                            StringBuilder sb = new StringBuilder(1024);
                            sb.Append("CoroutineJobQueue catched an exception, forward to next job automatically. Exception message : ");
                            sb.AppendLine(ex.Message);
                            sb.AppendLine("Call stack :");
                            sb.Append(ex.StackTrace);
                            Debug.Error(sb.ToString());
                            sb.Remove(0, sb.Length);

                            if (SceneMgr.Instance != null)
                            {
                                SceneMgr.Instance.ExceptionExcute();
                            }
                        }

                        // Forwarding each yielded value lets one job wait on its runner and spread
                        // over several frames.
                        yield return jobprocess.Current;
                    }
                    
                    ++nJobProcessedThisFrame;

                    if (m_nMaxJobsPerFrame > 1 && nJobProcessedThisFrame >= m_nMaxJobsPerFrame)
                    {
                        break;
                    }
                }
                    
                // Ends every pass with a one-frame wait, so an empty queue is polled once per
                // frame.
                yield return null;
            }
            m_JobCoroutineState = EJobCoroutineState.NotRunning;
        }
    }
}
