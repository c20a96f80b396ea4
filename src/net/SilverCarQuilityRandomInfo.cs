
/*
 * Holds two values, an unsigned 32-bit number and a signed 16-bit index, and moves them to and
 * from TDR buffers. pack writes dwQuilityRandomNO then nCurrIndex, while unpack and load read them
 * back in that same order straight into the fields, and visualize prints them as text. Each byte[]
 * overload checks the array, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and hands off
 * to the buffer overload that does the work.
 */
namespace net
{
public class SilverCarQuilityRandomInfo : IPackable ,  IUnpackable , tsf4g_csharp_interface
{
	/// <summary>
	/// Both versions are 1, so every cutVer clamped by the methods below ends up as 1, and the
	/// too-small branch cannot be reached unless BASEVERSION is raised above CURRVERSION.
	/// </summary>
	public static readonly uint BASEVERSION = 1u;
	public static readonly uint CURRVERSION = 1u;
	
	public uint dwQuilityRandomNO;
	
	public short nCurrIndex;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                
		return iRet;
	}
	
	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before any write. buffer and
	/// usedSize are updated only when packing succeeds, so on error the caller's values are left as
	/// they were.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cutVer of 0 means current, and anything above CURRVERSION is clamped down, so 0 or 5
		// both become 1.
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// This order is the wire order, and unpack and load must read the same two fields in the
		// same sequence.
		iRet = destBuf.writeUInt32(dwQuilityRandomNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt16(nCurrIndex);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is copied from the reader whatever iRet is, unlike pack, which leaves it
		// untouched on error.
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// If reading nCurrIndex fails, dwQuilityRandomNO has already been overwritten and is not
		// rolled back.
		iRet = srcBuf.readUInt32(ref this.dwQuilityRandomNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt16(ref this.nCurrIndex);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size,
		ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet =  load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// This call is the only difference from unpack. It is made on the caller's reader before
		// any read, so the reader keeps that setting after load returns.
		srcBuf.disableEndian();
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}
		
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		iRet = srcBuf.readUInt32(ref this.dwQuilityRandomNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt16(ref this.nCurrIndex);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// {0:d} prints the value in decimal, so 42 appears as "42".
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwQuilityRandomNO]", "{0:d}",this.dwQuilityRandomNO);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCurrIndex]", "{0:d}",this.nCurrIndex);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo. The byte[] overload
	/// above can therefore only return this code or TDR_ERR_INVALID_BUFFER_PARAMETER.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
