namespace net
{
	public enum enmSpaceClientSettingIndex
	{
		/// <summary>
		/// AttackDistance takes index 0, which is also this type's default value.
		/// </summary>
		AttackDistance = 0,
	}
}
