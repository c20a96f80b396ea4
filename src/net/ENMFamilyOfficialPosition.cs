namespace net
{
	/// <summary>
	/// INVALID is 0 while InVaild is 4; they are distinct values.
	/// </summary>
	public enum ENMFamilyOfficialPosition
	{
		ENM_FamilyOfficialPosition_InVaild = 4,
		ENM_FAMILY_POS_MASTER = 1,
		ENM_FAMILY_POS_VICE_MASTER = 2,
		ENM_FAMILY_POS_MEMBER = 5,
		ENM_FAMILY_POS_ELDER = 3,
		ENM_FAMILY_POS_INVALID = 0,
	}
}
