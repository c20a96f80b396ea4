namespace net
{
	/// <summary>
	/// Values 0, 1, 3 and 4 leave 2 unnamed; TengShe (1) is declared last.
	/// </summary>
	public enum ENMEnterFamilyManorType
	{
		ENTER_FAMILY_MANOR_SWORN_DEFAULT = 0,
		ENTER_FAMILY_MANOR_FARM = 3,
		ENTER_FAMILY_MANOR_RANCH = 4,
		ENM_Enter_Family_Manor_TengShe = 1,
	}
}
