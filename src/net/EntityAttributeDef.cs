namespace net
{
	public enum EntityAttributeDef
	{
		ATTUIBUTE_TYPE_GENDER = 0,
		ATTUIBUTE_TYPE_CHAR_TYPE = 1,
	}
}
