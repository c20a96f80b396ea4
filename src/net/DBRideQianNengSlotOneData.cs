/*
 * Converts one slot record to and from TDR buffers: four 32-bit integers in a fixed order,
 * followed by a nested QianNengFeedAttrData when the cut version is at least 25. The byte-array
 * overloads of pack, unpack and load validate the array, wrap it in a read or write buffer and
 * call the buffer overloads, which clamp the cut version and then handle each field. For cut
 * versions below 25, unpack and load call construct on the nested structure instead of reading it.
 * visualize prints the integers in decimal, followed by the nested structure. getSizeInfo always
 * reports that size information is not set.
 */
namespace net
{
	public class DBRideQianNengSlotOneData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public DBRideQianNengSlotOneData()
		{
			// The nested structure is created up front because pack, unpack, load and visualize
			// call into it directly.
			this.stQianNengFeedAttrData = new QianNengFeedAttrData();
		}
		
		public static readonly uint BASEVERSION = 1u;
		
		public static readonly uint CURRVERSION = 25u;
		
		/// <summary>
		/// Cut version 25 is the first layout that includes stQianNengFeedAttrData; lower cut
		/// versions end the record after the four integers.
		/// </summary>
		public static readonly uint VERSION_stQianNengFeedAttrData = 25u;
		
		// member
		
		public int iSlot;
		
		public int iFeedLevel;
		
		public int iFeedProgress;
		
		public int iQianNengAttrConfID;
		
		public QianNengFeedAttrData stQianNengFeedAttrData;
		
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
			
	        // A cutVer of 0 or above 25 becomes 25, so by default the nested attribute data is
	        // included.
	        if (cutVer == 0 || cutVer > CURRVERSION)
	            cutVer = CURRVERSION;
	        if (cutVer < BASEVERSION)
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			
	
		    // The integers are written in declaration order, and unpack and load read them back in
		    // exactly this order; changing the order on one side alone shifts every later field.
		    if ((ret = destBuf.writeInt32(iSlot)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = destBuf.writeInt32(iFeedLevel)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = destBuf.writeInt32(iFeedProgress)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = destBuf.writeInt32(iQianNengAttrConfID)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    

			// Example: a cutVer of 24 writes only the four integers, while 25 also appends the
			// attribute data using the same cut version.
			if (cutVer >= VERSION_stQianNengFeedAttrData)
			{
				if ((ret = this.stQianNengFeedAttrData.pack(ref destBuf,cutVer) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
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
			
		    if ((ret = srcBuf.readInt32(ref iSlot)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iFeedLevel)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iFeedProgress)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iQianNengAttrConfID)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    

		    // When the cut version predates the attribute data, nothing more is read; construct is
		    // called on the existing nested object instead, and any error it returns is passed up.
		    if (cutVer >= VERSION_stQianNengFeedAttrData)
		    {
		        if ((ret = this.stQianNengFeedAttrData.unpack(ref srcBuf,cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			        return ret;
		    } else {
				if ((ret = this.stQianNengFeedAttrData.construct()) !=  TdrError.ErrorType.TDR_NO_ERROR)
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
			// load differs from unpack by first calling disableEndian on the source buffer and by
			// calling load, not unpack, on the nested structure.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
	        if (cutVer == 0 || cutVer > CURRVERSION)
	            cutVer = CURRVERSION;
	        if (cutVer < BASEVERSION)
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
		    if ((ret = srcBuf.readInt32(ref iSlot)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iFeedLevel)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iFeedProgress)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
	    
		    if ((ret = srcBuf.readInt32(ref iQianNengAttrConfID)) != TdrError.ErrorType.TDR_NO_ERROR)
	    	    return ret;
			
			// Same version gate as unpack: a cutVer of 24 stops after the integers and calls
			// construct on the nested object.
			if (cutVer >= VERSION_stQianNengFeedAttrData)
		    {
		        if ((ret = this.stQianNengFeedAttrData.load(ref srcBuf,cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			        return ret;
		    } else {
				if ((ret = this.stQianNengFeedAttrData.construct()) !=  TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			return ret;
		}
		
		// visualize data to string format
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// A fresh visual buffer is filled by the overload below and its text is copied into
			// buffer, even if an error stops the output part-way.
			TdrVisualBuf destBuf = new TdrVisualBuf();
	        TdrError.ErrorType ret = this.visualize(ref destBuf,indent,separator);
	        buffer = destBuf.getVisualBuf();
	        return ret;
		}
		
		// visualize data to string format
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Fields print in decimal, in serialization order, each at the given indent.
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSlot]","{0:d}",iSlot)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iFeedLevel]","{0:d}",iFeedLevel)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iFeedProgress]","{0:d}",iFeedProgress)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iQianNengAttrConfID]","{0:d}",iQianNengAttrConfID)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			// A header for the nested structure comes before its fields, which go one level deeper
			// unless indent is negative; it is printed whatever cut version the data was read
			// with.
			if ((ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stQianNengFeedAttrData]",true)) !=  TdrError.ErrorType.TDR_NO_ERROR)
		        return ret;
			if (indent < 0)
			{
				if ((ret = this.stQianNengFeedAttrData.visualize(ref destBuf,indent,separator) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
		    	    return ret;
			}
			else
			{
				if ((ret = this.stQianNengFeedAttrData.visualize(ref destBuf,indent+1,separator) ) !=  TdrError.ErrorType.TDR_NO_ERROR)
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
