/*
 * Serializes one condition record: bActType as an unsigned byte, iSeq as an Int16,
 * iGoldZhaomuTimes as an Int32, and then a nested AssistantActCombinationData followed by a nested
 * AssistantActAwardItemData. pack, unpack and load each handle the three scalars directly and hand
 * the same buffer and clamped cutVer to the nested objects, so the nested layouts follow the
 * scalars in the stream. load also calls disableEndian and sends the nested objects down their
 * fixed-size load paths, which read all slots. visualize prints the scalars and then each nested
 * object under its own header.
 */
using System;


namespace net
{
    [Serializable]


    public class AssistantActConditionNode: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Creates both nested objects up front, because every pack, unpack, load and visualize
        /// call uses them without a null check.
        /// </summary>
        public AssistantActConditionNode()
        {
            stCombinationData = new AssistantActCombinationData();

            stAwardItemData = new AssistantActAwardItemData();
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Packed as a single unsigned byte.
        /// </summary>
        public byte bActType ;           //number
        public Int16 iSeq ;           //number
        public Int32 iGoldZhaomuTimes ;           //number
        /// <summary>
        /// Filled in place by unpack and load, so arrays held inside it may be reused rather than
        /// replaced.
        /// </summary>
        public AssistantActCombinationData stCombinationData ;        //struct 
        public AssistantActAwardItemData stAwardItemData ;        //struct 
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size past its end. buffer and usedSize are replaced
        /// only when the whole record, nested parts included, packs without error.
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

            // cutVer is clamped here, and the nested pack calls receive the clamped value.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            {

                // The scalars go out as one byte, then an Int16, then an Int32, so the nested data
                // begins after these seven bytes at the usual widths of these types.
                iRet = destBuf.writeUInt8(bActType);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	

	        }
	
            {

                iRet = destBuf.writeInt16(iSeq);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	

	        }
	
            {

                iRet = destBuf.writeInt32(iGoldZhaomuTimes);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	

	        }
	
            {
                // The combination block comes before the award block. unpack and load read them in
                // the same order, and changing the order on any one side breaks the other two.
                iRet = stCombinationData.pack (ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	
	
	        }
	
            {
                iRet = stAwardItemData.pack (ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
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
            // usedSize is set even when unpack fails, so it reflects how far reading got.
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
                // Each field is assigned as soon as it is read, so a failure partway leaves
                // earlier fields, and any partly unpacked nested object, holding new values.
                iRet = srcBuf.readUInt8(ref bActType);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	
	        }
               
            {
                iRet = srcBuf.readInt16(ref iSeq);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	
	        }
               
            {
                iRet = srcBuf.readInt32(ref iGoldZhaomuTimes);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	
	        }
               
            {
                // The nested unpack expects the length-prefixed name and rejects a combination
                // count above 6; the award unpack that follows rejects a count above 5.
                iRet = stCombinationData.unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	
	        }
               
            {
                iRet = stAwardItemData.unpack(ref srcBuf, cutVer);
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
            // disableEndian is applied to srcBuf before the scalars are read, and the nested load
            // calls apply it again to the same buffer.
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
                iRet = srcBuf.readUInt8(ref bActType);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	

	        }
	        {
                iRet = srcBuf.readInt16(ref iSeq);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	

	        }
	        {
                iRet = srcBuf.readInt32(ref iGoldZhaomuTimes);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	

	        }
	        {
                // The nested loads read fixed sizes: a 48-byte name, the count and all six
                // combination slots, then the award count and all five award slots.
                iRet = stCombinationData.load (ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	

	        }
	        {
                iRet = stAwardItemData.load (ref srcBuf, cutVer);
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

            // The text is returned even when visualize fails, so it can be partial.
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //unsigned char
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActType]", "{0:d}", bActType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //Int16
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeq]", "{0:d}", iSeq);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //Int32
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoldZhaomuTimes]", "{0:d}", iGoldZhaomuTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //struct 
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCombinationData]", true);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
            // A negative indent is passed down unchanged; otherwise the nested fields print one
            // level deeper, under the header line written just before.
            if (0 > indent)
            {
                iRet = stCombinationData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stCombinationData.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            //struct 
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAwardItemData]", true);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
            // The same indent rule applies to the award block, which prints only after the
            // combination block has succeeded.
            if (0 > indent)
            {
                iRet = stAwardItemData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stAwardItemData.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
