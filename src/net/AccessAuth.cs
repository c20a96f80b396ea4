/*
 * Serializes an access record: a zero-terminated token of at most 1024 bytes followed by the
 * 32-bit dwExpTime. pack writes a 4-byte length prefix, then the token bytes with a terminating
 * zero, then dwExpTime. unpack reads the same layout back, checking the prefix against the
 * remaining input, the terminator and the real string length. load reads a fixed-width layout
 * without the prefix, and visualize renders both fields as text. Each byte-array overload wraps
 * its buffer in a TdrWriteBuf or TdrReadBuf and reports the bytes used.
 */
#pragma warning disable 0162
#pragma warning disable 0219
#pragma warning disable 1591

namespace net
{
public class AccessAuth : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public AccessAuth()
	{
		szToken = new byte[1024];
	}

	/// <summary>
	/// Both versions are 1, so a cutVer of 0, 1 or anything higher is normalized to 1 in pack,
	/// unpack and load.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public static readonly uint LENGTH_szToken = 1024;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}
	
	/// <summary>
	/// On failure the caller's buffer and usedSize are left as they were.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
									    uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
								    uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		int iBegin1 = destBuf.getUsedSize();
		// The prefix slot is reserved first and back-filled below, once the token has been written
		// and its length is known.
		iRet = destBuf.reserve(sizeof(uint));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		int iBegin2 = destBuf.getUsedSize();
		int var_obj_use_len = TdrTypeUtil.cstrlen(szToken);
		// The token needs room for its zero inside the 1024-byte limit, so at most 1023 bytes are
		// accepted.
		if (var_obj_use_len >= 1024)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szToken, var_obj_use_len);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		// The prefix counts the terminator: the token abc gives 4, and the whole record takes 4 +
		// 4 + 4 = 12 bytes.
		var_obj_use_len = destBuf.getUsedSize() - iBegin2;
		iRet = destBuf.writeUInt32((uint)var_obj_use_len, iBegin1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt32(dwExpTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		return iRet;
	}
	
	
	public TdrError.ErrorType unpack(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
									   uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpacking fails, marking where reading stopped.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
								   uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		uint iLen1 = 0;
		iRet = srcBuf.readUInt32(ref iLen1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		// This check runs before any allocation, so a prefix larger than the remaining input fails
		// without allocating.
		if (iLen1 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// The array is replaced only when the prefix exceeds its length, as when the public field
		// holds a shorter array; prefixes over 1024 fail.
		if (iLen1 > szToken.GetLength(0))
		{
			if (iLen1 <= LENGTH_szToken)
			{
				szToken = new byte[iLen1];;
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// Even an empty token carries its zero, so the smallest valid prefix is 1.
		if (1 > iLen1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szToken, (int)iLen1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		if (szToken[iLen1 - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Rejects embedded zeros: a prefix of 4 over ab and two zeros gives cstrlen 2, and 2 + 1
		// is not 4.
		int iCStrRealUseLen1 = TdrTypeUtil.cstrlen(szToken) + 1;
		if (iLen1 != iCStrRealUseLen1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		iRet = srcBuf.readUInt32(ref dwExpTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
									    uint cutVer)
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
	
	/// <summary>
	/// Reads without length prefixes: readCString is asked for exactly 1024 token bytes, then
	/// dwExpTime follows; an array shorter than 1024 is swapped for a full-size one first.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
									uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		int iLen = 1024;
		if (szToken.GetLength(0) < iLen)
		{
			szToken = new byte[LENGTH_szToken];
		}
		iRet = srcBuf.readCString(ref szToken, iLen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt32(ref dwExpTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
				return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, 
										 int indent, 
										 char separator)
	{
		TdrVisualBuf sb = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref sb, indent, separator);
		buffer = sb.getVisualBuf();
		return iRet;
	}
	
	/// <summary>
	/// Prints the token as a string and dwExpTime in decimal, stopping at the first failed print;
	/// the string overload still returns the text built so far.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
										 int indent,
										 char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szToken]", szToken);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExpTime]", "{0:d}", dwExpTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer,
						int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	/// <summary>
	/// pack sends only the bytes before the first zero, so anything after it is dropped.
	/// </summary>
	public byte[] szToken;	/* size = 1024 coverByteOrder = no */
	public uint dwExpTime;
}
}
#pragma warning restore 0162
#pragma warning restore 0219
#pragma warning restore 1591
