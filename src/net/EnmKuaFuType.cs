namespace net
{
	/// <summary>
	/// None is 0; NANMAN is 1 and FAMILY_YUAN_ZHENG is 9.
	/// </summary>
	public enum EnmKuaFuType
	{
		ENM_KuaFuType_None = 0,
		ENM_KUAFU_NANMAN = 1,
		ENM_KUAFU_FAMILY_YUAN_ZHENG = 9,
	}
}
