namespace net
{
	/// <summary>
	/// Request with an int32 iActID and a NUL-terminated string kept in a 128-byte array: at most
	/// 127 text bytes plus the terminator.
	/// </summary>
	public class CSTeamReleaseRecruitReq : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iActID;
		public static readonly uint LENGTH_szRecruitInfo = 128;
		public byte[] szRecruitInfo;

		public CSTeamReleaseRecruitReq()
		{
			// Sized to LENGTH_szRecruitInfo so load can fill the whole field without reallocating.
			szRecruitInfo = new byte[128];
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeInt32(iActID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The string is length-prefixed. Four bytes are reserved here and filled in once the
			// text has been written and its size is known.
			int szRecruitInfoPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szRecruitInfoBegin = destBuf.getUsedSize();
			int szRecruitInfoLen = TdrTypeUtil.cstrlen(szRecruitInfo);
			// The length excludes the terminator, so 127 is the longest text accepted. At 128 or
			// more there is no room for the NUL.
			if(szRecruitInfoLen >= LENGTH_szRecruitInfo)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szRecruitInfo, szRecruitInfoLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The terminator is always written, so the prefix counts it. For "abc" the prefix is 4
			// and the field takes 8 bytes in all.
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Writes into the reserved slot at szRecruitInfoPos rather than appending.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szRecruitInfoBegin), szRecruitInfoPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iActID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szRecruitInfoSize = 0;
			ret = srcBuf.readUInt32(ref szRecruitInfoSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Checks in this order: the prefix fits in the remaining bytes, is at most 128, and is
			// at least 1 (the terminator alone).
			if((int)szRecruitInfoSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szRecruitInfoSize > LENGTH_szRecruitInfo)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szRecruitInfoSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// Reallocates only when the current array is too short, so an array of sufficient
			// length is reused.
			if(szRecruitInfo.GetLength(0) < (int)szRecruitInfoSize)
				szRecruitInfo = new byte[LENGTH_szRecruitInfo];
			ret = srcBuf.readCString(ref szRecruitInfo, (int)szRecruitInfoSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be NUL and there must be no earlier NUL. With prefix 4, the field
			// must be exactly 3 non-zero bytes followed by 0.
			if(szRecruitInfo[(int)szRecruitInfoSize - 1] != 0 || szRecruitInfoSize != TdrTypeUtil.cstrlen(szRecruitInfo) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			return ret;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iActID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load reads no length prefix. It always reads the full 128-byte field.
			if(szRecruitInfo.GetLength(0) < (int)LENGTH_szRecruitInfo)
				szRecruitInfo = new byte[LENGTH_szRecruitInfo];
			ret = srcBuf.readCString(ref szRecruitInfo, (int)LENGTH_szRecruitInfo);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActID]", "{0:d}", iActID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRecruitInfo]", szRecruitInfo);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return getSizeInfo(srcBuf, ref sizeInfo);
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
