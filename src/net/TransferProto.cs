/*
 * Defines five message types, each a fixed set of integer fields that converts itself to and from
 * byte buffers through the Tdr buffer types. For each type, pack writes the fields in declaration
 * order into a TdrWriteBuf, and unpack and load read them back in that same order from a
 * TdrReadBuf. load differs from unpack only by calling disableEndian on the read buffer first. The
 * byte[] overloads check the array, wrap it in a buffer object, hand off to the buffer overloads
 * and report the bytes used. visualize renders every field as a labelled decimal line, and
 * getSizeInfo reports that no size field is defined.
 */
namespace net
{
// tdr-cs代码:CSReqTransfer
public class CSReqTransfer:IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Fields are serialized in this exact order: iMapID, bAppointPos, iPosX, iPosZ, iRadius. Only
	/// the values go on the wire, with no tags or names, so this order must match in pack, unpack
	/// and load and in whatever reads the bytes.
	/// </summary>
	public int iMapID;
	public byte bAppointPos;
	public int iPosX;
	public int iPosZ;
	public int iRadius;
	/// <summary>
	/// Both versions are 1. After the clamp in pack, unpack and load, every cutVer ends as 1 and
	/// the BASEVERSION check passes.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Performs no initialization: every field is left as it is and the result is always
	/// TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		return terrno;
	}
	/// <summary>
	/// Packs into a caller array. size is the count of usable bytes and must not exceed the array
	/// length, and usedSize receives the number of bytes written.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, before any buffer object
		// is built. In that case buffer and usedSize are left untouched.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		// The write buffer covers the caller's array up to size bytes, and the buffer overload
		// below does the field writing.
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType terrno = pack(ref srcBuf, cutVer);
		if (terrno == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are reassigned only on success, so after a failed write the
			// caller's usedSize keeps its earlier value. A successful pack of this message uses 17
			// bytes: four Int32 fields at 4 bytes each plus one byte.
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return terrno;
	}
	/// <summary>
	/// Writes each field in declaration order and stops at the first write that fails, returning
	/// its error. Fields before that point are already in destBuf.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		// Clamps the requested version: 0 means current, and anything above CURRVERSION is lowered
		// to it, so a cutVer of 0 or 9 both become 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		// Rejects a version older than the first layout. With BASEVERSION at 1 and the clamp
		// above, cutVer arrives here as 1 and passes.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = destBuf.writeInt32(iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		// bAppointPos goes out as a single unsigned byte, which is why the packed size is an odd
		// 17 rather than a multiple of four.
		terrno = destBuf.writeUInt8(bAppointPos);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32(iPosX);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32(iPosZ);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32(iRadius);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	
	
	/// <summary>
	/// Fills this object's fields from the first size bytes of the array, after the same null,
	/// empty and size checks as pack.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = unpack(ref srcBuf, cutVer);
		// usedSize is set whether or not reading succeeded, so after an error it reflects what the
		// read buffer had consumed. Fields read before the failure keep their new values.
		usedSize = srcBuf.getUsedSize();
		
		return terrno;
	}
	/// <summary>
	/// Reads the fields in the same order pack writes them and returns at the first failing read. A
	/// short buffer therefore leaves the later fields unread.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = srcBuf.readInt32(ref iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readUInt8(ref bAppointPos);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iPosX);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iPosZ);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iRadius);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	
	
	/// <summary>
	/// Same checks and usedSize reporting as the byte[] unpack, but it hands off to load instead.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return terrno;
	}
	/// <summary>
	/// Identical to unpack except that it first calls disableEndian on srcBuf. Because srcBuf is
	/// passed by ref, the call acts on the caller's buffer and carries over to any later reads from
	/// it.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Must come before the reads, so that every field below is decoded with the buffer's
		// endian handling switched off.
		srcBuf.disableEndian();
		
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = srcBuf.readInt32(ref iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readUInt8(ref bAppointPos);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iPosX);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iPosZ);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iRadius);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		return terrno;
	}
	/// <summary>
	/// Builds text into a fresh TdrVisualBuf and returns its contents. buffer is assigned even when
	/// a field failed, so it may hold only the lines printed before the error.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer , int indent, char separator)
	{
		TdrVisualBuf srcBuf = new TdrVisualBuf();
		TdrError.ErrorType terrno = visualize(ref srcBuf, indent, separator);
		buffer = srcBuf.getVisualBuf();
		return terrno;
	}
	/// <summary>
	/// Prints each field as its bracketed name and value, using the given indent and separator, in
	/// declaration order. It stops at the first error from printVariable.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		
		// The {0:d} format prints a decimal integer. bAppointPos uses the same format, so that
		// byte shows as a number such as 3, not as a character.
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAppointPos]", "{0:d}", bAppointPos);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosX]", "{0:d}", iPosX);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosZ]", "{0:d}", iPosZ);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRadius]", "{0:d}", iRadius);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	/// <summary>
	/// Checks the array and wraps it, but the buffer overload below always answers with an error,
	/// so this type never sets sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf tempBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = getSizeInfo(tempBuf, ref sizeInfo);
		return terrno;
	}
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo at its incoming value,
	/// because this message defines no size field.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

};

