namespace net
{
	/// <summary>
	/// The layout is four 4-byte ints (16 bytes), the nested stSworldPos, three 4-byte ints (12
	/// bytes), the role name as a length plus a zero-terminated string, then three 8-byte IDs (24
	/// bytes).
	/// </summary>
	public class CSNotifyFamilyCupScore : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iGuestKillCount;
		public int iGuestScore;
		public int iHostKillCount;
		public int iHostScore;
		public Point2D stSworldPos;
		public int iGatherPlayerID;
		public int iGatherSec;
		public int iStatus;
		public static readonly uint LENGTH_szGatherRoleName = 48;
		public byte[] szGatherRoleName;
		public ulong ullGatherFamilyGID;
		public ulong ullGuestFamilyGID;
		public ulong ullHostFamilyGID;

		public CSNotifyFamilyCupScore()
		{
			// Both members are created here because pack, unpack, load and visualize use them
			// without a null check.
			stSworldPos = new Point2D();
			szGatherRoleName = new byte[48];
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		/// <summary>
		/// buffer and usedSize change only on success. A failed pack leaves the caller's usedSize
		/// as it was.
		/// </summary>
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
			// 0 or a value above CURRVERSION becomes CURRVERSION. With both constants at 1 the
			// error branch below cannot be reached yet.
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeInt32(iGuestKillCount);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iGuestScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iHostKillCount);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iHostScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The nested point gets the already clamped cutVer. Its bytes sit between iHostScore
			// and iGatherPlayerID, so moving this call shifts every later field.
			ret = stSworldPos.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iGatherPlayerID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iGatherSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iStatus);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The 4-byte length slot is reserved first and filled in once the name and its zero
			// have been written.
			int szGatherRoleNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			int szGatherRoleNameBegin = destBuf.getUsedSize();
			int szGatherRoleNameLen = TdrTypeUtil.cstrlen(szGatherRoleName);
			// At most 47 name bytes are accepted, so with the terminator the field stays within
			// 48.
			if(szGatherRoleNameLen >= LENGTH_szGatherRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret = destBuf.writeCString(szGatherRoleName, szGatherRoleNameLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8((byte)0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length includes the terminator. A 5-byte name is stored as 6, so the field takes
			// 4 + 6 = 10 bytes.
			ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - szGatherRoleNameBegin), szGatherRoleNamePos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullGatherFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullGuestFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt64(ullHostFamilyGID);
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
			// usedSize is set even when unpack fails.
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
			ret = srcBuf.readInt32(ref iGuestKillCount);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iGuestScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iHostKillCount);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iHostScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The nested point is read at the same position pack wrote it. A failure here stops
			// reading, and the four counters already hold their new values.
			ret = stSworldPos.unpack(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iGatherPlayerID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iGatherSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iStatus);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			uint szGatherRoleNameSize = 0;
			ret = srcBuf.readUInt32(ref szGatherRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A size whose int cast is negative passes this check, but the LENGTH check below
			// still rejects it.
			if((int)szGatherRoleNameSize > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szGatherRoleNameSize > LENGTH_szGatherRoleName)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			// A size of 0 is refused because even an empty name carries its terminating zero.
			if(1 > szGatherRoleNameSize)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			// An array shorter than the announced size is replaced before reading into it.
			if(szGatherRoleName.GetLength(0) < (int)szGatherRoleNameSize)
				szGatherRoleName = new byte[LENGTH_szGatherRoleName];
			ret = srcBuf.readCString(ref szGatherRoleName, (int)szGatherRoleNameSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The last byte must be zero and must also be the first zero. Size 6 holding "abcd"
			// plus two zeros gives cstrlen 4, and 4 + 1 ≠ 6, so it is refused.
			if(szGatherRoleName[(int)szGatherRoleNameSize - 1] != 0 || szGatherRoleNameSize != TdrTypeUtil.cstrlen(szGatherRoleName) + 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			ret = srcBuf.readUInt64(ref ullGatherFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullGuestFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullHostFamilyGID);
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
			// disableEndian is applied before any read, and the nested point is then read with its
			// own load rather than unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iGuestKillCount);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iGuestScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iHostKillCount);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iHostScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = stSworldPos.load(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iGatherPlayerID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iGatherSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iStatus);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// On the load path the name is a fixed 48-byte block with no length prefix and no
			// terminator check.
			if(szGatherRoleName.GetLength(0) < (int)LENGTH_szGatherRoleName)
				szGatherRoleName = new byte[LENGTH_szGatherRoleName];
			ret = srcBuf.readCString(ref szGatherRoleName, (int)LENGTH_szGatherRoleName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullGatherFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullGuestFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt64(ref ullHostFamilyGID);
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
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuestKillCount]", "{0:d}", iGuestKillCount);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuestScore]", "{0:d}", iGuestScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHostKillCount]", "{0:d}", iHostKillCount);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHostScore]", "{0:d}", iHostScore);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// This prints a header line for the nested point, and its fields follow on the lines
			// after it.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSworldPos]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A negative indent is passed to the nested point unchanged. Otherwise the nested
			// fields go one level deeper.
			ret = stSworldPos.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGatherPlayerID]", "{0:d}", iGatherPlayerID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGatherSec]", "{0:d}", iGatherSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStatus]", "{0:d}", iStatus);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGatherRoleName]", szGatherRoleName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGatherFamilyGID]", "{0:d}", ullGatherFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGuestFamilyGID]", "{0:d}", ullGuestFamilyGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullHostFamilyGID]", "{0:d}", ullHostFamilyGID);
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
			// Always reports that no size info is defined for this message.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
