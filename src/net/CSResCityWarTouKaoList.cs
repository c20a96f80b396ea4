/*
 * Holds a country ID and a counted list of up to 10 FamilyTouKaoInfo entries, and encodes it in
 * two layouts. pack and unpack use a variable layout: iCountryID, then iCnt, then only the first
 * iCnt entries, each handled by that entry's own pack or unpack. The count written must therefore
 * match the number of entries that follow. load reads a fixed layout of iCountryID, iCnt and then
 * ten entries through each entry's load, and does not check iCnt. The byte[] overloads validate
 * and wrap the buffer for the buffer overloads, and visualize prints the header and the first iCnt
 * entries one indent level deeper.
 */
namespace net
{
    public class CSResCityWarTouKaoList:IPackable, IUnpackable,tsf4g_csharp_interface
    {
    	public int iCountryID;
    	/// <summary>
    	/// Number of meaningful entries at the front of astTouKaoList; pack, unpack and visualize
    	/// accept only 0 through 10.
    	/// </summary>
    	public int iCnt;
    	///@crange [0,10]
    	public FamilyTouKaoInfo[] astTouKaoList;

        /// <summary>
        /// Fills all ten slots with fresh entries, so unpack and load can read into existing
        /// objects and need not allocate when the count is at most 10.
        /// </summary>
        public CSResCityWarTouKaoList()
        {
    		astTouKaoList = new FamilyTouKaoInfo[10];
    		for (int i = 0; i < 10; ++i)
            {
    			astTouKaoList[i] = new FamilyTouKaoInfo();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null ||
                buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Output is written back only when pack succeeded; on an error the caller's buffer
                // reference and usedSize are left as they were.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    		
            iRet = destBuf.writeInt32(iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		
            // iCnt is written before it is range-checked, so when it is out of range the error
            // returns with the country ID and count already in destBuf.
            iRet = destBuf.writeInt32(iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (0 > iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (10 < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Guards against astTouKaoList having been replaced by a shorter array; for example
            // iCnt 5 with a 3-element array gives TDR_ERR_VAR_ARRAY_CONFLICT and no entries are
            // packed.
            if (astTouKaoList.Length < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iCnt entries are encoded; with iCnt 0 nothing follows the count, and
            // slots past iCnt are not written at all.
            for ( int i = 0; i < iCnt; ++i)
            {
                iRet = astTouKaoList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null ||
                buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt32(ref iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		
            iRet = srcBuf.readInt32(ref iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		
            // The count comes from the buffer, so it is validated before it sizes or indexes the
            // array; -1 gives TDR_ERR_MINUS_REFER_VALUE and 11 gives TDR_ERR_REFER_SURPASS_COUNT.
            if (0 > iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (10 < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // The array only grows, and then to exactly iCnt fresh entries; a longer array is
            // kept, so slots beyond iCnt still hold whatever they held before this call.
            if (astTouKaoList.Length < iCnt)
            {
                astTouKaoList = new FamilyTouKaoInfo[iCnt];
                for (int i = 0; i < iCnt; ++i)
                {
     				astTouKaoList[i] = new FamilyTouKaoInfo();
                }
            }
            	
            for ( int i = 0; i < iCnt; ++i)
            {
                // Every entry reads on from the shared srcBuf position, so an error in entry i
                // returns with entries 0 to i-1 already overwritten.
                iRet = astTouKaoList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null ||
                buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
    		srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Unlike unpack, this count is not range-checked and does not limit the loop below; it
            // is stored as read.
            iRet = srcBuf.readInt32(ref iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Makes sure ten slots exist because the fixed layout always holds ten entries; a
            // longer array is kept and only its first ten slots are loaded.
            if (astTouKaoList.Length < 10)
            {
                astTouKaoList = new FamilyTouKaoInfo[10];
                for (int i = 0; i < 10; ++i)
                {
     				astTouKaoList[i] = new FamilyTouKaoInfo();
                }
            }
            // Loads all ten entries whatever iCnt says, so a record with iCnt 2 still consumes the
            // space of ten FamilyTouKaoInfo records.
            for ( int i = 0; i < 10; ++i)
            {
                iRet = astTouKaoList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountryID]", "{0:d}", iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		// The count is checked only after both header fields are printed, so an out-of-range
    		// iCnt still appears in the output before the error is returned.
    		if (0 > iCnt)
    		{
    		    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    		}
    		if (10 < iCnt)
    		{
    		    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    		}
    		
    		for( int i = 0; i < iCnt; ++i)
    		{
                // Null slots are skipped without any output, so the printed indices can have gaps.
                if (astTouKaoList[i] == null)
                {
                    continue;
                }
                
                // Prints the array name with index i as a heading line for the entry whose fields
                // follow.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTouKaoList]", i, true);
    				
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
    			
                
                // A negative indent is passed on unchanged, while any other indent nests the entry
                // one level deeper, for example 2 becomes 3.
                if (0 > indent)
                {
                    iRet = astTouKaoList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astTouKaoList[i].visualize(ref destBuf, indent + 1, separator);
                }
    				
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This message defines no size field, so this overload always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
