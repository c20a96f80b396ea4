/*
 * Carries a request holding a single 32-bit iAssistantNo, packed and read as four bytes with
 * nothing around it. The byte-array overloads wrap the array in a TDR buffer and call the buffer
 * overloads. Those check the version range and then write or read the one field, while visualize
 * prints it as one labelled line.
 */
namespace net
{
	// tdr CSReqGetOwnAssistantInfo
	public class CSReqGetOwnAssistantInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		/// <summary>
		/// The request's only field, so it is the whole wire payload.
		/// </summary>
		public int iAssistantNo;
		
		public CSReqGetOwnAssistantInfo()
		{
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			return _ret;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size past the array's end, is rejected before a write
			// buffer is made.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf _dstBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType _ret = pack(ref _dstBuf, cutVer);
			if (_ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The caller's buffer and usedSize change only when packing succeeded.
				buffer = _dstBuf.getBeginPtr();
				usedSize = _dstBuf.getUsedSize();
			}

			return _ret;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Both 0 and anything above 1 become 1, so cutVer reaches the BASEVERSION check as 1.
			if(0 == cutVer || CURRVERSION < cutVer) 
			{	
			   cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			do
			{
			
				// A failed write returns at once; the do/while(false) only groups the steps.
				_ret = destBuf.writeInt32((int)this.iAssistantNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			return _ret;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _ret = unpack(ref _srcBuf, cutVer);
			// usedSize is filled in even when the read fails.
			usedSize = _srcBuf.getUsedSize();
			return _ret;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer) 
			{	
			   cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			do
			{
			
				// The value is read straight into the field, and the returned code tells the
				// caller whether the value can be used.
				_ret = srcBuf.readInt32(ref this.iAssistantNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			return _ret;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _ret = load(ref _srcBuf, cutVer);
			usedSize = _srcBuf.getUsedSize();
			return _ret;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load differs from unpack only in switching endian handling off before the read.
			srcBuf.disableEndian();
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer) 
			{	
			   cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			do
			{
			
				_ret = srcBuf.readInt32(ref this.iAssistantNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			return _ret;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf _dstBuf = new TdrVisualBuf();
			TdrError.ErrorType _ret = visualize(ref _dstBuf, indent, separator);
			buffer = _dstBuf.getVisualBuf();
			return _ret;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				// The single field is printed at the given indent, formatted by "{0:d}"; there is
				// no nested part to indent further.
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssistantNo]", "{0:d}", iAssistantNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
			}
			while(false);
			
			return _ret;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _ret = getSizeInfo(_srcBuf, ref sizeInfo);
			return _ret;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any buffer and leaves sizeInfo unchanged;
			// the byte-array overload reaches it only after its range check.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
