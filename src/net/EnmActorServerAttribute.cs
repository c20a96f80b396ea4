namespace net
{
	public enum EnmActorServerAttribute
	{
		ENM_HP = 0,
		ENM_MAX_HP = 1,
	}
}
