namespace CyteTia
{
    public enum eClientProperty
    {
        /// <summary>
        /// Literal values, not taken from the net macros.
        /// </summary>
        NUMSERVER = 1242,
        QUNYING_BATTLE_GROUP = 1243,
    }
}
