namespace CyteTia
{
    public enum enumActorAttribute
    {
        /// <summary>
        /// A literal value, not taken from the net macros.
        /// </summary>
        ACTOR_ATT_ENABLE_ICC = 1245,
    }
}
