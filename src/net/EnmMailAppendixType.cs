namespace net
{
	/// <summary>
	/// EXP is 0, MONEY 1 and ITEM 2; EXP is the default.
	/// </summary>
	public enum EnmMailAppendixType
	{
		ENM_MAIL_APPENDIX_TYPE_EXP = 0,
		ENM_MAIL_APPENDIX_TYPE_MONEY = 1,
		ENM_MAIL_APPENDIX_TYPE_ITEM = 2,
	}
}
