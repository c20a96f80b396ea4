/*
 * Defines five versioned message records: an award-status entry, an award-status notification and
 * request, and a battle-location request and response. Each record converts itself to and from a
 * TdrWriteBuf or TdrReadBuf and to readable text. In every class the byte[] overloads check the
 * array, wrap it in a buffer object and hand off to the buffer overloads. Those overloads clamp
 * cutVer, then write or read fields strictly in declaration order, stopping at the first TdrError
 * code that is not TDR_NO_ERROR. CSNotifyQunyingAwardStatus stores QunyingAwardStatusNode entries
 * behind a short count and passes its own buffer and cutVer down, so each entry continues the same
 * stream; load differs from unpack by calling disableEndian on the read buffer first.
 */
using System.Security.Cryptography;

namespace net
{
	/// <summary>
	/// One award entry: an sbyte chAwardType followed by a byte bStatus, serialized in that order
	/// with no count or length prefix, so its encoded form is just the two values back to back.
	/// </summary>
	public class QunyingAwardStatusNode : IPackable , IUnpackable , tsf4g_csharp_interface 
	{
	// __VERSION_DEFINE_BEGIN__
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Both version bounds are 1. After the cutVer clamping in pack, unpack and load, every request
	/// therefore resolves to version 1, and the too-small branch cannot fire for this class.
	/// </summary>
	public static readonly uint CURRVERSION = 1;
	// __VERSION_DEFINE_END__
	public sbyte chAwardType;
	public byte bStatus;

	public QunyingAwardStatusNode ()
	{
	}

		/// <summary>
		/// Returns success without touching chAwardType or bStatus, which keep their default or
		/// earlier values.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before wrapping it.
		/// buffer and usedSize are written back only when the inner pack succeeds, so on any error
		/// the caller's usedSize keeps its prior value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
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
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or any value above CURRVERSION, is replaced with CURRVERSION; for
			// example, 0 and 7 both become 1, while 1 is kept.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			// Fails only if the clamped version is below BASEVERSION, which cannot happen while
			// both are 1.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//chAwardType
	iRet = destBuf.writeInt8 ((sbyte)chAwardType);

			// Each write result is checked at once, so on failure the buffer's own error code is
			// returned and bStatus is not written after a failed chAwardType.
			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			//bStatus
	iRet = destBuf.writeUInt8 ((byte)bStatus);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Unlike pack, usedSize is assigned even when the inner unpack fails, so it reports how
		/// far the reader got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;

		}


		/// <summary>
		/// Reads the fields in the same order pack writes them; reordering either side would pair
		/// each value with the wrong field.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//chAwardType
	iRet = srcBuf.readInt8 (ref chAwardType);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			//bStatus
	iRet = srcBuf.readUInt8 (ref bStatus);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Same argument checks and usedSize handling as unpack, but it goes through the load path,
		/// which changes the reader's endian setting.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


			TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is applied to the caller's TdrReadBuf and is not undone here, so the
			// setting stays on that reader for whatever reads it afterwards, including the parent
			// message's loop.
			srcBuf.disableEndian();

			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//chAwardType
	iRet = srcBuf.readInt8 (ref chAwardType);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			//bStatus
	iRet = srcBuf.readUInt8 (ref bStatus);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Builds text in a fresh TdrVisualBuf and returns it through buffer even when a print
		/// fails, so partial output comes back together with the error code.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// chAwardType is printed with a hex format string, while bStatus below uses decimal.
			iRet = TdrBufUtil.printVariable(  ref destBuf,  indent, separator, "[chAwardType]", "0x{0:x2}", chAwardType);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(  ref destBuf,  indent, separator, "[bStatus]", "{0:d}", bStatus);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks length and size, then defers to the buffer overload, which returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally, so sizeInfo is never assigned by this
		/// class.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
namespace net
{
	/// <summary>
	/// Award-status notification: a short count iCnt followed by QunyingAwardStatusNode entries
	/// held in astAwardStatus, with at most six entries allowed on the wire.
	/// </summary>
	public class CSNotifyQunyingAwardStatus : IPackable , IUnpackable , tsf4g_csharp_interface 
	{
	// __VERSION_DEFINE_BEGIN__
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	// __VERSION_DEFINE_END__
	public short iCnt;
	/// <summary>
	/// The constructor fills all six slots. pack and unpack touch only the first iCnt of them,
	/// while load always walks six.
	/// </summary>
	public QunyingAwardStatusNode[] astAwardStatus;

