/*
 * Serializes a list of up to 40 CSAttrPairInfo entries behind a one-byte count, in three forms.
 * pack and unpack move only the first bAttrNum entries. load reads a fixed block of all 40
 * entries. visualize prints the counted entries as text. Each byte-array overload wraps the array
 * in a TDR buffer and hands off to the buffer overload, which is also the one an enclosing message
 * calls when this block is nested; every step stops at the first error code other than
 * TDR_NO_ERROR.
 */
namespace net
{
	// tdr CSAssistantAttrInfo
	public class CSAssistantAttrInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		/// <summary>
		/// Count of valid entries in astAttr; pack, unpack and visualize accept 0 to 40, and a
		/// count of 0 packs as the count byte alone.
		/// </summary>
		public byte bAttrNum;
		public CSAttrPairInfo[] astAttr;
		
		public CSAssistantAttrInfo()
		{
		// Filling all 40 slots up front lets pack index any counted entry and lets unpack and load
		// decode into the existing objects.
		astAttr = new CSAttrPairInfo[40];
		for (int i=0; i<40; ++i)
		{
			astAttr[i] = new CSAttrPairInfo();
		}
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
				// The caller's buffer and usedSize change only when packing succeeded; on failure
				// usedSize keeps its old value.
				buffer = _dstBuf.getBeginPtr();
				usedSize = _dstBuf.getUsedSize();
			}

			return _ret;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			// With BASEVERSION and CURRVERSION both 1, every requested version ends as 1: 0
			// becomes 1, 7 becomes 1, and 1 stays 1.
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
			
				// The count byte is written before it is range-checked, so a count of 41 leaves
				// that byte in destBuf and then returns TDR_ERR_REFER_SURPASS_COUNT.
				_ret = destBuf.writeUInt8((byte)this.bAttrNum);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			if (40 < this.bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			if (astAttr.Length < bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only counted entries go on the wire: with bAttrNum 3, entries 0 to 2 are packed and
			// 3 to 39 are left out.
			for (int i=0; i<bAttrNum; ++i)
			{
					_ret = astAttr[i].pack(ref destBuf, cutVer);
					if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return _ret;	
					}
			}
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
			
				_ret = srcBuf.readUInt8(ref this.bAttrNum);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			if (40 < this.bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// The array is only grown, never shrunk, so after unpacking a count of 3 into the
			// default 40 slots, entries 3 to 39 keep what they held before.
			if (astAttr.Length < bAttrNum)
			{
				astAttr = new CSAttrPairInfo[bAttrNum];
				for (int i=0; i<bAttrNum; ++i)
				{
					astAttr[i] = new CSAttrPairInfo();
				}
			}
			for (int i=0; i<bAttrNum; ++i)
			{
					_ret = astAttr[i].unpack(ref srcBuf, cutVer);
					if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return _ret;	
					}
			}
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
			// load switches endian handling off on the read buffer before reading, which unpack
			// does not do.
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
			
				_ret = srcBuf.readUInt8(ref this.bAttrNum);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
				
			}
			while(false);
			
			// load reads all 40 entries whatever bAttrNum holds, and does not range-check the
			// count.
			if (astAttr.Length < 40)
			{
				astAttr = new CSAttrPairInfo[40];
				for (int i=0; i<40; ++i)
				{
					astAttr[i] = new CSAttrPairInfo();
				}
			}
			for (int i=0; i<40; ++i)
			{
					 _ret = astAttr[i].load(ref srcBuf, cutVer);
					if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return _ret;	
					}
			}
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
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttrNum]", "{0:d}", bAttrNum);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return _ret;
				}
			}
			while(false);
			
			if (40 < bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Each of the first bAttrNum non-null entries gets an indexed header and then its own
			// dump; a negative indent is passed down unchanged, otherwise it grows by one.
			for (int i=0; i<bAttrNum; ++i)
			{
				if (astAttr[i] != null)
				{
					_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttr]", i, true);
					if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return _ret;
					}
					if (0 > indent) 
					{
					    _ret = astAttr[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
					    _ret = astAttr[i].visualize(ref destBuf, indent+1, separator);
					}
					if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return _ret;
					}					
				}
			}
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
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo as passed;
			// the byte-array overload reaches this only after its range check.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
