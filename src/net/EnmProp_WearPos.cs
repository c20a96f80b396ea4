namespace net
{
	/// <summary>
	/// const int 11; callers embed the value at compile time.
	/// </summary>
	public static class EnmProp_WearPos
	{
		public const int prop_wear_pos_blood_wen = 11;
	}
}
