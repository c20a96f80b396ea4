/*
 * Encodes and decodes a message carrying a player's assistant list, always in this order: a 16-bit
 * count, up to 64 CSOnePlayerAssistantInfoNode entries, a 32-bit iFightAssistantNo, a 64-bit
 * llAssistantAddFightPower, then a nested CSAssistantAttrInfo block. pack and unpack walk only the
 * counted nodes and then pass the same buffer and version to the attribute block, so its bytes
 * follow the fixed fields directly. load instead reads all 64 node slots and the attribute block's
 * fixed 40-entry form. visualize prints the same fields as indented text. Each byte-array overload
 * only wraps the array and delegates to its buffer overload.
 */
namespace net
{
	// tdr CSNotifyOwnAssistantInfo
	public class CSNotifyOwnAssistantInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		/// <summary>
		/// Number of valid entries in astAssistantInfo; pack, unpack and visualize accept 0 to 64
		/// and reject negative values with TDR_ERR_MINUS_REFER_VALUE.
		/// </summary>
		public short iAssistantCnt;
		public CSOnePlayerAssistantInfoNode[] astAssistantInfo;
		public int iFightAssistantNo;
		public long llAssistantAddFightPower;
		/// <summary>
		/// Sub-block created once in the constructor and then packed, unpacked or loaded in place
		/// after the fixed fields.
		/// </summary>
		public CSAssistantAttrInfo stCSAssistantAttrInfo;
		
		public CSNotifyOwnAssistantInfo() : base()
		{
		  // The 64 node slots and the attribute block are created up front, so pack can index any
		  // counted slot and the decode paths fill existing objects.
		  astAssistantInfo = new CSOnePlayerAssistantInfoNode[64];
		  for (int i = 0;i< 64;++i)
		  {
		  	astAssistantInfo[i] = new CSOnePlayerAssistantInfoNode();
		  }
		  stCSAssistantAttrInfo = new CSAssistantAttrInfo();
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
				// As in the other byte-array wrappers, buffer and usedSize are written back only
				// when packing succeeded.
				buffer = _dstBuf.getBeginPtr();
				usedSize = _dstBuf.getUsedSize();
			}

			return _ret;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Both version constants are 1, so cutVer always ends as 1 and is handed unchanged to
			// every nested pack.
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
			
				// The count is written before its checks, so a rejected count of -1 or 65 still
				// leaves its two bytes in destBuf.
				_ret = destBuf.writeInt16((short)this.iAssistantCnt);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			if (0 > this.iAssistantCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (64 < this.iAssistantCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			if (astAssistantInfo.Length < iAssistantCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Each node packs 17 bytes, so a count of 2 gives 2 + 34 = 36 bytes; the 4-byte
			// iFightAssistantNo and the 8-byte llAssistantAddFightPower then bring it to 48 before
			// the attribute block.
			for (int i=0; i<iAssistantCnt; ++i)
			{
					_ret = astAssistantInfo[i].pack(ref destBuf, cutVer);
					if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return _ret;	
					}
			}
			do
			{
			
				_ret = destBuf.writeInt32((int)this.iFightAssistantNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			do
			{
			
				_ret = destBuf.writeInt64((long)this.llAssistantAddFightPower);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			do{
			    // The attribute block goes last: its own count byte and counted entries follow the
			    // fixed fields, and any error code it returns is passed back unchanged.
			    _ret = stCSAssistantAttrInfo.pack(ref destBuf, cutVer);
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
			// usedSize is filled in even when decoding fails part way.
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
			
				_ret = srcBuf.readInt16(ref this.iAssistantCnt);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			if (0 > this.iAssistantCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (64 < this.iAssistantCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// The node array is grown only when it is shorter than the count, as after a caller
			// replaced it; in the default 64-slot array, slots past the count keep their earlier
			// contents.
			if (astAssistantInfo.Length < iAssistantCnt)
			{
				astAssistantInfo = new CSOnePlayerAssistantInfoNode[iAssistantCnt];
				for (int i=0; i<iAssistantCnt; ++i)
				{
					astAssistantInfo[i] = new CSOnePlayerAssistantInfoNode();
				}
			}
			for (int i=0; i<iAssistantCnt; ++i)
			{
					_ret = astAssistantInfo[i].unpack(ref srcBuf, cutVer);
					if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return _ret;	
					}
			}
			do
			{
			
				// Reads follow the order pack wrote: nodes, then the 4-byte number, the 8-byte
				// value and finally the attribute block.
				_ret = srcBuf.readInt32(ref this.iFightAssistantNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			do
			{
			
				_ret = srcBuf.readInt64(ref this.llAssistantAddFightPower);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			do
			{
				_ret = stCSAssistantAttrInfo.unpack(ref srcBuf, cutVer);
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
			// Endian handling is switched off on the buffer before any read here.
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
			
				_ret = srcBuf.readInt16(ref this.iAssistantCnt);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			// Here the value of iAssistantCnt does not limit reading: all 64 node slots are read,
			// and a negative or oversized count is stored without a check.
			if (astAssistantInfo.Length < 64)
			{
				astAssistantInfo = new CSOnePlayerAssistantInfoNode[64];
				for (int i=0; i<64; ++i)
				{
					astAssistantInfo[i] = new CSOnePlayerAssistantInfoNode();
				}
			}
			for (int i=0; i<64; ++i)
			{
					 _ret = astAssistantInfo[i].load(ref srcBuf, cutVer);
					if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return _ret;	
					}
			}
			do
			{
			
				_ret = srcBuf.readInt32(ref this.iFightAssistantNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			do
			{
			
				_ret = srcBuf.readInt64(ref this.llAssistantAddFightPower);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			do
			{
				// Through CSAssistantAttrInfo.load this reads the attribute block's full 40-entry
				// form, not just its counted entries.
				_ret = stCSAssistantAttrInfo.load(ref srcBuf, cutVer);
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
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssistantCnt]", "{0:d}", iAssistantCnt);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
			}
			while(false);
			
			// These checks run after the count line is already printed, so a count of 70 shows in
			// the output before TDR_ERR_REFER_SURPASS_COUNT is returned.
			if (0 > iAssistantCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (64 < iAssistantCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iAssistantCnt; ++i)
			{
				if (astAssistantInfo[i] != null)
				{
					_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAssistantInfo]", i, true);
					if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return _ret;
					}
					// A negative indent is passed to nested dumps unchanged; otherwise each
					// nesting level adds one.
					if (0 > indent) 
					{
					    _ret = astAssistantInfo[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
					    _ret = astAssistantInfo[i].visualize(ref destBuf, indent+1, separator);
					}
					if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return _ret;
					}					
				}
			}
			do
			{
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightAssistantNo]", "{0:d}", iFightAssistantNo);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
			}
			while(false);
			do
			{
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llAssistantAddFightPower]", "{0:d}", llAssistantAddFightPower);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
			}
			while(false);
			do
			{
				// A header line for the block comes first, then its fields one level deeper.
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSAssistantAttrInfo]", true);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
				if (0 > indent)
				{
				    _ret = stCSAssistantAttrInfo.visualize(ref destBuf, indent, separator);
				}
				else
				{
				    _ret = stCSAssistantAttrInfo.visualize(ref destBuf, indent + 1, separator);
				}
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so both
			// overloads give that error for any buffer that passes the range check.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
