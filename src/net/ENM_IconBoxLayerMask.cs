namespace net
{
	/// <summary>
	/// Values run 0 to 4 in declaration order; EIbLM_HideEquipLv is the default.
	/// </summary>
	public enum ENM_IconBoxLayerMask
	{
		EIbLM_HideEquipLv = 0,
		EIbLM_HideEquipStar = 1,
		EIbLM_ICON = 2,
		EIbLM_ICON_EXT = 3,
		EIbLM_ICON_BIND = 4,
	}
}
