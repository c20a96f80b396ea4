// Stand-in for the behaviac runtime's nodes: the node types the exported trees build and run.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace behaviac
{
    /// <summary>
    /// Placeholder id of a serialized node attribute; only named by ISerializableNode.
    /// </summary>
    public struct CSerializationID
    {
    }

    /// <summary>
    /// Nodes hold the shared tree shape, and each agent's running state lives in BehaviorTask.
    /// </summary>
    public class BehaviorNode
    {
        protected internal List<BehaviorNode> m_children = new List<BehaviorNode>();
        private string m_className;
        private int m_id;
        private bool m_hasEvents;

        public void SetClassNameString(string className)
        {
            m_className = className;
        }

        public void SetId(int id)
        {
            m_id = id;
        }

        public bool HasEvents()
        {
            return m_hasEvents;
        }

        public void SetHasEvents(bool hasEvents)
        {
            m_hasEvents = hasEvents;
        }

        public virtual void AddChild(BehaviorNode child)
        {
            m_children.Add(child);
        }

        internal virtual bool onenter(Agent pAgent, BehaviorTask task)
        {
            return true;
        }

        internal virtual void onexit(Agent pAgent, BehaviorTask task)
        {
        }

        internal virtual EBTStatus update(Agent pAgent, BehaviorTask task)
        {
            // A leaf has no child, so BT_RUNNING is passed as childStatus.
            return update_impl(pAgent, EBTStatus.BT_RUNNING);
        }

        protected virtual EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            // A node that overrides nothing fails.
            return EBTStatus.BT_FAILURE;
        }
    }

    /// <summary>
    /// The running state of one node for one agent: its last status, its children's tasks, and the
    /// cursor a composite or decorator keeps between ticks.
    /// </summary>
    public class BehaviorTask
    {
        internal BehaviorNode m_node;
        internal List<BehaviorTask> m_children = new List<BehaviorTask>();
        internal EBTStatus m_status = EBTStatus.BT_INVALID;
        internal int m_index;
        internal double m_start;
        internal double m_time;

        /// <summary>
        /// The task tree copies the node tree at construction, so children added to a node later
        /// are not seen.
        /// </summary>
        public BehaviorTask(BehaviorNode node)
        {
            m_node = node;
            foreach (BehaviorNode child in node.m_children)
            {
                m_children.Add(new BehaviorTask(child));
            }
        }

        public EBTStatus GetStatus()
        {
            return m_status;
        }

        public EBTStatus exec(Agent pAgent)
        {
            // onenter runs only when a run starts, not on a tick that resumes a running task. If
            // onenter returns false, the task fails without update or onexit.
            if (m_status != EBTStatus.BT_RUNNING && !m_node.onenter(pAgent, this))
            {
                m_status = EBTStatus.BT_FAILURE;
                return m_status;
            }

            m_status = m_node.update(pAgent, this);

            // onexit runs once for each run that finishes.
            if (m_status != EBTStatus.BT_RUNNING)
            {
                m_node.onexit(pAgent, this);
            }

            return m_status;
        }

        public void abort(Agent pAgent)
        {
            // Only a running task has entered without exiting, so only it gets onexit; its
            // children are aborted before it.
            if (m_status == EBTStatus.BT_RUNNING)
            {
                foreach (BehaviorTask child in m_children)
                {
                    child.abort(pAgent);
                }

                m_node.onexit(pAgent, this);
            }

            // BT_INVALID makes the next exec enter the task afresh, and Parallel runs BT_INVALID
            // children again.
            m_status = EBTStatus.BT_INVALID;
        }
    }

    public class BehaviorTree : BehaviorNode
    {
        /// <summary>
        /// The list keeps declaration order; if a name appears twice, btsetcurrent keeps the first
        /// value.
        /// </summary>
        internal readonly List<KeyValuePair<string, object>> m_pars = new List<KeyValuePair<string, object>>();
        private string m_name;

        public void SetName(string name)
        {
            m_name = name;
        }

        public string GetName()
        {
            return m_name;
        }

        public void AddPar(string typeName, string name, string value, string eventParam)
        {
            object v = value;

            if (typeName == "int")
            {
                // The invariant culture parses "1.5" the same on every device locale. Bad text
                // throws FormatException, and unknown types stay strings.
                v = int.Parse(value, CultureInfo.InvariantCulture);
            }
            else if (typeName == "float")
            {
                v = float.Parse(value, CultureInfo.InvariantCulture);
            }
            else if (typeName == "bool")
            {
                v = bool.Parse(value);
            }

            m_pars.Add(new KeyValuePair<string, object>(name, v));
        }

        internal override EBTStatus update(Agent pAgent, BehaviorTask task)
        {
            // A tree runs only its first child, and a tree with no children fails.
            return task.m_children.Count > 0 ? task.m_children[0].exec(pAgent) : EBTStatus.BT_FAILURE;
        }
    }

    public class Action : BehaviorNode
    {
    }

    public class Condition : BehaviorNode
    {
    }

    public class Sequence : BehaviorNode
    {
        internal override bool onenter(Agent pAgent, BehaviorTask task)
        {
            task.m_index = 0;
            return true;
        }

        internal override EBTStatus update(Agent pAgent, BehaviorTask task)
        {
            // m_index is kept across ticks, so a running child resumes without rerunning the
            // earlier successes; an empty sequence succeeds.
            for (; task.m_index < task.m_children.Count; ++task.m_index)
            {
                EBTStatus s = task.m_children[task.m_index].exec(pAgent);

                if (s != EBTStatus.BT_SUCCESS)
                {
                    return s;
                }
            }

            return EBTStatus.BT_SUCCESS;
        }
    }

    /// <summary>
    /// First child is the condition; the second runs when it succeeds, the third when it fails.
    /// </summary>
    public class IfElse : BehaviorNode
    {
        internal override bool onenter(Agent pAgent, BehaviorTask task)
        {
            task.m_index = 0;
            // Any child count other than three fails on enter.
            return task.m_children.Count == 3;
        }

        internal override EBTStatus update(Agent pAgent, BehaviorTask task)
        {
            if (task.m_index == 0)
            {
                EBTStatus s = task.m_children[0].exec(pAgent);

                if (s == EBTStatus.BT_RUNNING)
                {
                    return s;
                }

                // The branch is chosen once per run, and the condition is not checked again while
                // the branch runs.
                task.m_index = s == EBTStatus.BT_SUCCESS ? 1 : 2;
            }

            return task.m_children[task.m_index].exec(pAgent);
        }
    }

    public class Parallel : BehaviorNode
    {
        protected FAILURE_POLICY m_failPolicy;
        protected SUCCESS_POLICY m_succeedPolicy;
        protected EXIT_POLICY m_exitPolicy;
        protected CHILDFINISH_POLICY m_childFinishPolicy;

        internal override bool onenter(Agent pAgent, BehaviorTask task)
        {
            // Entering resets every child to BT_INVALID, so each one starts fresh.
            foreach (BehaviorTask child in task.m_children)
            {
                child.abort(pAgent);
            }

            return true;
        }

        internal override EBTStatus update(Agent pAgent, BehaviorTask task)
        {
            bool sawSuccess = false, sawFail = false, sawRunning = false, allFail = true, allSuccess = true;

            foreach (BehaviorTask child in task.m_children)
            {
                EBTStatus s = child.m_status;

                // Under CHILDFINISH_LOOP every child runs again even after it has finished.
                // Otherwise a finished child keeps its last status.
                if (m_childFinishPolicy == CHILDFINISH_POLICY.CHILDFINISH_LOOP || s == EBTStatus.BT_RUNNING || s == EBTStatus.BT_INVALID)
                {
                    s = child.exec(pAgent);
                }

                if (s == EBTStatus.BT_FAILURE)
                {
                    sawFail = true;
                    allSuccess = false;
                }
                else if (s == EBTStatus.BT_SUCCESS)
                {
                    sawSuccess = true;
                    allFail = false;
                }
                else
                {
                    sawRunning = true;
                    allFail = false;
                    allSuccess = false;
                }
            }

            // With nothing running and no policy matched, the result defaults to failure.
            EBTStatus result = sawRunning ? EBTStatus.BT_RUNNING : EBTStatus.BT_FAILURE;

            // The failure policy is checked first, so under FAIL_ON_ONE and SUCCEED_ON_ONE one
            // success plus one failure gives failure.
            if ((m_failPolicy == FAILURE_POLICY.FAIL_ON_ALL && allFail) || (m_failPolicy == FAILURE_POLICY.FAIL_ON_ONE && sawFail))
            {
                result = EBTStatus.BT_FAILURE;
            }
            else if ((m_succeedPolicy == SUCCESS_POLICY.SUCCEED_ON_ALL && allSuccess) || (m_succeedPolicy == SUCCESS_POLICY.SUCCEED_ON_ONE && sawSuccess))
            {
                result = EBTStatus.BT_SUCCESS;
            }

            // abort calls onexit only on running children, but it resets every child to
            // BT_INVALID.
            if (m_exitPolicy == EXIT_POLICY.EXIT_ABORT_RUNNINGSIBLINGS && result != EBTStatus.BT_RUNNING)
            {
                foreach (BehaviorTask child in task.m_children)
                {
                    child.abort(pAgent);
                }
            }

            return result;
        }
    }

    public class DecoratorNode : BehaviorNode
    {
        protected bool m_bDecorateWhenChildEnds;

        internal override EBTStatus update(Agent pAgent, BehaviorTask task)
        {
            // Only the first child is decorated, and any further children are never run.
            EBTStatus s = task.m_children[0].exec(pAgent);

            // With the flag set, a running child's status passes through undecorated.
            if (m_bDecorateWhenChildEnds && s == EBTStatus.BT_RUNNING)
            {
                return s;
            }

            return decorate(task, s);
        }

        internal virtual EBTStatus decorate(BehaviorTask task, EBTStatus status)
        {
            return status;
        }
    }

    public class DecoratorNot : DecoratorNode
    {
        internal override EBTStatus decorate(BehaviorTask task, EBTStatus status)
        {
            if (status == EBTStatus.BT_SUCCESS)
            {
                return EBTStatus.BT_FAILURE;
            }

            // Statuses other than success and failure pass through unchanged.
            return status == EBTStatus.BT_FAILURE ? EBTStatus.BT_SUCCESS : status;
        }
    }

    /// <summary>
    /// Repeats its child GetCount times (a negative count repeats forever), running while it repeats.
    /// </summary>
    public class DecoratorLoop : DecoratorNode
    {
        protected virtual int GetCount(Agent pAgent)
        {
            return 0;
        }

        internal override bool onenter(Agent pAgent, BehaviorTask task)
        {
            // m_index holds the remaining count, and a count of 0 fails on enter.
            task.m_index = GetCount(pAgent);
            return task.m_index != 0;
        }

        internal override EBTStatus decorate(BehaviorTask task, EBTStatus status)
        {
            // With a count of 3, the first two completions return BT_RUNNING and the third returns
            // BT_SUCCESS. A negative count never reaches 0. Each completed child is entered again
            // on the next tick.
            if (task.m_index > 0 && --task.m_index == 0)
            {
                return EBTStatus.BT_SUCCESS;
            }

            return EBTStatus.BT_RUNNING;
        }
    }

    /// <summary>
    /// Runs until GetTime milliseconds have passed, on the scaled game clock unless m_ignoreTimeScale.
    /// </summary>
    public class Wait : BehaviorNode
    {
        protected bool m_ignoreTimeScale;

        protected virtual float GetTime(Agent pAgent)
        {
            return 0f;
        }

        private double Now()
        {
            // Seconds become milliseconds here; realtimeSinceStartup ignores Time.timeScale, while
            // Time.time follows it.
            return (m_ignoreTimeScale ? UnityEngine.Time.realtimeSinceStartup : UnityEngine.Time.time) * 1000.0;
        }

        internal override bool onenter(Agent pAgent, BehaviorTask task)
        {
            task.m_start = Now();
            task.m_time = GetTime(pAgent);
            return true;
        }

        internal override EBTStatus update(Agent pAgent, BehaviorTask task)
        {
            // A GetTime of 1500 succeeds once 1.5 s have passed, and a time of 0 succeeds on the
            // first tick.
            return Now() - task.m_start >= task.m_time ? EBTStatus.BT_SUCCESS : EBTStatus.BT_RUNNING;
        }
    }
}
