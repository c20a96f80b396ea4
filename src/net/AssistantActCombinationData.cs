/*
 * Serializes a named group of up to six AssistantActCombinationNode entries: a zero-terminated
 * name held in a 48-byte field, an Int16 count iCnt, and then the counted nodes. In the pack and
 * unpack form, the name travels with a UInt32 length prefix. pack reserves that prefix first and
 * fills it in once the string is written, and unpack uses it to size and verify the name. load
 * instead reads a fixed 48-byte name and all six nodes regardless of iCnt. visualize prints the
 * name, the count and each counted node one level deeper, and the byte[] overloads wrap a caller's
 * array before delegating.
 */
using System;


namespace net
{
    [Serializable]


    public class AssistantActCombinationData: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the 48-byte name field and six fresh nodes, so pack and load can use any slot
        /// below six without a null check.
        /// </summary>
        public AssistantActCombinationData()
        {
            szComtinationName = new byte[(int)(LENGTH_szComtinationName)];

            astCombinationData = new AssistantActCombinationNode[6];
            for (int i = 0; i < 6; i++)
            {
                astCombinationData[i] = new AssistantActCombinationNode();
            }
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Capacity of the name including its terminator, so the longest name pack accepts is 47
        /// bytes.
        /// </summary>
        public static readonly UInt32 LENGTH_szComtinationName = 48;
        /// <summary>
        /// Zero-terminated bytes; only the part before the first zero is packed, followed by one
        /// zero byte.
        /// </summary>
        public byte[] szComtinationName ;           //cstring
        /// <summary>
        /// Used length of astCombinationData; pack, unpack and visualize accept only 0 through 6.
        /// </summary>
        public Int16 iCnt ;           //number
        public AssistantActCombinationNode[] astCombinationData ;         //count 6
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size past its end, before writing. buffer and
        /// usedSize are replaced only when packing succeeds.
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

            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and this clamped value is
            // what every nested node receives.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // oldUsedSize marks where the UInt32 length prefix goes. Four bytes are reserved now
            // and filled in later, once the string length is known.
            int oldUsedSize = destBuf.getUsedSize();
            // reserve for count
            iRet = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            // curUsedSize is the offset just after the reserved prefix, and the name length is
            // measured from here.
            int curUsedSize = destBuf.getUsedSize();
            {

	            // cstrlen counts the bytes before the first zero. A result of 48 or more is
	            // rejected because the 48-byte field would have no room left for the terminator.
	            int szComtinationNameSize = TdrTypeUtil.cstrlen(szComtinationName);
	
	            if (szComtinationNameSize >= LENGTH_szComtinationName)
	            {
	                return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	            }
	
	            iRet = destBuf.writeCString(szComtinationName, szComtinationNameSize);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	            // The terminator is written separately because writeCString was given only the
	            // length without it.
	            iRet = destBuf.writeUInt8(0);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	        }
	        // For the name abc, cstrlen is 3, so three bytes plus the zero are written and
	        // naturalStructSize is 4. That value is stored in the reserved slot at oldUsedSize,
	        // ahead of the string.
	        UInt32 naturalStructSize = (UInt32)(destBuf.getUsedSize() - curUsedSize);
	        iRet = destBuf.writeUInt32(naturalStructSize, oldUsedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            {
                // As in the award list, the count goes into destBuf before its range checks, so a
                // rejected count is already written when the error returns.
                iRet = destBuf.writeInt16(iCnt);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }

                if (0 > iCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
	
	            if (6 < iCnt)
	            {
	                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	            }
	
	   
	            // Catches an array shorter than iCnt, for example a count of 5 against an array of
	            // length 4.
	            if (astCombinationData.Length < iCnt)
	            {
	                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
	            }
	            
	            // Only the first iCnt nodes are packed, each with the clamped cutVer.
	            for (int i = 0; i < iCnt; ++i)
	            {
	                iRet = astCombinationData[i].pack (ref destBuf, cutVer);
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

//count variable
            UInt32 unpackCount = 0 ;
            // read count
            iRet = srcBuf.readUInt32(ref unpackCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The prefix must not promise more bytes than remain in srcBuf, so a truncated stream
            // fails before any name byte is read.
            if ((UInt32)srcBuf.getLeftSize() < unpackCount)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // A prefix longer than the current array grows it to exactly the prefix length, as
            // long as that is 48 or less; anything above 48 is rejected. A shorter prefix reuses
            // the existing array.
            if (unpackCount > szComtinationName.GetLength(0))
            {
                if (unpackCount <= LENGTH_szComtinationName)
                {
                    szComtinationName = new byte[unpackCount];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
           }

            // A prefix of 0 is rejected because even an empty name carries its terminator, which
            // gives a minimum of 1.
            if(1 > unpackCount)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }

            iRet = srcBuf.readCString(ref szComtinationName, (int)unpackCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

            // The last byte read must be the terminator. With the abc example, the prefix is 4 and
            // byte 3 must be zero.
            if (szComtinationName[unpackCount - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The first zero must also be the last byte read. A prefix of 4 carrying the bytes a,
            // 0, b, 0 gives cstrlen 1, so the result is 2, which does not match 4, and the name is
            // rejected.
            int szComtinationNameCStrLen = TdrTypeUtil.cstrlen(szComtinationName) + 1;
            if ((Int32)unpackCount != szComtinationNameCStrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
               
       
	        // iCnt is stored before its range check, so after an error it holds the rejected
	        // value.
	        iRet = srcBuf.readInt16(ref iCnt);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

            if (0 > iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
	
	        if (6 < iCnt)
	        {
	            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

            // A shorter array is replaced with exactly iCnt fresh nodes. A longer one is reused,
            // and slots past iCnt keep their earlier contents.
            if (astCombinationData.Length < iCnt)
            {
                astCombinationData = new AssistantActCombinationNode[(int)(iCnt)];
                    for (int i = 0; i < iCnt; i++)
                    {
                        astCombinationData[i] = new AssistantActCombinationNode();
                    }
            }
	        // Each counted node reads from the same srcBuf in turn, so the nodes must come in the
	        // same order pack wrote them.
	        for (int i = 0; i < iCnt; ++i)
	        {
                iRet = astCombinationData[i].unpack(ref srcBuf, cutVer);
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
            // disableEndian is called on srcBuf first, and this path uses a fixed layout with no
            // length prefix.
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
	        // The name is always read as a fixed 48-byte block, so the array is grown to the full
	        // 48 bytes when it is shorter.
	        int szComtinationNameCStrLen = 48;
	
	                if (szComtinationName.GetLength(0) < szComtinationNameCStrLen)
	                {
	                    szComtinationName = new byte[LENGTH_szComtinationName];
	                }
	
	            iRet = srcBuf.readCString(ref szComtinationName, szComtinationNameCStrLen);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	
	        }

            {
                // iCnt is read but does not bound the loop below. All six node slots are loaded,
                // and the array is first grown to six fresh nodes when it is shorter.
                iRet = srcBuf.readInt16(ref iCnt);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	   
	            if (astCombinationData.Length < 6)
	            {
                    astCombinationData = new AssistantActCombinationNode[6];
                    for (int i = 0; i < 6; i++)
                    {
                        astCombinationData[i] = new AssistantActCombinationNode();
                    }
	            }
	            
	            for (int i = 0; i < 6; ++i)
	            {
	                iRet = astCombinationData[i].load (ref srcBuf, cutVer);
	                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	                {
	                    return iRet;
	                }
	            }
            }


            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text is returned even when visualize fails, so it can be partial.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	        //byte[]
	        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szComtinationName]", szComtinationName);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A count outside 0 to 6 stops the dump after the count line has already been printed.
            if (0 > iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
	
            if (6 < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

	        // Null slots are skipped silently. Each other counted node gets an index header and is
	        // printed one level deeper, or at the same negative indent when indent is below zero.
	        for (int i = 0; i < iCnt; i++)
	        {
	            //struct 
	            if ( null == astCombinationData[i])
	            {
	                continue;
	            }
	            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCombinationData]", i, true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	            if (0 > indent)
	            {
	                iRet = astCombinationData[i].visualize(ref destBuf, indent, separator);
	            }
	            else
	            {
                    iRet = astCombinationData[i].visualize(ref destBuf, indent + 1, separator);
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
