namespace net
{
	/// <summary>
	/// Once is 0 and Times is 1; Once is the default.
	/// </summary>
	public enum ENMLiXianExpGetType
	{
		ENM_LiXianExpGetType_Once = 0,
		ENM_LiXianExpGetType_Times = 1,
	}
}
