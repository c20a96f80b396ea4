/*
 * Converts one record between its fields and TDR byte buffers, and prints it as indented text. The
 * record holds plain numbers plus four nested attribute records. pack writes, in a fixed order,
 * the ID, two single bytes, two fighting-power integers, the achieve, wash, breed and wake records
 * (each through its own pack), and finally the wash count. unpack and load read that same order
 * back into the public fields, so adding or moving a field means changing pack, unpack, load and
 * visualize together. Each byte[] overload wraps the array in a TdrWriteBuf or TdrReadBuf and
 * passes it to the buffer overload.
 */
using System;

namespace net
{
    /// <summary>
    /// Each operation returns a TdrError.ErrorType rather than throwing, and stops at the first
    /// call that does not return TDR_NO_ERROR.
    /// </summary>
    public class CSOneShenBingData: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The four nested records are created here. unpack and load in this class fill them in
        /// place rather than replacing them. pack, unpack, load and visualize all dereference them
        /// without a null check.
        /// </summary>
        public CSOneShenBingData()
        {
            stAchieveAttr = new CSShenBingAchieveAttr();
            stWashAttr = new CSShenBingWashAttr();
            stBreedAttr = new CSShenBingBreedAttr();
            stWakeAttr = new CSShenBingWakeAttr();
        }
        
        /// <summary>
        /// Both constants are 1, so after normalization every operation below works with cutVer 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;

