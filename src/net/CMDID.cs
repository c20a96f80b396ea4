namespace net
{
	public enum CMDID
	{
		/// <summary>
		/// Taken from EnmCmdID so the value always equals the command it mirrors.
		/// </summary>
		CMDID_NOTIFY_DUO_SHU_DATA = (int)EnmCmdID.CS_NOTIFY_DUOSHU_DATA,
	}
}
