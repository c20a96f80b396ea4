// tdr xml file,  namespace "net"
namespace net{
/// <summary>
/// Serializes a record of three Int32 fields, a one-byte count, a run of up to four Int32 entries
/// and a final Int32, and renders it as text. pack and unpack write and read only bCnt entries, so
/// with bCnt 2 the record takes 4+4+4+1+8+4 = 25 bytes. load always reads four entries, 33 bytes,
/// whatever bCnt holds. pack, unpack and visualize each check the count against 4. The byte[]
/// overloads validate and wrap the caller's array, then delegate to the buffer overloads, which
/// normalize cutVer and stop at the first error.
/// </summary>
public class YuanzhengStatusInfo :  IPackable, IUnpackable, tsf4g_csharp_interface 
{
	
	public YuanzhengStatusInfo()
	{
		// Sized to the maximum count of 4, so pack's capacity check passes for any allowed bCnt
		// and load can read all four slots without reallocating.
		astList = new int[4] ;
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
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
                return iRet;	
	}	
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Both version bounds are 1, so every cutVer normalizes to 1 and the following minimum
		// check never fails.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

				
			
		iRet = destBuf.writeInt32(iStartTime);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = destBuf.writeInt32(iDestWorldID);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		// This field is an int, so it takes four bytes on the wire, not one.
		iRet = destBuf.writeInt32(bDestCountryID);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = destBuf.writeUInt8(bCnt);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
		// The count byte is already in destBuf when these checks run. A count above 4, or an
		// astList shorter than bCnt, stops pack with an error before any entry is written.
		if (4 < bCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}	
			
		if (astList.Length < bCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;	
		}	
				
		// Only the first bCnt entries are written; with bCnt 0 the loop is skipped and
		// iBackMoneyTime follows the count byte directly.
		for (int i0 = 0; i0 < bCnt; ++i0)
		{	
									
						
			iRet = destBuf.writeInt32(astList[i0]);

			if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}	
					
		}	
			
			
		iRet = destBuf.writeInt32(iBackMoneyTime);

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

				
			
		iRet = srcBuf.readInt32(ref iStartTime);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readInt32(ref iDestWorldID);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readInt32(ref bDestCountryID);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readUInt8(ref bCnt);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
		if (4 < bCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}	
					
		// The array is replaced only when it is too short, and then with exactly bCnt slots.
		// Otherwise the existing array is reused, so with length 4 and bCnt 2, slots 2 and 3 keep
		// whatever they held before.
		if (astList.Length < bCnt)
		{
			astList = new int[bCnt];
		}
		
		for (int i0 = 0; i0 < bCnt; ++i0)
		{	
									
						
			iRet = srcBuf.readInt32(ref astList[i0]);

			if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}	
					
		}	
			
			
		iRet = srcBuf.readInt32(ref iBackMoneyTime);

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

				
			
		iRet = srcBuf.readInt32(ref iStartTime);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readInt32(ref iDestWorldID);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readInt32(ref bDestCountryID);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
			
		iRet = srcBuf.readUInt8(ref bCnt);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
					
		// load ignores bCnt when reading the list: it ensures four slots and reads four Int32
		// values. bCnt is stored as read, without the range check that unpack applies.
		if (astList.Length < 4)
		{
			astList = new int[4];
		}
		
		for (int i0 = 0; i0 < 4; ++i0)
		{	
									
						
			iRet = srcBuf.readInt32(ref astList[i0]);

			if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}	
					
		}	
			
			
		iRet = srcBuf.readInt32(ref iBackMoneyTime);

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

		
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
					
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDestWorldID]", "{0:d}", iDestWorldID);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
					
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDestCountryID]", "{0:d}", bDestCountryID);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
					
					
		// The count is shown in hex, so bCnt 3 prints as 0x03, while every other field uses
		// decimal.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
					
		// A count above 4 ends visualize here, after bCnt has been printed but before any list
		// output.
		if (4 < bCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}	
			
		
		
		
					
		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[astList]", bCnt);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
				
				
		// Each entry is printed in decimal followed by a space, and the separator is appended once
		// after the last one, so entries 5 and 7 give "5 7 " followed by the separator.
		for (int i0 = 0; i0 < bCnt; ++i0)
		{
					
						
						
			iRet = destBuf.sprintf("{0:d} ", astList[i0]);

			if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}	
					
		}
		iRet = destBuf.sprintf("{0}", separator);

		if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}	
			
					
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBackMoneyTime]", "{0:d}", iBackMoneyTime);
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
	/// No size field exists for this record, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
	/// and leaves sizeInfo as passed in.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }


	public int iStartTime;
	public int iDestWorldID;
	public int bDestCountryID;
	/// <summary>
	/// The number of astList entries that pack, unpack and visualize treat as meaningful, valid
	/// from 0 to 4.
	/// </summary>
	public byte bCnt;
	public int[] astList;
	public int iBackMoneyTime;
};

}
