/*
 * Three message types copy their public fields to and from byte buffers in a fixed field order,
 * and a fourth class holds plain integer constants. Each byte-array method checks the buffer,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the overload that takes that buffer.
 * That overload normalizes cutVer and then writes or reads each field in declaration order,
 * stopping at the first error code. Nested fields are handled by calling the matching method on
 * the nested object. load differs from unpack in calling disableEndian on the source buffer first,
 * and visualize renders one labelled line per field into a TdrVisualBuf.
 */
namespace net
{
	/// <summary>
	/// Request message whose whole payload is a single unsigned byte, bPageNO.
	/// </summary>
	public class CSReqUsedDressItemList : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// These two values bound cutVer in every pack, unpack and load. A cutVer of 0, or one
		/// above CURRVERSION, is replaced by CURRVERSION. One below BASEVERSION is rejected. With
		/// both set to 1, any cutVer passed in is normalized to 1 before the base check.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public CSReqUsedDressItemList()
		{
		}
		public byte bPageNO;
		/// <summary>
		/// Does no initialization and always reports success. Field values come from the
		/// constructor or from unpack/load.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType 				iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, because size is the byte
		/// limit handed to TdrWriteBuf. buffer and usedSize are assigned only when packing
		/// succeeds, so on an error the caller's usedSize is left as it was.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf 		destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType	iRet	= pack (ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType 		iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			// Normalization step: for example, cutVer 0 or cutVer 7 both continue as CURRVERSION
			// (1).
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The only field on the wire, written with a single writeUInt8.
			iRet = destBuf.writeUInt8 ((byte)(bPageNO));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Unlike pack, usedSize is assigned even when unpacking fails, so it reports how much of
		/// the buffer the reader had advanced over.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf 			srcBuf 	= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType 		iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref bPageNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf 			srcBuf 	= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the source buffer before any read. This is the only step
			// that separates load from unpack in this class.
			srcBuf.disableEndian();
			TdrError.ErrorType 		iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref bPageNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Builds a fresh TdrVisualBuf and copies its text into buffer whether or not rendering
		/// succeeded.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf stTdrVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref stTdrVisualBuf, indent, separator);
			buffer = stTdrVisualBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints the field label followed by the byte in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "{0:d}", bPageNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Validates size against the array, then defers to the buffer overload. That overload
		/// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally and never assigns sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};

