/*
 * Five message types are defined here, and each converts its public fields to bytes and back
 * through the Tdr buffer classes. Every type follows one pattern. A byte[] overload of pack,
 * unpack, load, visualize or getSizeInfo checks the array, wraps it in a TdrWriteBuf, TdrReadBuf
 * or TdrVisualBuf, and calls the matching buffer overload. That overload handles the fields in
 * declaration order and returns the first code other than TDR_NO_ERROR that it meets. Each buffer
 * overload first normalizes cutVer against BASEVERSION and CURRVERSION. CSResMianZuoTask is the
 * only type with a nested array, and its unpack and load read different numbers of entries unless
 * shTaskNum is 30.
 */
namespace net
{
	/**
	 * @brief CSReqMianZuoTask
	 */
	public class CSReqMianZuoTask : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		/// <summary>
		/// Written first as a 4-byte signed integer and read back first by unpack and load.
		/// </summary>
		public int iTaskID;
		/// <summary>
		/// Follows iTaskID as a single unsigned byte, so a packed message is 5 bytes. For iTaskID 7
		/// and bMianZuoNum 2, the writer emits the four bytes of 7 and then one byte holding 2.
		/// </summary>
		public byte bMianZuoNum;
	
		/// <summary>
		/// Both fields start at 0. This type has no array, so there is nothing else to set up.
		/// </summary>
		public CSReqMianZuoTask()
		{
		}
	
	        /// <summary>
	        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. Both
	        /// are 1, so only one layout exists for this type.
	        /// </summary>
	        public static readonly uint BASEVERSION = 1;
	
	        public static readonly uint CURRVERSION = 1;
	
