namespace net
{
	/// <summary>
	/// Values 0 to 3 alternate point and percent, first for HP, then for MP.
	/// </summary>
	public enum EnmStatusValueType
	{
		STATUS_TYPE_HP_POINT = 0,
		STATUS_TYPE_HP_POINT_PERSENT = 1,
		STATUS_TYPE_MP_POINT = 2,
		STATUS_TYPE_MP_POINT_PERSENT = 3,
	}
}
