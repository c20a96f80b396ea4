namespace net
{
	/// <summary>
	/// Values are not in declaration order: TINT is 5 but is declared before WHITE through PURPLE
	/// (1 to 4).
	/// </summary>
	public enum ENMColorState
	{
		ENMCS_RV_State = 0,
		ENM_COLOR_STATE_TINT = 5,
		ENM_COLOR_STATE_WHITE = 1,
		ENM_COLOR_STATE_YELLOW = 2,
		ENM_COLOR_STATE_RED = 3,
		ENM_COLOR_STATE_PURPLE = 4,
	}
}
