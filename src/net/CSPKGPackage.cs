namespace net
{
	/// <summary>
	/// One client-server package: the head, then the body member that the head's dwCmdID selects.
	/// </summary>
	public class CSPKG
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 14;

		public CSMsgHead stHead = new CSMsgHead();
		public CSMsgBody stBody = new CSMsgBody();

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = stHead.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return stBody.pack((long)stHead.dwCmdID, ref destBuf, cutVer);
		}

		/// <summary>
		/// The body is read at the version the head carries (0 meaning the current one).
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer = 0)
		{
			TdrError.ErrorType iRet = stHead.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return stBody.unpack((long)stHead.dwCmdID, ref srcBuf, stHead.wVersion);
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	}
}
