namespace net
{
	/// <summary>
	/// Value is EnmCmdID.CS_REQ_CHG_ROLE_NAME cast to int, so it follows that enum.
	/// </summary>
	public enum ENMProtocolCmd
	{
		CMD_CS_REQ_RENAME = (int)EnmCmdID.CS_REQ_CHG_ROLE_NAME,
	}
}
