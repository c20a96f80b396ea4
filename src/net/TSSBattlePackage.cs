/*
 * Defines five message classes that move their public fields to and from byte buffers through
 * TdrWriteBuf, TdrReadBuf and TdrVisualBuf. Each byte[] overload checks the array, wraps it in a
 * buffer object and passes it to the buffer overload, which does the field-by-field work. Every
 * pack, unpack and load first clamps cutVer to CURRVERSION when it is 0 or too large, then rejects
 * it if it is below BASEVERSION. Any failing step returns its TdrError.ErrorType at once, so
 * fields already written or read stay as they are. CSRspBuyTpayGoods is the only class with
 * strings, and its pack and unpack must keep the field order szProductID, bResult, szUrl.
 */
using System;


namespace net
{
/// <summary>
/// Holds two NUL-terminated byte strings with a result byte between them. pack and unpack give each
/// string a 4-byte length prefix, while load reads both at full fixed width.
/// </summary>
public class CSRspBuyTpayGoods : IPackable,IUnpackable,tsf4g_csharp_interface 	
{
	/// <summary>
	/// Both constants are 1, so after clamping cutVer is always 1 and the version check cannot fail
	/// for any input.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Capacity of szProductID including its terminator: pack accepts at most 63 characters plus
	/// NUL, and unpack accepts a wire length of up to 64.
	/// </summary>
	public static readonly uint LENGTH_szProductID = 64;
	/**商品ID*/
	public byte[]	szProductID;
	/// <summary>
	/// Raw result byte, sent on its own between the two strings.
	/// </summary>
	public byte	bResult;
	/// <summary>
	/// Capacity of szUrl including its terminator: at most 1024 characters plus NUL are packed, and
	/// a wire length of up to 1025 is unpacked.
	/// </summary>
	public static readonly uint LENGTH_szUrl = 1025;
	/**充值url地址*/
	public byte[]	szUrl;
	public CSRspBuyTpayGoods()
	{

		// Both arrays start at full capacity, so load does not reallocate them and unpack
		// reallocates only when a field was replaced with a shorter array.
		szProductID = new byte[64];
		szUrl = new byte[1025];
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType  
	public TdrError.ErrorType construct()
	{
		// No field needs setting up, so this only reports success.
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// size is the number of bytes the writer may use, so it may not exceed the array; a null
		// or empty array is refused before any wrapping.
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = pack(ref destBuf, cutVer);

		if(TdrError.ErrorType.TDR_NO_ERROR == tdr_ret)
		{
			// The array and usedSize are handed back only on success, so after a failure usedSize
			// keeps whatever value the caller passed in.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		// Example: a cutVer of 0 or 7 becomes 1, and a cutVer of 1 stays 1.
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		// With the current constants this check cannot fail, because cutVer is 1 after clamping.
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		int usedSzProductIDSize = 0;

		// Saves the offset of a 4-byte length slot and reserves it; the slot is filled in after
		// the string is written, once its byte count is known.
		int tmp_len_szProductID = destBuf.getUsedSize();
		tdr_ret = destBuf.reserve(4);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 



		int	 begin_tmp_szProductID = destBuf.getUsedSize(); 
		// cstrlen counts the bytes before the first NUL. A count of 64 or more is refused, so the
		// text plus its terminator fits in LENGTH_szProductID.
		int real_len_szProductID = TdrTypeUtil.cstrlen(szProductID);
		if(real_len_szProductID >= 64)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		tdr_ret = destBuf.writeCString(szProductID, real_len_szProductID);
		if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 
		// The terminator is written explicitly, so the length stored in the prefix includes it.
		tdr_ret = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 
		int	 endup_tmp_szProductID = destBuf.getUsedSize(); 

		// Example: for "abc" the writer moves from begin to begin+4 (three letters and NUL), so 4
		// is stored in the slot.
		usedSzProductIDSize = endup_tmp_szProductID - begin_tmp_szProductID; 
		// Writes the measured length into the slot saved in tmp_len_szProductID, giving the layout
		// [uint32 length][bytes][0].
		tdr_ret = destBuf.writeUInt32((uint)usedSzProductIDSize, tmp_len_szProductID);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}
		// bResult follows the first string directly, and unpack reads it in the same place.
		tdr_ret = destBuf.writeUInt8(bResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}


		int usedSzUrlSize = 0;

		// The URL uses the same reserve, write and backfill steps as szProductID, with a limit of
		// 1024 text bytes.
		int tmp_len_szUrl = destBuf.getUsedSize();
		tdr_ret = destBuf.reserve(4);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 



		int	 begin_tmp_szUrl = destBuf.getUsedSize(); 
		int real_len_szUrl = TdrTypeUtil.cstrlen(szUrl);
		// Refuses a URL that has 1025 or more bytes before its first NUL, because it would not fit
		// with its terminator.
		if(real_len_szUrl >= 1025)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		tdr_ret = destBuf.writeCString(szUrl, real_len_szUrl);
		if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 
		tdr_ret = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 
		int	 endup_tmp_szUrl = destBuf.getUsedSize(); 

		// Example: an empty URL writes only the NUL, so its prefix holds 1.
		usedSzUrlSize = endup_tmp_szUrl - begin_tmp_szUrl; 
		tdr_ret = destBuf.writeUInt32((uint)usedSzUrlSize, tmp_len_szUrl);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}

		// Example: product "abc", any bResult and an empty URL pack to 4+4 + 1 + 4+1 = 14 bytes.
		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Same argument checks as pack; here size is the number of readable bytes.
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpack fails, so it shows how far reading got before the
		// error.
		usedSize = srcBuf.getUsedSize();

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		uint usedSzProductIDSize = 0;

		// Reads the 4-byte prefix written by pack; this count includes the NUL terminator.
		tdr_ret = srcBuf.readUInt32(ref  usedSzProductIDSize);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 
		// Rejects a prefix that claims more bytes than remain, before any array is replaced or
		// read.
		if(usedSzProductIDSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// The array is replaced only when the wire length exceeds its current size and still fits
		// LENGTH_szProductID; anything longer than 64 is refused.
		if (usedSzProductIDSize > szProductID.GetLength(0))
		{
			if (usedSzProductIDSize <= LENGTH_szProductID)
			{
				szProductID = new byte[(int)usedSzProductIDSize];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		// A length of 0 cannot hold even the terminator, so it is refused before reading.
		if(1 > usedSzProductIDSize)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		tdr_ret = srcBuf.readCString(ref szProductID, (int)usedSzProductIDSize );
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 
		// The last byte covered by the prefix must be NUL.
		if(szProductID[usedSzProductIDSize -1] != 0)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		// cstrlen+1 must equal the prefix, so no NUL may appear earlier. Example: prefix 4 with
		// bytes 'a','b',0,0 gives 2+1 = 3, not 4, so the read fails with TDR_ERR_STR_LEN_CONFLICT.
		int buflen_szProductID = TdrTypeUtil.cstrlen(szProductID) + 1;
		if(usedSzProductIDSize != buflen_szProductID)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		// bResult is read between the strings, in the order pack wrote it.
		tdr_ret = srcBuf.readUInt8(ref bResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}


		uint usedSzUrlSize = 0;

		// The URL is read with the same prefix, bounds, terminator and consistency checks as
		// szProductID, with LENGTH_szUrl as the limit.
		tdr_ret = srcBuf.readUInt32(ref  usedSzUrlSize);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 
		if(usedSzUrlSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// A URL array is replaced only when it is shorter than the wire length and that length is
		// at most 1025.
		if (usedSzUrlSize > szUrl.GetLength(0))
		{
			if (usedSzUrlSize <= LENGTH_szUrl)
			{
				szUrl = new byte[(int)usedSzUrlSize];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		if(1 > usedSzUrlSize)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		tdr_ret = srcBuf.readCString(ref szUrl, (int)usedSzUrlSize );
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 
		// The URL's prefixed bytes must also end in NUL and hold no earlier NUL, or the read fails
		// with TDR_ERR_STR_LEN_CONFLICT.
		if(szUrl[usedSzUrlSize -1] != 0)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		int buflen_szUrl = TdrTypeUtil.cstrlen(szUrl) + 1;
		if(usedSzUrlSize != buflen_szUrl)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// load has the same argument checks as unpack and also reports how many bytes were
		// consumed, even on failure.
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{

		// Called before any field is read, so every read in this load uses the reader state that
		// disableEndian sets.
		srcBuf.disableEndian();
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// load has no length prefixes: it always reads the full 64-byte field, then the byte, then
		// the full 1025-byte field, 1090 bytes in all.
		int real_len_szProductID = (int)LENGTH_szProductID;
		// Restores full capacity if the field holds a shorter array, so the fixed-width read fits.
		if (szProductID.GetLength(0) < real_len_szProductID)
		{
			szProductID = new byte[LENGTH_szProductID];
		}

		// Reads exactly real_len_szProductID bytes; whether they contain a NUL is not checked
		// here.
		tdr_ret = srcBuf.readCString(ref szProductID, real_len_szProductID);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 
 		tdr_ret = srcBuf.readUInt8(ref bResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}


		// The URL array is likewise brought back to LENGTH_szUrl bytes before the fixed-width
		// read.
		int real_len_szUrl = (int)LENGTH_szUrl;
		if (szUrl.GetLength(0) < real_len_szUrl)
		{
			szUrl = new byte[LENGTH_szUrl];
		}

		// Reads all 1025 URL bytes; this is the last field, so what follows in the buffer is left
		// unread.
		tdr_ret = srcBuf.readCString(ref szUrl, real_len_szUrl);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{

		// Builds the text in a new TdrVisualBuf and copies it out even when a step failed, so the
		// string may then hold only the fields printed so far.
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType tdr_ret = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;


		// Fields are printed in wire order; each print stops the dump at its first error.
		tdr_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szProductID]", szProductID);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 

		// "{0:d}" prints the result byte as a decimal number.
		tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", bResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 

		tdr_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUrl]", szUrl);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 

		return tdr_ret;

	}

	// return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO, if no sizeinfo
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Checks the size and wraps the array like the other entry points, then asks the buffer
        // overload for size info.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType tdr_ret = getSizeInfo(srcBuf,ref sizeInfo);
        return tdr_ret;

    }

	// return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO, if no sizeinfo
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
	// This message has no size-info field, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any
	// input and leaves sizeInfo unchanged.
	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }



}






/// <summary>
/// Carries one byte, bOperType. pack, unpack and load each move exactly one byte, so a successful
/// call reports a usedSize of 1.
/// </summary>
public class CSRspMidasOperation : IPackable,IUnpackable,tsf4g_csharp_interface 	
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public byte	bOperType;
	public CSRspMidasOperation()
	{

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType  
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		// Same wrapper steps as the other classes: the writer is built over the caller's array,
		// and the results are copied back only on success.
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = pack(ref destBuf, cutVer);

		if(TdrError.ErrorType.TDR_NO_ERROR == tdr_ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The whole packed form is this single byte, so a write error can only mean the buffer has
		// no room for it.
		tdr_ret = destBuf.writeUInt8(bOperType);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}
		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = unpack(ref srcBuf, cutVer);
		// usedSize is set whether or not the read succeeded, so on failure it shows how far the
		// reader got.
		usedSize = srcBuf.getUsedSize();

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		tdr_ret = srcBuf.readUInt8(ref bOperType);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{

		// load disables the reader's endian handling before reading; for a single byte this cannot
		// change the value read.
		srcBuf.disableEndian();
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		tdr_ret = srcBuf.readUInt8(ref bOperType);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{

		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType tdr_ret = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;

		// The byte is printed in decimal under the label "[bOperType]".
		tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOperType]", "{0:d}", bOperType);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 

		return tdr_ret;

	}

	// return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO, if no sizeinfo
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType tdr_ret = getSizeInfo(srcBuf,ref sizeInfo);
        return tdr_ret;

    }

	// return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO, if no sizeinfo
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
	// No size info exists for this message either, so the result is always
	// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }



}



/// <summary>
/// Carries one signed 64-bit amount. pack writes it as 8 bytes, and both unpack and load read 8
/// bytes back into llPayAmount.
/// </summary>
public class CSNotifyPayGold : IPackable,IUnpackable,tsf4g_csharp_interface 	
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public Int64	llPayAmount;
	public CSNotifyPayGold()
	{

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType  
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = pack(ref destBuf, cutVer);

		if(TdrError.ErrorType.TDR_NO_ERROR == tdr_ret)
		{
			// As in the other pack wrappers, the array and usedSize (8 on success) are written
			// back only when packing succeeds.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// writeInt64 uses the writer's own byte order; unpack reads with the reader's default,
		// while load first calls disableEndian.
		tdr_ret = destBuf.writeInt64(llPayAmount);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}
		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// On failure llPayAmount keeps its previous value, because the read returns before
		// anything is stored.
		tdr_ret = srcBuf.readInt64(ref llPayAmount);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{

		// Called first, so the 8 bytes are read with the reader's endian handling turned off; pair
		// pack with unpack when the same byte order is needed.
		srcBuf.disableEndian();
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		tdr_ret = srcBuf.readInt64(ref llPayAmount);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{

		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType tdr_ret = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints the amount in decimal under the label "[llPayAmount]".
		tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llPayAmount]", "{0:d}", llPayAmount);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 

		return tdr_ret;

	}

	// return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO, if no sizeinfo
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType tdr_ret = getSizeInfo(srcBuf,ref sizeInfo);
        return tdr_ret;

    }

	// return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO, if no sizeinfo
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
	// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input; sizeInfo is not written.
	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }



}



/// <summary>
/// Carries a single byte, bReserve, which is packed and read like any other field, so the message
/// is always one byte long.
/// </summary>
public class CSRspNotifyPayGold : IPackable,IUnpackable,tsf4g_csharp_interface 	
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public byte	bReserve;
	public CSRspNotifyPayGold()
	{

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType  
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = pack(ref destBuf, cutVer);

		if(TdrError.ErrorType.TDR_NO_ERROR == tdr_ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// bReserve is written as it stands, so a value set by the caller is sent.
		tdr_ret = destBuf.writeUInt8(bReserve);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}
		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Reads the one byte into bReserve and leaves the rest of the buffer untouched.
		tdr_ret = srcBuf.readUInt8(ref bReserve);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{

		srcBuf.disableEndian();
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// load reads the same single byte as unpack; disableEndian has no effect on one byte.
		tdr_ret = srcBuf.readUInt8(ref bReserve);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{

		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType tdr_ret = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints bReserve in decimal under the label "[bReserve]".
		tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", bReserve);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 

		return tdr_ret;

	}

	// return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO, if no sizeinfo
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType tdr_ret = getSizeInfo(srcBuf,ref sizeInfo);
        return tdr_ret;

    }

	// return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO, if no sizeinfo
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
	// No size info is defined here; the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }



}



/// <summary>
/// Carries one signed 32-bit count, iLianZhanCnt, so each successful pack, unpack or load moves
/// exactly 4 bytes.
/// </summary>
public class CSNotifyLianZhan : IPackable,IUnpackable,tsf4g_csharp_interface 	
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public Int32	iLianZhanCnt;
	public CSNotifyLianZhan()
	{

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType  
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = pack(ref destBuf, cutVer);

		if(TdrError.ErrorType.TDR_NO_ERROR == tdr_ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The count is written as 4 bytes in the writer's byte order; a negative value is written
		// as it stands.
		tdr_ret = destBuf.writeInt32(iLianZhanCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}
		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Reads 4 bytes back into the count; on failure the previous value is kept.
		tdr_ret = srcBuf.readInt32(ref iLianZhanCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType tdr_ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return tdr_ret;
	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{

		// The reader's endian handling is turned off before the 4-byte read, so load and unpack
		// can give different values for the same bytes.
		srcBuf.disableEndian();
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		tdr_ret = srcBuf.readInt32(ref iLianZhanCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		}

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{

		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType tdr_ret = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return tdr_ret;

	}

	// return 0: success; negative: failure, error code is in TdrError.ErrorType 
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints the count in decimal under the label "[iLianZhanCnt]".
		tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLianZhanCnt]", "{0:d}", iLianZhanCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
		{
			return tdr_ret;
		} 

		return tdr_ret;

	}

	// return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO, if no sizeinfo
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType tdr_ret = getSizeInfo(srcBuf,ref sizeInfo);
        return tdr_ret;

    }

	// return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO, if no sizeinfo
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
	// Like the other classes here, this has no size info and always returns
	// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }



}






}
