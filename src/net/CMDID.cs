namespace net
{
	public enum CMDID
	{
		CMDID_NOTIFY_DUO_SHU_DATA = 0,
	}
}
