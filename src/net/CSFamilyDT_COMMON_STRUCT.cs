/*
 * Defines four record types that convert between in-memory fields and a sequential binary stream,
 * and can also render themselves as indented text. Each type follows the same calling shape: a
 * byte-array overload checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf, delegates to the
 * stream overload, and reports how many bytes were used. pack, unpack and load touch fields in the
 * same fixed order, so a stream written by pack is read back field by field. FamilyBaseAttr holds
 * a counted array of up to 100 FamilyBaseAttrPair entries; the other three hold only scalar
 * fields. Every step returns a TdrError.ErrorType, and the first non-success result stops the
 * operation.
 */
namespace net
{
	/// <summary>
	/// A byte count followed by an array of attribute pairs; only the first bAttrNum entries take
	/// part in pack, unpack and visualize, while load always reads 100 entries.
	/// </summary>
	public class FamilyBaseAttr : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Number of meaningful entries in astAttrPair; pack, unpack and visualize reject any value
		/// above 100.
		/// </summary>
		public byte bAttrNum;
		/// <summary>
		/// Preallocated storage for the pairs; entries past bAttrNum are kept but are never packed
		/// or shown.
		/// </summary>
		public FamilyBaseAttrPair[] astAttrPair;
		public FamilyBaseAttr()
		{
			// Allocates all 100 slots up front and fills each one, so the loops below never find a
			// null entry at an index under 100.
			astAttrPair = new FamilyBaseAttrPair[100];
			for (int i = 0; i < 100; i++){
				astAttrPair[i] = new FamilyBaseAttrPair();
			}
		}
		/// <summary>
		/// BASEVERSION is the lowest cut version accepted and CURRVERSION the highest; both are 1,
		/// so version 1 is the only layout.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Has nothing to initialise and always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Serialises into a caller-supplied array of at least size bytes; buffer and usedSize
		/// change only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array, before any
			// TdrWriteBuf is created.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf , cutVer);
			// On success the caller's reference is replaced with the stream's begin buffer, and
			// usedSize gets the number of bytes written.
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR){buffer = destBuf.getBeginPtr();usedSize = destBuf.getUsedSize();}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf , uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION means the newest layout; with both constants at
			// 1, inputs 0, 1 and 7 all become 1.
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			// Unreachable while BASEVERSION and CURRVERSION are both 1, because the line above has
			// already clamped cutVer to 1.
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			// The count goes out first, so the reader learns how many pair records follow before
			// it reaches them.
			iRet = destBuf.writeUInt8((byte)(bAttrNum) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			// The count byte has already been written when this check fails, so the destination
			// holds one byte even though an error is returned.
			if (100 < bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Guards against an astAttrPair that was replaced with an array shorter than the
			// count, which would otherwise overrun the loop.
			if (astAttrPair.Length < bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Writes just the live entries; for example bAttrNum = 3 yields one count byte
			// followed by three packed pairs.
			for (int i = 0; i < bAttrNum; i++)
			{
				iRet = astAttrPair[i].pack(ref destBuf , cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			}
			return iRet;
		}
		/// <summary>
		/// Reads from the first size bytes of buffer; usedSize is set on failure as well, so it
		/// shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf , uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			// The count read here overwrites bAttrNum before it is validated, so a rejected stream
			// still leaves the out-of-range count in the field.
			iRet = srcBuf.readUInt8(ref bAttrNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			// Stops before touching any pairs, because a count above 100 does not match the fixed
			// array capacity.
			if (100 < bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only grows the array, and then to exactly bAttrNum slots; with the default 100-slot
			// array and the limit above, this runs only after astAttrPair has been replaced by a
			// shorter array.
			if (astAttrPair.Length < bAttrNum)
			{
				astAttrPair = new FamilyBaseAttrPair[bAttrNum];
				for (int i = 0; i < bAttrNum; i++){astAttrPair[i] = new FamilyBaseAttrPair();}
			}
			// Fills entries 0 to bAttrNum-1 in stream order; slots after them keep whatever they
			// held before.
			for (int i = 0; i < bAttrNum; i++)
			{
				iRet = astAttrPair[i].unpack(ref srcBuf , cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Unlike unpack, load calls disableEndian on the source buffer first and then reads a
		/// fixed block of 100 pair records, whatever the count says.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf , uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			// The count is stored but is not checked against 100 here, since it does not control
			// how many pairs are read.
			iRet = srcBuf.readUInt8(ref bAttrNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			// Makes sure all 100 slots exist, because the loop below always indexes up to 99.
			if (astAttrPair.Length < 100)
			{
				astAttrPair = new FamilyBaseAttrPair[100];
				for (int i = 0; i < 100; i++){astAttrPair[i] = new FamilyBaseAttrPair();}
			}
			// Reads all 100 records in order, so the stream must contain every slot, including
			// unused ones; the first failing entry stops the read.
			for (int i = 0; i < 100; i++)
			{
				iRet = astAttrPair[i].load(ref srcBuf , cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			}
			return iRet;
		}
		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and hands it back through buffer, even if
		/// printing fails partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer , int indent , char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent , separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The count is printed in decimal before any entries, matching the order of the binary
			// layout.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttrNum]", "{0:d}", bAttrNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			// Refuses to print entries for a count above 100, though the count line has already
			// been emitted.
			if (100 < bAttrNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < bAttrNum; i++)
			{
				// Null slots are skipped silently, so the printed list can have gaps in its index
				// sequence.
				if (astAttrPair[i] == null){ continue;}
				// Prints an index header for the entry, with i as the array position, before the
				// entry's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttrPair]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
				// A negative indent is passed through unchanged; otherwise each nested entry is
				// indented one level deeper than this record.
				if (0 > indent)
				{
					 iRet = astAttrPair[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					 iRet = astAttrPair[i].visualize(ref destBuf, indent+1, separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			}
			return iRet;
		}
		/// <summary>
		/// Only checks the buffer shape; any buffer that passes ends in the not-set result from the
		/// overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer , int size , ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf , ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// No size-info field is defined for this record, so this always reports
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf , ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// A flat record of eleven scalars: two 32-bit integers around nine single bytes.
	/// </summary>
	public class FamilyActBaseData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Written first and last in the layout are the two int fields; the nine bytes sit between
		/// them.
		/// </summary>
		public int iActID;
		public byte bCurAutoStartState;
		public byte bCurStartHour;
		public byte bCurStartMin;
		public byte bNextAutoStartState;
		public byte bNextStartHour;
		public byte bNextStartMin;
		public byte bQuality;
		public byte bActState;
		public byte bCurQuality;
		public int iCurStartTime;
		public FamilyActBaseData()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf , cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR){buffer = destBuf.getBeginPtr();usedSize = destBuf.getUsedSize();}
			return iRet;
		}
		/// <summary>
		/// The write order here defines the wire layout; unpack and load read in the same order, so
		/// reordering or adding a field must be done in all three.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf , uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			// With 4-byte int32 fields, the full record is 4 + 9 + 4 = 17 bytes.
			iRet = destBuf.writeInt32((int)(iActID) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = destBuf.writeUInt8((byte)(bCurAutoStartState) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = destBuf.writeUInt8((byte)(bCurStartHour) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = destBuf.writeUInt8((byte)(bCurStartMin) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = destBuf.writeUInt8((byte)(bNextAutoStartState) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = destBuf.writeUInt8((byte)(bNextStartHour) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = destBuf.writeUInt8((byte)(bNextStartMin) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = destBuf.writeUInt8((byte)(bQuality) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = destBuf.writeUInt8((byte)(bActState) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = destBuf.writeUInt8((byte)(bCurQuality) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			// Last field of the record; a failure here still leaves the earlier 13 bytes in the
			// destination buffer.
			iRet = destBuf.writeInt32((int)(iCurStartTime) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Fields are assigned one by one as they are read, so an error partway leaves the earlier
		/// fields updated and the later ones untouched.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf , uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = srcBuf.readInt32(ref iActID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bCurAutoStartState);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bCurStartHour);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bCurStartMin);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bNextAutoStartState);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bNextStartHour);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bNextStartMin);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bQuality);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bActState);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bCurQuality);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readInt32(ref iCurStartTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Same field order as unpack, with disableEndian called on the buffer before the first
		/// read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf , uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = srcBuf.readInt32(ref iActID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bCurAutoStartState);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bCurStartHour);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bCurStartMin);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bNextAutoStartState);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bNextStartHour);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bNextStartMin);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bQuality);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bActState);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readUInt8(ref bCurQuality);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readInt32(ref iCurStartTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer , int indent , char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent , separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// The ints are printed in decimal and every byte field in two-digit hex.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActID]", "{0:d}", iActID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			// Hex formatting applies to the byte fields: bCurStartHour = 9 prints as 0x09 and 23
			// as 0x17.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurAutoStartState]", "0x{0:x2}", bCurAutoStartState);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurStartHour]", "0x{0:x2}", bCurStartHour);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurStartMin]", "0x{0:x2}", bCurStartMin);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNextAutoStartState]", "0x{0:x2}", bNextAutoStartState);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNextStartHour]", "0x{0:x2}", bNextStartHour);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNextStartMin]", "0x{0:x2}", bNextStartMin);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bQuality]", "0x{0:x2}", bQuality);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActState]", "0x{0:x2}", bActState);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurQuality]", "0x{0:x2}", bCurQuality);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurStartTime]", "{0:d}", iCurStartTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer , int size , ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf , ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// No size-info field is defined for this record, so this always reports
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf , ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Two 32-bit integers written in declaration order, 8 bytes in all.
	/// </summary>
	public class FamilyActAwardTime : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iActID;
		public int iLastAwardTime;
		public FamilyActAwardTime()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf , cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR){buffer = destBuf.getBeginPtr();usedSize = destBuf.getUsedSize();}
			return iRet;
		}
		/// <summary>
		/// iActID goes out before iLastAwardTime; unpack and load depend on that order.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf , uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = destBuf.writeInt32((int)(iActID) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = destBuf.writeInt32((int)(iLastAwardTime) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// A short stream fails at the first int it cannot read; iActID may already have been
		/// replaced by then.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf , uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = srcBuf.readInt32(ref iActID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readInt32(ref iLastAwardTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads the same two ints as unpack, after calling disableEndian on the buffer.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf , uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = srcBuf.readInt32(ref iActID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readInt32(ref iLastAwardTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer , int indent , char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent , separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Prints both ints in decimal, one line each, at the given indent.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActID]", "{0:d}", iActID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastAwardTime]", "{0:d}", iLastAwardTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer , int size , ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf , ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// No size-info field is defined for this record, so this always reports
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf , ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// An unsigned 64-bit value followed by a signed 32-bit value, 12 bytes in all.
	/// </summary>
	public class FamilyTreasuryAssignRet : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullRoleID;
		public int iAssignTreasury;
		public FamilyTreasuryAssignRet()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf , cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR){buffer = destBuf.getBeginPtr();usedSize = destBuf.getUsedSize();}
			return iRet;
		}
		/// <summary>
		/// The 64-bit field is written first; the layout is 8 bytes and then 4, and unpack and load
		/// read in that order.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf , uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			// The cast is to the field's own type, so the value is written unchanged.
			iRet = destBuf.writeUInt64((ulong)(ullRoleID) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = destBuf.writeInt32((int)(iAssignTreasury) );	
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads the 64-bit field before the 32-bit one; an error on the second leaves ullRoleID
		/// already updated.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf , uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readInt32(ref iAssignTreasury);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads the same two fields as unpack, after calling disableEndian on the buffer.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf , uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer){cutVer = CURRVERSION;}
			if (BASEVERSION > cutVer){ return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = srcBuf.readInt32(ref iAssignTreasury);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer , int indent , char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent , separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The unsigned 64-bit field uses the same decimal format as the int fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssignTreasury]", "{0:d}", iAssignTreasury);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {return iRet;}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer , int size , ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf , ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// No size-info field is defined for this record, so this always reports
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf , ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
