/*
 * Serializes a request whose entire payload is one 32-bit integer, iReserve. pack writes it,
 * unpack and load read it back, and visualize prints it as one decimal line. Each byte-array
 * overload validates the buffer and wraps it in a reader or writer before delegating to the
 * overload that does the work.
 */
namespace net
{
    public class CSReqFamilyYuanZhengBattleInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Nothing to allocate. iReserve starts at the int default of 0.
        /// </summary>
        public CSReqFamilyYuanZhengBattleInfo()
        {
        }

        /// <summary>
        /// Both versions are 1, so normalization turns any cutVer into 1, for example 0 → 1 and 4 →
        /// 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(
        	ref byte[] buffer,
        	int size,
            ref int usedSize,
        	uint cutVer
        )
        {
            // Rejects a null or empty array, or a size larger than the array.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Written back only on success. A failed pack leaves usedSize as the caller passed
                // it.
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

    		// A cutVer of 0, or one newer than CURRVERSION, selects the current version.
    		if (0 == cutVer || CURRVERSION < cutVer) 
    		{
    			cutVer = CURRVERSION;
    		} 

    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

            // The whole body is this one Int32, so a successful pack through the byte-array
            // wrapper reports four bytes used.
            iRet = destBuf.writeInt32(iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        	return iRet;
    	}

        public TdrError.ErrorType unpack(
        	ref byte[] buffer,
        	int size,
            ref int usedSize,
        	uint cutVer
        )
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails.
            usedSize = srcBuf.getUsedSize();

        	return iRet;
        }
    	
        public TdrError.ErrorType unpack(
        	ref TdrReadBuf srcBuf,
        	uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads the same single Int32 that pack writes. There is no prefix or other field.
            iRet = srcBuf.readInt32(ref iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        	return iRet;
        }
        
    	public TdrError.ErrorType load(
    		ref byte[] buffer,
    		int size,
            ref int usedSize,
    		uint cutVer
        )
    	{
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

        	return iRet;
        }

        public TdrError.ErrorType load(
   			ref TdrReadBuf srcBuf,
   			uint cutVer)
        {
            // The same read as unpack, except that disableEndian is called on the reader first.
            srcBuf.disableEndian();
   			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
   			if (0 == cutVer || CURRVERSION < cutVer) 
   			{
   				cutVer = CURRVERSION;
    		} 

   			if (BASEVERSION > cutVer)
   			{
   				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

            iRet = srcBuf.readInt32(ref iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

   			return iRet;
    	}
      
        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
			char separator
		)
		{
            TdrVisualBuf destBuf = new TdrVisualBuf();
    		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
		}

    	public TdrError.ErrorType visualize(
    		ref TdrVisualBuf destBuf,
    		int indent,
    		char separator)
    	{
   			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints one labelled decimal line. indent and separator are passed through unchanged.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        
        /// <summary>
        /// The only serialized field. All three wire paths read or write it as a 32-bit integer.
        /// </summary>
        public int iReserve;

    	public TdrError.ErrorType getSizeInfo(byte[] buffer,
    		int size,
    		ref uint sizeInfo)
    	{
                // Any buffer that passes this bounds check still gets the overload below's fixed
                // error.
                if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }

                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

                TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

                return iRet;
        }


    	public TdrError.ErrorType getSizeInfo(
    		TdrReadBuf srcBuf,
    		ref uint sizeInfo
        )
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    
    }
}
