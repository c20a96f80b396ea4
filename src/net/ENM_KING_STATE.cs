namespace net
{
	/// <summary>
	/// CUR_COUNTRY is 0 and the default; EXTRA_COUNTRY is 1.
	/// </summary>
	public enum ENM_KING_STATE
	{
		ENM_KING_CUR_COUNTRY = 0,
		ENM_KING_EXTRA_COUNTRY = 1,
	}
}
