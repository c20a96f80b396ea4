namespace CyteTia
{
    public enum EPlayerAttribute
    {
        /// <summary>
        /// Both take their values from the actor attribute macros, so they compare with attribute
        /// ids.
        /// </summary>
        ePA_AnswerQuestionCounter = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_ANSWER_TIMES,
        EPA_CROSS_SVR_STATE = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_KUAFU_TYPE,
    }
}
