namespace net
{
	/// <summary>
	/// Two members, 0 and 1; the first is the default.
	/// </summary>
	public enum EnmEquipApt
	{
		eEquipAptMianShi = 0,
		eEquipAptPifeng = 1,
	}
}
