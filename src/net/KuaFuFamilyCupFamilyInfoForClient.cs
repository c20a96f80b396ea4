/*
 * Serializes two family-name byte strings and two one-byte country IDs through the tsf4g TDR
 * buffers, using two different layouts. pack and unpack use a compact form: each name is a 4-byte
 * length followed by its bytes up to and including a terminating zero, then come the two ID bytes.
 * load instead reads a fixed 98-byte form of 48 bytes per name, with no length prefix, followed by
 * the two ID bytes. The byte-array overloads check the array and delegate to the buffer overloads,
 * and each step returns the first non-success code.
 */
using tsf4g_tdr_csharp;


namespace net {
public class KuaFuFamilyCupFamilyInfoForClient : IPackable, IUnpackable, tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Zero-terminated name bytes. pack accepts at most 47 bytes before the terminator, so the
	/// packed payload is at most 48 bytes.
	/// </summary>
	public byte[] szFirstFamilyName;
	/// <summary>
	/// The largest length prefix unpack accepts for this name, terminator included; it is also the
	/// size load reads and allocates.
	/// </summary>
	public static readonly uint LENGTH_szFirstFamilyName = (uint)48;

	public byte[] szSecondFamilyName;
	public static readonly uint LENGTH_szSecondFamilyName = (uint)48;

	/// <summary>
	/// Packed as one byte after both names, in both layouts.
	/// </summary>
	public byte bFirstCountryID;

	public byte bSecondCountryID;

