/*
 * Converts a record holding a counted list of up to five attribute pairs plus two integers to and
 * from TDR buffers, and prints it as text. pack and unpack put bAttrNum first, followed by exactly
 * that many CSAttrPairInfo entries. load reads the count and then always five entries, so the two
 * decoding paths expect different byte layouts. visualize prints the count, the first bAttrNum
 * entries and the two integers. CSOneShenBingData drives this type through its stBreedAttr field,
 * passing along its shared buffer and cutVer.
 */
using System;

namespace net
{
    public class CSShenBingBreedAttr: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all five slots, so pack and load can index up to the capacity without creating
        /// entries first.
        /// </summary>
        public CSShenBingBreedAttr()
        {
            astAttr = new CSAttrPairInfo[5];
            for( int i = 0; i < 5; ++i)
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
        /// On any failure, both are left as passed.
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
        /// With both version constants at 1, a cutVer of 0 or 7 is normalized to 1 before anything
        /// is written.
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

        
	            // The count byte goes into destBuf before the count is validated. A rejected count
	            // therefore returns with that byte already written.
	            ret = destBuf.writeUInt8(bAttrNum);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }
		        // Five is the layout's capacity. A count of 6 returns TDR_ERR_REFER_SURPASS_COUNT
		        // and no entries are written.
		        if(5 < bAttrNum)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

		        // Catches an astAttr array shorter than the count. For example, unpack may have
		        // sized it to 2 entries and bAttrNum later been raised to 4.
		        if(astAttr.Length < bAttrNum)
				{
					return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
				}

				// Only the first bAttrNum entries are written. With bAttrNum 2, slots 2 to 4 are
				// left out whatever they hold.
				for (int i = 0; i < bAttrNum; ++i)
				{
	            ret = astAttr[i].pack(ref destBuf, cutVer);
		            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		            {
			            return ret;
		            }
				}


	            ret = destBuf.writeInt32(iBreedOrder);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = destBuf.writeInt32(iProgressValue);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }

			return ret;
        }

        /// <summary>
        /// usedSize is set even when decoding fails, showing how far the reader got.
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
		        // A count above 5 in the input stops decoding before any entry is read. bAttrNum
		        // has already been overwritten by then.
		        if(5 < bAttrNum)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

		        // The array only grows when it is shorter than the count, and then to exactly
		        // bAttrNum entries. An existing five-slot array is reused. Entries past the count
		        // keep values from earlier decodes.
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


	            ret = srcBuf.readInt32(ref iBreedOrder);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = srcBuf.readInt32(ref iProgressValue);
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
        /// Disables endian handling on srcBuf before anything else, including the version check.
        /// Nested entries are read with load rather than unpack.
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
		      
		        // load treats the list as fixed size. It ensures at least five slots, and it does
		        // not check bAttrNum against 5.
		        if(astAttr.Length < 5)
				{
					astAttr = new CSAttrPairInfo[5];
					for( int i = 0; i < 5; ++i)
					{
						astAttr[i] = new CSAttrPairInfo();
					}
				}

			    // Always reads five entries, regardless of bAttrNum. With bAttrNum 2, it still
			    // consumes five entries' worth of input before reading iBreedOrder.
			    for (int i = 0; i < 5; ++i)
				{
	            	ret = astAttr[i].load(ref srcBuf, cutVer);
		            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		            {
			            return ret;
		            }
				}


	            ret = srcBuf.readInt32(ref iBreedOrder);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = srcBuf.readInt32(ref iProgressValue);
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

	        // Checking the count before the loop keeps astAttr[i] within the five slots the array
	        // normally has.
	        if(5 < bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < bAttrNum; ++i)
			{
             
		        // A null slot is skipped without a header, so the printed indices can have gaps.
		        if (null == astAttr[i])
		        {
		        	continue;
		        }
	            
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttr]", i, true);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }
		        
		        // A negative indent is passed down unchanged. Otherwise each entry's fields are
		        // printed one level deeper than its header.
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

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreedOrder]", "{0:d}", iBreedOrder);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProgressValue]", "{0:d}", iProgressValue);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }
            
            return ret;
        }
        
        /// <summary>
        /// Checks the array and wraps it, but the buffer overload returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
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
		/// bAttrNum is the number of meaningful entries at the front of astAttr when using pack,
		/// unpack and visualize. load ignores it when deciding how many entries to read.
		/// </summary>
		public byte bAttrNum;
		public CSAttrPairInfo[] astAttr;
		public Int32 iBreedOrder;
		public Int32 iProgressValue;
    }
}
