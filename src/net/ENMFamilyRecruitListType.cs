namespace net
{
	/// <summary>
	/// Starts at 1, so the zero default matches no member.
	/// </summary>
	public enum ENMFamilyRecruitListType
	{
		ENM_RECRUIT_LIST_TYPE_APPLY = 1,
		ENM_RECRUIT_LIST_TYPE_NEAR = 2,
		ENM_RECRUIT_LIST_TYPE_ONLINE = 3,
	}
}
