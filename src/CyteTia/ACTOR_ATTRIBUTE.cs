namespace CyteTia
{
    public enum ACTOR_ATTRIBUTE
    {
        /// <summary>
        /// 1201 is a fixed id that is not taken from the net macros.
        /// </summary>
        ENMA_BitFlag_MatchState = 1201,
    }
}
