namespace net
{
	/// <summary>
	/// Wire layout: one byte, the signed 4-byte iMoney, then szRolename as a 4-byte length prefix
	/// followed by its zero-terminated bytes.
	/// </summary>
	public class BonusReceiveNode : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bIsLuciest;
		public int iMoney;
		/// <summary>
		/// Capacity including the terminating zero, so at most 47 visible bytes can be packed.
		/// </summary>
		public static readonly uint LENGTH_szRolename = 48;
		public byte[] szRolename;

		public BonusReceiveNode()
		{
			// Same size as LENGTH_szRolename, so unpack and load reuse this array.
			szRolename = new byte[48];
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
				// Written only on success. After a failure the caller's values are untouched.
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
			ret = destBuf.writeUInt8(bIsLuciest);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iMoney);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Example: "Ann" packs as prefix 4 followed by "Ann" and a zero, so the record is
			// 1+4+4+4 = 13 bytes.
			int szRolenamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szRolenameBegin = destBuf.getUsedSize();
			int szRolenameLen = TdrTypeUtil.cstrlen(szRolename);
			// The terminator needs the 48th byte, so 48 visible bytes are refused.
			if(szRolenameLen >= LENGTH_szRolename)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szRolename, szRolenameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szRolenameBegin), szRolenamePos);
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
			// Set even on failure and shows how much was consumed before the error.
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
			ret = srcBuf.readUInt8(ref bIsLuciest);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iMoney);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szRolenameSize = 0;
			ret = srcBuf.readUInt32(ref szRolenameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Checked before allocating or reading. A negative result from the cast is still
			// caught by the 48-byte limit below.
			if((int)szRolenameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szRolenameSize > LENGTH_szRolename)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szRolenameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			if(szRolename.GetLength(0) < (int)szRolenameSize)
				szRolename = new byte[LENGTH_szRolename];
			ret = srcBuf.readCString(ref szRolename, (int)szRolenameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A missing final zero, or a zero before the end of the counted bytes, makes the
			// prefix disagree with the string.
			if(szRolename[(int)szRolenameSize - 1] != 0 || szRolenameSize != TdrTypeUtil.cstrlen(szRolename) + 1)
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
			// load expects a fixed 48-byte name with no prefix, 1+4+48 = 53 bytes, which is not
			// the layout pack writes.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bIsLuciest);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iMoney);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(szRolename.GetLength(0) < (int)LENGTH_szRolename)
				szRolename = new byte[LENGTH_szRolename];
			ret = srcBuf.readCString(ref szRolename, (int)LENGTH_szRolename);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsLuciest]", "0x{0:x2}", bIsLuciest);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// iMoney is signed, so negative amounts print with a minus sign.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney]", "{0:d}", iMoney);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRolename]", szRolename);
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
			// No size-info field is declared, so this always fails and sizeInfo is left as passed
			// in.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
