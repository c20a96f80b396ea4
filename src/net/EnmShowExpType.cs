namespace net
{
	/// <summary>
	/// Values 0 and 1; eShowOnLevelSealAddAsAddition is the default.
	/// </summary>
	public enum EnmShowExpType
	{
		eShowOnLevelSealAddAsAddition = 0,
		eShowOnKillEntityAsAddition = 1,
	}
}
