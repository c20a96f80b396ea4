// tdr xml file,  namespace "net"
namespace net{
/// <summary>
/// Serializes a record of one Int32 followed by a nested ElephantStatusInfo, in that order, to and
/// from TDR buffers, and renders it as text. The byte[] overloads of pack, unpack and load check
/// the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer
/// overloads. Those overloads normalize cutVer, then write or read each field and stop at the first
/// error. The normalized cutVer is passed down to the nested record, so both levels see the same
/// version. visualize prints the Int32 and then the nested record one indent deeper.
/// </summary>
public class FamilyElephantActInfo :  IPackable, IUnpackable, tsf4g_csharp_interface 
{

	
	public FamilyElephantActInfo()
	{
		// Created up front because pack, unpack, load and visualize all call into this member
		// without a null check; setting it to null would make those calls throw.
		stElephantStatusInfo = new ElephantStatusInfo() ;
	}
	
	public static readonly uint BASEVERSION = 8;
	public static readonly uint CURRVERSION = 8;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, and leaves buffer and
		// usedSize as they were.
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Output is written back only on success, so after a failure the caller's buffer
			// reference and usedSize keep their earlier values.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
                return iRet;	
	}	
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or above CURRVERSION means the current version. With both bounds at 8, a
		// cutVer of 0 or 12 becomes 8, and any value from 1 to 7 fails the next check.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

				
			
		iRet = destBuf.writeInt32(iTotalBetMoney);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = stElephantStatusInfo.pack(ref destBuf, cutVer);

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
		
		// usedSize is set even when unpack fails, to however much the reader reports as consumed
		// before the error.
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

				
			
		iRet = srcBuf.readInt32(ref iTotalBetMoney);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = stElephantStatusInfo.unpack(ref srcBuf, cutVer);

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
		
		// Apart from this call, load reads the same fields in the same order as unpack.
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

				
			
		iRet = srcBuf.readInt32(ref iTotalBetMoney);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = stElephantStatusInfo.load(ref srcBuf, cutVer);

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

		
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalBetMoney]", "{0:d}", iTotalBetMoney);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
					
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stElephantStatusInfo]", true);
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// A negative indent is passed through unchanged rather than incremented, so the nesting
		// depth only grows for non-negative indents.
		if (0 > indent)
		{
			iRet = stElephantStatusInfo.visualize(ref destBuf, indent, separator);	
		}
		else
		{
			iRet = stElephantStatusInfo.visualize(ref destBuf, indent + 1, separator);	
		}	
	
			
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
	/// No size field is defined for this record, so this always returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is never written.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }


	public int iTotalBetMoney;
	public ElephantStatusInfo stElephantStatusInfo;
};

}
