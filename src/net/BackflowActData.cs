/*
 * Holds nested activity records plus a start time, outflow days, two levels and a seal status, and
 * moves them between objects and TDR buffers. The constructor pre-allocates every nested object,
 * and the other methods call into them without null checks, except that visualize skips null array
 * entries. Fields travel in a fixed order: a count byte, the array entries, three fixed
 * substructures, four substructures gated on cutVer 14, then five scalars. unpack reads bActCnt
 * array entries, while load always reads all 6, so the two readers expect different streams.
 */
namespace net
{
	using System;
	using tsf4g_tdr_csharp;

	public class BackflowActData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
        /// <summary>
        /// Creates all 6 array entries and all seven substructures up front, because pack, unpack
        /// and load dereference them directly. construct() does not create them.
        /// </summary>
        public BackflowActData()
        {
          astActList = new BackflowActAttr[6]; 
		  for( int i=0; i<6; i++ )
		  {
                 astActList[i] = new BackflowActAttr();
		  }
          stLevelAct = new BackflowLevelActData(); 
          stAwardAct = new BackflowAwardActData(); 
          stSaleAct = new BackflowSaleActData(); 
          stActiveAwardAct = new BackflowActiveAwardActData(); 
          stDailyAwardAct = new BackflowDailyAwardActData(); 
          stRechargeAct = new BackflowRechargeActData(); 
          stNewServerAct = new BackflowNewServerActData(); 
		}

 		/// <summary>
 		/// Each VERSION_ constant is the lowest cutVer at which its substructure is on the wire.
 		/// With CURRVERSION also 14, only the newest layout includes all four.
 		/// </summary>
 		public static readonly uint BASEVERSION = 1;
 		public static readonly uint CURRVERSION = 14;
 		public static readonly uint VERSION_stActiveAwardAct = 14;
 		public static readonly uint VERSION_stDailyAwardAct = 14;
 		public static readonly uint VERSION_stRechargeAct = 14;
 		public static readonly uint VERSION_stNewServerAct = 14;

		/// <summary>
		/// bActCnt is the number of astActList entries that pack and unpack process; it must not
		/// exceed 6, or those methods return TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public byte bActCnt;
		/// <summary>
		/// Sized 6 by the constructor; entries at or beyond bActCnt are ignored by pack and unpack
		/// but still read by load.
		/// </summary>
		public BackflowActAttr[] astActList;
		public BackflowLevelActData stLevelAct;
		public BackflowAwardActData stAwardAct;
		public BackflowSaleActData stSaleAct;
		public BackflowActiveAwardActData stActiveAwardAct;
		public BackflowDailyAwardActData stDailyAwardAct;
		public BackflowRechargeActData stRechargeAct;
		public BackflowNewServerActData stNewServerAct;
		public uint dwStartTime;
		public int iOutflowDays;
		public int iOriginLevel;
		public int iSealLevel;
		public byte bSealStatus;

		/// <summary>
		/// Returns success without resetting any field or nested object. unpack and load call the
		/// nested construct() to stand in for substructures that are absent at a lower cutVer.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		
		/// <summary>
		/// Checks the array and size before writing. buffer and usedSize change only when the whole
		/// structure packs successfully, so a partial write is never reported back to the caller.
		/// </summary>
		public TdrError.ErrorType pack(
            ref    byte[] buffer, 
            int    size, 
            ref    int usedSize, 
            uint   cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
		}

