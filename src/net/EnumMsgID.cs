namespace net
{
	/// <summary>
	/// EnmCmdID value cast to int; it follows any renumbering of EnmCmdID.
	/// </summary>
	public enum EnumMsgID
	{
		CS_REQ_SELECT_GIFT_ITEM = (int)EnmCmdID.CS_REQ_SELECT_GIFT_INFO,
	}
}
