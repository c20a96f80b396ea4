/*
 * Converts the ride record to and from TDR buffers. It holds header fields, up to six RideOneData
 * entries counted by bRideCnt, a counter added in cut version 14, and a DBRideQianNengSlotData
 * added in cut version 25. The byte-array overloads validate and wrap the array, then call the
 * buffer overloads. Those clamp the cut version, handle the fields in a fixed order and pass the
 * same cut version to nested types. pack and unpack handle only bRideCnt ride entries, while load
 * reads all six. For older cut versions, unpack and load zero iCurXiLianCnt and call construct on
 * the slot data instead of reading them. visualize prints every field, and getSizeInfo only
 * reports that size information is not set.
 */
namespace net
{
	public class RideData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public RideData()
		{
			// Six ride entries are allocated, the most bRideCnt may reference, so pack and load
			// can reach any of them without creating it first.
			this.stRideOneData = new RideOneData[6];
			for (int i = 0; i < 6; ++i)
			{
				this.stRideOneData[i] = new RideOneData();
			}
			this.stRideQianNengSlotData = new DBRideQianNengSlotData();
		}
		
		public static readonly uint BASEVERSION = 1u;
		
		public static readonly uint CURRVERSION = 25u;
		
		/// <summary>
		/// iCurXiLianCnt joined the layout at cut version 14; fields gated by a version are written
		/// and read only when the cut version reaches it.
		/// </summary>
		public static readonly uint VERSION_iCurXiLianCnt = 14u;
		
		/// <summary>
		/// The slot data exists in the layout only from cut version 25, which is also CURRVERSION.
		/// </summary>
		public static readonly uint VERSION_stRideQianNengSlotData = 25u;
		
		// member
		
		public ulong ullMajorRide;
		
		public byte bState;
		
		public int iRefineCnt;
		
		public int iRideStarSuiteID;
		
		public int iRideColorSuiteID;
		
		/// <summary>
		/// Number of leading stRideOneData entries that pack, unpack and visualize handle; values
		/// above 6 are rejected.
		/// </summary>
		public byte bRideCnt;
		
		public byte bBreedCnt;
		
		/// <summary>
		/// unpack replaces this array only when it holds fewer entries than bRideCnt; load regrows
		/// it to six when it is shorter.
		/// </summary>
		public RideOneData[] stRideOneData;
		
		public int iCurXiLianCnt;
		
		public DBRideQianNengSlotData stRideQianNengSlotData;
		
