namespace net
{
	public enum INSPACKET
	{
		/// <summary>
		/// Takes its value from EnmCmdID, so this packet id always equals that command id.
		/// </summary>
		PACKET_MC_REQ_SHOW_NO_RED_KILL = (int)EnmCmdID.CS_COUNTRY_REQ_GET_NO_RED_KILL_INFO,
	}
}
