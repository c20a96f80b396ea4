/*
 * Converts a nine-byte record to and from TDR buffers and prints it as text. The record is an
 * unsigned 64-bit integer followed by a signed byte. The byte-array overloads check the array and
 * wrap it in a TdrWriteBuf or TdrReadBuf, then call the buffer overloads. Those overloads handle
 * ullRoleID and then bCountryID, in that fixed order. load does the same reads as unpack, but with
 * endian conversion disabled.
 */
namespace net
{
public class TianMingZheRecord : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public ulong		ullRoleID;
	public sbyte		bCountryID;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public TianMingZheRecord()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}



	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
		// A null or empty array, or a size beyond the array length, is rejected before any buffer
		// is built.
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);


		iRet = pack(ref destBuf, cutVer);

		if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are updated only on success.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
        
		return iRet;
	}
    
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		// cutVer 0 or above CURRVERSION is treated as CURRVERSION, which with both constants at 1
		// means every call runs as version 1.
		if((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// ullRoleID takes the first 8 bytes and bCountryID the ninth; unpack and load read them
		// back in this same order.
		iRet = destBuf.writeUInt64(ullRoleID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt8(bCountryID);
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

		// usedSize is set even on failure, showing how many bytes were read before the error.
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

		iRet = srcBuf.readUInt64(ref ullRoleID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt8(ref bCountryID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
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
        // Reads the same 8-byte and 1-byte fields as unpack, with byte-order conversion disabled
        // on srcBuf.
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

		iRet = srcBuf.readUInt64(ref ullRoleID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt8(ref bCountryID);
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

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// bCountryID prints as two hex digits: 10 shows as 0x0a, and -1 shows as 0xff.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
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

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is left as the caller passed
		// it.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
