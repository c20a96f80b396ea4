// tdr xml file,  namespace "net"
namespace net{
/// <summary>
/// Serializes a one-byte record holding bIsBossKilled to and from TDR buffers and renders it as
/// text, so a packed instance occupies exactly one byte. The byte[] overloads validate and wrap the
/// caller's array. The buffer overloads then normalize cutVer and read or write the single UInt8.
/// </summary>
public class YuanzhengResultInfo :  IPackable, IUnpackable, tsf4g_csharp_interface 
{

	
	public YuanzhengResultInfo()
	{
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size larger than the array, is refused before any byte is
		// touched.
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Only a successful pack replaces the caller's buffer reference and sets usedSize,
			// which is 1 here.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
                return iRet;	
	}	
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Both version bounds are 1, so a cutVer of 0 or any larger value becomes 1, and the
		// minimum check that follows cannot trigger.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

				
			
		iRet = destBuf.writeUInt8(bIsBossKilled);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
		return iRet;
	}


	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		
		// Set whether or not the read succeeded; after a failed read it holds what the reader
		// reports as consumed.
		usedSize = srcBuf.getUsedSize();

                return iRet;	
	}	
	
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

				
			
		iRet = srcBuf.readUInt8(ref bIsBossKilled);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
		return iRet;
	}


	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		
		usedSize = srcBuf.getUsedSize();

                return iRet;	
	}	
	
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
    {
		
		// Apart from this call, load performs the same single UInt8 read as unpack.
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

				
			
		iRet = srcBuf.readUInt8(ref bIsBossKilled);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
	
		buffer = destBuf.getVisualBuf();	

		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		
					
		// The byte is printed as a decimal number, so a value of 1 appears as 1 rather than as a
		// boolean word.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsBossKilled]", "{0:d}", bIsBossKilled);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
	
			
		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);			

		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
               
        return iRet;

	
	}
	
	
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo, because the record
	/// defines no size field.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }


	/// <summary>
	/// Any of the 256 byte values round-trips unchanged; nothing here restricts the value to 0 or
	/// 1.
	/// </summary>
	public byte bIsBossKilled;
};

}
