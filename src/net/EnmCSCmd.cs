namespace net
{
	/// <summary>
	/// EnmCmdID value cast to int; renumbering EnmCmdID moves this too.
	/// </summary>
	public enum EnmCSCmd
	{
		ENM_CS_CMD_REQUEST_LEARN_SKILL = (int)EnmCmdID.CS_CMD_REQ_LEARN_SKILL,
	}
}
