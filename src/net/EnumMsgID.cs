namespace net
{
	public enum EnumMsgID
	{
		CS_REQ_SELECT_GIFT_ITEM = 0,
	}
}