// tdr-cs代码:CSResTransfer
public class CSResTransfer:IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Wire order is iResult, iMapID, iPosX, iPosZ, all four-byte signed integers, so a packed
	/// message takes 16 bytes. bAppointPos and iRadius from the request have no counterpart here.
	/// </summary>
	public int iResult;
	public int iMapID;
	public int iPosX;
	public int iPosZ;
	/// <summary>
	/// Same version scheme as the request: with both values at 1, every cutVer settles on 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		return terrno;
	}
	/// <summary>
	/// Same contract as the request's byte[] pack: checks come first, and buffer and usedSize
	/// change only on success, here to 16 bytes.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType terrno = pack(ref srcBuf, cutVer);
		if (terrno == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return terrno;
	}
	/// <summary>
	/// iResult is written first, so a reader must take the first four bytes as the result and the
	/// following twelve as map and coordinates.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		// cutVer 0 or any value above 1 becomes 1, and the BASEVERSION check that follows then
		// passes.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = destBuf.writeInt32(iResult);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32(iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32(iPosX);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32(iPosZ);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	
	
	public TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = unpack(ref srcBuf, cutVer);
		// Reported even on failure, as in the request type, so a caller must check the returned
		// error before trusting the fields.
		usedSize = srcBuf.getUsedSize();
		
		return terrno;
	}
	/// <summary>
	/// Mirrors pack: iResult, then iMapID, iPosX and iPosZ, stopping at the first failed read.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = srcBuf.readInt32(ref iResult);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iPosX);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iPosZ);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	
	
	public TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return terrno;
	}
	/// <summary>
	/// As with the request, load differs from unpack only in disabling endian handling on srcBuf
	/// before reading the same four integers.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Applied before any read, so all four fields are decoded the same way.
		srcBuf.disableEndian();
		
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = srcBuf.readInt32(ref iResult);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iPosX);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iPosZ);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		return terrno;
	}
	public TdrError.ErrorType visualize(ref string buffer , int indent, char separator)
	{
		TdrVisualBuf srcBuf = new TdrVisualBuf();
		TdrError.ErrorType terrno = visualize(ref srcBuf, indent, separator);
		buffer = srcBuf.getVisualBuf();
		return terrno;
	}
	/// <summary>
	/// Produces up to four labelled decimal lines, iResult first, and returns the first
	/// printVariable error it meets.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosX]", "{0:d}", iPosX);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosZ]", "{0:d}", iPosZ);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	/// <summary>
	/// Validates and wraps the array only to reach the buffer overload, which always reports that
	/// no size field is set.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf tempBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = getSizeInfo(tempBuf, ref sizeInfo);
		return terrno;
	}
	/// <summary>
	/// Constant error result; sizeInfo is never written.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

};

// tdr-cs代码:CSReqDriverTrans
public class CSReqDriverTrans:IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// dwNpcNO is unsigned and goes through writeUInt32 and readUInt32, while iMapID and iCountryID
	/// are signed. All three are four bytes, 12 bytes in all, in this order.
	/// </summary>
	public uint dwNpcNO;
	public int iMapID;
	public int iCountryID;
	/// <summary>
	/// Both 1, so the version clamp in every method leaves cutVer at 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		return terrno;
	}
	/// <summary>
	/// Packs the three fields into the caller array and, on success only, reports 12 bytes in
	/// usedSize.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType terrno = pack(ref srcBuf, cutVer);
		if (terrno == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return terrno;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// The unsigned write keeps values above int.MaxValue intact, so 3000000000 round-trips
		// through readUInt32 unchanged.
		terrno = destBuf.writeUInt32(dwNpcNO);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32(iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32(iCountryID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	
	
	/// <summary>
	/// Same array checks as pack; usedSize is then taken from the read buffer whether or not the
	/// read succeeded.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return terrno;
	}
	/// <summary>
	/// Reads dwNpcNO, iMapID, iCountryID in pack's order and returns at the first error.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// Must stay readUInt32 to match the unsigned write; a signed read would turn 3000000000
		// into a negative number.
		terrno = srcBuf.readUInt32(ref dwNpcNO);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iCountryID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	
	
	public TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return terrno;
	}
	/// <summary>
	/// Same three reads as unpack, preceded by disableEndian on the caller's buffer.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = srcBuf.readUInt32(ref dwNpcNO);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iCountryID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		return terrno;
	}
	/// <summary>
	/// The returned string may be partial if any field failed to print.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer , int indent, char separator)
	{
		TdrVisualBuf srcBuf = new TdrVisualBuf();
		TdrError.ErrorType terrno = visualize(ref srcBuf, indent, separator);
		buffer = srcBuf.getVisualBuf();
		return terrno;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		
		// {0:d} on a uint prints the unsigned value, so 3000000000 appears as written rather than
		// negative.
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNpcNO]", "{0:d}", dwNpcNO);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountryID]", "{0:d}", iCountryID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	/// <summary>
	/// Leads to the constant TDR_ERR_HAVE_NOT_SET_SIZEINFO below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf tempBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = getSizeInfo(tempBuf, ref sizeInfo);
		return terrno;
	}
	/// <summary>
	/// No size field exists for this message, so sizeInfo is left unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

};

