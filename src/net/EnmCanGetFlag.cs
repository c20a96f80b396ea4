namespace net
{
	/// <summary>
	/// Sole member 0; a default field already holds it.
	/// </summary>
	public enum EnmCanGetFlag
	{
		LEVELAWARD_CAN_GET = 0,
	}
}
