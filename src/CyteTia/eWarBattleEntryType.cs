namespace CyteTia
{
    public enum eWarBattleEntryType
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        WAR_BATTLE_TYPE_EMPEROR_WAR = 0,
    }
}
