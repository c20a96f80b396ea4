namespace net
{
	/// <summary>
	/// Request carrying a ride name and then the 64-bit ride id. The name is a zero-terminated byte
	/// string of at most 48 bytes, counting the terminator.
	/// </summary>
	public class CSReqChangeRideName : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_szRideName = 48;
		public byte[] szRideName;
		public ulong ullRideGID;

		public CSReqChangeRideName()
		{
			szRideName = new byte[48];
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
			// A 4-byte length slot is reserved before the name and filled in afterwards, because
			// the length includes the terminator written below.
			int szRideNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szRideNameBegin = destBuf.getUsedSize();
			int szRideNameLen = TdrTypeUtil.cstrlen(szRideName);
			// The text must leave room for the terminator, so it may be at most 47 bytes. For
			// example, "abc" has cstrlen 3 and packs as 3 bytes plus a 0, with a length prefix of
			// 4.
			if(szRideNameLen >= LENGTH_szRideName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szRideName, szRideNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// This fills the reserved slot at szRideNamePos with the byte count written since
			// szRideNameBegin.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szRideNameBegin), szRideNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullRideGID);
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
			uint szRideNameSize = 0;
			ret = srcBuf.readUInt32(ref szRideNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The declared length counts the terminator. It must fit in the remaining input and
			// lie in 1..48.
			if((int)szRideNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szRideNameSize > LENGTH_szRideName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szRideNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// The array grows, to the full 48, only when it is shorter than the declared length.
			if(szRideName.GetLength(0) < (int)szRideNameSize)
				szRideName = new byte[LENGTH_szRideName];
			ret = srcBuf.readCString(ref szRideName, (int)szRideNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Rejects a name whose last byte is not 0 or that holds an earlier 0. After this the
			// prefix always equals cstrlen + 1.
			if(szRideName[(int)szRideNameSize - 1] != 0 || szRideNameSize != TdrTypeUtil.cstrlen(szRideName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			// The ride id follows straight after the name bytes. Reading it before the name would
			// misalign everything.
			ret = srcBuf.readUInt64(ref ullRideGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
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
			// load reads the name as a fixed 48-byte field with no length prefix, unlike unpack.
			if(szRideName.GetLength(0) < (int)LENGTH_szRideName)
				szRideName = new byte[LENGTH_szRideName];
			ret = srcBuf.readCString(ref szRideName, (int)LENGTH_szRideName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullRideGID);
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
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRideName]", szRideName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRideGID]", "{0:d}", ullRideGID);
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