// tdr-cs代码:CSResDriverTrans
public class CSResDriverTrans:IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Three signed four-byte fields with iResult first, 12 bytes in total. The request has the
	/// same length, but here iResult sits where the request carries dwNpcNO, so the two layouts
	/// cannot be told apart by length.
	/// </summary>
	public int iResult;
	public int iMapID;
	public int iCountryID;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		return terrno;
	}
	/// <summary>
	/// buffer and usedSize are written back only when all three fields were packed.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType terrno = pack(ref srcBuf, cutVer);
		if (terrno == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return terrno;
	}
	/// <summary>
	/// Writes iResult, iMapID, iCountryID in order and returns the first write error.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		// Version clamp: 0 or anything above 1 becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = destBuf.writeInt32(iResult);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32(iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32(iCountryID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	
	
	/// <summary>
	/// Fills the three fields from the array after the usual null, empty and size checks.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = unpack(ref srcBuf, cutVer);
		// Set regardless of success, as in the other types.
		usedSize = srcBuf.getUsedSize();
		
		return terrno;
	}
	/// <summary>
	/// Reads in pack's order; on a failed read, the fields after it are not read.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = srcBuf.readInt32(ref iResult);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iCountryID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	
	
	public TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return terrno;
	}
	/// <summary>
	/// load matches unpack apart from the disableEndian call made before any field is read.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = srcBuf.readInt32(ref iResult);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readInt32(ref iCountryID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		return terrno;
	}
	public TdrError.ErrorType visualize(ref string buffer , int indent, char separator)
	{
		TdrVisualBuf srcBuf = new TdrVisualBuf();
		TdrError.ErrorType terrno = visualize(ref srcBuf, indent, separator);
		buffer = srcBuf.getVisualBuf();
		return terrno;
	}
	/// <summary>
	/// Up to three lines, [iResult], [iMapID] and [iCountryID], each in decimal.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountryID]", "{0:d}", iCountryID);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	/// <summary>
	/// Ends in the constant error from the overload below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf tempBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = getSizeInfo(tempBuf, ref sizeInfo);
		return terrno;
	}
	/// <summary>
	/// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not touched.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

};

// tdr-cs代码:CSReqEnterPublicMap
public class CSReqEnterPublicMap:IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Two single-byte fields, bActType then bDrinkMapType, so a packed message is 2 bytes and each
	/// value lies between 0 and 255.
	/// </summary>
	public byte bActType;
	public byte bDrinkMapType;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		return terrno;
	}
	/// <summary>
	/// The size check only compares size with the array length. If the second byte does not fit
	/// within size, the write error comes back and buffer and usedSize stay unchanged.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType terrno = pack(ref srcBuf, cutVer);
		if (terrno == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return terrno;
	}
	/// <summary>
	/// Writes bActType then bDrinkMapType and stops at the first failure.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		// cutVer 0 or any value above 1 is treated as 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = destBuf.writeUInt8(bActType);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeUInt8(bDrinkMapType);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	
	
	/// <summary>
	/// Reads both bytes from the first size bytes of the array into this object.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = unpack(ref srcBuf, cutVer);
		// Reported even when the read failed, so the caller must check the returned error first.
		usedSize = srcBuf.getUsedSize();
		
		return terrno;
	}
	/// <summary>
	/// Reads in pack's order; if only one byte is available, bActType is updated and bDrinkMapType
	/// is not read.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = srcBuf.readUInt8(ref bActType);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readUInt8(ref bDrinkMapType);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	
	
	public TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return terrno;
	}
	/// <summary>
	/// Same two reads as unpack, after disableEndian is applied to the caller's buffer.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called before the version check and the reads, so it takes effect even when the method
		// returns early.
		srcBuf.disableEndian();
		
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		terrno = srcBuf.readUInt8(ref bActType);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = srcBuf.readUInt8(ref bDrinkMapType);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		return terrno;
	}
	public TdrError.ErrorType visualize(ref string buffer , int indent, char separator)
	{
		TdrVisualBuf srcBuf = new TdrVisualBuf();
		TdrError.ErrorType terrno = visualize(ref srcBuf, indent, separator);
		buffer = srcBuf.getVisualBuf();
		return terrno;
	}
	/// <summary>
	/// Prints both bytes as decimal numbers, [bActType] first, and returns the first printVariable
	/// error.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActType]", "{0:d}", bActType);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDrinkMapType]", "{0:d}", bDrinkMapType);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		return terrno;
	}
	/// <summary>
	/// Checks and wraps the array only to reach the constant error below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf tempBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terrno = getSizeInfo(tempBuf, ref sizeInfo);
		return terrno;
	}
	/// <summary>
	/// The message carries no size field, so the answer is always TDR_ERR_HAVE_NOT_SET_SIZEINFO and
	/// sizeInfo stays as it was.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

};

}
