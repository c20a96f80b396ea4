/*
 * Serializes a message carrying only the 32-bit iReserve, which is written by pack, read by unpack
 * or load, and rendered as text by visualize. The byte[] overloads check the array length against
 * size and build a TdrWriteBuf or TdrReadBuf, then defer to the buffer overloads. Those clamp
 * cutVer before touching the field. A packed message occupies exactly the four bytes of one
 * writeInt32.
 */
namespace net
{
public class CSReportJoinFamilySnsGroup: IPackable, IUnpackable, tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// The sole serialized value; the code places no bounds on it.
	/// </summary>
	public int iReserve;

	public CSReportJoinFamilySnsGroup()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size larger than the array, returns an error before a buffer
		// is built.
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if ((TdrError.ErrorType.TDR_NO_ERROR == iRet))
		{
			// Only a successful pack replaces buffer and sets usedSize; on error both are left
			// untouched.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		// Zero and versions newer than CURRVERSION are mapped to CURRVERSION; for example, cutVer
		// 0 becomes 1, and so does 7.
		if (((0 == cutVer) || (CURRVERSION < cutVer)))
		{
    		cutVer = CURRVERSION;
		}
	
		if ((BASEVERSION > cutVer))
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		iRet = destBuf.writeInt32(iReserve);
		if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
		{
			return iRet;
		}
			
		return iRet;
	
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	    {
	        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    
	    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	    
	    TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
		// usedSize is assigned even on a failed read, reflecting the reader's position at the
		// point it stopped.
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (((0 == cutVer) || (CURRVERSION < cutVer)))
		{
    		cutVer = CURRVERSION;
		}
	
		if ((BASEVERSION > cutVer))
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		iRet = srcBuf.readInt32(ref iReserve);
		if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
		{
			return iRet;
		}
			
		return iRet;
	
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	    {
	        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    
	    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	    
	    TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// The only step that sets load apart from unpack: the reader gets disableEndian before the
		// field is read.
		srcBuf.disableEndian();
	
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (((0 == cutVer) || (CURRVERSION < cutVer)))
		{
    		cutVer = CURRVERSION;
		}
	
		if ((BASEVERSION > cutVer))
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		iRet = srcBuf.readInt32(ref iReserve);
		if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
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
		
		// The do/while(false) wrapper lets break skip to the shared return when printVariable
		// fails.
		do
		{
			iRet = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iReserve]", "{0:d}", iReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}	
		} while(false);
		
		return iRet;
	}
	
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
	    if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	    {
	        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    
	    TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
	    
	    TdrError.ErrorType iRet = getSizeInfo(readBuf, ref sizeInfo);

	    return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// No size info is defined for this message, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
		// on every call.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	
}
}