	/// <summary>
	/// Response message holding paging bytes and up to four UsedDressInfo entries, of which bCount
	/// are meaningful on the wire.
	/// </summary>
	public class CSResUsedDressItemList : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public CSResUsedDressItemList()
		{
			// Four non-null entries are created up front so pack, load and visualize can index the
			// array without allocating.
			astUsedDressInfo = new UsedDressInfo[4];
			for (int i=0; i<4; ++i)
			{
				astUsedDressInfo[i] = new UsedDressInfo();
			}
		}
		public byte bTotalPage;
		public byte bPageNO;
		/// <summary>
		/// Number of entries in astUsedDressInfo that pack writes and unpack reads. Pack and unpack
		/// reject values above 4.
		/// </summary>
		public byte bCount;
		public UsedDressInfo[] astUsedDressInfo;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType 				iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf 		destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType	iRet	= pack (ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType 		iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Wire order is bTotalPage, bPageNO, bCount, then bCount packed entries.
			iRet = destBuf.writeUInt8 ((byte)(bTotalPage));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8 ((byte)(bPageNO));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8 ((byte)(bCount));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count is checked only after the three header bytes have been written. With
			// bCount = 5, those bytes reach destBuf and TDR_ERR_REFER_SURPASS_COUNT is returned,
			// so the byte-array wrapper leaves usedSize unchanged.
			if (4 < (bCount))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Because the array is a public field it can be replaced. For example, an array of
			// length 2 with bCount = 3 yields TDR_ERR_VAR_ARRAY_CONFLICT instead of an index
			// error.
			if (astUsedDressInfo.Length < (bCount))
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first bCount entries are packed, so entries past the count never reach the
			// buffer.
			for (int i=0; i<(bCount); ++i)
			{
				iRet = astUsedDressInfo[i].pack (ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf 			srcBuf 	= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType 		iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref bTotalPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8 (ref bPageNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8 (ref bCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count is bounded before any allocation, so a corrupt byte such as 200 returns an
			// error instead of allocating 200 entries.
			if (4 < (bCount))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is reallocated only when it is shorter than bCount. With the default
			// length 4 and bCount = 2, the existing array is reused and entries 2 and 3 keep
			// whatever values they held before.
			if (astUsedDressInfo.Length < (bCount))
			{
				astUsedDressInfo = new UsedDressInfo[(bCount)];
				for (int i=0; i<(bCount); ++i)
				{
					astUsedDressInfo[i] = new UsedDressInfo();
				}
			}
			// Each of the first bCount entries is unpacked in place, continuing from where the
			// header reads left off.
			for (int i=0; i<(bCount); ++i)
			{
				iRet = astUsedDressInfo[i].unpack (ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf 			srcBuf 	= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType 		iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref bTotalPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8 (ref bPageNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8 (ref bCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// load ignores bCount when sizing and reading. It ensures at least four entries and
			// then loads exactly four. For example, a buffer with bCount = 1 still has four
			// entries consumed by load, and no check against 4 is made on bCount here.
			if (astUsedDressInfo.Length < (4))
			{
				astUsedDressInfo = new UsedDressInfo[4];
				for (int i=0; i<4; ++i)
				{
					astUsedDressInfo[i] = new UsedDressInfo();
				}
			}
			for (int i=0; i<(4); ++i)
			{
				iRet = astUsedDressInfo[i].load (ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf stTdrVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref stTdrVisualBuf, indent, separator);
			buffer = stTdrVisualBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotalPage]", "{0:d}", bTotalPage);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "{0:d}", bPageNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "{0:d}", bCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The label lines for the three header bytes are already written when this check
			// fails. A count above 4 then stops rendering with TDR_ERR_REFER_SURPASS_COUNT.
			if (4 < (bCount))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<(bCount); ++i)
			{
				// A null entry is skipped without writing its label line.
				if(null ==astUsedDressInfo[i])
				{
					continue;
				}
				// Writes the array label together with index i before the entry's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astUsedDressInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed through unchanged. A non-negative indent nests each
				// entry one level deeper, so indent 0 renders entry fields at indent 1.
				if (0 > indent)
				{
					iRet = astUsedDressInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astUsedDressInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};

	/// <summary>
	/// Notification carrying a 32-bit iGameID followed by a nested XGPosition.
	/// </summary>
	public class CSNotifyDumpmanRevive : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public CSNotifyDumpmanRevive()
		{
			// stRevivePos is allocated here because pack, unpack, load and visualize call into it
			// directly without a null check.
			stRevivePos = new XGPosition();
		}
		public int iGameID;
		public XGPosition stRevivePos;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType 				iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf 		destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType	iRet	= pack (ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType 		iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// iGameID is written first. The position then serializes itself into the same destBuf
			// with the already normalized cutVer.
			iRet = destBuf.writeInt32 ((int)(iGameID));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stRevivePos.pack (ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf 			srcBuf 	= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType 		iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads iGameID, then lets the existing stRevivePos unpack itself in place from the
			// same buffer position.
			iRet = srcBuf.readInt32 (ref iGameID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stRevivePos.unpack (ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf 			srcBuf 	= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the source buffer before the position's own load is
			// invoked on that same buffer.
			srcBuf.disableEndian();
			TdrError.ErrorType 		iRet 	=	TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32 (ref iGameID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The nested position uses its own load, not unpack, so the load path stays consistent
			// through the nested type.
			iRet = stRevivePos.load (ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf stTdrVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref stTdrVisualBuf, indent, separator);
			buffer = stTdrVisualBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGameID]", "{0:d}", iGameID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Writes a header line for the nested position before rendering its fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRevivePos]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Same indent rule as the list response: a negative indent stays as it is, otherwise
			// the nested fields go one level deeper.
			if (0 > indent)
			{
				iRet = stRevivePos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stRevivePos.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Like the other message types, this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets
		/// sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
	/// <summary>
	/// Integer constants only. The ENM_EMP_STATUS values run from 0 to 5 and the ENM_EMP_BAT_STAGE
	/// values from 0 to 3, each group starting at a NONE value of 0.
	/// </summary>
	public class MACROS_EMPEROR_CS_PROTO
	{
		public const int MAX_EMP_BAT_NPC_CNT = 7;
		public const int ENM_EMP_STATUS_NONE = 0;
		public const int ENM_EMP_STATUS_KING_FORCAST = 1;
		public const int ENM_EMP_STATUS_SEAL_FORCAST = 2;
		public const int ENM_EMP_STATUS_BID_OVER = 3;
		public const int ENM_EMP_STATUS_START = 4;
		public const int ENM_EMP_STATUS_END = 5;
		public const int ENM_EMP_BAT_STAGE_NONE = 0;
		public const int ENM_EMP_BAT_STAGE_LONGZHU = 1;
		public const int ENM_EMP_BAT_STAGE_DRAGON = 2;
		public const int ENM_EMP_BAT_STAGE_MACHE = 3;
	};

}
