/*
 * Serializes a player city-war command response made of a one-byte command id and a count bCnt of
 * 64-bit role ids held in ullRoleID. pack and unpack write or read the id and the count, check
 * bCnt against 0..500, and then move exactly bCnt ids. load instead reads all 500 id slots after
 * the count. The byte[] overloads wrap the caller's array in a TdrWriteBuf or TdrReadBuf and hand
 * off to the overloads that take a buffer, which first clamp cutVer to CURRVERSION.
 */
using ErrorType = net.TdrError.ErrorType;
namespace net{
public class CSResPlayerCityWarCmd : IPackable , IUnpackable , tsf4g_csharp_interface 
{
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public sbyte iCmdID = 0;
	/// <summary>
	/// Count of valid ids at the front of ullRoleID, not the array's length; pack, unpack and
	/// visualize reject values outside 0..500.
	/// </summary>
	public int bCnt = 0;
	public ulong[] ullRoleID;
	public CSResPlayerCityWarCmd()
	{
		ullRoleID = new ulong[500];		
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// The caller's buffer and usedSize change only on success.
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
		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
        iRet = destBuf.writeInt8(this.iCmdID);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}

		
        iRet = destBuf.writeInt32(this.bCnt);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}

		if (0 > this.bCnt)
		{
			return ErrorType.TDR_ERR_MINUS_REFER_VALUE;	
		}
		
		if (500 < this.bCnt)
		{
			return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		
		// A count within range can still exceed the array if unpack earlier allocated a shorter
		// one, so this is checked separately.
		if (this.ullRoleID.Length < this.bCnt)
		{
			return ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		
		// The packed size follows bCnt: with bCnt 2 the message is 1 + 4 + 2 * 8 = 21 bytes.
		for( int i=0;i<this.bCnt;i++)
		{	
			iRet = destBuf.writeUInt64( this.ullRoleID[i]);
		
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;	
			}
		}
		return iRet;
	}
	
	
	/// <summary>
	/// usedSize is set even on failure, reporting the bytes consumed before the error.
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
		
		iRet = srcBuf.readInt8(ref this.iCmdID);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		iRet = srcBuf.readInt32(ref this.bCnt);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		if (0 > this.bCnt)
		{
			return ErrorType.TDR_ERR_MINUS_REFER_VALUE;	
		}
		
		if (500 < this.bCnt)
		{
			return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		
		// Reallocates to exactly bCnt slots only when the current array is shorter; in a longer
		// array, entries past bCnt keep their old values.
		if (this.ullRoleID.Length < this.bCnt)
		{
			this.ullRoleID = new ulong[this.bCnt];
		}
		
		for (int i=0; i<this.bCnt; i++)
		{
			iRet = srcBuf.readUInt64(ref this.ullRoleID[i]);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;	
			}	
			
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
		
		iRet = srcBuf.readInt8(ref this.iCmdID);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		iRet = srcBuf.readInt32(ref this.bCnt);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		// load always fills 500 slots, so a shorter array left by unpack is replaced here. The
		// fixed layout is 1 + 4 + 500 * 8 = 4005 bytes.
		if (this.ullRoleID.Length < 500)
		{
			this.ullRoleID = new ulong[500];
		}
		
		for (int i=0; i<500; i++)
		{
			iRet = srcBuf.readUInt64(ref this.ullRoleID[i]);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;	
			}	
			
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
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = TdrBufUtil.printVariable	(ref destBuf, indent, separator, "[iCmdID]", "0x{0:x2}", this.iCmdID );
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
				return iRet;	
		}

		iRet = TdrBufUtil.printVariable	(ref destBuf, indent, separator, "[bCnt]", "{0:d}", this.bCnt );
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
				return iRet;	
		}
		

		// The range check comes before bCnt is used as the printed array count; fields printed
		// before it stay in destBuf if the check fails.
		if (0 > bCnt)
		{
			return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		
		if (500 < bCnt)
		{
			return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ullRoleID]", this.bCnt);	
        if (iRet != ErrorType.TDR_NO_ERROR) 
        {
            return iRet;
        }
		
		for( int i = 0; i<this.bCnt; i++)
		{
			iRet = destBuf.sprintf("{0:d} ", this.ullRoleID[i]);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;	
			}		
		}

		iRet = destBuf.sprintf("{0}", separator);
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
				return iRet;	
		}
		
		return iRet;
	}
	
	
	/// <summary>
	/// No size information is defined for this message: the result is always
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, with sizeInfo left untouched.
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
