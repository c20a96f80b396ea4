namespace net
{
	public enum ActorAttribEntryType
	{
		BASENANMAN_FLAG_STATUS = 0,
		BASENANMAN_SAVAGECLOTHQUALITY = 1,
	}
}
