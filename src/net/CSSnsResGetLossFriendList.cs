/*
 * Holds a count byte and up to 128 friend records, and serialises them by writing the count and
 * then delegating each record, in order, to CSSnsLossFriendInfo. pack and unpack handle only the
 * first bLossFrindCnt records, while load reads all 128 slots of the fixed-width layout whatever
 * the count says. The byte[] overloads wrap the buffer and delegate exactly as in the record type.
 */
namespace net
{
	public class CSSnsResGetLossFriendList : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Number of meaningful entries in astLossFriendInfo. It is a byte, but pack, unpack and
		/// visualize reject any value above 128.
		/// </summary>
		public byte bLossFrindCnt;
		public CSSnsLossFriendInfo[] astLossFriendInfo;


		/// <summary>
		/// Pre-fills all 128 slots so pack and load can call into each entry without null checks.
		/// </summary>
		public CSSnsResGetLossFriendList()
		{
			astLossFriendInfo = new CSSnsLossFriendInfo[128];
			for (int i = 0;i < 128; ++i)
			{
				astLossFriendInfo[i] = new CSSnsLossFriendInfo();
			}
		}


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}


		public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
	
			TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
									
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	
			// The count byte goes first, then the count is checked against 128 and the array
			// length. Each entry then appends its own variable-length record; for example, count 3
			// gives one byte followed by three packed records.
			iRet = destBuf.writeUInt8(bLossFrindCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
		  	if (128 < bLossFrindCnt)
		  	{
		  		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		  	}
		  	// An array shorter than the count cannot be packed, because the entries past its end
		  	// do not exist.
		  	if (astLossFriendInfo.Length < bLossFrindCnt)
		  	{
		  		return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		  	}
		  	for (int i = 0; i < bLossFrindCnt; ++i)
		  	{
		  		iRet = astLossFriendInfo[i].pack(ref destBuf, cutVer);
		  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  		{
		  			return iRet;		
		  		}
		  	}
		  		
		  	
	
			return iRet;
		}
		
		/// <summary>
		/// usedSize is set even when unpacking fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (((null == buffer) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	
			iRet = srcBuf.readUInt8(ref bLossFrindCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
		  	// A count over 128 is rejected before any allocation happens.
		  	if (128 < bLossFrindCnt)
		  	{
		  		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		  	}
		  	// Grows the array to exactly the count when it is too small. A larger array is kept,
		  	// and its entries past the count retain whatever they held before.
		  	if (astLossFriendInfo.Length < bLossFrindCnt)
		  	{
		  		astLossFriendInfo = new CSSnsLossFriendInfo[bLossFrindCnt];
				for (int i1 = 0;i1 < bLossFrindCnt; ++i1)
		  		{
		  			astLossFriendInfo[i1] = new CSSnsLossFriendInfo();
		  		}
		  	}
		  	for (int i = 0; i < bLossFrindCnt; ++i)
		  	{
		  		iRet = astLossFriendInfo[i].unpack(ref srcBuf, cutVer);
		  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  		{
		  			return iRet;
		  		}
		  	}
		  	
	
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if (((null == buffer) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
									
			return iRet;	
		}
		
		/// <summary>
		/// The fixed-width layout always holds 128 records, so the count byte does not decide how
		/// many bytes are consumed.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			srcBuf.disableEndian();
	
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			

			iRet = srcBuf.readUInt8(ref bLossFrindCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
	  		// Restores a full 128-entry array if an earlier unpack left a shorter one, so the loop
	  		// below never runs past its end.
	  		if (astLossFriendInfo.Length < 128)
		  	{
		  		astLossFriendInfo = new CSSnsLossFriendInfo[128];
				for (int i1 = 0;i1 < 128; ++i1)
		  		{
		  			astLossFriendInfo[i1] = new CSSnsLossFriendInfo();
		  		}
		  	}
		  	for (int i=0; i < 128; ++i)
		  	{
		  		iRet = astLossFriendInfo[i].load(ref srcBuf, cutVer);
		  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  		{
		  			return iRet;
		  		}
		  	}
		  	
	
			return iRet;
	
		}
		
		public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
		{
			TdrVisualBuf srcBuf = new TdrVisualBuf();
	
			TdrError.ErrorType iRet = visualize(ref srcBuf, indent, separator);

			buffer = srcBuf.getVisualBuf();
									
			return iRet;		
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bLossFrindCnt]","0x{0:x2}", bLossFrindCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
	
	  		// Applies the same 128 ceiling before walking the entries.
	  		if (128 < bLossFrindCnt)
		  	{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		  	}
		  	for (int i = 0; i < bLossFrindCnt; ++i)
		  	{
				// Null slots are skipped rather than printed.
				if (null == astLossFriendInfo[i])
		  		{
					continue ;
		  		}
		  		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astLossFriendInfo]",i,true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		  		{
					return iRet;
		  		}
					
				// A negative indent is passed through unchanged; otherwise nested records are
				// indented one level deeper than the list.
				if (0 > indent)
				{
					iRet = astLossFriendInfo[i].visualize(ref destBuf,indent, separator);
				}
				else
				{
					iRet = astLossFriendInfo[i].visualize(ref destBuf,indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		  	}
	
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
			return iRet;
		}
	
		/// <summary>
		/// No size field is defined, so this always returns the not-set error and leaves sizeInfo
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
	
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
};
