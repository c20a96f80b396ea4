namespace net
{
	/// <summary>
	/// Its only member is 0, the default of any field of this type.
	/// </summary>
	public enum ENMBattleFlagState
	{
		ENM_BATTLEFLAGSTATE_COUNT = 0,
	}
}