	public CSNotifyQunyingAwardStatus ()
	{
			// Filling every slot lets the pack and load loops call into entries without null
			// checks.
			astAwardStatus = new QunyingAwardStatusNode[ 6 /*1+Size(5-1)*/ ];
			for( int i = 0; i < 6/*1+Size(5-1)*/; ++i)
			{
				this.astAwardStatus[i] = new QunyingAwardStatusNode();
			}
	}

		/// <summary>
		/// Returns success and leaves iCnt and the preallocated entries untouched.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Same wrapper contract as the entry class: validates the array, and writes buffer and
		/// usedSize back only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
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
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//iCnt
	iRet = destBuf.writeInt16 ((short)iCnt);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


		// iCnt is already in destBuf when these checks run. The count must lie between 0 and 6:
		// for example, -1 returns TDR_ERR_MINUS_REFER_VALUE and 7 returns
		// TDR_ERR_REFER_SURPASS_COUNT.
		if( 0 > iCnt )
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if( 6 < iCnt )
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Covers astAwardStatus having been reassigned to a shorter array, which would otherwise
		// make the loop index past its end.
		if( astAwardStatus.Length < iCnt )
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

			// Only the first iCnt entries are serialized. With iCnt 3, the stream holds the count
			// and then three type/status pairs, and slots 3 to 5 are not written at all.
			for (int i=0; i<iCnt; ++i)
			{
				iRet = astAwardStatus[i].pack(ref destBuf, cutVer);

				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is set from the reader whether or not the inner unpack succeeds.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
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
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			//iCnt
	iRet = srcBuf.readInt16 (ref iCnt);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}



		// The count read from the wire must be between 0 and 6 before any entry is read; otherwise
		// the method returns with iCnt already overwritten.
		if( 0 > iCnt )
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if( 6 < iCnt )
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array is reallocated only when it is shorter than iCnt, and then to exactly iCnt
		// slots. A longer array is reused, so slots at or beyond iCnt keep their earlier contents.
		if( astAwardStatus.Length < iCnt )
		{
			astAwardStatus = new QunyingAwardStatusNode[ (int)iCnt ];
			for( int i = 0; i < iCnt; ++i )
			{
				this.astAwardStatus[i] = new QunyingAwardStatusNode();
			}
		}

