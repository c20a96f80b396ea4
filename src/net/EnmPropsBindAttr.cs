namespace net
{
	/// <summary>
	/// const int 0, inlined into callers when they compile.
	/// </summary>
	public static class EnmPropsBindAttr
	{
		public const int bit_AutoBind = 0;
	}
}
