// tdr xml file,  namespace "net"
namespace net{
/// <summary>
/// Serializes a fixed 24-byte record of five numeric fields, four Int32 and one UInt64, to and from
/// TDR buffers, and renders it as text. The fields travel in declaration order: iBeautyNo,
/// iBeautyNpcNo, ullBeautyRoleID, iStartTime and iBeautyCount, at offsets 0, 4, 8, 16 and 20. The
/// byte[] overloads check and wrap the caller's array and delegate to the TdrWriteBuf or TdrReadBuf
/// overloads. Those overloads normalize cutVer and stop at the first failing field. pack, unpack
/// and load must keep this field order in step, since nothing in the bytes names a field.
/// </summary>
public class YuanZhengBeautyNpcNode :  IPackable, IUnpackable, tsf4g_csharp_interface 
{

	
	public YuanZhengBeautyNpcNode()
	{
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Does not reset any field and only reports success, so an instance reused for unpack keeps
	/// its old values until each read overwrites them.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// An empty array, or a size beyond the array's length, fails before any writer is created.
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// On success the caller's reference is replaced by the writer's begin pointer, and
			// usedSize gets the byte count, which is 24 for this record.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
                return iRet;	
	}	
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// With BASEVERSION and CURRVERSION both 1, a cutVer of 0 or any value above 1 normalizes
		// to 1, so the next check can never fail for this record.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

				
			
		iRet = destBuf.writeInt32(iBeautyNo);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = destBuf.writeInt32(iBeautyNpcNo);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		// The role ID is the only 8-byte field, which shifts the last two Int32 fields to offsets
		// 16 and 20.
		iRet = destBuf.writeUInt64(ullBeautyRoleID);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = destBuf.writeInt32(iStartTime);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = destBuf.writeInt32(iBeautyCount);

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
		
		// usedSize is filled even on failure, reporting how far the reader got before the failing
		// field.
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

				
			
		// A failure part way through leaves the fields already read overwritten and the remaining
		// fields holding their previous values.
		iRet = srcBuf.readInt32(ref iBeautyNo);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readInt32(ref iBeautyNpcNo);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readUInt64(ref ullBeautyRoleID);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readInt32(ref iStartTime);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readInt32(ref iBeautyCount);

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
		
		// This call is the only step that sets load apart from unpack; the field order and the
		// checks below match unpack exactly.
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

				
			
		iRet = srcBuf.readInt32(ref iBeautyNo);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readInt32(ref iBeautyNpcNo);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readUInt64(ref ullBeautyRoleID);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readInt32(ref iStartTime);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readInt32(ref iBeautyCount);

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

		
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeautyNo]", "{0:d}", iBeautyNo);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
					
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeautyNpcNo]", "{0:d}", iBeautyNpcNo);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
					
					
		// The 64-bit ID goes through the same {0:d} decimal format as the Int32 fields.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBeautyRoleID]", "{0:d}", ullBeautyRoleID);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
					
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
					
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeautyCount]", "{0:d}", iBeautyCount);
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
	/// No size field exists here, so every call reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
	/// sizeInfo untouched. The byte[] overload can only return an invalid-buffer result before
	/// reaching this.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }


	public int iBeautyNo;
	public int iBeautyNpcNo;
	public ulong ullBeautyRoleID;
	public int iStartTime;
	public int iBeautyCount;
};

}
