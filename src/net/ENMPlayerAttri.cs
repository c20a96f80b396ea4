namespace net
{
	public enum ENMPlayerAttri
	{
		ENMPlayerAttri_Country = 0,
	}
}
