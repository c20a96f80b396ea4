namespace net
{
	/// <summary>
	/// No member is 0, so a default value of this type has no name.
	/// </summary>
	public enum ENMFamilyMemberUpdateOp
	{
		ENM_MEMBER_UPDATE_OP_LEAVE = 2,
		ENM_MEMBER_UPDATE_OP_JOIN = 1,
		ENM_MEMBER_UPDATE_OP_UPDATE = 3,
	}
}
