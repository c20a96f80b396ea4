/*
 * Serializes a reward list of up to five AssistantActAwardItemNode entries, whose used length is
 * iItemTypeCnt. The byte[] overloads of pack, unpack and load check the caller's array, wrap it in
 * a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads. Those overloads share one
 * version clamp and then walk the node array, passing the clamped cutVer and the same buffer down
 * to each node. pack and unpack carry only the counted entries, while load reads the count and
 * then all five slots. visualize prints the count and then each counted node one indent level
 * deeper.
 */
using System;


namespace net
{
    [Serializable]


    public class AssistantActAwardItemData: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all five slots with fresh nodes, so pack and load can use any index below five
        /// without meeting a null entry.
        /// </summary>
        public AssistantActAwardItemData()
        {
            astAwardItemInfo = new AssistantActAwardItemNode[5];
            for (int i = 0; i < 5; i++)
            {
                astAwardItemInfo[i] = new AssistantActAwardItemNode();
            }
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Number of leading entries of astAwardItemInfo that pack, unpack and visualize treat as
        /// used; they accept only 0 through 5.
        /// </summary>
        public Int16 iItemTypeCnt ;           //number
        public AssistantActAwardItemNode[] astAwardItemInfo ;         //count 5
        /// <summary>
        /// Does no work and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written. buffer and usedSize are replaced only when packing succeeds, so after a failure
        /// the caller's usedSize is unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }


            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, means the current version; with both
            // constants at 1, any incoming cutVer ends up as 1 here.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            {
                // The count is written before it is range-checked, so when a check below fails,
                // the count is already in destBuf.
                iRet = destBuf.writeInt16(iItemTypeCnt);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }

                if (0 > iItemTypeCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
	
	            if (5 < iItemTypeCnt)
	            {
	                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	            }
	
	   
	            // Catches an array shorter than the count, for example a count of 4 against an
	            // array of length 3.
	            if (astAwardItemInfo.Length < iItemTypeCnt)
	            {
	                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
	            }
	            
	            // Only the first iItemTypeCnt nodes are written, each with the same cutVer; a
	            // count of 2 writes the count followed by two nodes, and slots 2 to 4 are skipped.
	            for (int i = 0; i < iItemTypeCnt; ++i)
	            {
	                iRet = astAwardItemInfo[i].pack (ref destBuf, cutVer);
	                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	                {
	                    return iRet;
	                }
	            }
            }

            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it shows how far reading got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	        if (0 == cutVer || cutVer > CURRVERSION)
	        {
	            cutVer = CURRVERSION;
	        }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            } 

            {
                // iItemTypeCnt is overwritten before validation, so after a range error the field
                // holds the rejected value.
                iRet = srcBuf.readInt16(ref iItemTypeCnt);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }

                if (0 > iItemTypeCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
            }
	
	        if (5 < iItemTypeCnt)
	        {
	            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

            // A shorter array is replaced by one of exactly iItemTypeCnt fresh nodes. An array
            // that is long enough is reused as it is, and entries past the count keep whatever
            // they held before.
            if (astAwardItemInfo.Length < iItemTypeCnt)
            {
                astAwardItemInfo = new AssistantActAwardItemNode[(int)(iItemTypeCnt)];
                    for (int i = 0; i < iItemTypeCnt; i++)
                    {
                        astAwardItemInfo[i] = new AssistantActAwardItemNode();
                    }
            }
	        for (int i = 0; i < iItemTypeCnt; ++i)
	        {
                iRet = astAwardItemInfo[i].unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	        }



            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();

	        return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is called on the read buffer before anything is read, and the nested
            // node loads then read from that same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	        if( 0 == cutVer || cutVer > CURRVERSION)
	        {
	            cutVer = CURRVERSION;
	        }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            } 


            {
                iRet = srcBuf.readInt16(ref iItemTypeCnt);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	   
	            // Unlike unpack, this path does not use the count to bound the loop: it always
	            // loads five slots, first growing the array to five fresh nodes when it is
	            // shorter. With two Int32 reads per node, a load consumes the Int16 count plus ten
	            // Int32 values, whatever the count says.
	            if (astAwardItemInfo.Length < 5)
	            {
                    astAwardItemInfo = new AssistantActAwardItemNode[5];
                    for (int i = 0; i < 5; i++)
                    {
                        astAwardItemInfo[i] = new AssistantActAwardItemNode();
                    }
	            }
	            
	            for (int i = 0; i < 5; ++i)
	            {
	                iRet = astAwardItemInfo[i].load (ref srcBuf, cutVer);
	                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	                {
	                    return iRet;
	                }
	            }
            }


            return iRet;
        }
        /// <summary>
        /// The text is taken from the visual buffer even when visualize stops with an error, so the
        /// returned string can be partial.
        /// </summary>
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
	        //Int16
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemTypeCnt]", "{0:d}", iItemTypeCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A count outside 0 to 5 stops the dump after the count line has already been printed.
            if (0 > iItemTypeCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
	
            if (5 < iItemTypeCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

	        // Null slots are skipped with no header. Each other counted node gets a header with
	        // its index and is printed one level deeper, except that a negative indent is passed
	        // down unchanged.
	        for (int i = 0; i < iItemTypeCnt; i++)
	        {
	            //struct 
	            if ( null == astAwardItemInfo[i])
	            {
	                continue;
	            }
	            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardItemInfo]", i, true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	            if (0 > indent)
	            {
	                iRet = astAwardItemInfo[i].visualize(ref destBuf, indent, separator);
	            }
	            else
	            {
                    iRet = astAwardItemInfo[i].visualize(ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	        }
	        return iRet;
        }
        /// <summary>
        /// Checks the array length and size, then defers to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {

	        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so neither
        /// overload ever yields a size.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