        /// <summary>
        /// Does no initialization and returns TDR_NO_ERROR. Field values come from the constructor
        /// and the default zeroing of fields.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      
            return ret;
        }

        /// <summary>
        /// Rejects a null or empty array, and a size larger than the array. For example, a 64-byte
        /// array with size 100 returns TDR_ERR_INVALID_BUFFER_PARAMETER. On success, buffer is
        /// reassigned from getBeginPtr and usedSize receives the number of bytes written. On
        /// failure, both keep the values the caller passed.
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
        /// Writes the fields in declaration order and hands the normalized cutVer to every nested
        /// pack. It returns the first code that is not TDR_NO_ERROR. Bytes written before the
        /// failing field stay in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means "current", and anything above CURRVERSION is lowered to it. For
			// example, 0 becomes 1, 7 becomes 1, and 1 stays 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// Rejects a version older than the base layout. unpack and load repeat the same pair
			// of checks.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

        
	            ret = destBuf.writeInt32(iShenBingID);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = destBuf.writeUInt8(bBattlePos);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = destBuf.writeUInt8(bShow);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = destBuf.writeInt32(iFightingPower);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = destBuf.writeInt32(iBattleFightingPower);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            // Nested records are written inline with no length prefix. A reader must therefore
	            // parse each one completely to know where the next field starts.
	            ret = stAchieveAttr.pack(ref destBuf, cutVer);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = stWashAttr.pack(ref destBuf, cutVer);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = stBreedAttr.pack(ref destBuf, cutVer);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = stWakeAttr.pack(ref destBuf, cutVer);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            // The wash count comes after all four nested records, so it is the last four bytes
	            // this record adds to the buffer.
	            ret = destBuf.writeInt32(iWashTimes);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }

			return ret;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when decoding fails. The value reports how far the
        /// reader got before the error.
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

        /// <summary>
        /// Reads in exactly the order pack writes. On an error, fields read so far keep their new
        /// values and later fields keep their old ones, so the object can be left partly updated.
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

	            ret = srcBuf.readInt32(ref iShenBingID);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = srcBuf.readUInt8(ref bBattlePos);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = srcBuf.readUInt8(ref bShow);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = srcBuf.readInt32(ref iFightingPower);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = srcBuf.readInt32(ref iBattleFightingPower);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            // Each nested unpack reads from where the previous field ended, so the nested
	            // layouts must match what their pack methods wrote.
	            ret = stAchieveAttr.unpack(ref srcBuf, cutVer);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = stWashAttr.unpack(ref srcBuf, cutVer);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = stBreedAttr.unpack(ref srcBuf, cutVer);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = stWakeAttr.unpack(ref srcBuf, cutVer);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = srcBuf.readInt32(ref iWashTimes);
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
        /// Differs from unpack in two ways. It disables endian handling on srcBuf, and it calls
        /// load rather than unpack on the nested records. For the breed and wake records, load
        /// reads a fixed number of attribute entries instead of the counted number.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
        	// This runs before the version check, so srcBuf is switched even when the version is
        	// then rejected.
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


	            ret = srcBuf.readInt32(ref iShenBingID);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = srcBuf.readUInt8(ref bBattlePos);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = srcBuf.readUInt8(ref bShow);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = srcBuf.readInt32(ref iFightingPower);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


	            ret = srcBuf.readInt32(ref iBattleFightingPower);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }


		            // These nested load calls each disable endian handling on srcBuf again before
		            // reading.
		            ret = stAchieveAttr.load(ref srcBuf, cutVer);
		            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		            {
			            return ret;
		            }


		            ret = stWashAttr.load(ref srcBuf, cutVer);
		            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		            {
			            return ret;
		            }


		            ret = stBreedAttr.load(ref srcBuf, cutVer);
		            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		            {
			            return ret;
		            }


		            ret = stWakeAttr.load(ref srcBuf, cutVer);
		            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		            {
			            return ret;
		            }


	            ret = srcBuf.readInt32(ref iWashTimes);
	            if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	            {
		            return ret;
	            }    
            
            return ret;
        }
        
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf. The text is assigned to buffer even when an
        /// error stopped the output partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            
            buffer = visualBuf.getVisualBuf();
            
            return ret;
        }

        /// <summary>
        /// Prints each scalar with printVariable and the "{0:d}" format. For each nested record, it
        /// prints a header line and then the record's own fields one level deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShenBingID]", "{0:d}", iShenBingID);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBattlePos]", "{0:d}", bBattlePos);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bShow]", "{0:d}", bShow);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightingPower]", "{0:d}", iFightingPower);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleFightingPower]", "{0:d}", iBattleFightingPower);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAchieveAttr]", true);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }
		        
		        // A negative indent is passed down unchanged rather than incremented. So -1 stays
		        // -1 at every nested level, while 0 becomes 1 for the nested fields and 2 for
		        // their children.
		        if (0 > indent)
		        {
		            ret = stAchieveAttr.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
		            ret = stAchieveAttr.visualize(ref destBuf, indent+1, separator);
		        }
		                                                
		        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		        {
		            return ret;
		        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWashAttr]", true);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }
		        
		        if (0 > indent)
		        {
		            ret = stWashAttr.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
		            ret = stWashAttr.visualize(ref destBuf, indent+1, separator);
		        }
		                                                
		        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		        {
		            return ret;
		        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBreedAttr]", true);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }
		        
		        if (0 > indent)
		        {
		            ret = stBreedAttr.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
		            ret = stBreedAttr.visualize(ref destBuf, indent+1, separator);
		        }
		                                                
		        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		        {
		            return ret;
		        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWakeAttr]", true);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }
		        
		        if (0 > indent)
		        {
		            ret = stWakeAttr.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
		            ret = stWakeAttr.visualize(ref destBuf, indent+1, separator);
		        }
		                                                
		        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		        {
		            return ret;
		        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWashTimes]", "{0:d}", iWashTimes);
	        if( ret != TdrError.ErrorType.TDR_NO_ERROR )
	        {
		        return ret;
	        }
            
            return ret;
        }
        
        /// <summary>
        /// Checks the array length and wraps it, but the buffer overload it calls returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO. As a result, sizeInfo is not assigned.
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

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so this record type offers
        /// no size prefix.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
		/// <summary>
		/// pack, unpack, load and visualize handle these fields in this order. bBattlePos and bShow
		/// are single unsigned bytes (0 to 255), and each Int32 field is four bytes in the buffer.
		/// </summary>
		public Int32 iShenBingID;
		public byte bBattlePos;
		public byte bShow;
		public Int32 iFightingPower;
		public Int32 iBattleFightingPower;
		public CSShenBingAchieveAttr stAchieveAttr;
		public CSShenBingWashAttr stWashAttr;
		public CSShenBingBreedAttr stBreedAttr;
		public CSShenBingWakeAttr stWakeAttr;
		public Int32 iWashTimes;
    }
}
