/*
 * Converts a list of up to four DBRideQianNengSlotOneData entries, preceded by a one-byte count,
 * to and from TDR buffers. The byte-array overloads of pack, unpack and load wrap the array in a
 * TdrWriteBuf or TdrReadBuf and hand it to the buffer overloads. Those overloads clamp the cut
 * version, then handle the count and each entry in order, passing the same cut version down. pack
 * and unpack touch only the first bSlotCnt entries, while load reads all four. visualize renders
 * the same fields as text, and getSizeInfo only reports that size information is not set.
 */
namespace net
{
	public class DBRideQianNengSlotData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public DBRideQianNengSlotData()
		{
			// The list starts with four entries, the most the count may reference, so pack and
			// load can reach any slot without creating it first.
			this.astQianNengSlotList = new DBRideQianNengSlotOneData[4];
			for (int i = 0; i < 4; ++i)
			{
				this.astQianNengSlotList[i] = new DBRideQianNengSlotOneData();
			}
		}
		
		/// <summary>
		/// Cut versions run from BASEVERSION to CURRVERSION; every pack, unpack and load maps 0 or
		/// anything above CURRVERSION to CURRVERSION before using it.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		
		public static readonly uint CURRVERSION = 25u;
		
		// member
		
		public byte bSlotCnt;
		
		/// <summary>
		/// pack, unpack and visualize handle only the first bSlotCnt entries; load fills all four
		/// whatever the count holds.
		/// </summary>
		public DBRideQianNengSlotOneData[] astQianNengSlotList;
		
		// constructor
		public TdrError.ErrorType construct()
		{
			// Changes no field and reports success; RideData calls it instead of reading when the
			// cut version predates this structure, so existing slot values stay as they were.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		// pack to buffer
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array; buffer and usedSize
			// are updated only after a successful pack, so on failure usedSize keeps the caller's
			// value.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType ret = this.pack(ref destBuf,cutVer);
			if (ret ==  TdrError.ErrorType.TDR_NO_ERROR)
			{
	          	buffer = destBuf.getBeginPtr();
	          	usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		
		// pack to TdrWriteBuf
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
	        // Example: a cutVer of 0 or 30 becomes 25, while 14 is kept; the result goes unchanged
	        // to every entry.
	        if (cutVer == 0 || cutVer > CURRVERSION)
	            cutVer = CURRVERSION;
	        if (cutVer < BASEVERSION)
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			
	
		    // The count byte comes before the entries so a reader knows how many follow.
		    if ((ret = destBuf.writeUInt8(bSlotCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    

			// A count above 4, or above the array's length, is refused instead of indexing past
			// the entries.
			if (bSlotCnt> (byte)4)
		     	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    if (this.astQianNengSlotList.Length < bSlotCnt)
		        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		    for(int i = 0 ; i < bSlotCnt; ++i)
		    {
				if ((ret = this.astQianNengSlotList[i].pack(ref destBuf,cutVer) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
		    	    return ret;
			}
			return ret;
		}
		
		// unpack from buffer
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
	        // usedSize is taken from the read buffer whether or not unpack succeeded.
	        usedSize = srcBuf.getUsedSize();
	        return ret;
		}
	
		// unpack from TdrReadBuf
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
	        if (cutVer == 0 || cutVer > CURRVERSION)
	            cutVer = CURRVERSION;
	        if (cutVer < BASEVERSION)
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			
		    if ((ret = srcBuf.readUInt8(ref bSlotCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    

			// The count is checked before any entry is read, so a count of 5 stops reading right
			// after the count byte.
			if (bSlotCnt> (byte)4)
		     	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    // The array is replaced only when it is shorter than the count; a longer array is
		    // kept, so with a count of 2 and four entries, entries 2 and 3 keep their earlier
		    // contents.
		    if (this.astQianNengSlotList.Length < bSlotCnt)
            {
                this.astQianNengSlotList = new DBRideQianNengSlotOneData[bSlotCnt];
                for(int i = 0; i < bSlotCnt; ++i)
                {
                    this.astQianNengSlotList[i] = new DBRideQianNengSlotOneData();
                }
            }
		    for(int i = 0 ; i < bSlotCnt; ++i)
		    {
		        if ((ret = this.astQianNengSlotList[i].unpack(ref srcBuf,cutVer) ) != TdrError.ErrorType.TDR_NO_ERROR)
			        return ret;
			}
			return ret;
		}
	
		// load from buffer
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = load(ref srcBuf,cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return ret;
		}
		
		// load from TdrReadBuf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load first calls disableEndian on the source and then reads the fixed
			// layout of every entry.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
	        if (cutVer == 0 || cutVer > CURRVERSION)
	            cutVer = CURRVERSION;
	        if (cutVer < BASEVERSION)
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
		    if ((ret = srcBuf.readUInt8(ref bSlotCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
			
			// Four entries are needed because the loop below always loads all four; bSlotCnt is
			// not range-checked here.
			if (this.astQianNengSlotList.Length < 4)
            {
                this.astQianNengSlotList = new DBRideQianNengSlotOneData[4];
                for(int i = 0; i < 4; ++i)
                {
                    this.astQianNengSlotList[i] = new DBRideQianNengSlotOneData();
                }
            }
			
			for(int i = 0 ; i < 4; ++i)
			{
				if ((ret = this.astQianNengSlotList[i].load(ref srcBuf,cutVer) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
		    	    return ret;
			}
			return ret;
		}
		
		// visualize data to string format
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
	        TdrError.ErrorType ret = this.visualize(ref destBuf,indent,separator);
	        buffer = destBuf.getVisualBuf();
	        return ret;
		}
		
		// visualize data to string format
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The count prints in hex, e.g. 3 as 0x03.
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bSlotCnt]","0x{0:x2}",bSlotCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    

			if (bSlotCnt> (byte)4)
		     	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    // Null entries are skipped; every other entry gets a header with its index, then its
		    // fields one indent level deeper, unless indent is negative, in which case indent is
		    // passed through unchanged.
		    for(int i = 0 ; i < bSlotCnt; ++i)
		    {
                if(this.astQianNengSlotList[i] != null)
                {
		            if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astQianNengSlotList]",i,true)) != TdrError.ErrorType.TDR_NO_ERROR)
				       return ret;	
    				if (indent < 0)
    				{
    					if ((ret = astQianNengSlotList[i].visualize(ref destBuf,indent,separator) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
    			    	    return ret;
    				}
    				else
    				{
    					if ((ret = astQianNengSlotList[i].visualize(ref destBuf,indent+1,separator) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
    			    	    return ret;
    				}
                }
			}
			
			return ret;
		}
		
		// get sizeinfo
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks for an empty array and a size beyond its length before wrapping the bytes.
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
	        return ret;
		}
		
		// get BinSizeInof read from TdrReadBuf
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
	        // Size information is never computed for this type; every call returns
	        // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