		public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Normalization maps 0 or anything above 14 to 14. For example, cutVer 0 becomes 14,
			// and every substructure is written. cutVer 13 stays 13, so the four version-14
			// substructures are left out.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count byte is written before it is range-checked, so when the checks below fail
			// it is already in destBuf.
			iRet = destBuf.writeUInt8((byte)(this.bActCnt));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            // With bActCnt 7, the method returns TDR_ERR_REFER_SURPASS_COUNT here, and no entries
            // are written.
            if ( 6 < this.bActCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Unlike unpack, pack never grows the array. A caller that replaced astActList with a
            // shorter array than bActCnt gets TDR_ERR_VAR_ARRAY_CONFLICT.
            if (this.astActList.Length < this.bActCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the first bActCnt entries are written. For example, with bActCnt 2, entries 2
            // to 5 are skipped even though they exist.
            for (int i = 0; i < this.bActCnt;++i )
            {
	           iRet = this.astActList[i].pack( ref destBuf, cutVer );
		       if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		       {
                   return iRet;
		       }
            }

			// These three substructures are written at every cutVer, and each receives the already
			// normalized cutVer.
			iRet = this.stLevelAct.pack( ref destBuf, cutVer );
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    {
                return iRet;
		    }

			iRet = this.stAwardAct.pack( ref destBuf, cutVer );
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    {
                return iRet;
		    }

			iRet = this.stSaleAct.pack( ref destBuf, cutVer );
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    {
                return iRet;
		    }

			// Each gated substructure is written only when cutVer reaches its version constant.
			// The order of these four blocks must match unpack and load.
			if( VERSION_stActiveAwardAct <= cutVer )
			{
				iRet = this.stActiveAwardAct.pack( ref destBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
                	return iRet;
		    	}

			}

			if( VERSION_stDailyAwardAct <= cutVer )
			{
				iRet = this.stDailyAwardAct.pack( ref destBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
                	return iRet;
		    	}

			}

			if( VERSION_stRechargeAct <= cutVer )
			{
				iRet = this.stRechargeAct.pack( ref destBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
                	return iRet;
		    	}

			}

			if( VERSION_stNewServerAct <= cutVer )
			{
				iRet = this.stNewServerAct.pack( ref destBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
                	return iRet;
		    	}

			}

			// The five trailing scalars always come last, after any gated substructures: a 4-byte
			// unsigned start time, three 4-byte signed integers and one byte.
			iRet = destBuf.writeUInt32((UInt32)(this.dwStartTime));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = destBuf.writeInt32((Int32)(this.iOutflowDays));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = destBuf.writeInt32((Int32)(this.iOriginLevel));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = destBuf.writeInt32((Int32)(this.iSealLevel));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = destBuf.writeUInt8((byte)(this.bSealStatus));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// usedSize is reported even when the inner unpack fails, giving the bytes consumed up to
		/// the failure point.
		/// </summary>
		public TdrError.ErrorType unpack(
            ref    byte[] buffer, 
            int    size, 
            ref    int usedSize, 
            uint   cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
        
		public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Uses the same cutVer normalization as pack, so a stream packed at cutVer 13 must be
			// unpacked with cutVer 13 to line up.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bActCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            // The count read from the stream is range-checked before any entry is read. A byte
            // above 6 aborts with TDR_ERR_REFER_SURPASS_COUNT.
            if ( 6 < this.bActCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Regrows the array to exactly bActCnt fresh entries only if a shorter array was
            // assigned. With the constructor's 6-slot array this branch is not taken.
            if (this.astActList.Length < this.bActCnt)
            {
                this.astActList = new BackflowActAttr[this.bActCnt];
                for (int i = 0; i < this.bActCnt; ++i)
                {
                    this.astActList[i] = new BackflowActAttr();
                }
            }

            // Existing entries are reused and overwritten in place; entries beyond bActCnt keep
            // whatever values they held before.
            for (int i = 0; i < this.bActCnt;++i )
            {
	           iRet = this.astActList[i].unpack( ref srcBuf, cutVer );
		       if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		       {
                   return iRet;
		       }
            }

			iRet = this.stLevelAct.unpack( ref srcBuf, cutVer );
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    {
                return iRet;
		    }

			iRet = this.stAwardAct.unpack( ref srcBuf, cutVer );
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    {
                return iRet;
		    }

			iRet = this.stSaleAct.unpack( ref srcBuf, cutVer );
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    {
                return iRet;
		    }

			// When cutVer is below 14, no bytes are consumed for this substructure. construct() is
			// called instead, which leaves its current contents in place.
			if( VERSION_stActiveAwardAct <= cutVer )
			{
				iRet = this.stActiveAwardAct.unpack( ref srcBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}
			else
			{
				iRet = this.stActiveAwardAct.construct();
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}

			if( VERSION_stDailyAwardAct <= cutVer )
			{
				iRet = this.stDailyAwardAct.unpack( ref srcBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}
			else
			{
				iRet = this.stDailyAwardAct.construct();
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}

			if( VERSION_stRechargeAct <= cutVer )
			{
				iRet = this.stRechargeAct.unpack( ref srcBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}
			else
			{
				iRet = this.stRechargeAct.construct();
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}

			if( VERSION_stNewServerAct <= cutVer )
			{
				iRet = this.stNewServerAct.unpack( ref srcBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}
			else
			{
				iRet = this.stNewServerAct.construct();
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}

			// The trailing scalars are read in the same order pack writes them.
			iRet = srcBuf.readUInt32(ref this.dwStartTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iOutflowDays);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iOriginLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iSealLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref this.bSealStatus);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			return iRet;
		}
        

		public TdrError.ErrorType load(
            ref byte[] buffer, 
            int        size, 
            ref int    usedSize, 
            uint       cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
        
		/// <summary>
		/// Follows unpack's sequence, but turns off endian handling first and reads the array
		/// differently.
		/// </summary>
		public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Endian handling is disabled on the caller's buffer before the first read, and nested
			// load calls receive the same buffer.
			srcBuf.disableEndian();

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// bActCnt is read here but neither range-checked nor used to size the array reads
			// below.
			iRet = srcBuf.readUInt8(ref this.bActCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            // Guarantees at least 6 entries, so the fixed loop below never indexes past the array.
            if (this.astActList.Length < 6 )
            {
                this.astActList = new BackflowActAttr[6];
                for (int i = 0; i < 6; ++i)
                {
                    this.astActList[i] = new BackflowActAttr();
                }
            }

            // Always reads all 6 entries whatever bActCnt says, so this layout has a fixed-size
            // array section, unlike the bActCnt-sized section of unpack.
            for (int i = 0; i < 6;++i )
            {
	           iRet = this.astActList[i].load( ref srcBuf, cutVer );
		       if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		       {
                   return iRet;
		       }
            }

			iRet = this.stLevelAct.load( ref srcBuf, cutVer );
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    {
                return iRet;
		    }

			iRet = this.stAwardAct.load( ref srcBuf, cutVer );
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    {
                return iRet;
		    }

			iRet = this.stSaleAct.load( ref srcBuf, cutVer );
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    {
                return iRet;
		    }

			// Gated substructures follow the same cutVer rule as unpack: read when cutVer is at
			// least 14, otherwise construct() is called.
			if( VERSION_stActiveAwardAct <= cutVer )
			{
				iRet = this.stActiveAwardAct.load( ref srcBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}
			else
			{
				iRet = this.stActiveAwardAct.construct();
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}

			if( VERSION_stDailyAwardAct <= cutVer )
			{
				iRet = this.stDailyAwardAct.load( ref srcBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}
			else
			{
				iRet = this.stDailyAwardAct.construct();
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}

			if( VERSION_stRechargeAct <= cutVer )
			{
				iRet = this.stRechargeAct.load( ref srcBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}
			else
			{
				iRet = this.stRechargeAct.construct();
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}

			if( VERSION_stNewServerAct <= cutVer )
			{
				iRet = this.stNewServerAct.load( ref srcBuf, cutVer );
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}
			else
			{
				iRet = this.stNewServerAct.construct();
		    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    	{
            	    return iRet;
		    	}

			}

			iRet = srcBuf.readUInt32(ref this.dwStartTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iOutflowDays);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iOriginLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iSealLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref this.bSealStatus);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf and returns its text through buffer, even when an error code
		/// is returned, so the text may be partial.
		/// </summary>
		public TdrError.ErrorType visualize(
            ref string buffer, 
            int    indent, 
            char   separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return iRet;
		}
		
        
		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int    indent, 
			char   separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Numeric fields print in decimal here, so a bSealStatus of 10 prints as 10, not 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActCnt]", "{0:d}", this.bActCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			// The count is printed before this check, so with bActCnt above 6 the output ends
			// after the count line and an error is returned.
			if(6 < this.bActCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<this.bActCnt; ++i)
			{
				// Null entries are skipped without output, and the index of later entries still
				// uses their array position.
				if( null == this.astActList[i] )
				{
					continue;
				}
				
                // Prints an indexed header for each entry before its nested fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astActList]", i, true);
    			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    			{
                    return iRet;
    			}
				
				// A negative indent is passed unchanged to nested structures, while zero or more
				// is increased by one per nesting level. For example, indent 0 prints astActList
				// fields at indent 1.
				if( 0 > indent )
				{
					iRet = this.astActList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astActList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{                    
                    return iRet;
				}
			}

            // Each substructure gets a header line, then its own fields one indent level deeper.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLevelAct]", true);
    		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    		{
                return iRet;
    		}
			
			if( 0 > indent )
			{
				iRet = this.stLevelAct.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stLevelAct.visualize(ref destBuf, indent + 1, separator);
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{                    
                return iRet;
			}

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAwardAct]", true);
    		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    		{
                return iRet;
    		}
			
			if( 0 > indent )
			{
				iRet = this.stAwardAct.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stAwardAct.visualize(ref destBuf, indent + 1, separator);
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{                    
                return iRet;
			}

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSaleAct]", true);
    		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    		{
                return iRet;
    		}
			
			if( 0 > indent )
			{
				iRet = this.stSaleAct.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stSaleAct.visualize(ref destBuf, indent + 1, separator);
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{                    
                return iRet;
			}

            // The version-14 substructures are always printed, whatever cutVer the data was read
            // with.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stActiveAwardAct]", true);
    		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    		{
                return iRet;
    		}
			
			if( 0 > indent )
			{
				iRet = this.stActiveAwardAct.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stActiveAwardAct.visualize(ref destBuf, indent + 1, separator);
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{                    
                return iRet;
			}

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDailyAwardAct]", true);
    		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    		{
                return iRet;
    		}
			
			if( 0 > indent )
			{
				iRet = this.stDailyAwardAct.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stDailyAwardAct.visualize(ref destBuf, indent + 1, separator);
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{                    
                return iRet;
			}

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRechargeAct]", true);
    		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    		{
                return iRet;
    		}
			
			if( 0 > indent )
			{
				iRet = this.stRechargeAct.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stRechargeAct.visualize(ref destBuf, indent + 1, separator);
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{                    
                return iRet;
			}

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNewServerAct]", true);
    		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    		{
                return iRet;
    		}
			
			if( 0 > indent )
			{
				iRet = this.stNewServerAct.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stNewServerAct.visualize(ref destBuf, indent + 1, separator);
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{                    
                return iRet;
			}

            // The scalars are printed last, in wire order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartTime]", "{0:d}", this.dwStartTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOutflowDays]", "{0:d}", this.iOutflowDays);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOriginLevel]", "{0:d}", this.iOriginLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSealLevel]", "{0:d}", this.iSealLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSealStatus]", "{0:d}", this.bSealStatus);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(
            byte[] buffer, 
            int size, 
            ref uint sizeInfo)
        {
            // Checks only emptiness and size before building the read buffer; the result always
            // comes from the overload below.
            if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(destBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            // No size field is defined for this type, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

	}
	
    
} // namespace net
