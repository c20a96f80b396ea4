namespace net
{
	/// <summary>
	/// START is 0 and END is 1; START is the default.
	/// </summary>
	public enum EnmEquipPartitionType
	{
		E_EQUIPPARTITION_QIANNENG_START = 0,
		E_EQUIPPARTITION_QIANNENG_END = 1,
	}
}
