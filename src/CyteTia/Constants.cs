namespace CyteTia
{
    public enum Constants
    {
        /// <summary>
        /// Mirrors the war battle type, so the two convert by a plain cast.
        /// </summary>
        SGZ_BATTLE = (int)eWarBattleType.eSGZ,
    }
}
