namespace CyteTia
{
    public enum eQunyingRankingRecordMax
    {
        /// <summary>
        /// Only member, and its value is 0.
        /// </summary>
        Max = 0,
    }
}
