namespace net
{
	/// <summary>
	/// Values run 0 to 2 in declaration order; Recommend is the default.
	/// </summary>
	public enum ENMEquipAddStarProperty
	{
		ENM_EquipAddStarProperty_Recommend = 0,
		ENM_EquipAddStarProperty_NoDrop = 1,
		ENM_EquipAddStarProperty_Danger = 2,
	}
}
