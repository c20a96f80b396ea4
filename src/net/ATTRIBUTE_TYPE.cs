namespace net
{
	public enum ATTRIBUTE_TYPE
	{
		ACTOR_ATTRIBUTE_SCORE = 0,
	}
}
