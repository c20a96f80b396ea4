/*
 * Serializes a two-byte record, bType then bFinishCnt, to and from TDR buffers and renders it as
 * text. Each byte-array entry point checks the array and wraps it in a TdrWriteBuf or TdrReadBuf,
 * then hands off to the buffer-based overload of the same name, which handles the fields in a
 * fixed order. The visualize entry point builds its own TdrVisualBuf instead. pack and unpack
 * share one layout, and load differs from unpack only by switching off endian handling on the read
 * buffer first. Every step returns a TdrError code instead of throwing and stops at the first
 * failure.
 */
namespace net
{
	using tsf4g_tdr_csharp;

	public class ActivityPointRec : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. Because
		/// both are 1, every cutVer normalizes to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public byte bType;
		public byte bFinishCnt;

		/// <summary>
		/// Returns success without touching bType or bFinishCnt, so calling it does not reset a
		/// reused instance.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written. buffer and usedSize are updated only when the inner pack succeeds, so after a
		/// failure the caller's usedSize keeps its old value.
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
                // The caller's array reference is reassigned to the array the write buffer reports
                // as its start.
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
			
			// A cutVer of 0, or any value above CURRVERSION, selects the newest layout. For
			// example, cutVer 5 becomes 1 here, so the too-small check below cannot fail for this
			// type.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// This field order is the wire format, and unpack and load must read in the same
			// order: bType first, then bFinishCnt, one byte each.
			iRet = destBuf.writeUInt8((byte)(this.bType));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = destBuf.writeUInt8((byte)(this.bFinishCnt));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			return iRet;
		}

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
			
			// usedSize is set even when unpacking fails, reporting how many bytes were consumed
			// before the error.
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

			iRet = srcBuf.readUInt8(ref this.bType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref this.bFinishCnt);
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
        
		public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Endian handling is switched off on the caller's read buffer before any field is
			// read; otherwise this path reads exactly like unpack.
			srcBuf.disableEndian();

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref this.bFinishCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			return iRet;
		}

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

            // Bytes print as two-digit hex, so a bType of 10 prints as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFinishCnt]", "0x{0:x2}", this.bFinishCnt);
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
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo. The byte-array overload
            // above only adds its buffer check in front of this result.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

	}
	
    
} // namespace net
