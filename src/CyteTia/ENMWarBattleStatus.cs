namespace CyteTia
{
    /// <summary>
    /// Each status mirrors eWarBattleStatus, so the two convert by cast; eNone maps to INVALID.
    /// </summary>
    public enum ENMWarBattleStatus
    {
        WAR_BATTLE_STATUS_INIT = (int)eWarBattleStatus.eInitial,
        WAR_BATTLE_STATUS_SIGNUP_CLOSE = (int)eWarBattleStatus.eSignUpOff,
        WAR_BATTLE_STATUS_SIGNUP_OPEN = (int)eWarBattleStatus.eSignUpOn,
        WAR_BATTLE_STATUS_FIGHT_READY = (int)eWarBattleStatus.eFightReady,
        WAR_BATTLE_STATUS_FIGHT_OPEN = (int)eWarBattleStatus.eFighting,
        WAR_BATTLE_STATUS_INVALID = (int)eWarBattleStatus.eNone,
    }
}
