namespace YLNetData
{
    public enum ENM_GameSound
    {
        /// <summary>
        /// The values are explicit, so reordering the members does not change them.
        /// </summary>
        ENM_GAMESOUND_ANSWER_FALSE = 40,
        ENM_GAMESOUND_ANSWER_TRUE = 41,
    }
}
