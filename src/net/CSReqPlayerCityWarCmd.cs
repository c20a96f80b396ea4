/*
 * Serializes a player city-war command request made of two 32-bit coordinates, a one-byte command
 * id and a count bCnt of 64-bit role ids held in ullRoleID. pack and unpack use a variable layout
 * in which bCnt is followed by exactly bCnt ids, with bCnt range-checked to 0..500. load reads a
 * fixed layout that always takes all 500 ids after the count, so its input differs in size from
 * what pack produces. visualize prints only the first bCnt ids. The byte[] overloads wrap the
 * caller's array in a read or write buffer and hand off to the overloads that take a buffer.
 */
using ErrorType = net.TdrError.ErrorType;
namespace net{
public class CSReqPlayerCityWarCmd : IPackable , IUnpackable , tsf4g_csharp_interface 
{
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public int iPosX = 0;
	public int iPosZ = 0;
	public sbyte iCmdID = 0;
	/// <summary>
	/// Number of valid entries at the front of ullRoleID; pack and unpack accept 0 through 500.
	/// </summary>
	public int bCnt = 0;
	/// <summary>
	/// Allocated with 500 slots. unpack may replace it with a shorter array sized to bCnt, and load
	/// grows it back to 500.
	/// </summary>
	public ulong[] ullRoleID;
	public CSReqPlayerCityWarCmd()
	{
		ullRoleID = new ulong[500];		
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// buffer and usedSize are updated only when the whole message packs without error.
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
		
        iRet = destBuf.writeInt32(this.iPosX);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}

		
        iRet = destBuf.writeInt32(this.iPosZ);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}

		
        iRet = destBuf.writeInt8(this.iCmdID);
		
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}

		
        // The count is written ahead of the range checks below, and those checks then guard the
        // loop that writes the ids.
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
		
		// Keeps the loop from reading past an array shorter than the count, which can follow an
		// unpack that allocated exactly an earlier, smaller bCnt.
		if (this.ullRoleID.Length < this.bCnt)
		{
			return ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		
		// Only the first bCnt ids are written: with bCnt 3 the message is 4 + 4 + 1 + 4 + 3 * 8 =
		// 37 bytes.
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
		
		iRet = srcBuf.readInt32(ref this.iPosX);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		iRet = srcBuf.readInt32(ref this.iPosZ);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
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
		
		// An array shorter than bCnt is replaced by one with exactly bCnt slots. A longer array is
		// kept, and its entries past bCnt keep their earlier values.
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
	
	
	/// <summary>
	/// Reads bCnt as it is, and all 500 id slots follow regardless of it, for a fixed 13 + 500 * 8
	/// = 4013 bytes.
	/// </summary>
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
		
		iRet = srcBuf.readInt32(ref this.iPosX);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
		}
		
		iRet = srcBuf.readInt32(ref this.iPosZ);
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
			return iRet;	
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
		
		// Restores 500 slots if unpack left a shorter array, since the loop below fills every
		// slot.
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
		
		iRet = TdrBufUtil.printVariable	(ref destBuf, indent, separator, "[iPosX]", "{0:d}", this.iPosX );
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
				return iRet;	
		}

		iRet = TdrBufUtil.printVariable	(ref destBuf, indent, separator, "[iPosZ]", "{0:d}", this.iPosZ );
			
		if (iRet != ErrorType.TDR_NO_ERROR)
		{
				return iRet;	
		}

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
		

		// The count is range-checked here before it drives printArray and the loop; iPosX, iPosZ,
		// iCmdID and bCnt have already been appended by this point.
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
		
		// Ids are appended in decimal, each followed by a space, and the line is then closed by
		// the separator character.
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
	/// No size information is defined for this message; the inner overload always returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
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
