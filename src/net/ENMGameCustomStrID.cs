namespace net
{
	/// <summary>
	/// Single value 0; uninitialised fields of this type compare equal to it.
	/// </summary>
	public enum ENMGameCustomStrID
	{
		ENM_GameCustomStrID_CustomStr_EngageBloodMsg = 0,
	}
}
