namespace net
{
	public enum enmPlayState
	{
		/// <summary>
		/// START is 0, so an uninitialised state reads as START.
		/// </summary>
		START = 0,
		OVER = 1,
		END = 2,
	}
}
