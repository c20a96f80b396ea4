namespace net
{
	/// <summary>
	/// NO is 0, END_SUCCESS 1 and ING 2; NO is the default.
	/// </summary>
	public enum ENMtoujingStatus
	{
		ENM_NPCTOUJING_NO = 0,
		ENM_NPCTOUJING_END_SUCCESS = 1,
		ENM_NPCTOUJING_ING = 2,
	}
}
