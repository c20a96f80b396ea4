/*
 * Defines three record types that copy statuary-related player data to and from byte buffers in a
 * fixed field order and render it as indented text. Each class reads and writes its fields as
 * 32-bit values through TdrWriteBuf and TdrReadBuf, stops at the first call that does not return
 * TDR_NO_ERROR, and passes that code back to the caller. PlayerStatuaryWishData writes a count and
 * then up to five OneStatuaryWishPoolData records, handing the same buffer to each nested call so
 * the records follow one another in the stream. Data written by pack must be read by unpack,
 * because both follow the count, while load always reads five records. The byte[] overloads check
 * the array, wrap it in a buffer object and delegate to the buffer-based overloads.
 */
namespace net
{
    /// <summary>
    /// Holds two 32-bit integers; the serialized form is exactly these two values in declaration
    /// order, with no count or header written by this class.
    /// </summary>
    public class PlayerStatuaryCanbaiData : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        /// <summary>
        /// Written first and iCanbaiNumToday second; pack, unpack and load must keep the same order
        /// or every stored record is misread.
        /// </summary>
        public int iLastCanbaiTime;
        public int iCanbaiNumToday;

    	public PlayerStatuaryCanbaiData()
        {
        }
        /// <summary>
        /// Both limits are 1, so every cutVer normalizes to 1: 0 counts as current and becomes 1,
        /// and 4 is above CURRVERSION and also becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Has nothing to initialize; returns TDR_NO_ERROR and leaves both fields as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }
        
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written, then packs through a write buffer over the first size bytes. buffer and
        /// usedSize are assigned only when pack succeeds, so after a failure both keep the caller's
        /// values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {	
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }   
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);	
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Normalizes cutVer, then writes the fields in declaration order; the first failing write
        /// returns its code and later fields are not written. cutVer leaves out no fields here,
        /// since each field belongs to version 1.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 
        
	        // A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION; for example, 0
	        // becomes 1 and 9 becomes 1.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        // Checked after the clamp, so it compares the normalized value against BASEVERSION.
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = destBuf.writeInt32(this.iLastCanbaiTime); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = destBuf.writeInt32(this.iCanbaiNumToday); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		

	        return ret;
        }
        
        /// <summary>
        /// Same parameter checks as the pack wrapper, but usedSize is assigned after unpack returns
        /// whether or not it succeeded, unlike pack, which assigns it only on success.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	    
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);	
	    
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	    
	        return iRet;
        }
        
        /// <summary>
        /// Reads into this object in the order pack wrote; a failed read returns at once, so fields
        /// after it are not read and keep their earlier values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        ret = srcBuf.readInt32(ref this.iLastCanbaiTime); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iCanbaiNumToday); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		

            return ret;
        }
        
        /// <summary>
        /// Same checks and usedSize handling as the unpack wrapper, but it goes through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    	    
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);	
	    
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	    
	        return iRet;
        }
        
        /// <summary>
        /// Differs from unpack only in calling disableEndian on the source buffer before any read;
        /// the version clamp, field order and early return are the same.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
    	    
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        ret = srcBuf.readInt32(ref this.iLastCanbaiTime); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iCanbaiNumToday); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		

            return ret;        	
        }
        
        
        /// <summary>
        /// Renders into a new TdrVisualBuf and hands its text back through buffer; buffer is
        /// assigned even when rendering returns an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
	        TdrError.ErrorType res = TdrError.ErrorType.TDR_NO_ERROR;
	        TdrVisualBuf tmpDestBuf = new TdrVisualBuf();
	        
	        res = visualize(ref tmpDestBuf, indent, separator);
	        buffer = tmpDestBuf.getVisualBuf();
	    	   
	        return res;
        }
        
        /// <summary>
        /// Emits one entry per field through printVariable, labeled with the bracketed field name
        /// and formatted with {0:d}; indent and separator pass straight through, and the first
        /// error stops the output.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastCanbaiTime]", "{0:d}", this.iLastCanbaiTime);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCanbaiNumToday]", "{0:d}", this.iCanbaiNumToday);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			

            return ret;
        }

        /// <summary>
        /// Checks the length and size, wraps the array and delegates; the delegate returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case, so sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	        TdrReadBuf inBuf = new TdrReadBuf(ref buffer, size);
	    
	        TdrError.ErrorType iRet = getSizeInfo(inBuf, ref sizeInfo);
	        return iRet;
        }
        
        /// <summary>
        /// Ignores both arguments and returns the same error code on every call.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        //配置文件中没有size_info项
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// One wish-pool record of nine 32-bit fields serialized in declaration order: seven go through
    /// the Int32 calls and dwCumuMoneyNum and dwCumuWishNum go through the UInt32 calls, so a type
    /// change must be mirrored in pack, unpack and load.
    /// </summary>
    public class OneStatuaryWishPoolData : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        public int iItemPoolID;
        public int iLastWishTime;
        public int iTodayWishNum;
        public int iFreeWishNum;
        public int iLastFreeWishTime;
        /// <summary>
        /// An int rather than a bool, written with writeInt32, so any 32-bit value round-trips
        /// unchanged and no check limits it to 0 or 1.
        /// </summary>
        public int bIsNextWishFree;
        /// <summary>
        /// Unsigned on the wire; visualize still formats it with {0:d}, like the signed fields.
        /// </summary>
        public uint dwCumuMoneyNum;
        public uint dwCumuWishNum;
        public int iWishScore;

    	public OneStatuaryWishPoolData()
        {
        }
        /// <summary>
        /// Same version pair as the other records here, so cutVer again normalizes to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Nothing to initialize; returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }
        
        /// <summary>
        /// Same contract as the other byte[] pack wrappers: parameter checks first, then buffer and
        /// usedSize assigned only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {	
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }   
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);	
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Writes nine values, so each record adds nine 32-bit values when PlayerStatuaryWishData
        /// packs its entries back to back.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 
        
	        // 0 or any value above 1 is clamped to 1 before the base check.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = destBuf.writeInt32(this.iItemPoolID); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = destBuf.writeInt32(this.iLastWishTime); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = destBuf.writeInt32(this.iTodayWishNum); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = destBuf.writeInt32(this.iFreeWishNum); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = destBuf.writeInt32(this.iLastFreeWishTime); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = destBuf.writeInt32(this.bIsNextWishFree); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        // The two cumulative counters switch to writeUInt32; unpack and load call readUInt32
	        // at the same two positions.
	        ret = destBuf.writeUInt32(this.dwCumuMoneyNum); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = destBuf.writeUInt32(this.dwCumuWishNum); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = destBuf.writeInt32(this.iWishScore); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		

	        return ret;
        }
        
        /// <summary>
        /// usedSize is assigned from the read buffer on failure as well as success.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	    
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);	
	    
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	    
	        return iRet;
        }
        
        /// <summary>
        /// Reads the nine values back in pack's order; when called from PlayerStatuaryWishData it
        /// continues from where the previous record stopped in the shared buffer.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        ret = srcBuf.readInt32(ref this.iItemPoolID); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iLastWishTime); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iTodayWishNum); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iFreeWishNum); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iLastFreeWishTime); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.bIsNextWishFree); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        // Unsigned reads must line up with the unsigned writes in pack or these two counters
	        // are misread.
	        ret = srcBuf.readUInt32(ref this.dwCumuMoneyNum); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readUInt32(ref this.dwCumuWishNum); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iWishScore); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		

            return ret;
        }
        
        /// <summary>
        /// Wrapper for load with the same checks and usedSize handling as the unpack wrapper.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    	    
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);	
	    
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	    
	        return iRet;
        }
        
        /// <summary>
        /// Called once for each of the five slots by PlayerStatuaryWishData.load, so disableEndian
        /// runs again on the shared buffer before each record's reads.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
    	    
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        ret = srcBuf.readInt32(ref this.iItemPoolID); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iLastWishTime); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iTodayWishNum); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iFreeWishNum); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iLastFreeWishTime); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.bIsNextWishFree); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readUInt32(ref this.dwCumuMoneyNum); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readUInt32(ref this.dwCumuWishNum); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iWishScore); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		

            return ret;        	
        }
        
        
        /// <summary>
        /// buffer receives the rendered text even when rendering returns an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
	        TdrError.ErrorType res = TdrError.ErrorType.TDR_NO_ERROR;
	        TdrVisualBuf tmpDestBuf = new TdrVisualBuf();
	        
	        res = visualize(ref tmpDestBuf, indent, separator);
	        buffer = tmpDestBuf.getVisualBuf();
	    	   
	        return res;
        }
        
        /// <summary>
        /// Lists the nine fields in wire order; each one, including the two unsigned counters, uses
        /// the {0:d} format.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemPoolID]", "{0:d}", this.iItemPoolID);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastWishTime]", "{0:d}", this.iLastWishTime);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayWishNum]", "{0:d}", this.iTodayWishNum);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFreeWishNum]", "{0:d}", this.iFreeWishNum);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastFreeWishTime]", "{0:d}", this.iLastFreeWishTime);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsNextWishFree]", "{0:d}", this.bIsNextWishFree);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCumuMoneyNum]", "{0:d}", this.dwCumuMoneyNum);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCumuWishNum]", "{0:d}", this.dwCumuWishNum);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWishScore]", "{0:d}", this.iWishScore);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			

            return ret;
        }

        /// <summary>
        /// Delegates to the overload below, which returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without
        /// assigning sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	        TdrReadBuf inBuf = new TdrReadBuf(ref buffer, size);
	    
	        TdrError.ErrorType iRet = getSizeInfo(inBuf, ref sizeInfo);
	        return iRet;
        }
        
        /// <summary>
        /// Both arguments are unused and the result never varies.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        //配置文件中没有size_info项
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Holds a send time, a count and a five-slot array of pool records. pack and unpack carry only
    /// the first iItemPoolCnt records after the count, while load reads all five slots whatever the
    /// count, so data packed with a count below 5 must be read back with unpack, not load.
    /// </summary>
    public class PlayerStatuaryWishData : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        public int iLastSendPayGoldTime;
        /// <summary>
        /// Number of leading astWishPoolData entries used by pack, unpack and visualize; they
        /// accept 0 through 5 and return an error for any other value.
        /// </summary>
        public int iItemPoolCnt;
        /// <summary>
        /// Five entries after construction; unpack and load replace the array only when it is
        /// shorter than they need.
        /// </summary>
        public OneStatuaryWishPoolData[] astWishPoolData;

    	/// <summary>
    	/// Pre-fills all five slots so every method can index entries 0 to 4 without meeting null.
    	/// </summary>
    	public PlayerStatuaryWishData()
        {
            astWishPoolData = new OneStatuaryWishPoolData[5];
            for (int i = 0; i < 5; ++i)
            {
                astWishPoolData[i] = new OneStatuaryWishPoolData();
            }
        }
        /// <summary>
        /// Same version pair as the nested record, and cutVer is passed to each nested call after
        /// being clamped here.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does not touch the array the constructor allocated; returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }
        
        /// <summary>
        /// Same checks as the other pack wrappers; buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {	
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }   
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);	
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Writes the send time and the count, range-checks the count, then packs that many nested
        /// records into the same buffer. Example: with iItemPoolCnt 2 the stream holds 2 + 2 × 9 =
        /// 20 32-bit values.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 
        
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = destBuf.writeInt32(this.iLastSendPayGoldTime); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = destBuf.writeInt32(this.iItemPoolCnt); 	
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        // These checks run after the count has been written, so on failure the buffer already
	        // holds it; the byte[] wrapper then returns the error without updating buffer or
	        // usedSize.
	        if (0 > this.iItemPoolCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }
	        if (5 < this.iItemPoolCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }
	        // Catches an array that has been replaced with fewer entries than the count, which
	        // would otherwise index past its end in the loop below.
	        if(astWishPoolData.Length < this.iItemPoolCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
	        }
			
	        // Each nested pack gets the already clamped cutVer and writes directly after the
	        // previous record; the first failing record stops the loop.
	        for (int i=0; i<this.iItemPoolCnt; ++i)
	        {
		        ret = astWishPoolData[i].pack(ref destBuf, cutVer);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return ret;
		        }
	        }

	        return ret;
        }
        
        /// <summary>
        /// usedSize is assigned from the read buffer after unpack returns, even when it fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	    
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);	
	    
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	    
	        return iRet;
        }
        
        /// <summary>
        /// Reads the send time and count, validates the count as pack does, then unpacks that many
        /// records. Entries at index iItemPoolCnt and above are not read, so they keep whatever
        /// values they held before this call.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        ret = srcBuf.readInt32(ref this.iLastSendPayGoldTime); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iItemPoolCnt); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        // A count read from the stream that is negative or above 5 stops reading with an
	        // error, and the count field keeps that out-of-range value.
	        if (0 > this.iItemPoolCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }
	        if (5 < this.iItemPoolCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }
	        // Only grows the array when it is too short; for example, count 3 with the usual
	        // five-entry array reuses the existing objects and overwrites entries 0 to 2.
	        if (astWishPoolData.Length < this.iItemPoolCnt)
	        {
		        astWishPoolData = new OneStatuaryWishPoolData[this.iItemPoolCnt];
		        for (int i = 0; i < this.iItemPoolCnt; ++i)
		        {
			        astWishPoolData[i] = new OneStatuaryWishPoolData();
		        }
	        }
			
	        // Records are read back to back from the shared buffer, matching the order pack wrote
	        // them.
	        for (int i=0; i<this.iItemPoolCnt; ++i)
	        {
		        ret = astWishPoolData[i].unpack(ref srcBuf, cutVer);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return ret;
		        }
	        }

            return ret;
        }
        
        /// <summary>
        /// Same checks and usedSize handling as the unpack wrapper, but it goes through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    	    
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);	
	    
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	    
	        return iRet;
        }
        
        /// <summary>
        /// Unlike unpack, does not use iItemPoolCnt to size or limit the array: it ensures five
        /// slots and loads all five, so the stream must hold 2 + 5 × 9 = 47 32-bit values. The
        /// count is stored as read and is not range-checked here.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
    	    
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        ret = srcBuf.readInt32(ref this.iLastSendPayGoldTime); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        ret = srcBuf.readInt32(ref this.iItemPoolCnt); 
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
		
	        // Reallocation happens only if the array has been replaced with one shorter than five;
	        // a five-entry array keeps its existing objects.
	        if (astWishPoolData.Length < 5)
	        {
		        astWishPoolData = new OneStatuaryWishPoolData[5];
		        for (int i = 0; i < 5; ++i)
		        {
			        astWishPoolData[i] = new OneStatuaryWishPoolData();
		        }
	        }
			
	        // Each nested load calls disableEndian on the shared buffer again before its own
	        // reads, and the first failing slot stops the loop.
	        for (int i=0; i<5; ++i)
	        {
		        ret = astWishPoolData[i].load(ref srcBuf, cutVer);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return ret;
		        }
	        }

            return ret;        	
        }
        
        
        /// <summary>
        /// Renders into a new TdrVisualBuf; buffer is assigned even when rendering returns an
        /// error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
	        TdrError.ErrorType res = TdrError.ErrorType.TDR_NO_ERROR;
	        TdrVisualBuf tmpDestBuf = new TdrVisualBuf();
	        
	        res = visualize(ref tmpDestBuf, indent, separator);
	        buffer = tmpDestBuf.getVisualBuf();
	    	   
	        return res;
        }
        
        /// <summary>
        /// Prints the two scalars, checks the count as pack does, then for each of the first
        /// iItemPoolCnt entries prints an index header followed by that entry's fields, skipping
        /// null entries without printing anything for them.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastSendPayGoldTime]", "{0:d}", this.iLastSendPayGoldTime);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemPoolCnt]", "{0:d}", this.iItemPoolCnt);
			
	        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }
			
	        if (0 > this.iItemPoolCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }
	        if (5 < this.iItemPoolCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }
			
	        for (int i=0; i<this.iItemPoolCnt; ++i)
	        {
		        if (astWishPoolData[i] == null)
		        {
			        continue;
		        }
		        // Prints the array label with index i ahead of that entry's fields.
		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astWishPoolData]", i, true);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return ret;
		        }
		        // A negative indent is passed down unchanged, otherwise nested fields go one level
		        // deeper; for example, indent 2 renders the entries' fields at 3, while indent -1
		        // stays -1.
		        if (0 > indent)
		        {
			        ret = astWishPoolData[i].visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = astWishPoolData[i].visualize(ref destBuf, indent+1, separator);
		        }
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return ret;
		        }
	        }

            return ret;
        }

        /// <summary>
        /// Checks length and size, wraps the array and delegates to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	        TdrReadBuf inBuf = new TdrReadBuf(ref buffer, size);
	    
	        TdrError.ErrorType iRet = getSizeInfo(inBuf, ref sizeInfo);
	        return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer or assigning sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        //配置文件中没有size_info项
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
