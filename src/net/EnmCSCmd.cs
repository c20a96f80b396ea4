namespace net
{
	public enum EnmCSCmd
	{
		ENM_CS_CMD_REQUEST_LEARN_SKILL = 0,
	}
}
