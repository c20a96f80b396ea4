/*
 * Serializes a request whose only payload is one 32-bit field, iReserve, so pack, unpack and load
 * each move exactly 4 bytes. The byte[] overloads wrap the caller's array in a TdrWriteBuf or
 * TdrReadBuf and hand off to the overloads that take a buffer. Those overloads clamp cutVer to the
 * current version before touching the data. load differs from unpack only in first disabling the
 * buffer's endian attribute.
 */
using ErrorType = net.TdrError.ErrorType;
namespace net{
public class CSReqCWMemberList : IPackable , IUnpackable , tsf4g_csharp_interface 
{
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public int iReserve = 0;
	public CSReqCWMemberList()
	{
				
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// On success, buffer and usedSize are replaced from the write buffer, with usedSize becoming
	/// 4; on failure both keep the caller's values.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref  buffer, size);
		ErrorType ret = pack(ref srcBuf, cutVer);
		if (ret == ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return ret;
		
		
	}	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION is taken as CURRVERSION. With both versions at 1, the
		// BASEVERSION check that follows then always passes.
		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
        iRet = destBuf.writeInt32(this.iReserve);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}

		return iRet;
	}
	
	
	/// <summary>
	/// usedSize is copied back whether or not the read succeeded, so it shows how many bytes were
	/// consumed before an error.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
		
		
	}	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		iRet = srcBuf.readInt32(ref this.iReserve);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		return iRet;
	}
	
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
	{
		/* disable the endian attribute */
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		iRet = srcBuf.readInt32(ref this.iReserve);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		ErrorType iRet = visualize(ref visualBuf, indent, separator);
		buffer = visualBuf.getVisualBuf();
		return iRet;
	}
	/// <summary>
	/// Appends iReserve in decimal using the given indent and separator, and returns the first
	/// error that TdrBufUtil reports.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = TdrBufUtil.printVariable	(ref destBuf, indent, separator, "[iReserve]", "{0:d}", this.iReserve );
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
				return iRet;	
		}

		return iRet;
	}
	
	
	/// <summary>
	/// No size information is defined for this message: the inner overload returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo stays as passed.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint  sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
		return ret;
	}	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		
		return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

}