			// Each entry reads from the same srcBuf position, so entries are consumed back to back
			// right after the count. A failure partway leaves the earlier entries already updated.
			for (int i=0; i<iCnt; ++i)
			{
				iRet = astAwardStatus[i].unpack(ref srcBuf, cutVer);

				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Same wrapper as unpack but routed to load, so the reader's endian setting is changed
		/// before any field is read.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


			TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The endian change is made on the shared reader before iCnt is read, and each nested
			// load call repeats it on the same srcBuf.
			srcBuf.disableEndian();

			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			//iCnt
	iRet = srcBuf.readInt16 (ref iCnt);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			// Unlike unpack, load does not range-check iCnt. It only makes sure a full six-slot
			// array exists before reading.
			if (astAwardStatus.Length < 6 /*1+Size(5-1)*/)
			{
				astAwardStatus = new QunyingAwardStatusNode[6 /*1+Size(5-1)*/];
				for( int i = 0; i < 6 /*1+Size(5-1)*/; ++i )
				{
					this.astAwardStatus[i] = new QunyingAwardStatusNode();
				}
			}

			// All six entries are read whatever iCnt says, so load expects a fixed layout of the
			// count plus six pairs. For example, with iCnt 2 the four trailing pairs are still
			// consumed from srcBuf.
			for (int i=0; i<6 /*1+Size(5-1)*/; ++i)
			{
				iRet = astAwardStatus[i].load(ref srcBuf, cutVer);

				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Returns the accumulated text even if a nested entry fails to print.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The count is printed before it is checked, so an out-of-range iCnt still appears in
			// the output that comes back with the error.
			iRet = TdrBufUtil.printVariable(  ref destBuf,  indent, separator, "[iCnt]", "{0:d}", iCnt);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


		// Applies the same 0 to 6 rule as pack before any entry is printed.
		if( 0 > iCnt )
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if( 6 < iCnt )
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

			// Expects astAwardStatus to hold at least iCnt slots. A null slot is skipped, and its
			// index header is not printed.
			for (int i=0; i<iCnt; ++i)
			{
				if (astAwardStatus[i] == null)
					continue;

				// Prints an indexed header for the entry, so each nested block can be matched to
				// its position in astAwardStatus.
				iRet = TdrBufUtil.printVariable(  ref destBuf,  indent, separator, "[astAwardStatus]", i, true);
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}

				// Nested entries are indented one level deeper unless indent is negative, in which
				// case it passes through unchanged. For example, indent 2 prints entries at 3,
				// while -1 stays -1.
				if (indent < 0)
				{
					iRet = astAwardStatus[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astAwardStatus[i].visualize(ref destBuf, indent+1, separator);
				}

				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Checks length and size and then defers to the overload that always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is left as given.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
namespace net
{
	/// <summary>
	/// Award-status request whose whole payload is the single byte bReserve.
	/// </summary>
	public class CSReqQunyingAwardStatus : IPackable , IUnpackable , tsf4g_csharp_interface 
	{
	// __VERSION_DEFINE_BEGIN__
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	// __VERSION_DEFINE_END__
	public byte bReserve;

	public CSReqQunyingAwardStatus ()
	{
	}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Writes buffer and usedSize back only when the one-byte pack succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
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
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Clamped the same way as in the other records; with both bounds at 1, the version
			// check below cannot fail.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//bReserve
	iRet = destBuf.writeUInt8 ((byte)bReserve);

			// The single write result is also the method's result, so any buffer error from it is
			// passed straight back.
			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is copied from the reader even on failure, which lets a caller see whether the
		/// byte was consumed.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;

		}


		/// <summary>
		/// Overwrites bReserve only when the read succeeds past the version check.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//bReserve
	iRet = srcBuf.readUInt8 (ref bReserve);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


			TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Byte order cannot change a one-byte value, but disableEndian is still applied to the
		/// caller's reader and is not undone here.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//bReserve
	iRet = srcBuf.readUInt8 (ref bReserve);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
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

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// bReserve is shown in decimal under the [bReserve] label.
			iRet = TdrBufUtil.printVariable(  ref destBuf,  indent, separator, "[bReserve]", "{0:d}", bReserve);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Rejects an empty array or an oversized size, otherwise returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below without setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
namespace net
{
	/// <summary>
	/// Battle-location request whose only content is iPlaceHolder, written and read as one Int32.
	/// </summary>
	public class CSReqQunYingBattleLocation : IPackable , IUnpackable , tsf4g_csharp_interface 
	{
	// __VERSION_DEFINE_BEGIN__
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	// __VERSION_DEFINE_END__
	public int iPlaceHolder;

	public CSReqQunYingBattleLocation ()
	{
	}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Writes buffer and usedSize back only on success, as in the other records.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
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
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Clamps cutVer to 1 in every case, because both version bounds are 1.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//iPlaceHolder
	iRet = destBuf.writeInt32 ((int)iPlaceHolder);

			// The method's result is exactly the write result for iPlaceHolder.
			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Assigns usedSize from the reader even when reading fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;

		}


		/// <summary>
		/// Reads iPlaceHolder with the matching Int32 reader, so pack and unpack agree on the
		/// field's width.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//iPlaceHolder
	iRet = srcBuf.readInt32 (ref iPlaceHolder);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


			TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// The endian setting is switched off on the caller's reader before the Int32 is read, so
		/// the value is interpreted under that setting, unlike in unpack.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//iPlaceHolder
	iRet = srcBuf.readInt32 (ref iPlaceHolder);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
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

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Prints iPlaceHolder in decimal.
			iRet = TdrBufUtil.printVariable(  ref destBuf,  indent, separator, "[iPlaceHolder]", "{0:d}", iPlaceHolder);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Validates the array and then always yields TDR_ERR_HAVE_NOT_SET_SIZEINFO without
		/// assigning sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
namespace net
{
	/// <summary>
	/// Battle-location response: an unsigned 64-bit ullPWorldInstID, an unsigned 32-bit dwZoneID,
	/// and signed 32-bit iPosX and iPosZ, in that fixed order.
	/// </summary>
	public class CSResQunYingBattleLocation : IPackable , IUnpackable , tsf4g_csharp_interface 
	{
	// __VERSION_DEFINE_BEGIN__
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	// __VERSION_DEFINE_END__
	public ulong ullPWorldInstID;
	public uint dwZoneID;
	/// <summary>
	/// Only X and Z coordinates are carried; the message has no third position field.
	/// </summary>
	public int iPosX;
	public int iPosZ;

	public CSResQunYingBattleLocation ()
	{
	}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// On success the caller gets the buffer back and usedSize set from the writer; on failure
		/// neither is touched.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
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


		/// <summary>
		/// Fields are written in the order ullPWorldInstID, dwZoneID, iPosX, iPosZ, whose C# types
		/// are 8, 4, 4 and 4 bytes wide. unpack and load must consume them in exactly this order.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//ullPWorldInstID
	iRet = destBuf.writeUInt64 ((ulong)ullPWorldInstID);

			// An error here returns before dwZoneID and the coordinates are written. Likewise, a
			// later failure leaves the earlier fields already in destBuf.
			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			//dwZoneID
	iRet = destBuf.writeUInt32 ((uint)dwZoneID);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			//iPosX
	iRet = destBuf.writeInt32 ((int)iPosX);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			//iPosZ
	iRet = destBuf.writeInt32 ((int)iPosZ);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is updated from the reader whether or not all four fields were read.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;

		}


		/// <summary>
		/// On failure, fields read before the error keep their new values and later fields keep
		/// their old ones, so the object can end up partly updated.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//ullPWorldInstID
	iRet = srcBuf.readUInt64 (ref ullPWorldInstID);

			// Each read is checked before the next, so a short buffer stops at the first field
			// that cannot be read.
			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			//dwZoneID
	iRet = srcBuf.readUInt32 (ref dwZoneID);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			//iPosX
	iRet = srcBuf.readInt32 (ref iPosX);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			//iPosZ
	iRet = srcBuf.readInt32 (ref iPosZ);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Routes to load, which changes the reader's endian setting before reading the four
		/// fields.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
		{
			if (buffer == null
				||buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


			TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The endian change applies to all four multi-byte reads below, which is where load
			// and unpack can differ for these wider fields.
			srcBuf.disableEndian();

			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//ullPWorldInstID
	iRet = srcBuf.readUInt64 (ref ullPWorldInstID);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			//dwZoneID
	iRet = srcBuf.readUInt32 (ref dwZoneID);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			//iPosX
	iRet = srcBuf.readInt32 (ref iPosX);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			//iPosZ
	iRet = srcBuf.readInt32 (ref iPosZ);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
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

		/// <summary>
		/// Prints the four fields in wire order, all with the decimal format, stopping at the first
		/// print that fails.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(  ref destBuf,  indent, separator, "[ullPWorldInstID]", "{0:d}", ullPWorldInstID);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(  ref destBuf,  indent, separator, "[dwZoneID]", "{0:d}", dwZoneID);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(  ref destBuf,  indent, separator, "[iPosX]", "{0:d}", iPosX);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(  ref destBuf,  indent, separator, "[iPosZ]", "{0:d}", iPosZ);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Validates the array, then returns TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below
		/// without assigning sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0
				||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