		// constructor
		public TdrError.ErrorType construct()
		{
			// Changes no field and reports success.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		// pack to buffer
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array; usedSize and buffer
			// are written back only when packing succeeds.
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
			
	        // Example: a cutVer of 0 or 40 becomes 25, and 10 stays 10; the value chosen here
	        // decides which optional fields follow.
	        if (cutVer == 0 || cutVer > CURRVERSION)
	            cutVer = CURRVERSION;
	        if (cutVer < BASEVERSION)
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			
	
		    // The header fields go out in declaration order, with bRideCnt and bBreedCnt written
		    // before the ride entries that bRideCnt counts.
		    if ((ret = destBuf.writeUInt64(ullMajorRide)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = destBuf.writeUInt8(bState)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = destBuf.writeInt32(iRefineCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = destBuf.writeInt32(iRideStarSuiteID)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = destBuf.writeInt32(iRideColorSuiteID)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = destBuf.writeUInt8(bRideCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = destBuf.writeUInt8(bBreedCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    

			// A count above 6, or above the array's length, stops packing with an error before any
			// ride entry is written.
			if (bRideCnt> (byte)6)
		     	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    if (this.stRideOneData.Length < bRideCnt)
		        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		    for(int i = 0 ; i < bRideCnt; ++i)
		    {
				if ((ret = this.stRideOneData[i].pack(ref destBuf,cutVer) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
		    	    return ret;
			}

		    // Example: with a cutVer of 13 the output ends after the ride entries; 14 through 24
		    // add iCurXiLianCnt; 25 also appends the slot data.
		    if (cutVer >= VERSION_iCurXiLianCnt)
		    {
			    if ((ret = destBuf.writeInt32(iCurXiLianCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
		    	    return ret;
		    }

		    if (cutVer >= VERSION_stRideQianNengSlotData)
			{
				if ((ret = this.stRideQianNengSlotData.pack(ref destBuf,cutVer) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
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
	        // usedSize is set from the read buffer even when unpack returns an error.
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
			
		    // Reads mirror pack field for field; the first read error is returned at once, so
		    // later fields keep the values they had before the call.
		    if ((ret = srcBuf.readUInt64(ref ullMajorRide)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readUInt8(ref bState)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iRefineCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iRideStarSuiteID)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iRideColorSuiteID)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readUInt8(ref bRideCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readUInt8(ref bBreedCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    

			// The count is checked before any ride entry is read.
			if (bRideCnt> (byte)6)
		     	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    // The array is replaced only when it is shorter than the count; a longer array is
		    // kept, so entries past bRideCnt keep their earlier contents.
		    if (this.stRideOneData.Length < bRideCnt)
            {
                this.stRideOneData = new RideOneData[bRideCnt];
                for(int i = 0; i < bRideCnt; ++i)
                {
                    this.stRideOneData[i] = new RideOneData();
                }
            }
		    for(int i = 0 ; i < bRideCnt; ++i)
		    {
		        if ((ret = this.stRideOneData[i].unpack(ref srcBuf,cutVer) ) != TdrError.ErrorType.TDR_NO_ERROR)
			        return ret;
			}

		    if (cutVer >= VERSION_iCurXiLianCnt)
		    {
		        if ((ret = srcBuf.readInt32(ref iCurXiLianCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
			        return ret;
		    }
			else
			{
			    // A record from a cut version below 14 carries no iCurXiLianCnt, so it is reset to
			    // 0 rather than keeping an earlier value.
			    iCurXiLianCnt = 0;
			}

		    if (cutVer >= VERSION_stRideQianNengSlotData)
		    {
		        if ((ret = this.stRideQianNengSlotData.unpack(ref srcBuf,cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			        return ret;
		    } else {
				// Older layouts carry no slot data; construct is called on the existing object,
				// and since it changes nothing, the slot data keeps whatever it already held.
				if ((ret = this.stRideQianNengSlotData.construct()) !=  TdrError.ErrorType.TDR_NO_ERROR)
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
			// Unlike unpack, load first calls disableEndian on the source buffer, and it reads a
			// fixed number of ride entries.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
	        if (cutVer == 0 || cutVer > CURRVERSION)
	            cutVer = CURRVERSION;
	        if (cutVer < BASEVERSION)
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
		    if ((ret = srcBuf.readUInt64(ref ullMajorRide)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readUInt8(ref bState)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iRefineCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iRideStarSuiteID)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iRideColorSuiteID)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readUInt8(ref bRideCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readUInt8(ref bBreedCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
			
			// load reads all six ride entries whatever bRideCnt says, so the array is regrown to
			// six if shorter; bRideCnt is not range-checked here.
			if (this.stRideOneData.Length < 6)
            {
                this.stRideOneData = new RideOneData[6];
                for(int i = 0; i < 6; ++i)
                {
                    this.stRideOneData[i] = new RideOneData();
                }
            }
			
			for(int i = 0 ; i < 6; ++i)
			{
				if ((ret = this.stRideOneData[i].load(ref srcBuf,cutVer) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
		    	    return ret;
			}

		    // The same version gates as unpack apply, with load called on the nested objects in
		    // place of unpack.
		    if (cutVer >= VERSION_iCurXiLianCnt)
		    {
		        if ((ret = srcBuf.readInt32(ref iCurXiLianCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
			        return ret;
		    }
			else
			{
			    iCurXiLianCnt = 0;
			}

		    if (cutVer >= VERSION_stRideQianNengSlotData)
		    {
		        if ((ret = this.stRideQianNengSlotData.load(ref srcBuf,cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			        return ret;
		    } else {
				if ((ret = this.stRideQianNengSlotData.construct()) !=  TdrError.ErrorType.TDR_NO_ERROR)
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
			
			// Header fields print in decimal, in serialization order.
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullMajorRide]","{0:d}",ullMajorRide)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bState]","{0:d}",bState)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRefineCnt]","{0:d}",iRefineCnt)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRideStarSuiteID]","{0:d}",iRideStarSuiteID)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRideColorSuiteID]","{0:d}",iRideColorSuiteID)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bRideCnt]","{0:d}",bRideCnt)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bBreedCnt]","{0:d}",bBreedCnt)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			

			// The count check comes after the header fields are printed, so with a bRideCnt of 7
			// the text already holds those seven values when the error is returned.
			if (bRideCnt> (byte)6)
		     	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    // Null entries are skipped; every other entry gets a header with its index, then its
		    // fields one indent level deeper unless indent is negative.
		    for(int i = 0 ; i < bRideCnt; ++i)
		    {
                if(this.stRideOneData[i] != null)
                {
		            if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stRideOneData]",i,true)) != TdrError.ErrorType.TDR_NO_ERROR)
				       return ret;	
    				if (indent < 0)
    				{
    					if ((ret = stRideOneData[i].visualize(ref destBuf,indent,separator) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
    			    	    return ret;
    				}
    				else
    				{
    					if ((ret = stRideOneData[i].visualize(ref destBuf,indent+1,separator) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
    			    	    return ret;
    				}
                }
			}
			// iCurXiLianCnt and the slot data are printed whatever cut version the record was read
			// with, since visualize works on the values in memory.
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCurXiLianCnt]","{0:d}",iCurXiLianCnt)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stRideQianNengSlotData]",true)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if (indent < 0)
			{
				if ((ret = this.stRideQianNengSlotData.visualize(ref destBuf,indent,separator) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
		    	    return ret;
			}
			else
			{
				if ((ret = this.stRideQianNengSlotData.visualize(ref destBuf,indent+1,separator) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
		    	    return ret;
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
