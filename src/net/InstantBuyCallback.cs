/*
 * Converts a record to and from TDR buffers and prints it as text. The record is a one-byte type,
 * two 32-bit integers and a 900-byte zero-terminated byte string. The byte-array overloads of
 * pack, unpack, load and getSizeInfo check the array and wrap it in a TdrWriteBuf or TdrReadBuf.
 * They then call the buffer overloads, which do the field work. pack and unpack put a 4-byte
 * length prefix before the string, while load reads a fixed 900-byte string slot with endian
 * conversion switched off, so the two read paths expect different byte layouts.
 */
namespace net
{
using System;

public class InstantBuyCallback : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public byte		bType;
	public int		iItemID;
	public int		iCount;
	/// <summary>
	/// The constructor sizes this to LENGTH_szCallbackBuff; unpack and load replace it only when it
	/// is shorter than what they must read.
	/// </summary>
	public byte[]		szCallbackBuff;

	/// <summary>
	/// Both versions are 1, so the cutVer normalization in pack, unpack and load always ends with
	/// cutVer equal to 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public static readonly uint LENGTH_szCallbackBuff = 900;

	public InstantBuyCallback()
	{
		szCallbackBuff = new byte[LENGTH_szCallbackBuff];
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}


	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
		// Rejects a null or empty array and a size larger than the array; size limits how many
		// bytes destBuf may use and can be smaller than the array.
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);


		iRet = pack(ref destBuf, cutVer);

		if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are updated only on success, so after a failure the caller's
			// usedSize keeps its previous value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
        
		return iRet;
	}
    
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		// A cutVer of 0, or one beyond CURRVERSION, is treated as the current version.
		if((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeUInt8(bType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

	    // The string's encoded size is known only after it is written, so the 4-byte prefix slot
	    // is reserved here and its offset kept; writeUInt32 fills it in at that offset at the end.
	    int startSizeInfoBuf = destBuf.getUsedSize();
	    iRet = destBuf.reserve(4);
	    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return iRet;
	    }

	    int startRefRealBuf = destBuf.getUsedSize();

	    int real_szCallbackBuff = TdrTypeUtil.cstrlen(szCallbackBuff);
	    // Rejects a string whose measured length leaves no room for the terminator in the 900-byte
	    // field, so at most 899 bytes plus the zero fit.
	    if (real_szCallbackBuff >= LENGTH_szCallbackBuff)
	    {
	        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	    }

	    iRet = destBuf.writeCString(szCallbackBuff, real_szCallbackBuff);
	    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return iRet;
	    }

	    iRet = destBuf.writeUInt8(0);//写'\0'到二进制流最后
	    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return iRet;
	    }
	    // 记录sizeinfo占用的空间到refVar里
	    int refSize = destBuf.getUsedSize() - startRefRealBuf;
	    // The prefix counts the string bytes plus the zero: for a string whose cstrlen is 3,
	    // refSize is 4, and the whole record takes 1 + 4 + 4 + 4 + 4 = 17 bytes.
	    iRet = destBuf.writeUInt32((UInt32)refSize, startSizeInfoBuf);

	    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return iRet;
	    }

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

		iRet = unpack (ref srcBuf, cutVer);

		// usedSize is set even when unpack fails, reporting how far reading got.
		usedSize = srcBuf.getUsedSize();
	    
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt8(ref bType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

        UInt32 refNumInfo = 0;
        iRet = srcBuf.readUInt32(ref refNumInfo);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The prefix must fit in the unread bytes. A prefix up to 900 that is larger than the
        // current array replaces it with an array of exactly that size, and a prefix above 900 is
        // rejected.
        if ((int)refNumInfo > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)refNumInfo > szCallbackBuff.GetLength(0))
        {
            if ((int)refNumInfo <= (int)LENGTH_szCallbackBuff)
            {
                szCallbackBuff = new byte[refNumInfo];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A zero prefix is rejected because pack always writes at least the terminator byte.
        if (refNumInfo < 1)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szCallbackBuff, (int)refNumInfo);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //检查字符串末尾'\0'
        if (szCallbackBuff[refNumInfo - 1] != 0)//additional '\0'
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int real_szCallbackBuff = TdrTypeUtil.cstrlen(szCallbackBuff) + 1;//the length of string must plus 1(1 bytes: '\0')
        // Together with the last-byte check, this needs the first zero to be the final byte: with
        // prefix 4, bytes 'a','b','c',0 pass, while 'a',0,'c',0 fail.
        if (refNumInfo != real_szCallbackBuff)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

		return iRet;
	}



	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	    
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		iRet = load(ref srcBuf, cutVer);
	    
		usedSize = srcBuf.getUsedSize();
	    
		return iRet;
	}


	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
        // Reads the same leading fields as unpack, but with byte-order conversion disabled on
        // srcBuf.
        srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt8(ref bType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// load has no length prefix: it asks readCString for the whole 900-byte slot, growing
		// szCallbackBuff to 900 first if it is shorter, and checks no terminator.
		int refNumInfo = (int)LENGTH_szCallbackBuff;
		if(szCallbackBuff.GetLength(0) < refNumInfo)
		{
					szCallbackBuff = new byte[LENGTH_szCallbackBuff];
		}
		iRet = srcBuf.readCString(ref szCallbackBuff, refNumInfo);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Fields print in declaration order in decimal, and the first failing print ends the
		// output with its error.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "{0:d}", bType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCallbackBuff]", szCallbackBuff);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        
		return iRet;
	}

	/// <summary>
	/// No size information is defined for this type, so this always returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
