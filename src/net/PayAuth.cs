/*
 * Serializes a payment record made of two zero-terminated strings: szPayToken of at most 1024
 * bytes and szPf of at most 256. pack writes each string as a 4-byte length prefix followed by its
 * bytes and a terminating zero. unpack reads them back in the same order, checking each prefix
 * against the remaining input, the terminator and the real string length. load instead reads a
 * fixed-width layout with no prefixes, and visualize prints both strings as text.
 */
#pragma warning disable 0162
#pragma warning disable 0219
#pragma warning disable 1591

namespace net
{
public class PayAuth : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Both arrays start at full capacity, 1024 and 256 bytes.
	/// </summary>
	public PayAuth()
	{
		szPayToken = new byte[1024];
		szPf = new byte[256];
	}

	/// <summary>
	/// Both versions are 1, so any cutVer, including 0, is normalized to 1 before use.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public static readonly uint LENGTH_szPayToken = 1024;
	public static readonly uint LENGTH_szPf = 256;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}
	
	/// <summary>
	/// The caller's buffer and usedSize change only when packing succeeds.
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
		// The 4-byte prefix slot is reserved first and back-filled after the string is written,
		// when its length is known.
		iRet = destBuf.reserve(sizeof(uint));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		int iBegin2 = destBuf.getUsedSize();
		int var_obj_use_len = TdrTypeUtil.cstrlen(szPayToken);
		// At most 1023 bytes are allowed so the zero fits in 1024; szPf is held to 255 the same
		// way.
		if (var_obj_use_len >= 1024)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szPayToken, var_obj_use_len);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		// Example: szPayToken abc with an empty szPf gives prefixes 4 and 1, for 4 + 4 + 4 + 1 =
		// 13 bytes in all.
		var_obj_use_len = destBuf.getUsedSize() - iBegin2;
		iRet = destBuf.writeUInt32((uint)var_obj_use_len, iBegin1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		int iBegin3 = destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(uint));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		int iBegin4 = destBuf.getUsedSize();
		int var_obj_use_len_5 = TdrTypeUtil.cstrlen(szPf);
		if (var_obj_use_len_5 >= 256)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szPf, var_obj_use_len_5);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		var_obj_use_len_5 = destBuf.getUsedSize() - iBegin4;
		iRet = destBuf.writeUInt32((uint)var_obj_use_len_5, iBegin3);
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
		// usedSize is set even on failure, showing where reading stopped.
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
		// Runs before any allocation, so a prefix larger than the remaining input fails with
		// TDR_ERR_SHORT_BUF_FOR_READ.
		if (iLen1 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// The array is replaced only when the prefix is longer than it, as when the public field
		// holds a shorter array; a prefix over 1024 fails.
		if (iLen1 > szPayToken.GetLength(0))
		{
			if (iLen1 <= LENGTH_szPayToken)
			{
				szPayToken = new byte[iLen1];;
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// An empty string still carries its zero, so the smallest valid prefix is 1.
		if (1 > iLen1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szPayToken, (int)iLen1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		// The last byte read must be the terminator.
		if (szPayToken[iLen1 - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Rejects embedded zeros: a prefix of 4 over ab and two zeros gives cstrlen 2, and 2 + 1
		// differs from 4.
		int iCStrRealUseLen1 = TdrTypeUtil.cstrlen(szPayToken) + 1;
		if (iLen1 != iCStrRealUseLen1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		// szPf goes through the same checks with its 256-byte limit; the length variable from the
		// first string is reused for its comparison.
		uint iLen2 = 0;
		iRet = srcBuf.readUInt32(ref iLen2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		if (iLen2 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if (iLen2 > szPf.GetLength(0))
		{
			if (iLen2 <= LENGTH_szPf)
			{
				szPf = new byte[iLen2];;
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		if (1 > iLen2)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szPf, (int)iLen2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		if (szPf[iLen2 - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iCStrRealUseLen1 = TdrTypeUtil.cstrlen(szPf) + 1;
		if (iLen2 != iCStrRealUseLen1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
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
	/// Reads a layout without prefixes: readCString is asked for exactly 1024 bytes of szPayToken
	/// and then 256 of szPf, and an array shorter than its read is swapped for a full-size one
	/// first.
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
		if (szPayToken.GetLength(0) < iLen)
		{
			szPayToken = new byte[LENGTH_szPayToken];
		}
		iRet = srcBuf.readCString(ref szPayToken, iLen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return iRet;
		}
		
		iLen = 256;
		if (szPf.GetLength(0) < iLen)
		{
			szPf = new byte[LENGTH_szPf];
		}
		iRet = srcBuf.readCString(ref szPf, iLen);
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
	/// Prints szPayToken then szPf, stopping at the first failed print.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
										 int indent,
										 char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPayToken]", szPayToken);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPf]", szPf);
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
	/// Only the bytes before the first zero are packed; anything after it is dropped.
	/// </summary>
	public byte[] szPayToken;	/* size = 1024 coverByteOrder = no */
	/// <summary>
	/// Follows the same rules as szPayToken within 256 bytes.
	/// </summary>
	public byte[] szPf;	/* size = 256 coverByteOrder = no */
}
}
#pragma warning restore 0162
#pragma warning restore 0219
#pragma warning restore 1591
