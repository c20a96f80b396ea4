namespace net
{
	/// <summary>
	/// CAN_NOT_GET (3) is declared before GET_AWARD (2), so compare by value, not position.
	/// </summary>
	public enum EnmFamilyActAwardStat
	{
		ENM_FAMILY_ACT_NO_AWARD = 0,
		ENM_FAMILY_ACT_HAS_AWARD = 1,
		ENM_FAMILY_ACT_CAN_NOT_GET = 3,
		ENM_FAMILY_ACT_GET_AWARD = 2,
	}
}
