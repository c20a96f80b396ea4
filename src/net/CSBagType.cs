namespace net
{
	/// <summary>
	/// The only value is 0, so a default-initialised CSBagType equals CS_BAG_TYPE_AVATAR.
	/// </summary>
	public enum CSBagType
	{
		CS_BAG_TYPE_AVATAR = 0,
	}
}
