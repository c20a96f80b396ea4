namespace net
{
	/// <summary>
	/// Each value mirrors eWarBattleStatus, so int casts between the two keep their meaning.
	/// </summary>
	public enum ENM_WAR_BTN_STATUS
	{
		ENM_WAR_BTN_STATUS_SIGN_UP_ON = (int)eWarBattleStatus.eSignUpOn,
		ENM_WAR_BTN_STATUS_FIGHTING = (int)eWarBattleStatus.eFighting,
		ENM_WAR_BTN_STATUS_INITIAL = (int)eWarBattleStatus.eInitial,
		ENM_WAR_BTN_STATUS_SIGN_UP_OFF = (int)eWarBattleStatus.eSignUpOff,
		ENM_WAR_BTN_STATUS_FIGHT_READY = (int)eWarBattleStatus.eFightReady,
	}
}
