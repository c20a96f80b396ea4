namespace CyteTia
{
    public enum ENMWarBattleStatus
    {
        WAR_BATTLE_STATUS_INIT = 0,
        WAR_BATTLE_STATUS_SIGNUP_CLOSE = 1,
        WAR_BATTLE_STATUS_SIGNUP_OPEN = 2,
        WAR_BATTLE_STATUS_FIGHT_READY = 3,
        WAR_BATTLE_STATUS_FIGHT_OPEN = 4,
        WAR_BATTLE_STATUS_INVALID = 5,
    }
}
