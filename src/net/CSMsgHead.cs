namespace net
{
	/// <summary>
	/// Head of every package: command id, protocol version, message type, the client's and the
	/// server's sequence numbers; 15 bytes on the wire in that order.
	/// </summary>
	public class CSMsgHead
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 14;

		public uint dwCmdID;
		public ushort wVersion;
		public byte bMsgType;
		public uint dwCliSeq;
		public uint dwSvrSeq;

		public TdrError.ErrorType construct()
		{
			dwCmdID = 0;
			wVersion = 0;
			bMsgType = 0;
			dwCliSeq = 0;
			dwSvrSeq = 0;
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// cutVer is not consulted here. Fields go out in declaration order, and the first failed
		/// write skips the rest and returns its error.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = destBuf.writeUInt32(this.dwCmdID);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) iRet = destBuf.writeUInt16(this.wVersion);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) iRet = destBuf.writeUInt8(this.bMsgType);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) iRet = destBuf.writeUInt32(this.dwCliSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) iRet = destBuf.writeUInt32(this.dwSvrSeq);
			return iRet;
		}

		/// <summary>
		/// Must read the same widths in the same order as pack: 4+2+1+4+4 = 15 bytes. If a read
		/// fails, the fields read before it keep their new values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = srcBuf.readUInt32(ref this.dwCmdID);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) iRet = srcBuf.readUInt16(ref this.wVersion);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) iRet = srcBuf.readUInt8(ref this.bMsgType);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) iRet = srcBuf.readUInt32(ref this.dwCliSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) iRet = srcBuf.readUInt32(ref this.dwSvrSeq);
			return iRet;
		}
	}
}
