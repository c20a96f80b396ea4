/*
 * Serializes a record of two 64-bit ids, two zero-terminated byte strings and five numeric fields.
 * It has the same fields and wire formats as DBSgzLegionFamilyData except iJoinTime, so every
 * layout here ends with the 16-bit nAvgAtkStatMemCnt. pack and unpack use a 4-byte length before
 * each string, and load uses fixed 48-byte string slots. The two formats cannot be mixed.
 * visualize renders the fields as text.
 */
namespace net
{
public class LegionFamilyInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public ulong ullFamilyGID;
	/// <summary>
	/// A name of 47 bytes or fewer before its first zero can be packed. unpack may replace the
	/// array with one exactly as long as the incoming length.
	/// </summary>
	public byte[] szFamilyName;
	public ulong ullMasterRoleID;
	public byte[] szMasterName;
	public int bLevel;
	public int iMemberNum;
	public int iProsperity;
	public ulong ullAvgAtkPoint;
	public ushort nAvgAtkStatMemCnt;
	/// <summary>
	/// 48 bytes matches both the slot width load reads and the largest string length unpack
	/// accepts.
	/// </summary>
	public LegionFamilyInfo( )
	{
		szFamilyName = new byte[48];
		szMasterName = new byte[48];
	}
	/// <summary>
	/// With both versions at 1, every cutVer ends up as 1 after clamping, and the version checks
	/// can never fail.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public static readonly uint LENGTH_szFamilyName = 48;
	public static readonly uint LENGTH_szMasterName = 48;
	/// <summary>
	/// Does nothing and returns success, so no field is reset.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
		return _ret;
	}
	/// <summary>
	/// The caller's buffer reference and usedSize are replaced only when packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
		// For example, a cutVer of 0 or 7 is treated as 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		_ret = destBuf.writeUInt64(ullFamilyGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		// Keeps the offset of the 4-byte length slot so the length can be written there once the
		// string's size is known.
		int _oldUsedSize1 = destBuf.getUsedSize();
		_ret = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		int _oldUsedSize0 = destBuf.getUsedSize();
		int _curStrLen0 = TdrTypeUtil.cstrlen(szFamilyName);
		// cstrlen counts bytes up to the first zero. A count of 48 or more leaves no room for the
		// terminator and is refused.
		if (_curStrLen0 >= 48)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		_ret = destBuf.writeCString(szFamilyName, (int)_curStrLen0);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		// The terminator is written separately because writeCString was given only the counted
		// length.
		_ret = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		int _curUsedSize0 = destBuf.getUsedSize();
		// The length is measured from after the reserved slot, so it covers the text and its zero.
		// For "ab" it is 3.
		uint _strBuf0sz = (uint)(_curUsedSize0 - _oldUsedSize0);
		// Writes back into the slot reserved earlier, not at the end.
		_ret = destBuf.writeUInt32(_strBuf0sz, _oldUsedSize1);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = destBuf.writeUInt64(ullMasterRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		int _oldUsedSize3 = destBuf.getUsedSize();
		_ret = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		int _oldUsedSize2 = destBuf.getUsedSize();
		int _curStrLen1 = TdrTypeUtil.cstrlen(szMasterName);
		if (_curStrLen1 >= 48)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		_ret = destBuf.writeCString(szMasterName, (int)_curStrLen1);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		int _curUsedSize2 = destBuf.getUsedSize();
		uint _strBuf1sz = (uint)(_curUsedSize2 - _oldUsedSize2);
		_ret = destBuf.writeUInt32(_strBuf1sz, _oldUsedSize3);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = destBuf.writeInt32(bLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = destBuf.writeInt32(iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = destBuf.writeInt32(iProsperity);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = destBuf.writeUInt64(ullAvgAtkPoint);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		// Last field of this layout. With names "abc" and "xy" a packed record is 46 fixed bytes
		// plus 4 and 3, which is 53 bytes.
		_ret = destBuf.writeUInt16(nAvgAtkStatMemCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		return _ret;
	}
	/// <summary>
	/// usedSize reports the bytes consumed even when the call fails partway.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/// <summary>
	/// Reads the fields in pack's order. Fields read before a failure keep their new values.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		_ret = srcBuf.readUInt64(ref ullFamilyGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		uint _strBuf0sz = 0;
		_ret = srcBuf.readUInt32(ref _strBuf0sz);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		// A length larger than the unread remainder fails before any string byte is read.
		if ((int)_strBuf0sz > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// The array is regrown to the exact length only when it is too short. With the 48-byte
		// array, any length over 48 returns TDR_ERR_STR_LEN_TOO_BIG.
		if ((int)_strBuf0sz > szFamilyName.GetLength(0))
		{
			if (_strBuf0sz <= LENGTH_szFamilyName)
			{
				szFamilyName = new byte[_strBuf0sz];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// Length 0 is invalid, since pack always writes at least the terminator.
		if (1 > _strBuf0sz)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		_ret = srcBuf.readCString(ref szFamilyName, (int)_strBuf0sz);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		// The last byte covered by the length must be zero.
		if (szFamilyName[_strBuf0sz - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Also catches a zero that appears before the end. For "a\0b\0" with length 4, cstrlen is
		// 1, and 1+1 does not equal 4.
		int _curStrLen0 = TdrTypeUtil.cstrlen(szFamilyName) + 1;
		if (_strBuf0sz != _curStrLen0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		_ret = srcBuf.readUInt64(ref ullMasterRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		uint _strBuf1sz = 0;
		_ret = srcBuf.readUInt32(ref _strBuf1sz);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		if ((int)_strBuf1sz > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)_strBuf1sz > szMasterName.GetLength(0))
		{
			if (_strBuf1sz <= LENGTH_szMasterName)
			{
				szMasterName = new byte[_strBuf1sz];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		if (1 > _strBuf1sz)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		_ret = srcBuf.readCString(ref szMasterName, (int)_strBuf1sz);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		if (szMasterName[_strBuf1sz - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int _curStrLen1 = TdrTypeUtil.cstrlen(szMasterName) + 1;
		if (_strBuf1sz != _curStrLen1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		_ret = srcBuf.readInt32(ref bLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = srcBuf.readInt32(ref iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = srcBuf.readInt32(ref iProsperity);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = srcBuf.readUInt64(ref ullAvgAtkPoint);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = srcBuf.readUInt16(ref nAvgAtkStatMemCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		return _ret;
	}
	/// <summary>
	/// Same buffer checks as unpack, applied to the fixed-width reader.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/// <summary>
	/// Expects 134 bytes: 8 for the id, 48 per name slot, 8 for the second id, and 26 for the
	/// numbers. Names are copied as whole 48-byte slots without checking for a terminator.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Only load calls this on the reader. The reader is passed by ref, so the caller's object
		// is affected.
		srcBuf.disableEndian();
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		_ret = srcBuf.readUInt64(ref ullFamilyGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		// The slot width is fixed at 48, and the array is replaced with a 48-byte one when shorter
		// so the full slot fits.
		int _curArrayElemBufLen0 = 48;
		if (szFamilyName.GetLength(0) < _curArrayElemBufLen0)
		{
			szFamilyName = new byte[LENGTH_szFamilyName];
		}
		_ret = srcBuf.readCString(ref szFamilyName, (int)_curArrayElemBufLen0);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = srcBuf.readUInt64(ref ullMasterRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		int _curArrayElemBufLen1 = 48;
		if (szMasterName.GetLength(0) < _curArrayElemBufLen1)
		{
			szMasterName = new byte[LENGTH_szMasterName];
		}
		_ret = srcBuf.readCString(ref szMasterName, (int)_curArrayElemBufLen1);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = srcBuf.readInt32(ref bLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = srcBuf.readInt32(ref iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = srcBuf.readInt32(ref iProsperity);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = srcBuf.readUInt64(ref ullAvgAtkPoint);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = srcBuf.readUInt16(ref nAvgAtkStatMemCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		return _ret;
	}
	/// <summary>
	/// Returns whatever text was built, even if a field failed.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
		buffer = visualBuf.getVisualBuf();
		return ret;
	}
	/// <summary>
	/// Stops at the first print failure, so later fields are left out of the text.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMasterRoleID]", "{0:d}", ullMasterRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterName]", szMasterName);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "{0:d}", bLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMemberNum]", "{0:d}", iMemberNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProsperity]", "{0:d}", iProsperity);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAvgAtkPoint]", "{0:d}", ullAvgAtkPoint);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAvgAtkStatMemCnt]", "{0:d}", nAvgAtkStatMemCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{
			return _ret;
		}
		return _ret;
	}
	/// <summary>
	/// Any call ends in an error code: either the buffer check fails or the overload reports that
	/// no size field is set.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
