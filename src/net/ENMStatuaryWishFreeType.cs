namespace net
{
	/// <summary>
	/// CD is 0 and the default; CHANCE is 1.
	/// </summary>
	public enum ENMStatuaryWishFreeType
	{
		ENM_STATUARY_WISH_FREE_TYPE_CD = 0,
		ENM_STATUARY_WISH_FREE_TYPE_CHANCE = 1,
	}
}
