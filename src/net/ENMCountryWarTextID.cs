namespace net
{
	/// <summary>
	/// Only member, 0; an unset field of this type reads as it.
	/// </summary>
	public enum ENMCountryWarTextID
	{
		ENM_CountryCommandDlg_EmperorWarBet = 0,
	}
}
