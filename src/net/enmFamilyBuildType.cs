namespace net
{
	public enum enmFamilyBuildType
	{
		/// <summary>
		/// ArmyHall is 0, the value an unset field of this type holds.
		/// </summary>
		enmFamilyBuildType_ArmyHall = 0,
	}
}
