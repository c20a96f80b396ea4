namespace net
{
	/// <summary>
	/// Explicit numbers keep each member's value fixed if members are reordered.
	/// </summary>
	public enum enmAwardExpType
	{
		ENM_AWARD_EXP_TYPE_FIXED = 0,
		ENM_AWARD_EXP_TYPE_FORMULAR_REF = 1,
	}
}
