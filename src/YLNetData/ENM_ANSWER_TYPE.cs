namespace YLNetData
{
    public enum ENM_ANSWER_TYPE
    {
        ENM_ANSWER_TYPE_LUCKY = 0,
    }
}
