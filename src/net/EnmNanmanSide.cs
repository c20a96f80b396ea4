namespace net
{
	/// <summary>
	/// Only member ATTACKER is 0, so a default value equals it.
	/// </summary>
	public enum EnmNanmanSide
	{
		ENM_NANMAN_SIDE_ATTACKER = 0,
	}
}
