/*
 * Shared enums, a delegate and a serialization interface for a behavior-tree runtime: node
 * statuses, composite child, exit, success and failure policies, comparison and arithmetic
 * operators, parent kinds and debug log modes.
 */
using System;

namespace behaviac
{
    public enum CHILDFINISH_POLICY
    {
        CHILDFINISH_ONCE = 0,
        CHILDFINISH_LOOP = 1,
    }

    /// <summary>
    /// Flags enum: EAR_all (3) equals EAR_success | EAR_failure, so a mask can test for either
    /// outcome.
    /// </summary>
    [Flags]
    public enum EActionResult
    {
        EAR_none = 0,
        EAR_success = 1,
        EAR_failure = 2,
        EAR_all = 3,
    }

    public enum EBTStatus
    {
        /// <summary>
        /// BT_INVALID (0) is the default value; success, failure and running follow as 1 to 3.
        /// </summary>
        BT_INVALID = 0,
        BT_SUCCESS = 1,
        BT_FAILURE = 2,
        BT_RUNNING = 3,
    }

    public enum EComputeOperator
    {
        E_INVALID = 0,
        E_ADD = 1,
        E_SUB = 2,
        E_MUL = 3,
        E_DIV = 4,
    }

    public enum EXIT_POLICY
    {
        EXIT_NONE = 0,
        EXIT_ABORT_RUNNINGSIBLINGS = 1,
    }

    public enum E_VariableComparisonType
    {
        VariableComparisonType_Equal = 0,
        VariableComparisonType_NotEqual = 1,
        VariableComparisonType_Greater = 2,
        VariableComparisonType_GreaterEqual = 3,
        VariableComparisonType_Less = 4,
        VariableComparisonType_LessEqual = 5,
        VariableComparisonType_And = 6,
        VariableComparisonType_Or = 7,
    }

    public enum FAILURE_POLICY
    {
        FAIL_ON_ONE = 0,
        FAIL_ON_ALL = 1,
    }

    public interface ISerializableNode
    {
        /// <summary>
        /// Serialization sink: newChild opens a nested node, and setAttr writes an attribute either
        /// as a string or as a typed value.
        /// </summary>
        ISerializableNode newChild(CSerializationID chidlId);
        void setAttr(CSerializationID attrId, string value);
        void setAttr<VariableType>(CSerializationID attrId, VariableType value);
    }

    public enum LogMode
    {
        ELM_tick = 0,
        ELM_breaked = 1,
        ELM_continue = 2,
        ELM_jump = 3,
        ELM_return = 4,
        ELM_log = 5,
    }

    /// <summary>
    /// Node visitor callback; it receives the task, the agent and caller-supplied data, and returns
    /// a bool.
    /// </summary>
    public delegate bool NodeHandler_t(BehaviorTask task, Agent agent, object user_data);

    public enum ParentType
    {
        PT_INVALID = 0,
        PT_AGENT = 1,
        PT_INSTANCE = 2,
        PT_PAR = 3,
    }

    public enum SUCCESS_POLICY
    {
        SUCCEED_ON_ONE = 0,
        SUCCEED_ON_ALL = 1,
    }

    public enum TriggerMode
    {
        TM_Transfer = 0,
        TM_Return = 1,
    }
}
