namespace net
{
	/// <summary>
	/// Only member, value 0, so default(ENMBigMapNodeType) yields it.
	/// </summary>
	public enum ENMBigMapNodeType
	{
		ENM_BIGMAP_NODE_TYPE_SAFE = 0,
	}
}
