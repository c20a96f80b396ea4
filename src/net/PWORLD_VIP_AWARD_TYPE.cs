namespace net
{
	/// <summary>
	/// Values are stored as sbyte and must stay distinct, since they are compared as plain numbers.
	/// </summary>
	public static class PWORLD_VIP_AWARD_TYPE
	{
		public const sbyte PWORLD_VIP_AWARD_TYPE_QQVIP = 0;
		public const sbyte PWORLD_VIP_AWARD_TYPE_SVIP = 1;
		public const sbyte PWORLD_VIP_AWARD_TYPE_QQCENTER = 2;
		public const sbyte PWORLD_VIP_AWARD_TYPE_WECHAT = 3;
	}
}
