/*
 * Binary encoding, decoding and text dumps for bonus records. Each type writes its fields in
 * declaration order into a TdrWriteBuf, reads them back in the same order from a TdrReadBuf, and
 * prints them through TdrBufUtil.printVariable. Every operation returns a TdrError.ErrorType and
 * stops at the first non-success code. BonusRangeInfo is a selector-keyed union; the selector
 * itself is never written, so the caller must pass the same selector to pack, unpack, load and
 * visualize. PlayerToOpenBonusData nests ToOpenBonusInfo entries behind a 16-bit count capped at
 * 99, and OpenedBonusInfo adds a one-byte flag to the same identifier and time pair.
 */
namespace net{
	/// <summary>
	/// Holds one of three alternatives chosen by an external selector: 1 is ullFamilyGID, 2 is
	/// bCountryID and 3 is stAllyCountry. All three fields exist at once, but each call reads,
	/// writes or prints only the one the selector names. Any other selector value is accepted and
	/// does nothing.
	/// </summary>
	public class BonusRangeInfo
	{
		public ulong ullFamilyGID;
		public byte bCountryID;
		public BonusRangeAllyInfo stAllyCountry;
		/// <summary>
		/// Version bounds for the cutVer normalization in pack, unpack and load; both are 1, so
		/// every cutVer currently ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Returns the nested object for selector 3, creating it on first use so that case never
		/// yields null. For 1 and 2 it returns null, which tells construct, load and visualize to
		/// handle the scalar fields themselves.
		/// </summary>
		public tsf4g_csharp_interface select(long selector){
			if(3==selector)
			{
				if(null==stAllyCountry)
				{
					stAllyCountry=new BonusRangeAllyInfo();
				}
				return stAllyCountry;
			}
			return null;
		}
		/// <summary>
		/// Resets only the selected alternative: selector 3 is handed to the nested object's
		/// construct, and 1 and 2 zero their scalar. Any other value leaves everything as it is and
		/// reports success.
		/// </summary>
		public TdrError.ErrorType construct(long selector)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface rSelected = select(selector);
			if (rSelected != null)
			{
				return rSelected.construct();
			}
			else if( 1L == selector )
			{
				{
					ullFamilyGID = 0;
				}
			}
			else if( 2L == selector )
			{
				{
					bCountryID = 0;
				}
			}
			return iRet;
		}
		/// <summary>
		/// Wraps buffer in a TdrWriteBuf limited to size bytes. On success, buffer is replaced by
		/// the write buffer's start array and usedSize receives the bytes written; on any error,
		/// both stay untouched.
		/// </summary>
		public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			// Rejects an empty array, or a size larger than the array, before anything is written.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer) 
		{
				// A cutVer of 0, or one above CURRVERSION, means current; for example, 0 and 5
				// both become 1 here.
				if(0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				// Can only trigger if BASEVERSION is raised above a normalized cutVer.
				if(BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
			
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		
					// Only the selected field goes out: selector 1 writes 8 bytes, 2 writes 1 byte
					// and 3 delegates to the nested pack. Anything else writes nothing and returns
					// success.
					if ( 1L == selector )
					{

 						iRet = destBuf.writeUInt64(ullFamilyGID);
						if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return iRet;
						}

					}
					else if ( 2L == selector )
					{

 						iRet = destBuf.writeUInt8(bCountryID);
						if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return iRet;
						}

					}
					else if (3L == selector)
					{
						// pack does not go through select, so here a missing nested object is
						// reported as an error instead of being created.
						if (null == stAllyCountry)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}
						iRet = stAllyCountry.pack(ref destBuf, cutVer);
						if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return iRet;
						}
					}
			
			return iRet;
		}
		/// <summary>
		/// usedSize is set from the read buffer even when unpack fails, so it then shows how far
		/// decoding got.
		/// </summary>
		public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		/// <summary>
		/// Reads back exactly what pack writes for the same selector, with the same version
		/// normalization.
		/// </summary>
		public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer) 
		{
				if(0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if(BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if ( 1L == selector )
				{

					iRet = srcBuf.readUInt64(ref ullFamilyGID);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}

				}
				else if ( 2L == selector )
				{

					iRet = srcBuf.readUInt8(ref bCountryID);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}

				}
				else if( 3L == selector )
				{
					// Created on demand so that a freshly built instance can decode selector 3
					// without a prior select or construct call.
					if (null == stAllyCountry)
					{
						stAllyCountry = new BonusRangeAllyInfo();
					}
					iRet = stAllyCountry.unpack(ref srcBuf, cutVer);
					if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}
				}
			
			return iRet;
		}
		public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		/// <summary>
		/// Same field layout as unpack, but disableEndian is first called on the read buffer.
		/// Because the buffer is passed by ref, that setting stays in effect for the caller
		/// afterwards. Selector 3 goes through select and the nested load.
		/// </summary>
		public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer) 
		{
			srcBuf.disableEndian();
				if(0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if(BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				tsf4g_csharp_interface rSelected = select(selector);
				if (rSelected != null)
				{
					return rSelected.load(ref srcBuf, cutVer);
				}
				else if (1L == selector)
				{

					iRet = srcBuf.readUInt64(ref ullFamilyGID);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}

				}
				else if (2L == selector)
				{

					iRet = srcBuf.readUInt8(ref bCountryID);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}

				}
			
			return iRet;
		}
		/// <summary>
		/// Collects the text in a fresh TdrVisualBuf and hands it back through buffer even when
		/// visualize reports an error, so a partial dump is still returned.
		/// </summary>
		public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		/// <summary>
		/// Prints only the selected alternative; an unknown selector prints nothing and succeeds.
		/// </summary>
		public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent,char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface rSelected = select(selector);
				if (rSelected != null)
				{
					return rSelected.visualize(ref destBuf, indent, separator);
				}
				else if ( 1L == selector )
				{

					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}",  ullFamilyGID );
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}

				}
				else if ( 2L == selector )
				{

					// The country id prints as two hex digits, for example 10 as 0x0a, while the
					// 64-bit id above prints in decimal.
					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}",  bCountryID );
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}

				}
			
			return iRet;
		}
	}
	/// <summary>
	/// An 8-byte identifier followed by a 4-byte signed time, 12 bytes per record on the wire in
	/// that order. pack, unpack and load must keep this field order in step, since nothing in the
	/// stream marks where a field starts.
	/// </summary>
	public class ToOpenBonusInfo : IPackable ,IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullBonusGID;
		public int iSendTime;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Does nothing and reports success; the fields keep whatever values they already hold.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			 
			return iRet;
		}
		/// <summary>
		/// A null array is rejected here along with empty or too-small ones, before a write buffer
		/// is built.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
 			// Identifier first, then time; unpack and load read them in the same order.
 			iRet = destBuf.writeUInt64(ullBonusGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
 			iRet = destBuf.writeInt32(iSendTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			iRet = srcBuf.readUInt64(ref ullBonusGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iSendTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			// Differs from unpack only in that endian handling is turned off on the caller's read
			// buffer first, and it stays off after the call.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			iRet = srcBuf.readUInt64(ref ullBonusGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iSendTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBonusGID]", "{0:d}",  ullBonusGID );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
 			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSendTime]", "{0:d}",  iSendTime  );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		/// <summary>
		/// Validates the array, then defers to the overload below, which never fills sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			
			{ 
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
	}
	/// <summary>
	/// A counted list of up to 99 ToOpenBonusInfo records, where wToOpenNum says how many leading
	/// entries of astToOpenInfo are in use. pack and unpack move only those entries after a 2-byte
	/// count, while load always reads all 99 slots.
	/// </summary>
	public class PlayerToOpenBonusData : IPackable ,IUnpackable, tsf4g_csharp_interface
	{
		public ushort wToOpenNum;
		public ToOpenBonusInfo[] astToOpenInfo;
		/// <summary>
		/// Pre-fills all 99 slots so that pack, load and visualize can index them on a new instance
		/// without null checks.
		/// </summary>
		public PlayerToOpenBonusData(){
			this.astToOpenInfo=new ToOpenBonusInfo[99];
			for(int _iLoop=0;_iLoop < 99; _iLoop++){
				astToOpenInfo[_iLoop] = new ToOpenBonusInfo();
			}
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			 
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
 			// The count is written before it is checked. If a check below then fails, the count is
 			// already in destBuf, and the byte-array wrapper leaves buffer and usedSize unchanged.
 			iRet = destBuf.writeUInt16(wToOpenNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// 99 is the fixed capacity; for example, a count of 100 fails here.
			if (99 < wToOpenNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Only the first wToOpenNum entries are packed, so the array must hold at least that
			// many.
			if (astToOpenInfo.Length < wToOpenNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Each entry adds 12 bytes, so a count of 3 gives 2 + 3 * 12 = 38 bytes in total.
			for(int i=0; i<wToOpenNum; ++i)
			{
			
				iRet = astToOpenInfo[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			// The count is range-checked before any entry is read, so a count over 99 stops
			// decoding after 2 bytes.
			iRet = srcBuf.readUInt16(ref wToOpenNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (99 < wToOpenNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Grows the array only when it is too short, and then to exactly wToOpenNum fresh
			// entries. An array that is already long enough is reused, and entries past the count
			// keep their old values.
			if (astToOpenInfo.Length < wToOpenNum)
			{
				astToOpenInfo=new ToOpenBonusInfo[(int) wToOpenNum];
				for(int _iLoop=0;_iLoop < wToOpenNum; _iLoop++){
					astToOpenInfo[_iLoop] = new ToOpenBonusInfo();
				}
			}
			for(int i=0; i<wToOpenNum; ++i)
			{
			
				iRet = astToOpenInfo[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		/// <summary>
		/// Unlike unpack, this reads wToOpenNum but does not use it to bound the entries and always
		/// loads 99 of them. The input must therefore hold 2 + 99 * 12 = 1190 bytes of the fixed
		/// layout.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			iRet = srcBuf.readUInt16(ref wToOpenNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// Restores full 99-slot capacity if unpack earlier replaced the array with a shorter
			// one sized to the decoded count.
			if (astToOpenInfo.Length < 99)
			{
				astToOpenInfo=new ToOpenBonusInfo[99];
				for(int _iLoop=0;_iLoop < 99; _iLoop++){
					astToOpenInfo[_iLoop] = new ToOpenBonusInfo();
				}
			}
			for(int i=0; i<99; ++i)
			{
			
				// Each element's load calls disableEndian again on the same buffer, which was
				// already set at the top of this method.
				iRet = astToOpenInfo[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		/// <summary>
		/// Prints the count, then each used entry under a header carrying its index.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
 			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wToOpenNum]", "{0:d}",  wToOpenNum  );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			
			if (99 < wToOpenNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i=0; i<wToOpenNum; ++i)
			{
				// Null slots are skipped without printing anything for them.
				if (null == astToOpenInfo[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astToOpenInfo]", i,true  );
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			
				// A negative indent is passed through unchanged, while a non-negative one grows by
				// 1 so nested fields appear one level deeper.
				if (0 > indent)
				{
					iRet = astToOpenInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astToOpenInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{	 
					return iRet;
				}
			}
			
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always reports that no size info is set, leaving sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			
			{ 
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
	}
	/// <summary>
	/// The same identifier and signed time as ToOpenBonusInfo, plus a one-byte flag written last,
	/// for 13 bytes per record. The first two fields share their order with ToOpenBonusInfo, but
	/// because of the extra byte a stream of one type cannot be read as the other.
	/// </summary>
	public class OpenedBonusInfo : IPackable ,IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullBonusGID;
		public int iSendTime;
		public byte bReceiveFlag;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			 
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
 			iRet = destBuf.writeUInt64(ullBonusGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
 			iRet = destBuf.writeInt32(iSendTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
 			// The flag comes last on the wire, so unpack and load also read it last.
 			iRet = destBuf.writeUInt8(bReceiveFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			iRet = srcBuf.readUInt64(ref ullBonusGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iSendTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bReceiveFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			// As in the other load methods, endian handling is turned off on the caller's buffer
			// first and stays off.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			iRet = srcBuf.readUInt64(ref ullBonusGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iSendTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bReceiveFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBonusGID]", "{0:d}",  ullBonusGID );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
 			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSendTime]", "{0:d}",  iSendTime  );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
 			// The flag prints as two hex digits, for example 1 as 0x01.
 			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReceiveFlag]", "0x{0:x2}",  bReceiveFlag  );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			
			{ 
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
	}
}
