namespace net
{
	public static class MessageID
	{
		/// <summary>
		/// The cast to uint keeps this a compile-time constant, so it can be a switch case label.
		/// </summary>
		public const uint ID_CSReqNotifyInvadeCommand = (uint)EnmCmdID.CS_REQ_SEND_INVADE_COMMAND;
	}
}
