namespace net
{
	/// <summary>
	/// ASC is 0, so a default sort type gives ascending.
	/// </summary>
	public enum ENMSortType
	{
		ENM_SORT_TYPE_ASC = 0,
		ENM_SORT_TYPE_DSC = 1,
	}
}
