namespace net
{
	/// <summary>
	/// Breed record: fixed numeric fields, then a name of at most 47 bytes plus a zero terminator
	/// in a 48-byte field.
	/// </summary>
	public class CSResBreedHorse : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iStartBreedTime;
		public ulong ullRideGID;
		public byte bBreedCnt;
		public byte bBreedState;
		public ushort iBreedRideID;
		public ushort iNewRideID;
		public static readonly uint LENGTH_szBreedRoleName = 48;
		public byte[] szBreedRoleName;

		public CSResBreedHorse()
		{
			// Sized to LENGTH_szBreedRoleName, which is the only size load will read into.
			szBreedRoleName = new byte[48];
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
			// Wire order is int32, uint64, two uint8, two uint16, then the name. unpack and load
			// read in the same order.
			ret = destBuf.writeInt32(iStartBreedTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullRideGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bBreedCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bBreedState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt16(iBreedRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt16(iNewRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The name is length-prefixed. Four bytes are reserved, the name bytes and a 0 are
			// written, then the prefix is backfilled with the count written after it. For example,
			// "Ann" gets prefix 4 followed by 'A','n','n',0.
			int szBreedRoleNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szBreedRoleNameBegin = destBuf.getUsedSize();
			int szBreedRoleNameLen = TdrTypeUtil.cstrlen(szBreedRoleName);
			// 47 is the longest name accepted, leaving room for the terminator. A length of 48 or
			// more returns TDR_ERR_STR_LEN_TOO_BIG.
			if(szBreedRoleNameLen >= LENGTH_szBreedRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szBreedRoleName, szBreedRoleNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szBreedRoleNameBegin), szBreedRoleNamePos);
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
			ret = srcBuf.readInt32(ref iStartBreedTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullRideGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bBreedCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bBreedState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt16(ref iBreedRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt16(ref iNewRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szBreedRoleNameSize = 0;
			ret = srcBuf.readUInt32(ref szBreedRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The prefix must fit in the remaining bytes, be at most 48, and be at least 1. A
			// prefix of 1 is the terminator alone, meaning an empty name.
			if((int)szBreedRoleNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szBreedRoleNameSize > LENGTH_szBreedRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(1 > szBreedRoleNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// A new array is made only when a shorter one was assigned, and it is always the full
			// 48 bytes.
			if(szBreedRoleName.GetLength(0) < (int)szBreedRoleNameSize)
				szBreedRoleName = new byte[LENGTH_szBreedRoleName];
			ret = srcBuf.readCString(ref szBreedRoleName, (int)szBreedRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte read must be 0, and the first 0 must sit at that position. For
			// example, prefix 4 requires cstrlen of 3, so an embedded zero or a missing terminator
			// fails.
			if(szBreedRoleName[(int)szBreedRoleNameSize - 1] != 0 || szBreedRoleNameSize != TdrTypeUtil.cstrlen(szBreedRoleName) + 1)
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
			ret = srcBuf.readInt32(ref iStartBreedTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullRideGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bBreedCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bBreedState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt16(ref iBreedRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt16(ref iNewRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// load has no length prefix to read. It always reads the full 48-byte name field.
			if(szBreedRoleName.GetLength(0) < (int)LENGTH_szBreedRoleName)
				szBreedRoleName = new byte[LENGTH_szBreedRoleName];
			ret = srcBuf.readCString(ref szBreedRoleName, (int)LENGTH_szBreedRoleName);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartBreedTime]", "{0:d}", iStartBreedTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRideGID]", "{0:d}", ullRideGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Byte fields print as two-digit hex. The other numeric fields print as decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBreedCnt]", "0x{0:x2}", bBreedCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBreedState]", "0x{0:x2}", bBreedState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreedRideID]", "{0:d}", iBreedRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewRideID]", "{0:d}", iNewRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBreedRoleName]", szBreedRoleName);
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
