namespace net
{
	/// <summary>
	/// byte constants, so they assign to byte fields without a cast.
	/// </summary>
	public static class EnmPropsBindType
	{
		public const byte EPBT_Unbind = 0;
		public const byte EPBT_KingBind = 1;
	}
}
