/*
 * Converts a record holding a counted list of up to twelve attribute pairs plus a level byte to
 * and from TDR buffers, and prints it as text. pack and unpack store bAttrNum followed by exactly
 * that many CSAttrPairInfo entries. load reads the count and then always twelve entries, so the
 * two decoding paths expect different byte layouts. visualize prints the count, the first bAttrNum
 * entries and bWakeLevel. CSOneShenBingData reaches this type through stWakeAttr, passing along
 * its buffer and cutVer.
 */
using System;

namespace net
{
    public class CSShenBingWakeAttr: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all twelve slots so pack and load can index up to the capacity without creating
        /// entries first.
        /// </summary>
        public CSShenBingWakeAttr()
        {
            astAttr = new CSAttrPairInfo[12];
            for( int i = 0; i < 12; ++i)
            {
                astAttr[i] = new CSAttrPairInfo();
            }
        }
        
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      
            return ret;
        }

        /// <summary>
        /// On success, buffer is reassigned from getBeginPtr and usedSize gets the bytes written.
        /// On failure, both keep the caller's values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if( ret == TdrError.ErrorType.TDR_NO_ERROR )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return ret;
        }

        /// <summary>
        /// With both version constants at 1, any cutVer of 0 or above 1 is normalized to 1.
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

        
	            // The count byte is written before the count is validated, so a rejected count
	            // returns with that byte already in destBuf.
	            ret = destBuf.writeUInt8(bAttrNum);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }
		        // Twelve is the capacity. A count of 13 returns TDR_ERR_REFER_SURPASS_COUNT before
		        // any entry is written.
		        if(12 < bAttrNum)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

		        // Catches an array shorter than the count. For example, unpack may have sized it
		        // to 3 and bAttrNum later been set to 5.
		        if(astAttr.Length < bAttrNum)
				{
					return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
				}

				// Only the first bAttrNum entries are written, then the level byte. With bAttrNum
				// 0, the record is just two bytes plus nothing in between.
				for (int i = 0; i < bAttrNum; ++i)
				{
	            ret = astAttr[i].pack(ref destBuf, cutVer);
		            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		            {
			            return ret;
		            }
				}


	            ret = destBuf.writeUInt8(bWakeLevel);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }

			return ret;
        }

        /// <summary>
        /// usedSize is set even when decoding fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }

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

	            ret = srcBuf.readUInt8(ref bAttrNum);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }
		        // A count above 12 stops decoding before any entry is read. bAttrNum has already
		        // been overwritten by then.
		        if(12 < bAttrNum)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

		        // The array grows only when shorter than the count, and then to exactly bAttrNum
		        // slots. A twelve-slot array is reused, and slots past the count keep earlier
		        // values.
		        if(astAttr.Length < bAttrNum)
				{
					astAttr = new CSAttrPairInfo[bAttrNum];
					for( int i = 0; i < bAttrNum; ++i)
					{
						astAttr[i] = new CSAttrPairInfo();
					}
				}

				for (int i = 0; i < bAttrNum; ++i)
				{
	            ret = astAttr[i].unpack(ref srcBuf, cutVer);
		            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		            {
			            return ret;
		            }
				}


	            ret = srcBuf.readUInt8(ref bWakeLevel);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }

			return ret;
        }

		/// <summary>
		/// Same validation, wrapping and usedSize reporting as the byte[] unpack, but it delegates
		/// to load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}

        /// <summary>
        /// Disables endian handling on srcBuf first, before the version check, and reads entries
        /// with load rather than unpack.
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


	            ret = srcBuf.readUInt8(ref bAttrNum);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }
		      
		        // Ensures twelve slots. bAttrNum is neither checked against 12 nor used to size
		        // the array here.
		        if(astAttr.Length < 12)
				{
					astAttr = new CSAttrPairInfo[12];
					for( int i = 0; i < 12; ++i)
					{
						astAttr[i] = new CSAttrPairInfo();
					}
				}

			    // Always reads twelve entries before bWakeLevel. With bAttrNum 3, nine more
			    // entries' worth of input are still consumed.
			    for (int i = 0; i < 12; ++i)
				{
	            	ret = astAttr[i].load(ref srcBuf, cutVer);
		            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		            {
			            return ret;
		            }
				}


	            ret = srcBuf.readUInt8(ref bWakeLevel);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }    
            
            return ret;
        }
        
        /// <summary>
        /// Assigns the built text to buffer even when an error stopped the output partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            
            buffer = visualBuf.getVisualBuf();
            
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttrNum]", "{0:d}", bAttrNum);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }

	        // Checking the count first keeps astAttr[i] within the twelve slots the array normally
	        // has.
	        if(12 < bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < bAttrNum; ++i)
			{
             
		        // Null slots are skipped without a header, so printed indices may have gaps.
		        if (null == astAttr[i])
		        {
		        	continue;
		        }
	            
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttr]", i, true);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }
		        
		        // A negative indent passes through unchanged. Otherwise entry fields print one
		        // level deeper than their header.
		        if (0 > indent)
		        {
		            ret = astAttr[i].visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
		            ret = astAttr[i].visualize(ref destBuf, indent+1, separator);
		        }
		                                                
		        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		        {
		            return ret;
		        }
			}

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWakeLevel]", "{0:d}", bWakeLevel);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }
            
            return ret;
        }
        
        /// <summary>
        /// Validates and wraps the array, but the buffer overload returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unassigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
		/// <summary>
		/// bAttrNum counts the meaningful entries at the front of astAttr for pack, unpack and
		/// visualize. bWakeLevel is one unsigned byte, 0 to 255.
		/// </summary>
		public byte bAttrNum;
		public CSAttrPairInfo[] astAttr;
		public byte bWakeLevel;
    }
}
