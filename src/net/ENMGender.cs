namespace net
{
	public enum ENMGender
	{
		ENM_GENDER_INVALID = 0,
		ENM_GENDER_MALE = 1,
		ENM_GENDER_FEMALE = 2,
		ENM_GNederType_Male = 3,
		ENMGender_Male = 4,
		ENMGender_FeMale = 5,
	}
}
