/*
 * Serializes a notification whose only content is one nested YuanZhengBossPos value. Each
 * byte-array entry point (pack, unpack, load) checks the buffer, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and passes it to the overload that takes the wrapper. That overload normalizes the
 * version and delegates straight to stBossPos. No size prefix or framing of its own is added, so
 * the bytes produced are exactly those of the nested struct. visualize prints a label line and
 * then the nested value one indent level deeper.
 */
namespace net
{
    public class CSNotifyProtectYuanZhengBoss : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The nested value is created here because every pack, unpack, load and visualize path
        /// calls into stBossPos without a null check.
        /// </summary>
        public CSNotifyProtectYuanZhengBoss()
        {
    		stBossPos = new YuanZhengBossPos();
        }

        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, normalization turns any cutVer into 1 (0 → 1, 5
        /// → 1), so the too-small error only applies if BASEVERSION is raised.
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
            // Rejects a null or empty array, or a size larger than the array. size is the writable
            // limit handed to TdrWriteBuf.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are written back only on success, so a failed pack leaves
                // the caller's usedSize unchanged.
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

    		// A cutVer of 0, or one newer than this type knows, means "use the current version".
    		if (0 == cutVer || CURRVERSION < cutVer) 
    		{
    			cutVer = CURRVERSION;
    		} 

    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}


    		
    		// The nested struct receives the normalized cutVer, so it is packed under the same
    		// version cap.
    		iRet = stBossPos.pack(ref destBuf, cutVer);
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
            // Unlike pack, usedSize is set whether or not unpack succeeded, reporting the reader's
            // position at the point of return.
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


    		
       		iRet = stBossPos.unpack(ref srcBuf, cutVer);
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
            // load differs from unpack only in calling disableEndian on the reader first.
            // stBossPos.load then reads through that same reader.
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

    		
			iRet = stBossPos.load(ref srcBuf, cutVer);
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
    		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBossPos]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
    		{
    			return iRet;
    		}
    		// A negative indent is passed through unchanged. Otherwise the nested struct prints
    		// one level below its label, for example indent 2 → 3.
    		if (0 > indent)
    		{
	            iRet = stBossPos.visualize(ref destBuf, indent, separator);
    		}
    		else
    		{
	            iRet = stBossPos.visualize(ref destBuf, indent + 1, separator);
    		}
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
    		{
    			return iRet;
    		}
            return iRet;
        }
        
        
        /// <summary>
        /// Owned nested value. The parse methods fill it through its own methods rather than
        /// assigning a new instance.
        /// </summary>
        public YuanZhengBossPos stBossPos;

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
