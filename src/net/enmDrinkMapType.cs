namespace net
{
	public enum enmDrinkMapType
	{
		/// <summary>
		/// InManor is 0, so the default value of this type means in the manor.
		/// </summary>
		EnmDrinkMapType_InManor = 0,
		EnmDrinkMapType_NotInManor = 1,
	}
}
