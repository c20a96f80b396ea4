namespace net
{
	/// <summary>
	/// SpellLearnSuccess is 0, the default result.
	/// </summary>
	public enum EnmSpellLearnResult
	{
		SpellLearnSuccess = 0,
	}
}
