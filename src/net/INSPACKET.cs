namespace net
{
	public enum INSPACKET
	{
		PACKET_MC_REQ_SHOW_NO_RED_KILL = 0,
	}
}
