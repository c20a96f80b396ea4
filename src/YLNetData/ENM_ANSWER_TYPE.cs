namespace YLNetData
{
    public static class ENM_ANSWER_TYPE
    {
        /// <summary>
        /// A const int rather than an enum member, so it compares with raw ints.
        /// </summary>
        public const int ENM_ANSWER_TYPE_LUCKY = 1;
    }
}
