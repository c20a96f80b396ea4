/*
 * Encodes and decodes one assistant record as a flat run of seven fixed-width fields, with no
 * count or nested block, so every record has the same size. pack writes the fields in declaration
 * order, unpack and load read them back in that same order, and visualize prints one labelled line
 * per field. CSNotifyOwnAssistantInfo calls the buffer overloads once per node slot, so the field
 * order here sets the layout of each node in that message. Each step stops at the first error code
 * other than TDR_NO_ERROR.
 */
namespace net
{
	// tdr CSOnePlayerAssistantInfoNode
	public class CSOnePlayerAssistantInfoNode : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public int iAssistantNo;
		/// <summary>
		/// Packed as 2 bytes, between the 4-byte iAssistantNo and the 1-byte bActiveFlag.
		/// </summary>
		public short iAssistantStepNo;
		public byte bActiveFlag;
		public int iAssistantPoint;
		/// <summary>
		/// The only unsigned 32-bit field in the record, so values up to 4294967295 round-trip.
		/// </summary>
		public uint dwTotalUsedCnt;
		public byte bClientHaveSee;
		public byte bClientHaveShowActive;
		
		/// <summary>
		/// Nothing to allocate: the record holds only value fields, all starting at zero.
		/// </summary>
		public CSOnePlayerAssistantInfoNode()
		{
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			return _ret;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf _dstBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType _ret = pack(ref _dstBuf, cutVer);
			if (_ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// On success the caller's buffer and usedSize are refreshed from the write buffer;
				// on failure both stay as they were.
				buffer = _dstBuf.getBeginPtr();
				usedSize = _dstBuf.getUsedSize();
			}

			return _ret;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			// No field here depends on cutVer; with both constants at 1 the value always ends as 1
			// and the range check passes.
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
			
				// Field widths are 4 + 2 + 1 + 4 + 4 + 1 + 1 = 17 bytes. A failed write returns at
				// once, leaving the earlier fields already in destBuf.
				_ret = destBuf.writeInt32((int)this.iAssistantNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = destBuf.writeInt16((short)this.iAssistantStepNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				// The casts match the field types, so values go out unchanged; a bActiveFlag of
				// 255 is written as the byte 255.
				_ret = destBuf.writeUInt8((byte)this.bActiveFlag);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = destBuf.writeInt32((int)this.iAssistantPoint);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = destBuf.writeUInt32((uint)this.dwTotalUsedCnt);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = destBuf.writeUInt8((byte)this.bClientHaveSee);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = destBuf.writeUInt8((byte)this.bClientHaveShowActive);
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
			
				// Reads must mirror the write order exactly. Reading iAssistantStepNo before
				// iAssistantNo, for example, would shift every later field and mix the bytes of
				// both.
				_ret = srcBuf.readInt32(ref this.iAssistantNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				// Fields are read straight into this object, so after a failure part way the
				// earlier fields already hold new values.
				_ret = srcBuf.readInt16(ref this.iAssistantStepNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = srcBuf.readUInt8(ref this.bActiveFlag);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = srcBuf.readInt32(ref this.iAssistantPoint);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = srcBuf.readUInt32(ref this.dwTotalUsedCnt);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = srcBuf.readUInt8(ref this.bClientHaveSee);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = srcBuf.readUInt8(ref this.bClientHaveShowActive);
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
			// Unlike unpack, load turns off the buffer's endian handling before reading; the field
			// order is otherwise the same as unpack.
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
				
				_ret = srcBuf.readInt16(ref this.iAssistantStepNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = srcBuf.readUInt8(ref this.bActiveFlag);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = srcBuf.readInt32(ref this.iAssistantPoint);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = srcBuf.readUInt32(ref this.dwTotalUsedCnt);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = srcBuf.readUInt8(ref this.bClientHaveSee);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				_ret = srcBuf.readUInt8(ref this.bClientHaveShowActive);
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
				// Each field becomes one line with its bracketed name and its value formatted by
				// "{0:d}" at the given indent. The record has no nested parts, so indent is never
				// raised here.
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssistantNo]", "{0:d}", iAssistantNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
			}
			while(false);
			do
			{
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssistantStepNo]", "{0:d}", iAssistantStepNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
			}
			while(false);
			do
			{
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActiveFlag]", "{0:d}", bActiveFlag);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
			}
			while(false);
			do
			{
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssistantPoint]", "{0:d}", iAssistantPoint);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
			}
			while(false);
			do
			{
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTotalUsedCnt]", "{0:d}", dwTotalUsedCnt);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
			}
			while(false);
			do
			{
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bClientHaveSee]", "{0:d}", bClientHaveSee);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
			}
			while(false);
			do
			{
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bClientHaveShowActive]", "{0:d}", bClientHaveShowActive);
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so the
			// byte-array overload returns that same error once its range check passes.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
