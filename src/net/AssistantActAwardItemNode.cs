/*
 * Holds one reward entry as two Int32 values, iItemNo and iItemCnt, and moves them through a TDR
 * buffer in that order. pack writes them, unpack and load read them back in the same order, and
 * visualize prints both as decimal lines at the given indent. AssistantActAwardItemData calls the
 * buffer overloads of these methods for each of its slots, passing down its own buffer and clamped
 * cutVer.
 */
using System;


namespace net
{
    [Serializable]


    public class AssistantActAwardItemNode: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both fields start at zero, and nothing is allocated.
        /// </summary>
        public AssistantActAwardItemNode()
        {
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public Int32 iItemNo ;           //number
        public Int32 iItemCnt ;           //number
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size past its end. buffer and usedSize are updated
        /// only when packing succeeds.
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

            // Uses the same clamp as the containers: a cutVer of 0 or above 1 becomes 1, so a node
            // reached through a container always runs as version 1.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            {

                // The fixed layout is iItemNo then iItemCnt, two Int32 writes. If the second write
                // fails, the first value is already in destBuf.
                iRet = destBuf.writeInt32(iItemNo);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	

	        }
	
            {

                iRet = destBuf.writeInt32(iItemCnt);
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
            // usedSize records the bytes consumed even when unpack fails partway.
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
                // Fields are filled one at a time, so a failure on iItemCnt leaves iItemNo already
                // overwritten with the newly read value.
                iRet = srcBuf.readInt32(ref iItemNo);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	
	        }
               
            {
                iRet = srcBuf.readInt32(ref iItemCnt);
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
            // Apart from calling disableEndian on srcBuf first, this reads the fields in the same
            // order as unpack, so the two layouts match.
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
                iRet = srcBuf.readInt32(ref iItemNo);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	
	        }
	        {
                iRet = srcBuf.readInt32(ref iItemCnt);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	

	        }


            return iRet;
        }
        /// <summary>
        /// The text is returned even when visualize fails, so it can hold only the lines printed
        /// before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints iItemNo and then iItemCnt in decimal at the same indent, stopping at the first
        /// printing error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //Int32
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNo]", "{0:d}", iItemNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //Int32
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}", iItemCnt);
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
