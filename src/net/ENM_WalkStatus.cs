namespace net
{
	/// <summary>
	/// Sole member is 0, which default(ENM_WalkStatus) returns.
	/// </summary>
	public enum ENM_WalkStatus
	{
		ENM_WalkStatus_Run_NotWeapon = 0,
	}
}
