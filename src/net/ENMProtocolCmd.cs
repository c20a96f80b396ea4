namespace net
{
	public enum ENMProtocolCmd
	{
		CMD_CS_REQ_RENAME = 0,
	}
}
