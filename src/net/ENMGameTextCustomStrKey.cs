namespace net
{
	/// <summary>
	/// Only member is 1, so default(ENMGameTextCustomStrKey) matches no name.
	/// </summary>
	public enum ENMGameTextCustomStrKey
	{
		Custom_Strkey_Int = 1,
	}
}
