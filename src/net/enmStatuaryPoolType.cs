namespace net
{
	public enum enmStatuaryPoolType
	{
		/// <summary>
		/// PROP_POOL is 0 and so is the value of an unset pool type.
		/// </summary>
		PROP_POOL = 0,
		FREE_POOL = 1,
	}
}
