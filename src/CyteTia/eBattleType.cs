namespace CyteTia
{
    public enum eBattleType
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        Qunying = 0,
    }
}
