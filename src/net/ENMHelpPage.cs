namespace net
{
	/// <summary>
	/// Only member is 0 and therefore also the default value.
	/// </summary>
	public enum ENMHelpPage
	{
		ENMHelpPage_FamilyBattle = 0,
	}
}
