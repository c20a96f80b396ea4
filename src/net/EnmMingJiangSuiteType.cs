namespace net
{
	/// <summary>
	/// INVALID is 0; the others are 4, 8 and 10, not sequential.
	/// </summary>
	public enum EnmMingJiangSuiteType
	{
		MING_JIANG_SUITE_TYPE_8 = 8,
		MING_JIANG_SUITE_TYPE_10 = 10,
		MING_JIANG_SUITE_TYPE_4 = 4,
		MING_JIANG_SUITE_TYPE_INVALID = 0,
	}
}
