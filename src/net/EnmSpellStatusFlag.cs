namespace net
{
	/// <summary>
	/// Only member is 0 and the default of this type.
	/// </summary>
	public enum EnmSpellStatusFlag
	{
		SpellStatusDeath = 0,
	}
}
