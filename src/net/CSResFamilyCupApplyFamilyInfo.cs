/*
 * Carries one page of family-cup applicants: a page index, a count, and up to 10
 * FamilyCupApplyFamilyInfoForClient entries, in the TDR buffer format. pack and unpack write or
 * read the two 16-bit header fields, check that the count is between 0 and 10, then delegate each
 * of the first nFamilyCount entries to that entry's own pack or unpack on the same buffer. load
 * instead reads all 10 entry slots in fixed form, whatever the count says. visualize prints the
 * header and then each counted entry, one indent level deeper. The constructor preallocates all 10
 * entries, so callers can fill them without allocating.
 */
using System;

namespace net
{
    public class CSResFamilyCupApplyFamilyInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
    	public CSResFamilyCupApplyFamilyInfo() {
    							// All 10 slots are filled with fresh objects, so pack, load and
    							// visualize can index any slot below 10 without a null entry from
    							// construction.
    							astFamilyCupApplyFamilyInfoForClient = new FamilyCupApplyFamilyInfoForClient[10];
    						for (int i =0; i < 10; ++i) {
    							astFamilyCupApplyFamilyInfoForClient[i] = new FamilyCupApplyFamilyInfoForClient();
    						}
    					}

    	public static readonly uint BASEVERSION = 1;
    	public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// nPageIndex is passed through as-is. nFamilyCount decides how many array entries pack,
        /// unpack and visualize touch.
        /// </summary>
        public short nPageIndex;
            public short nFamilyCount;
    					/// <summary>
    					/// The array may hold more entries than nFamilyCount. Slots past the count
    					/// are neither packed nor unpacked.
    					/// </summary>
    					public FamilyCupApplyFamilyInfoForClient[] astFamilyCupApplyFamilyInfoForClient;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
    		return iRet;
        }


        /// <summary>
        /// Rejects a null or empty array, or a size beyond its length. The caller's array and
        /// usedSize change only if every field and entry packed without error.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and the same normalized
    		// value is passed down to every entry's pack.
    		if ( cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
    		{
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

            // Both header fields are written before the count is validated, so a rejected count
            // leaves 4 bytes already in the write buffer.
            iRet = destBuf.writeInt16((Int16)(this.nPageIndex));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

            iRet = destBuf.writeInt16((Int16)(this.nFamilyCount));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

    	    // The count must be between 0 and 10. For example, -1 gives TDR_ERR_MINUS_REFER_VALUE,
    	    // 11 gives TDR_ERR_REFER_SURPASS_COUNT, and 0 packs only the 4 header bytes.
    	    if(0 > this.nFamilyCount)
    	    {
    	        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    	    }
    		if( 10 < this.nFamilyCount )
    		{
    			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    		}
    		
            // A count within range can still exceed an array the caller has replaced with a
            // shorter one; that case returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past
            // the end.
            if (this.astFamilyCupApplyFamilyInfoForClient.Length < this.nFamilyCount)
            {
    		    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
    		}
            // Entries are written back to back in index order. The first entry that fails stops
            // packing and its error is returned.
            for(int i = 0; i < this.nFamilyCount; ++i)
    	    {
                iRet = astFamilyCupApplyFamilyInfoForClient[i].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		    {
                    return iRet;
    		    }
            }

            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // usedSize is set from the read buffer whether or not unpacking succeeded.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		if ( cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
    		{
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

            iRet = srcBuf.readInt16(ref this.nPageIndex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

            iRet = srcBuf.readInt16(ref this.nFamilyCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

    	    // The count read from the wire is range-checked before it sizes any array or loop, so
    	    // a negative or oversized value never reaches the allocation below.
    	    if(0 > this.nFamilyCount)
    	    {
    	        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    	    }
    		if( 10 < this.nFamilyCount )
    		{
    			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    		}
    		
            // The array is replaced only when it is shorter than the count, for example after a
            // caller has swapped in a smaller one. The count is already known to be 0 to 10, so
            // the UInt16 cast keeps its value.
            if (this.astFamilyCupApplyFamilyInfoForClient.Length < this.nFamilyCount)
            {
                this.astFamilyCupApplyFamilyInfoForClient = new FamilyCupApplyFamilyInfoForClient[(UInt16)this.nFamilyCount];
    			for (int i =0; i < this.nFamilyCount; ++i) {
    				this.astFamilyCupApplyFamilyInfoForClient[i] = new FamilyCupApplyFamilyInfoForClient();
    			}
            }
            // Only the first nFamilyCount slots are overwritten. With a count of 2, slots 2 to 9
            // keep whatever they held before this call.
            for(int i = 0; i < this.nFamilyCount; ++i)
    	    {
                iRet = astFamilyCupApplyFamilyInfoForClient[i].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		    {
                    return iRet;
    		    }
            }

            return iRet;
        }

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

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            
            // load then reads nFamilyCount but does not range-check it, because the loop below
            // does not depend on it.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt16(ref this.nPageIndex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref this.nFamilyCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Grows the array to 10 only when it is shorter, keeping the existing entry objects
            // otherwise.
            if (astFamilyCupApplyFamilyInfoForClient.Length < 10)
            {
                astFamilyCupApplyFamilyInfoForClient = new FamilyCupApplyFamilyInfoForClient[10];
    			for (int i =0; i < 10; ++i) {
    				astFamilyCupApplyFamilyInfoForClient[i] = new FamilyCupApplyFamilyInfoForClient();
    			}
            }
            // All 10 entries are read in fixed form regardless of nFamilyCount. Each entry's load
            // calls disableEndian on the same buffer again.
            for(int i = 0; i < 10; ++i) {
                iRet = astFamilyCupApplyFamilyInfoForClient[i].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Write Var's Meta Info To Buffer In Readable Format
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Write Var's Meta Info To Buffer In Readable Format
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPageIndex]", "{0:d}", this.nPageIndex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

    		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nFamilyCount]", "{0:d}", this.nFamilyCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

    	    // The same 0 to 10 check as pack runs here, so an out-of-range count stops output
    	    // after the two header lines.
    	    if(0 > this.nFamilyCount)
    	    {
    	        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    	    }
    		if( 10 < this.nFamilyCount )
    		{
    			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    		}
    		
            for(int i = 0; i < nFamilyCount; ++i)
            {
                // A null slot is skipped silently, and the indices printed for later entries stay
                // unchanged.
                if (null == this.astFamilyCupApplyFamilyInfoForClient[i])
    			{
    			    continue;
    			}
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilyCupApplyFamilyInfoForClient]", i, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		    {
                    return iRet;
    		    }

                // A negative indent is passed through unchanged, while a zero or positive indent
                // goes one level deeper for nested entries. For example, indent 2 prints entries
                // at 3.
                if(0 > indent)
                {
                    iRet = this.astFamilyCupApplyFamilyInfoForClient[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astFamilyCupApplyFamilyInfoForClient[i].visualize(ref destBuf, indent + 1, separator);
                }
                
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		    {
                    return iRet;
    		    }
            }

            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }


        /// <summary>
        /// There is no size field, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is
        /// left untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

}
