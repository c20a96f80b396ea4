namespace net
{
	/// <summary>
	/// Values 0 to 2 in order; the first is the default.
	/// </summary>
	public enum EnmExpSource
	{
		eEXPSourceAddWithLevelSealFromUnionQuestDaily = 0,
		eEXPSourceKillMonster = 1,
		eEXPSourceKillMonsterAtStage = 2,
	}
}
