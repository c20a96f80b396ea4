namespace CyteTia
{
    public enum EPlayerAttribute
    {
        ePA_AnswerQuestionCounter = 0,
        EPA_CROSS_SVR_STATE = 1,
    }
}
