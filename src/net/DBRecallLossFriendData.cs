/*
 * Serializes a record holding a daily send count and up to 15 recall entries to and from TDR byte
 * buffers, and renders it as text. Each byte-array overload of pack, unpack, load and getSizeInfo
 * checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the buffer
 * overload. For pack, unpack, load and visualize, that overload then calls the same method on each
 * DBRecallLossFriendEntry in order. pack and unpack carry only the first bRecallLossFriendCnt
 * entries, while load always reads all 15 slots, so the two read paths expect different layouts.
 * Every step returns the first non-success TdrError code it meets.
 */
namespace net
{
	public class DBRecallLossFriendData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public DBRecallLossFriendData ()
		{
			// Fifteen slots are preallocated so that load and unpack can fill existing entries in
			// place; the count field, not the array length, says how many are in use.
			astRecallList = new DBRecallLossFriendEntry[15];
			for ( int i = 0; i < 15; ++i)
			{
				astRecallList[i] = new DBRecallLossFriendEntry();
			}
		}

		/// <summary>
		/// Both versions are 1, so the clamping in pack, unpack and load turns any cutVer into 1: 0
		/// becomes 1 and 7 also becomes 1, and the too-small check cannot fire with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bDailyRecallSendCnt;
		/// <summary>
		/// Number of valid entries at the front of astRecallList; pack, unpack and visualize reject
		/// values above 15.
		/// </summary>
		public byte bRecallLossFriendCnt;
		public DBRecallLossFriendEntry[] astRecallList;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType. TDR_NO_ERROR;
		
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// On success the caller's buffer is replaced with the write buffer's start and
			// usedSize gets the bytes written; on failure both are left as they were.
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
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Wire order is the daily count byte, the entry count byte, then that many packed
			// entries, e.g. a count of 2 gives 2 bytes followed by two entries.
			iRet = destBuf.writeUInt8((byte)(bDailyRecallSendCnt));

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(bRecallLossFriendCnt));

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count is written before it is checked, so a count above 15 fails with the two
			// header bytes already in destBuf.
			if (15 < this.bRecallLossFriendCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Guards against astRecallList having been replaced by an array shorter than the
			// count.
			if (astRecallList.Length < this.bRecallLossFriendCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Only the first bRecallLossFriendCnt entries are written; the remaining slots are
			// left out of the output.
			for (int i=0; i<this.bRecallLossFriendCnt; ++i)
			{
				iRet = astRecallList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;

		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)  
		{
			if(buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, reporting how far reading got.
			usedSize = srcBuf.getUsedSize(); 

			return iRet;

		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	    	iRet = srcBuf.readUInt8(ref bDailyRecallSendCnt); 
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	iRet = srcBuf.readUInt8(ref bRecallLossFriendCnt); 
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	        if (15 < this.bRecallLossFriendCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
	        // The array is only replaced when it is too short, e.g. a 3-slot array with a count of
	        // 5 becomes 5 new entries; otherwise slots past the count keep their previous
	        // contents.
	        if (astRecallList.Length < this.bRecallLossFriendCnt)
            {
        	       astRecallList = new DBRecallLossFriendEntry[this.bRecallLossFriendCnt];
	        for ( int i = 0; i < this.bRecallLossFriendCnt; ++i)
	        {
        	       astRecallList[i] = new DBRecallLossFriendEntry(); 
	        }

            }

            for (int i=0; i<this.bRecallLossFriendCnt; ++i)
            {
	            iRet = astRecallList[i].unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
		            return iRet;
	            }
            }
	        return iRet;

        }
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)  
		{
			if(buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize(); 

			return iRet;

		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off endian handling on srcBuf before any field is read; unpack does not do
            // this.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType. TDR_NO_ERROR ;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	    	iRet = srcBuf.readUInt8(ref bDailyRecallSendCnt); 
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	iRet = srcBuf.readUInt8(ref bRecallLossFriendCnt); 
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	        // Unlike unpack, no upper bound is checked on the count here, because every one of the
	        // 15 slots is read regardless of bRecallLossFriendCnt; the array is grown to 15 if
	        // shorter.
	        if (astRecallList.Length < 15)
            {
        	       astRecallList = new DBRecallLossFriendEntry[15];
	        for ( int i = 0; i < 15; ++i)
	        {
        	       astRecallList[i] = new DBRecallLossFriendEntry(); 
	        }

            }

            for (int i=0; i<15; ++i)
            {
	            iRet = astRecallList[i].load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
		            return iRet;
	            }
            }
	        return iRet;

        }

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{ 
			TdrVisualBuf visualbuf = new TdrVisualBuf();  
			TdrError.ErrorType iRet = visualize(ref visualbuf, indent, separator); 

			buffer = visualbuf.getVisualBuf(); 

			return iRet; 
		} 

		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{ 
			TdrError.ErrorType iRet = TdrError.ErrorType. TDR_NO_ERROR ; 

			// Byte fields print as two hex digits, e.g. 10 appears as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDailyRecallSendCnt]", "0x{0:x2}", bDailyRecallSendCnt); ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRecallLossFriendCnt]", "0x{0:x2}", bRecallLossFriendCnt); ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (15 < this.bRecallLossFriendCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<this.bRecallLossFriendCnt; ++i)
			{
				// Null slots are skipped rather than printed.
				if (null != astRecallList[i])
				{
					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecallList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					// A negative indent is passed to entries unchanged, otherwise entries are
					// nested one level deeper.
					if (0 > indent)
					{
						iRet = astRecallList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						iRet = astRecallList[i].visualize(ref destBuf, indent + 1, separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
			return iRet;

		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if((buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))	)
			{
				return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;

		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined for this type, so size lookup always reports this error.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	}
}