	        /// <summary>
	        /// Returns TDR_NO_ERROR without touching any field, so calling it does not reset an
	        /// instance that has already been unpacked.
	        /// </summary>
	        public TdrError.ErrorType construct()
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	            return iRet;
	        }
	
	
	        /// <summary>
	        /// Validates the array and lets pack(ref TdrWriteBuf) do the writing. Only on success
	        /// does it return getBeginPtr() in buffer and the written byte count in usedSize. On
	        /// any error, both ref arguments are left exactly as the caller passed them.
	        /// </summary>
	        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	            // Rejects a null array, a zero-length array and a size larger than the array. A
	            // smaller size passes this check and is handed to TdrWriteBuf as given.
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
	            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                buffer = destBuf.getBeginPtr();
	                usedSize = destBuf.getUsedSize();
	
	            }
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Normalizes cutVer, then writes the fields in declaration order. Any write error is
	        /// returned at once, so destBuf may already hold iTaskID when the failure comes back.
	        /// </summary>
	        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	            // A cutVer of 0 means the current version, and anything newer is capped to it.
	            // With CURRVERSION 1, both 0 and 5 become 1, and 1 stays 1.
	            if ((cutVer == 0) || (cutVer > CSReqMianZuoTask.CURRVERSION) )
	            {
	                cutVer = CSReqMianZuoTask.CURRVERSION;
	            }
	            // With both constants at 1, the clamp above leaves cutVer at exactly 1, so this
	            // check passes for every input. It only rejects a value when the clamped cutVer is
	            // below BASEVERSION.
	            if(cutVer < CSReqMianZuoTask.BASEVERSION)
	            {
	              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	            }
	            // This write order must match the read order in unpack and load. The stream
	            // carries no field tags, so the reader relies only on position.
	            iRet = destBuf.writeInt32(this.iTaskID);
	            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return iRet;
	            }
	            iRet = destBuf.writeUInt8(this.bMianZuoNum);
	            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return iRet;
	            }
	            
	
	            return iRet;
	        }
	
	
	        /// <summary>
	        /// Unlike pack, usedSize is assigned even when decoding fails, so it reports how far
	        /// the read buffer got before the error.
	        /// </summary>
	        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
	            usedSize = srcBuf.getUsedSize();
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Reads into this instance, overwriting its fields. If the bMianZuoNum read fails,
	        /// iTaskID has already been replaced by the new value.
	        /// </summary>
	        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	                if ((cutVer == 0) || (cutVer > CSReqMianZuoTask.CURRVERSION) )
	                {
	                    cutVer = CSReqMianZuoTask.CURRVERSION;
	                }
	                if(cutVer < CSReqMianZuoTask.BASEVERSION)
	                {
	                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	                }
	                iRet = srcBuf.readInt32(ref this.iTaskID);
	                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                iRet = srcBuf.readUInt8(ref this.bMianZuoNum);
	                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Applies the same array checks and usedSize handling as unpack, but decodes through
	        /// load(ref TdrReadBuf), which changes the buffer's endian setting first.
	        /// </summary>
	        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	            
	            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
	            usedSize = srcBuf.getUsedSize();
	
	            return iRet;
	        }
	
	        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	        {
	            // Disables endian handling on the caller's TdrReadBuf before any read. The buffer
	            // is passed by ref, so the setting remains on it after load returns. This call is
	            // the only difference from unpack for this type.
	            srcBuf.disableEndian();
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if ((cutVer == 0) || (cutVer > CSReqMianZuoTask.CURRVERSION) )
			{
				cutVer = CSReqMianZuoTask.CURRVERSION;
			}
			if(cutVer < CSReqMianZuoTask.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iTaskID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bMianZuoNum);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			

	            return iRet;
	        }
	
	        /// <summary>
	        /// Creates a fresh TdrVisualBuf and copies its text into buffer whether or not printing
	        /// succeeded. An error therefore still returns the lines written before it.
	        /// </summary>
	        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	        {
	            TdrVisualBuf visualBuf = new TdrVisualBuf();
	            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
	
	            buffer = visualBuf.getVisualBuf();
	            return iRet;
	        }
	
	        /// <summary>
	        /// Prints one line per field, each tagged with its bracketed name and formatted with
	        /// {0:d}, in the same order as the binary layout.
	        /// </summary>
	        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", this.iTaskID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMianZuoNum]", "{0:d}", this.bMianZuoNum);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			

	            return iRet;
	        }
	
	        /// <summary>
	        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a bad array before reaching the buffer
	        /// overload. A good array still ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is
	        /// left unchanged in both cases.
	        /// </summary>
	        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	        {
	
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
	            return iRet;
	        }
	
	
	
	        /// <summary>
	        /// Ignores both arguments and returns the same error code on every call.
	        /// </summary>
	        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	        {
	            /* CSReqMianZuoTask 的metalib中必须定义sizeinfo和相应的entry 并且设置sizeinfo记录的是CSReqMianZuoTask的长度 */
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	            
	        }

	}




	/**
	 * @brief CSResMianZuoTask
	 */
	public class CSResMianZuoTask : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		/// <summary>
		/// Packed as a 4-byte signed integer ahead of the 2-byte count, giving a 6-byte header
		/// before any entry.
		/// </summary>
		public int iResult;
		/* net 取值区间:[0,30] */
		public short shTaskNum;
		/// <summary>
		/// Only the first shTaskNum entries go through pack, unpack and visualize. The constructor
		/// and load work with 30 slots.
		/// </summary>
		public TaskInfo[] astInfoList;
	
		/// <summary>
		/// Fills all 30 slots with TaskInfo objects, so indexes 0 to 29 refer to real objects
		/// before any pack, unpack or load call.
		/// </summary>
		public CSResMianZuoTask()
		{
			this.astInfoList = new TaskInfo[30];
			for (int i = 0; i < 30;i++)
			{
				this.astInfoList[i]=new TaskInfo();
			}
		}
	
	        public static readonly uint BASEVERSION = 1;
	
	        public static readonly uint CURRVERSION = 1;
	
	        public TdrError.ErrorType construct()
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	            return iRet;
	        }
	
	
	        /// <summary>
	        /// Same wrapper as the other types: buffer and usedSize change only when pack(ref
	        /// TdrWriteBuf) returns TDR_NO_ERROR.
	        /// </summary>
	        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
	            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                buffer = destBuf.getBeginPtr();
	                usedSize = destBuf.getUsedSize();
	
	            }
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Produces iResult, the count, and then exactly shTaskNum packed TaskInfo entries.
	        /// With shTaskNum 3, the output is the 6-byte header followed by entries 0, 1 and 2.
	        /// Entries 3 to 29 are not written at all.
	        /// </summary>
	        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	            if ((cutVer == 0) || (cutVer > CSResMianZuoTask.CURRVERSION) )
	            {
	                cutVer = CSResMianZuoTask.CURRVERSION;
	            }
	            if(cutVer < CSResMianZuoTask.BASEVERSION)
	            {
	              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	            }
	            iRet = destBuf.writeInt32(this.iResult);
	            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return iRet;
	            }
	            iRet = destBuf.writeInt16(this.shTaskNum);
	            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return iRet;
	            }
	            // The count is checked only after it has been written, so on the range errors
	            // below destBuf already holds the 6 header bytes. A negative count gives
	            // TDR_ERR_MINUS_REFER_VALUE.
	            if (0 > this.shTaskNum)
	            {
	                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	            }
	            // Counts above 30 give TDR_ERR_REFER_SURPASS_COUNT. A count of exactly 30 is
	            // accepted.
	            if (30 < this.shTaskNum)
	            {
	                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	            }
	            // Catches an array that has been replaced by a shorter one, such as 10 slots with
	            // a count of 12, before the loop would index past its end.
	            if (this.astInfoList.Length < this.shTaskNum)
	            {
	                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
	            }
	            // Every entry receives the same normalized cutVer, so nested TaskInfo data is
	            // packed at the version chosen here.
	            for (int i = 0; i < this.shTaskNum; i++)
	            {
	                iRet = this.astInfoList[i].pack(ref destBuf, cutVer);
	                if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	            }
	
	            return iRet;
	        }
	
	
	        /// <summary>
	        /// usedSize counts the header plus every entry read so far, even when a later entry
	        /// fails to decode.
	        /// </summary>
	        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
	            usedSize = srcBuf.getUsedSize();
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Reads the header, then validates the count with the same limits as pack. It fills
	        /// only entries 0 to shTaskNum-1, and slots past the count keep whatever they held
	        /// before the call.
	        /// </summary>
	        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	                if ((cutVer == 0) || (cutVer > CSResMianZuoTask.CURRVERSION) )
	                {
	                    cutVer = CSResMianZuoTask.CURRVERSION;
	                }
	                if(cutVer < CSResMianZuoTask.BASEVERSION)
	                {
	                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	                }
	                iRet = srcBuf.readInt32(ref this.iResult);
	                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                iRet = srcBuf.readInt16(ref this.shTaskNum);
	                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                // A negative count read from the stream stops decoding here. By this point
	                // iResult and shTaskNum have already been stored, so the instance is left
	                // holding the rejected count.
	                if (0 > this.shTaskNum)
	                {
	                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	                }
	                if (30 < this.shTaskNum)
	                {
	                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	                }
	                // Replaces a too-short array with exactly shTaskNum new entries and discards
	                // the old ones. For example, an array of 5 with a count of 8 becomes 8 new
	                // TaskInfo objects. An array that is already long enough is reused in place.
	                if (this.astInfoList.Length < this.shTaskNum)
	                {
	                    this.astInfoList = new TaskInfo[(int)this.shTaskNum];
	                    for (int i = 0; i < this.shTaskNum; i++)
	                    {
	                        this.astInfoList[i]=new TaskInfo();
	                    }
	                }
	                // Entries are decoded into the existing TaskInfo objects using the same cutVer
	                // as the header.
	                for (int i = 0; i < this.shTaskNum; i++)
	                {
	                    iRet = this.astInfoList[i].unpack(ref srcBuf, cutVer);
	                    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                    {
	                        return iRet;
	                    }
	                }
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Same array checks and usedSize reporting as unpack, but routes through load, which
	        /// reads a fixed-size block.
	        /// </summary>
	        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	            
	            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
	            usedSize = srcBuf.getUsedSize();
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Unlike unpack, this reads a fixed block: the header and then all 30 entries,
	        /// whatever shTaskNum says, with no range check on the count. With a count of 3 it
	        /// still consumes 30 TaskInfo records, so output from pack with fewer than 30 entries
	        /// does not have the length this method reads.
	        /// </summary>
	        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	        {
	            // Disables endian handling on the caller's buffer. The setting is not restored
	            // when load returns.
	            srcBuf.disableEndian();
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if ((cutVer == 0) || (cutVer > CSResMianZuoTask.CURRVERSION) )
			{
				cutVer = CSResMianZuoTask.CURRVERSION;
			}
			if(cutVer < CSResMianZuoTask.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iResult);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = srcBuf.readInt16(ref this.shTaskNum);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
	                // Ensures 30 slots exist because the loop below indexes every one of them. An
	                // array already holding 30 or more is kept as it is.
	                if (this.astInfoList.Length < 30)
	                {
	                    this.astInfoList = new TaskInfo[30];
	                    for (int i = 0; i < 30; i++)
	                    {
	                        this.astInfoList[i]=new TaskInfo();
	                    }
	                }
	                // Passes each nested load the same buffer, so the endian setting made above
	                // also applies to every TaskInfo read.
	                for (int i = 0; i < 30; i++)
	                {
	                    iRet = this.astInfoList[i].load(ref srcBuf, cutVer);
	                    if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                    {
	                        return iRet;
	                    }
	                }

	            return iRet;
	        }
	
	        /// <summary>
	        /// Returns the partial text even when visualize(ref TdrVisualBuf) stops on an error.
	        /// </summary>
	        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	        {
	            TdrVisualBuf visualBuf = new TdrVisualBuf();
	            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
	
	            buffer = visualBuf.getVisualBuf();
	            return iRet;
	        }
	
	        /// <summary>
	        /// Prints the two header values, then applies the same count checks as pack. It then
	        /// prints each entry as an [astInfoList] index line followed by that entry's own
	        /// fields.
	        /// </summary>
	        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shTaskNum]", "{0:d}", this.shTaskNum);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			// Unlike load, this rejects an out-of-range count. The error comes after iResult and
			// shTaskNum have already been printed.
			if (0 > this.shTaskNum)
			{
			    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (30 < this.shTaskNum)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < this.shTaskNum; i++)
			{
			    // Null slots are skipped without printing their index line, so a gap in the array
			    // produces no output at all.
			    if (null != this.astInfoList[i])
			    {
			        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInfoList]",i,true);
			        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			        {
			             return iRet;
			        }
			        // A negative indent is passed through unchanged. An indent of 0 or more is
			        // increased by 1, so entries print one level deeper than their index line;
			        // indent 2 gives entries at 3.
			        if (0 > indent)
			        {
			            iRet = this.astInfoList[i].visualize(ref destBuf, indent,separator);
			        }
			        else
			        {
			            iRet = this.astInfoList[i].visualize(ref destBuf, indent+1,separator);
			        }
			        if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
			        {
			            return iRet;
			        }
			    }
			}
			

	            return iRet;
	        }
	
	        /// <summary>
	        /// Validates the array before returning the fixed result of the buffer overload.
	        /// sizeInfo is never written.
	        /// </summary>
	        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	        {
	
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
	            return iRet;
	        }
	
	
	
	        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	        {
	            /* CSResMianZuoTask 的metalib中必须定义sizeinfo和相应的entry 并且设置sizeinfo记录的是CSResMianZuoTask的长度 */
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	            
	        }

	}




	/**
	 * @brief CSReqChangeJiMao
	 */
	public class CSReqChangeJiMao : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		
		/// <summary>
		/// The only field, so a packed message is just these 4 bytes.
		/// </summary>
		public int iType;
		public CSReqChangeJiMao()
		{
		}
	
	        /// <summary>
	        /// Both are 1. The same clamp rule as the other types applies in pack, unpack and load.
	        /// </summary>
	        public static readonly uint BASEVERSION = 1;
	
	        public static readonly uint CURRVERSION = 1;
	
	        public TdrError.ErrorType construct()
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	            return iRet;
	        }
	
	
	        /// <summary>
	        /// A successful call writes only the 4 bytes of iType, so usedSize comes back as 4. On
	        /// failure, buffer and usedSize are not changed.
	        /// </summary>
	        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
	            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                buffer = destBuf.getBeginPtr();
	                usedSize = destBuf.getUsedSize();
	
	            }
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Writes iType alone after the cutVer clamp. There is no count or array to validate.
	        /// </summary>
	        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	            if ((cutVer == 0) || (cutVer > CSReqChangeJiMao.CURRVERSION) )
	            {
	                cutVer = CSReqChangeJiMao.CURRVERSION;
	            }
	            if(cutVer < CSReqChangeJiMao.BASEVERSION)
	            {
	              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	            }
	            iRet = destBuf.writeInt32(this.iType);
	            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return iRet;
	            }
	            
	
	            return iRet;
	        }
	
	
	        /// <summary>
	        /// usedSize is taken from the read buffer even when readInt32 fails.
	        /// </summary>
	        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
	            usedSize = srcBuf.getUsedSize();
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// The cutVer check runs before any byte is read, so a version error leaves both the
	        /// buffer position and iType untouched.
	        /// </summary>
	        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	                if ((cutVer == 0) || (cutVer > CSReqChangeJiMao.CURRVERSION) )
	                {
	                    cutVer = CSReqChangeJiMao.CURRVERSION;
	                }
	                if(cutVer < CSReqChangeJiMao.BASEVERSION)
	                {
	                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	                }
	                iRet = srcBuf.readInt32(ref this.iType);
	                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Same validation as unpack, but decodes through load(ref TdrReadBuf).
	        /// </summary>
	        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	            
	            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
	            usedSize = srcBuf.getUsedSize();
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Matches unpack except for the disableEndian call on the caller's buffer, which stays
	        /// in effect after return.
	        /// </summary>
	        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	        {
	            srcBuf.disableEndian();
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if ((cutVer == 0) || (cutVer > CSReqChangeJiMao.CURRVERSION) )
			{
				cutVer = CSReqChangeJiMao.CURRVERSION;
			}
			if(cutVer < CSReqChangeJiMao.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iType);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			

	            return iRet;
	        }
	
	        /// <summary>
	        /// The returned string holds a single [iType] line.
	        /// </summary>
	        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	        {
	            TdrVisualBuf visualBuf = new TdrVisualBuf();
	            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
	
	            buffer = visualBuf.getVisualBuf();
	            return iRet;
	        }
	
	        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", this.iType);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			

	            return iRet;
	        }
	
	        /// <summary>
	        /// Rejects a bad array first. Otherwise it returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
	        /// leaves sizeInfo as it was.
	        /// </summary>
	        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	        {
	
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
	            return iRet;
	        }
	
	
	
	        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	        {
	            /* CSReqChangeJiMao 的metalib中必须定义sizeinfo和相应的entry 并且设置sizeinfo记录的是CSReqChangeJiMao的长度 */
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	            
	        }

	}




	/**
	 * @brief CSResChangeJiMao
	 */
	public class CSResChangeJiMao : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		/// <summary>
		/// First of four fields. The packed order iResult, iType, bJimaoColor, iChangeTimes gives 4
		/// + 4 + 1 + 4 = 13 bytes.
		/// </summary>
		public int iResult;
		
		public int iType;
		/// <summary>
		/// Written as a single unsigned byte between iType and iChangeTimes.
		/// </summary>
		public byte bJimaoColor;
		public int iChangeTimes;
		public CSResChangeJiMao()
		{
		}
	
	        public static readonly uint BASEVERSION = 1;
	
	        public static readonly uint CURRVERSION = 1;
	
	        public TdrError.ErrorType construct()
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	            return iRet;
	        }
	
	
	        /// <summary>
	        /// On success, usedSize reports the 13 bytes of the four fields. On failure, neither
	        /// ref argument changes.
	        /// </summary>
	        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
	            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                buffer = destBuf.getBeginPtr();
	                usedSize = destBuf.getUsedSize();
	
	            }
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// The write sequence must match unpack and load field for field, because the reader
	        /// depends only on position.
	        /// </summary>
	        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	            if ((cutVer == 0) || (cutVer > CSResChangeJiMao.CURRVERSION) )
	            {
	                cutVer = CSResChangeJiMao.CURRVERSION;
	            }
	            if(cutVer < CSResChangeJiMao.BASEVERSION)
	            {
	              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	            }
	            iRet = destBuf.writeInt32(this.iResult);
	            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return iRet;
	            }
	            iRet = destBuf.writeInt32(this.iType);
	            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return iRet;
	            }
	            iRet = destBuf.writeUInt8(this.bJimaoColor);
	            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return iRet;
	            }
	            iRet = destBuf.writeInt32(this.iChangeTimes);
	            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return iRet;
	            }
	            
	
	            return iRet;
	        }
	
	
	        /// <summary>
	        /// usedSize is assigned from the read buffer whether or not all four fields were
	        /// decoded.
	        /// </summary>
	        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
	            usedSize = srcBuf.getUsedSize();
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Reads the same four fields in the same order as pack. After a failed read it returns
	        /// at once, so the fields after that point keep their previous values.
	        /// </summary>
	        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	                if ((cutVer == 0) || (cutVer > CSResChangeJiMao.CURRVERSION) )
	                {
	                    cutVer = CSResChangeJiMao.CURRVERSION;
	                }
	                if(cutVer < CSResChangeJiMao.BASEVERSION)
	                {
	                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	                }
	                iRet = srcBuf.readInt32(ref this.iResult);
	                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                iRet = srcBuf.readInt32(ref this.iType);
	                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                iRet = srcBuf.readUInt8(ref this.bJimaoColor);
	                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                iRet = srcBuf.readInt32(ref this.iChangeTimes);
	                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Same checks as unpack, then decodes through load(ref TdrReadBuf).
	        /// </summary>
	        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	            
	            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
	            usedSize = srcBuf.getUsedSize();
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Same sequence as unpack, but endian handling is disabled on the caller's buffer
	        /// before the first read.
	        /// </summary>
	        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	        {
	            srcBuf.disableEndian();
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if ((cutVer == 0) || (cutVer > CSResChangeJiMao.CURRVERSION) )
			{
				cutVer = CSResChangeJiMao.CURRVERSION;
			}
			if(cutVer < CSResChangeJiMao.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iResult);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iType);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bJimaoColor);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iChangeTimes);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			

	            return iRet;
	        }
	
	        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	        {
	            TdrVisualBuf visualBuf = new TdrVisualBuf();
	            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
	
	            buffer = visualBuf.getVisualBuf();
	            return iRet;
	        }
	
	        /// <summary>
	        /// Emits four lines, one per field. bJimaoColor is printed as a decimal number through
	        /// {0:d}.
	        /// </summary>
	        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", this.iType);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJimaoColor]", "{0:d}", this.bJimaoColor);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChangeTimes]", "{0:d}", this.iChangeTimes);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			

	            return iRet;
	        }
	
	        /// <summary>
	        /// Rejects a bad array first. Otherwise it returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
	        /// without writing sizeInfo.
	        /// </summary>
	        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	        {
	
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
	            return iRet;
	        }
	
	
	
	        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	        {
	            /* CSResChangeJiMao 的metalib中必须定义sizeinfo和相应的entry 并且设置sizeinfo记录的是CSResChangeJiMao的长度 */
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	            
	        }

	}




	/**
	 * @brief CSNotifyChangeJiMaoTimes
	 */
	public class CSNotifyChangeJiMaoTimes : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		
		/// <summary>
		/// Packed first as a 4-byte signed integer. Together with iTodayTimes, the message is 8
		/// bytes.
		/// </summary>
		public int iMaxTimes;
		/// <summary>
		/// Nothing in this type ties this value to iMaxTimes. Values such as iTodayTimes 5 with
		/// iMaxTimes 3 pack and unpack without error.
		/// </summary>
		public int iTodayTimes;
		public CSNotifyChangeJiMaoTimes()
		{
		}
	
	        public static readonly uint BASEVERSION = 1;
	
	        public static readonly uint CURRVERSION = 1;
	
	        public TdrError.ErrorType construct()
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	            return iRet;
	        }
	
	
	        /// <summary>
	        /// On success, usedSize is 8, the two 4-byte integers.
	        /// </summary>
	        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
	            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                buffer = destBuf.getBeginPtr();
	                usedSize = destBuf.getUsedSize();
	
	            }
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Writes iMaxTimes and then iTodayTimes after the usual cutVer clamp. A failure on the
	        /// second write leaves the first already in destBuf.
	        /// </summary>
	        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	            if ((cutVer == 0) || (cutVer > CSNotifyChangeJiMaoTimes.CURRVERSION) )
	            {
	                cutVer = CSNotifyChangeJiMaoTimes.CURRVERSION;
	            }
	            if(cutVer < CSNotifyChangeJiMaoTimes.BASEVERSION)
	            {
	              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	            }
	            iRet = destBuf.writeInt32(this.iMaxTimes);
	            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return iRet;
	            }
	            iRet = destBuf.writeInt32(this.iTodayTimes);
	            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	            {
	                return iRet;
	            }
	            
	
	            return iRet;
	        }
	
	
	        /// <summary>
	        /// usedSize is set from the read buffer even when decoding fails partway.
	        /// </summary>
	        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
	            usedSize = srcBuf.getUsedSize();
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Reads both integers in order. If the second read fails, iMaxTimes has already been
	        /// replaced by the value from the stream.
	        /// </summary>
	        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	                if ((cutVer == 0) || (cutVer > CSNotifyChangeJiMaoTimes.CURRVERSION) )
	                {
	                    cutVer = CSNotifyChangeJiMaoTimes.CURRVERSION;
	                }
	                if(cutVer < CSNotifyChangeJiMaoTimes.BASEVERSION)
	                {
	                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	                }
	                iRet = srcBuf.readInt32(ref this.iMaxTimes);
	                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                iRet = srcBuf.readInt32(ref this.iTodayTimes);
	                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Same checks as unpack, then decodes through load(ref TdrReadBuf).
	        /// </summary>
	        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	        {
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	            
	            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
	            usedSize = srcBuf.getUsedSize();
	
	            return iRet;
	        }
	
	        /// <summary>
	        /// Matches unpack for this type except that the caller's buffer has endian handling
	        /// disabled first, and that setting persists afterwards.
	        /// </summary>
	        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	        {
	            srcBuf.disableEndian();
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if ((cutVer == 0) || (cutVer > CSNotifyChangeJiMaoTimes.CURRVERSION) )
			{
				cutVer = CSNotifyChangeJiMaoTimes.CURRVERSION;
			}
			if(cutVer < CSNotifyChangeJiMaoTimes.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iMaxTimes);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iTodayTimes);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			

	            return iRet;
	        }
	
	        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	        {
	            TdrVisualBuf visualBuf = new TdrVisualBuf();
	            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
	
	            buffer = visualBuf.getVisualBuf();
	            return iRet;
	        }
	
	        /// <summary>
	        /// Prints [iMaxTimes] and [iTodayTimes] in binary layout order, stopping at the first
	        /// print error.
	        /// </summary>
	        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	        {
	            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxTimes]", "{0:d}", this.iMaxTimes);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayTimes]", "{0:d}", this.iTodayTimes);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
			    return iRet;
			}
			

	            return iRet;
	        }
	
	        /// <summary>
	        /// Rejects a bad array first. Otherwise it returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and
	        /// sizeInfo keeps its incoming value.
	        /// </summary>
	        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	        {
	
	            if ( (buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
	            {
	                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	            }
	
	            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
	            return iRet;
	        }
	
	
	
	        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	        {
	            /* CSNotifyChangeJiMaoTimes 的metalib中必须定义sizeinfo和相应的entry 并且设置sizeinfo记录的是CSNotifyChangeJiMaoTimes的长度 */
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	            
	        }

	}




}
