namespace net
{
	/// <summary>
	/// Values 0 to 4 in declaration order; YIPIN_CLICK is the default.
	/// </summary>
	public enum EnmAudioEvent
	{
		YIPIN_CLICK = 0,
		YIPIN_REMOVE = 1,
		YIPIN_HECHENG = 2,
		ET_SETUP_EQUIP = 3,
		ET_EQUIP_UPGRADE_SUCC = 4,
	}
}
