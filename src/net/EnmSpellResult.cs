namespace net
{
	/// <summary>
	/// SpellSuccess is 0, so an unset result equals it.
	/// </summary>
	public enum EnmSpellResult
	{
		SpellSuccess = 0,
	}
}
