namespace net
{
	public enum enmBankChangeNotifyType
	{
		/// <summary>
		/// Move is 0, so an unset value of this type reads as Move.
		/// </summary>
		enmBankChangeNotifyMove = 0,
	}
}
