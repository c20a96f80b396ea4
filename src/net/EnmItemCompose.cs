namespace net
{
	/// <summary>
	/// Only member COMPOSE is 0, the default.
	/// </summary>
	public enum EnmItemCompose
	{
		COMPOSE = 0,
	}
}
