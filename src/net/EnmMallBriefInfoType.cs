namespace net
{
	public enum EnmMallBriefInfoType
	{
		ENM_INFO_ID = 0,
		ENM_INFO_STR = 1,
	}
}
