namespace net
{
	public enum FamilyBattleID
	{
		/// <summary>
		/// As the zero member, this is also the value of an uninitialised FamilyBattleID.
		/// </summary>
		ENM_FAMILY_CUP = 0,
	}
}
