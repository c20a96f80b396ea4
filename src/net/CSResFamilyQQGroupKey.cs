/*
 * Carries a result code, a join flag and a zero-terminated key of up to 128 bytes, and converts
 * them to and from the TDR byte layout. pack writes iResult and bJoinFlag, then a 4-byte length
 * slot, the key bytes and a terminating zero, and finally fills the slot with the count of bytes
 * written after it. unpack reads the same layout and checks the declared length against the
 * terminator. load instead reads the key as a fixed 128-byte field with no length prefix, after
 * calling disableEndian, so the two reading paths expect different layouts.
 */
using System;
namespace net {
public class CSResFamilyQQGroupKey:IPackable, IUnpackable, tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public Int32 iResult;
	public Byte bJoinFlag;
	/// <summary>
	/// Upper bound for the key array, terminator included; unpack refuses longer declared lengths
	/// and load reads exactly this many bytes.
	/// </summary>
	public static readonly uint LENGTH_szJoinGroupKey = 128;
	public Byte[] szJoinGroupKey;
	#region ienum
	#endregion
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = destBuf.writeInt32(iResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;

		iRet = destBuf.writeUInt8(bJoinFlag);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;

		// Remembers where the length slot starts and reserves four bytes for it, because the key's
		// length is only known after the key is written.
		int szJoinGroupKeyBegin = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if ( iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;


		int szJoinGroupKeyEnd = destBuf.getUsedSize();
		int szJoinGroupKeyCount = TdrTypeUtil.cstrlen(szJoinGroupKey);
		// A key of 128 or more characters is refused, leaving room for the terminator within
		// LENGTH_szJoinGroupKey; 127 characters is the longest accepted.
		if (szJoinGroupKeyCount >= 128) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szJoinGroupKey, szJoinGroupKeyCount);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;


		iRet = destBuf.writeUInt8((Byte)0);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;


		// The slot holds the bytes written after it, terminator included; for the key "abc" this
		// is 4 if writeCString wrote the three characters, and it is patched in at
		// szJoinGroupKeyBegin.
		int szJoinGroupKeyLen = destBuf.getUsedSize() - szJoinGroupKeyEnd;
		iRet = destBuf.writeUInt32((UInt32)szJoinGroupKeyLen, szJoinGroupKeyBegin);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;


		return iRet;
	}

	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer){
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
		iRet = srcBuf.readUInt8(ref bJoinFlag);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
		uint szJoinGroupKeyActualLen = 0;
		iRet = srcBuf.readUInt32(ref szJoinGroupKeyActualLen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
		// A declared length larger than the unread bytes is refused before any allocation.
		if (szJoinGroupKeyActualLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// The current array is replaced by one of exactly the declared length only when it is too
		// small and the length is at most 128; a declared 200 returns TDR_ERR_STR_LEN_TOO_BIG.
		if (szJoinGroupKeyActualLen > szJoinGroupKey.GetLength(0))
		{
			if (szJoinGroupKeyActualLen <= LENGTH_szJoinGroupKey)
			{
				szJoinGroupKey = new Byte[szJoinGroupKeyActualLen];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// A length of zero would leave no room for the terminator checked below.
		if (1 > szJoinGroupKeyActualLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szJoinGroupKey, (int)szJoinGroupKeyActualLen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
		// The last declared byte must be the terminator, and cstrlen plus one must equal the
		// declared length: "abc\0" with length 4 passes, while "a\0c\0" gives 2 and is refused as
		// a conflict.
		if (szJoinGroupKey[szJoinGroupKeyActualLen - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int szJoinGroupKeyLen = TdrTypeUtil.cstrlen(szJoinGroupKey) + 1;
		if (szJoinGroupKeyActualLen != szJoinGroupKeyLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		return iRet;
	}

   public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}


   public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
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


		iRet = srcBuf.readInt32(ref iResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;

		iRet = srcBuf.readUInt8(ref bJoinFlag);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;

		// load reads a fixed 128-byte key with no length prefix, reallocating only if the array is
		// shorter, and skips the terminator and length checks that unpack applies.
		int szJoinGroupKeyActualLen = 128;
		if (szJoinGroupKey.GetLength(0) < szJoinGroupKeyActualLen)
		{
			szJoinGroupKey = new Byte[LENGTH_szJoinGroupKey];
		}
		iRet = srcBuf.readCString(ref szJoinGroupKey, szJoinGroupKeyActualLen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;


		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator){
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJoinFlag]", "{0:d}", bJoinFlag);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
		// The key is printed with printString, the other two fields in decimal.
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szJoinGroupKey]", szJoinGroupKey);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint  sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	public CSResFamilyQQGroupKey () {
				iResult = 0;
				bJoinFlag = 0;
				// The key array starts at the full 128 bytes, so load never needs to reallocate it
				// on a fresh instance.
				szJoinGroupKey = new Byte[128];
	}
}
} // package net
