namespace net
{
	public enum AttrType
	{
		/// <summary>
		/// Values are fixed explicitly, so reordering members does not renumber them.
		/// </summary>
		ATTR_TYPE_CAPACITY = 0,
		ATTR_TYPE_WEAPONS_COEF = 1,
	}
}