	public KuaFuFamilyCupFamilyInfoForClient()
	{
		// Both arrays start at the full 48 bytes, so unpack and load can read into them without
		// reallocating.
		szFirstFamilyName = new byte[48];
		szSecondFamilyName = new byte[48];
	} 
	public TdrError.ErrorType construct() {
		TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
		return eRet;
	}


	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = hostBuf.getBeginPtr();
			usedSize = hostBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Records where the 4-byte length prefix goes and reserves it. The prefix is backfilled
		// after the name is written, because only then is the length known.
		int iSelectUnionVarBeg1 = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(uint));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		int iSelectUnionVarBeg2 = destBuf.getUsedSize();
		// Only the bytes before the first zero are written, and then a single zero is appended.
		// For "Abc" cstrlen is 3, so four bytes follow the prefix and the prefix is backfilled
		// with 4, giving the field 8 bytes in all.
		int iSelectCStrLen = TdrTypeUtil.cstrlen(szFirstFamilyName);
		if (iSelectCStrLen >= 48)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
		iRet  = destBuf.writeCString(szFirstFamilyName, iSelectCStrLen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = destBuf.writeUInt8(0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		// Measured from after the prefix, so the length counts the name bytes plus the terminator
		// but not the 4 prefix bytes.
		int iSelectUnionVarSize1 = destBuf.getUsedSize() - iSelectUnionVarBeg2;
		iRet = destBuf.writeUInt32((uint)iSelectUnionVarSize1, iSelectUnionVarBeg1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Uses the same reserve, write, terminate and backfill steps as the first name.
		int iSelectUnionVarBeg11 = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(uint));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		int iSelectUnionVarBeg12 = destBuf.getUsedSize();
		int iSelectCStrLen1 = TdrTypeUtil.cstrlen(szSecondFamilyName);
		if (iSelectCStrLen1 >= 48)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
		iRet  = destBuf.writeCString(szSecondFamilyName, iSelectCStrLen1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = destBuf.writeUInt8(0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		int iSelectUnionVarSize11 = destBuf.getUsedSize() - iSelectUnionVarBeg12;
		iRet = destBuf.writeUInt32((uint)iSelectUnionVarSize11, iSelectUnionVarBeg11);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The two ID bytes are written raw with no prefix, and they close the record.
		iRet = destBuf.writeUInt8(bFirstCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = destBuf.writeUInt8(bSecondCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		return iRet;
	}


	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
		// usedSize is set even after a failed unpack.
		usedSize = hostBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		uint iSelectUnionVarSize1 = 0;
		iRet = srcBuf.readUInt32(ref iSelectUnionVarSize1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// A prefix claiming more bytes than remain in the buffer is rejected before anything is
		// copied.
		if (iSelectUnionVarSize1 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
		// When the length exceeds the current array, the array is reallocated to exactly that
		// length if it is within 48; above 48 the read fails. Lengths up to the current array size
		// reuse the existing array.
		if (iSelectUnionVarSize1 > szFirstFamilyName.GetLength(0))
		{
			if (iSelectUnionVarSize1 <= LENGTH_szFirstFamilyName)
			{
				szFirstFamilyName = new byte[iSelectUnionVarSize1];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// A zero length is rejected because even an empty name carries its terminator, so the
		// smallest valid prefix is 1.
		if (1 > iSelectUnionVarSize1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szFirstFamilyName, (int)iSelectUnionVarSize1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		// The last byte read must be the terminator, and cstrlen plus one must equal the prefix,
		// so no zero may appear earlier. With prefix 4, "Abc\0" passes (3 + 1 = 4) but "A\0c\0"
		// fails (1 + 1 = 2).
		if (szFirstFamilyName[iSelectUnionVarSize1 - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iSelectUnionVarTempLen1 = TdrTypeUtil.cstrlen(szFirstFamilyName) + 1;
		if (iSelectUnionVarSize1 != iSelectUnionVarTempLen1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// The second name goes through the same checks as the first.
		uint iSelectUnionVarSize11 = 0;
		iRet = srcBuf.readUInt32(ref iSelectUnionVarSize11);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (iSelectUnionVarSize11 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
		if (iSelectUnionVarSize11 > szSecondFamilyName.GetLength(0))
		{
			if (iSelectUnionVarSize11 <= LENGTH_szSecondFamilyName)
			{
				szSecondFamilyName = new byte[iSelectUnionVarSize11];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		if (1 > iSelectUnionVarSize11)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szSecondFamilyName, (int)iSelectUnionVarSize11);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		if (szSecondFamilyName[iSelectUnionVarSize11 - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iSelectUnionVarTempLen11 = TdrTypeUtil.cstrlen(szSecondFamilyName) + 1;
		if (iSelectUnionVarSize11 != iSelectUnionVarTempLen11)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// The ID bytes come directly after the second name's terminator.
		iRet = srcBuf.readUInt8(ref bFirstCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = srcBuf.readUInt8(ref bSecondCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		return iRet;
	}


	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
		usedSize = hostBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Reads 48 bytes for each name whatever their content, with no length prefix and no
		// terminator check, so this layout is 48 + 48 + 1 + 1 = 98 bytes.
		int iSelectCStrLen = 48;
		// An array shorter than 48 bytes is replaced by a fresh 48-byte one so the fixed-size read
		// fits.
		if (szFirstFamilyName.GetLength(0) < iSelectCStrLen)
		{
			szFirstFamilyName = new byte[(int)LENGTH_szFirstFamilyName];
		}
		iRet = srcBuf.readCString(ref szFirstFamilyName, iSelectCStrLen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		int iSelectCStrLen1 = 48;
		if (szSecondFamilyName.GetLength(0) < iSelectCStrLen1)
		{
			szSecondFamilyName = new byte[(int)LENGTH_szSecondFamilyName];
		}
		iRet = srcBuf.readCString(ref szSecondFamilyName, iSelectCStrLen1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = srcBuf.readUInt8(ref bFirstCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = srcBuf.readUInt8(ref bSecondCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFirstFamilyName]", szFirstFamilyName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSecondFamilyName]", szSecondFamilyName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		// IDs print as two-digit hex, so 5 shows as 0x05.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFirstCountryID]", "0x{0:x2}", (byte)(bFirstCountryID));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSecondCountryID]", "0x{0:x2}", (byte)(bSecondCountryID));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, leaving sizeInfo
		// unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
