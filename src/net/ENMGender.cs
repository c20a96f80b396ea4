namespace net
{
	/// <summary>
	/// Aliases share values, so a switch may list only one name per value.
	/// </summary>
	public enum ENMGender
	{
		ENM_GENDER_INVALID = 0,
		ENM_GENDER_MALE = 1,
		ENM_GENDER_FEMALE = 2,
		ENM_GNederType_Male = ENM_GENDER_MALE,
		ENMGender_Male = ENM_GENDER_MALE,
		ENMGender_FeMale = ENM_GENDER_FEMALE,
	}
}
