/*
 * Four records are each written field by field into a byte buffer, read back from one, or dumped
 * as text. Each class pairs byte-array entry points, which check the buffer and wrap it in a
 * TdrWriteBuf or TdrReadBuf, with overloads that do the per-field work in declaration order.
 * Because of this, pack, unpack and load must keep the same field sequence or later fields stop
 * lining up. Two of the records carry a 48-byte string: pack and unpack move it as a four-byte
 * length prefix followed by the terminated bytes, while load reads a fixed 48-byte block after
 * calling disableEndian on the reader. Every per-field step returns at the first error code, so
 * later fields are left unwritten or unread.
 */
using System;

namespace net
{
	/// <summary>
	/// Holds a string, a single byte and two unsigned 64-bit values; the string is length-prefixed
	/// in pack and unpack but a fixed 48-byte block in load.
	/// </summary>
	public class CWFamilyInfo : IPackable, IUnpackable, tsf4g_csharp_interface {
		/// <summary>
		/// Zero-terminated bytes. Unpack swaps in an array of exactly the prefix length only when
		/// the current array is too short for it, and load grows the array back to 48 bytes when it
		/// is shorter.
		/// </summary>
		public byte[] szFamilyName = null;
		public byte bCamp = 0;
		public UInt64 iPointRatio = 0;
		public UInt64 iPerPoint = 0;

		/// <summary>
		/// Allocating the full 48 bytes up front gives pack, unpack and load an array to index from
		/// the first call.
		/// </summary>
		public CWFamilyInfo() {
			szFamilyName = new byte[48];
		}

	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Capacity including the terminator; unpack rejects prefixes above it, and the literal 48
		/// used in pack and load has to stay in step with it.
		/// </summary>
		public static readonly uint LENGTH_szFamilyName = 48;

		/// <summary>
		/// Does no work and reports success; the fields already have their values from the
		/// initializers and the constructor.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size beyond the array's length, then packs through
		/// a TdrWriteBuf limited to size. buffer and usedSize are reassigned only on success, so
		/// after a failure usedSize still holds whatever the caller passed in.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one newer than CURRVERSION, is clamped to CURRVERSION before the
			// lower-bound check, so callers may pass 0 to mean the current layout.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

				// The four bytes at iSizePos1 are reserved before the string because its length is
				// only known after writing; the writeUInt32 at that position back-fills the count.
				int iSizePos1 = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				int iUsedSize1 = destBuf.getUsedSize();

				//support string length prefix!
				int iLen = TdrTypeUtil.cstrlen(szFamilyName);

				// iLen excludes the terminator, so 48 or more bytes would not fit in the 48-byte
				// field once the zero is added; the longest accepted string is 47 bytes, which
				// gives a prefix of 48.
				if (iLen >= 48) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				// Only iLen bytes are copied here; the explicit zero written next supplies the
				// terminator, and the prefix counts both.
				iRet = destBuf.writeCString(szFamilyName, iLen);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				iRet = destBuf.writeUInt8((byte)(0));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// The prefix is the distance written since the reserved slot, that is, string plus
				// terminator. For a name whose cstrlen is 3, three bytes and the zero give iLen1 =
				// 4, and 4 is stored at iSizePos1.
				int iLen1 = destBuf.getUsedSize() - iUsedSize1;
				iRet = destBuf.writeUInt32((uint)iLen1, iSizePos1);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			// The fixed-width fields follow the string; unpack reads them back in this same order
			// after consuming the prefixed block.
			iRet = destBuf.writeUInt8(bCamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt64(iPointRatio);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt64(iPerPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Builds a TdrReadBuf over the first size bytes and delegates. usedSize is set from the
		/// reader whether or not unpacking succeeded, so on failure it shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

				// Holds the prefix written by pack: the string bytes plus one terminator.
				uint byDataLen = 0;
				iRet = srcBuf.readUInt32(ref byDataLen);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				// A prefix larger than the remaining bytes fails before any allocation. For
				// example, prefix 30 with 20 bytes left returns TDR_ERR_SHORT_BUF_FOR_READ.
				if (byDataLen > srcBuf.getLeftSize()) {
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				// A new array is made only when the current one is shorter than the prefix, and
				// then it is made exactly byDataLen long. A prefix above LENGTH_szFamilyName, such
				// as 60, fails with TDR_ERR_STR_LEN_TOO_BIG even if the bytes are present.
				if (byDataLen > (szFamilyName.Length))
				{
					if (byDataLen <= LENGTH_szFamilyName) {
						szFamilyName = new byte[byDataLen];
					} else {
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}

				// A zero prefix is rejected here, which also keeps the unsigned index byDataLen -
				// 1 below from wrapping around.
				if (byDataLen < 1) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				// Reads exactly the byDataLen bytes the prefix announced, so the reader ends up
				// positioned at bCamp.
				iRet = srcBuf.readCString(ref szFamilyName, (int)(byDataLen));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				 	return iRet;
				}

				//BEGIN SOLVE DIRTY STRING DATA

				if (szFamilyName[byDataLen - 1] != 0) {
				 	// The last byte covered by the prefix has to be the terminator pack wrote; any
				 	// other value means the prefix and content disagree.
				 	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				// The length cstrlen reports, plus one for the terminator, must equal the prefix
				// exactly, so a prefix reaching past the first terminator is rejected. For pack's
				// output with prefix 4, cstrlen has to report 3.
				int actualUsed = TdrTypeUtil.cstrlen(szFamilyName) + 1;

				if (byDataLen != actualUsed) {
				 	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				//END


			iRet = srcBuf.readUInt8(ref bCamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The remaining fixed-width fields are read in the order pack wrote them; a failure
			// here leaves the later ones at their previous values.
			iRet = srcBuf.readUInt64(ref iPointRatio);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref iPerPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Uses the same buffer checks and usedSize reporting as unpack, but decodes the
		/// fixed-layout form.
		/// </summary>
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the same fields as unpack but takes the string as a fixed 48-byte block with no
		/// prefix, so pack's output is not valid input here.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// Called before any field is read, so every numeric field below is decoded under the
			// reader's disabled-endian setting.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}




				// Exactly 48 bytes are read whatever the string's length, so a shorter array is
				// replaced by a full-size one first. The block is taken as read, without the
				// prefix and terminator checks that unpack makes.
				int iBegin1 = 48;
				if (szFamilyName.Length < iBegin1) {
 					 szFamilyName = new byte[(int)(LENGTH_szFamilyName)];
				}
				iRet = srcBuf.readCString(ref szFamilyName, 48);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				  return iRet;
				}

			iRet = srcBuf.readUInt8(ref bCamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref iPointRatio);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref iPerPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Renders into a fresh TdrVisualBuf and returns its text even when a field fails to print,
		/// so buffer can hold a partial dump alongside the error code.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destVisual = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destVisual, indent, separator);
			buffer = destVisual.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints one labelled entry per field in declaration order. bCamp is shown as two-digit
		/// hex, so 10 prints as 0x0a, while the 64-bit values print in decimal.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printString (ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCamp]", "0x{0:x2}", bCamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPointRatio]", "{0:d}", iPointRatio);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPerPoint]", "{0:d}", iPerPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Only checks the length and size and builds a reader; the result comes from the overload
		/// below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the input, so the size of this record
		/// cannot be read from a buffer this way.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}




	};
}

namespace net
{
	/// <summary>
	/// Four fixed-width numbers and no strings. Pack, unpack and load therefore share one field
	/// sequence, and load differs only in calling disableEndian first.
	/// </summary>
	public class CWBossInfo : IPackable, IUnpackable, tsf4g_csharp_interface {
		public Int32 iNpcNO = 0;
		public UInt64 ullFamilyGID = 0;
		public Int32 iPosX = 0;
		public Int32 iPosZ = 0;

		public CWBossInfo() {
		}

	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Follows the same wrapper contract as CWFamilyInfo: buffer and usedSize change only when
		/// pack succeeds.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// This order, an int32, then a uint64, then two int32 values, is the wire layout that
			// unpack and load both read back.
			iRet = destBuf.writeInt32(iNpcNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt64(ullFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeInt32(iPosX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeInt32(iPosZ);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// usedSize reports the bytes consumed even when unpack stops early with an error.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Each read returns at the first error, so a short buffer can leave iNpcNO updated
			// while the later fields keep their old values.
			iRet = srcBuf.readInt32(ref iNpcNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref ullFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPosX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPosZ);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// The read sequence is identical to unpack; the only difference between the two paths is
		/// the disableEndian call.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iNpcNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref ullFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPosX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPosZ);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destVisual = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destVisual, indent, separator);
			buffer = destVisual.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// All four values print in decimal, the 64-bit one included.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNpcNO]", "{0:d}", iNpcNO);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosX]", "{0:d}", iPosX);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosZ]", "{0:d}", iPosZ);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// As in the other records, no size information can be derived.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}




	};
}

namespace net
{
	/// <summary>
	/// Three numbers, a 48-byte string and two single bytes. The string sits mid-layout, so its
	/// prefix and content must be consumed exactly before bCmd and iPos line up.
	/// </summary>
	public class CWPointInfo : IPackable, IUnpackable, tsf4g_csharp_interface {
		public UInt64 ullRoleID = 0;
		public Int32 iPoint = 0;
		public UInt32 iPower = 0;
		/// <summary>
		/// Zero-terminated bytes with capacity LENGTH_szRoleName, grown or replaced by unpack and
		/// load under the same rules as the family name.
		/// </summary>
		public byte[] szRoleName = null;
		public byte bCmd = 0;
		public byte iPos = 0;

		public CWPointInfo() {
			szRoleName = new byte[48];
		}

	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_szRoleName = 48;

		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt64(ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeInt32(iPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt32(iPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

				// The prefix slot comes after the three numeric fields and is back-filled once the
				// string and terminator are written; a name with cstrlen 5 gets a stored prefix of
				// 6.
				int iSizePos4 = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				int iUsedSize4 = destBuf.getUsedSize();

				//support string length prefix!
				int iLen = TdrTypeUtil.cstrlen(szRoleName);

				// The same 47-byte maximum as the family name, since the terminator must also fit
				// in 48 bytes.
				if (iLen >= 48) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				iRet = destBuf.writeCString(szRoleName, iLen);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				iRet = destBuf.writeUInt8((byte)(0));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				int iLen4 = destBuf.getUsedSize() - iUsedSize4;
				iRet = destBuf.writeUInt32((uint)iLen4, iSizePos4);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

			// The two single bytes follow the string block; unpack can only reach them after the
			// prefix has been checked and consumed.
			iRet = destBuf.writeUInt8(bCmd);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt8(iPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref iPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

				// Read after the three numbers. The checks below mirror CWFamilyInfo's: the prefix
				// must fit in the bytes left, be at most 48 and be at least 1.
				uint byDataLen3 = 0;
				iRet = srcBuf.readUInt32(ref byDataLen3);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				if (byDataLen3 > srcBuf.getLeftSize()) {
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				// A 20-byte array with prefix 30 is replaced by a 30-byte array, while prefix 49
				// fails with TDR_ERR_STR_LEN_TOO_BIG.
				if (byDataLen3 > (szRoleName.Length))
				{
					if (byDataLen3 <= LENGTH_szRoleName) {
						szRoleName = new byte[byDataLen3];
					} else {
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}

				if (byDataLen3 < 1) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				// Consumes exactly the prefixed bytes, so that bCmd is read from the byte
				// immediately after them.
				iRet = srcBuf.readCString(ref szRoleName, (int)(byDataLen3));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				 	return iRet;
				}

				//BEGIN SOLVE DIRTY STRING DATA

				if (szRoleName[byDataLen3 - 1] != 0) {
				 	// The final byte the prefix covers must be the terminator; any other value
				 	// returns a conflict.
				 	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				// The reported string length plus one must equal the prefix, rejecting a prefix
				// that runs past the first terminator.
				int actualUsed = TdrTypeUtil.cstrlen(szRoleName) + 1;

				if (byDataLen3 != actualUsed) {
				 	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				//END


			iRet = srcBuf.readUInt8(ref bCmd);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// iPos is the last field; success here means the full record was consumed.
			iRet = srcBuf.readUInt8(ref iPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Calls disableEndian first, then reads the three numbers, the fixed 48-byte string and
		/// the two single bytes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref iPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}




				// Exactly 48 bytes are read, so a shorter array is replaced with a full
				// LENGTH_szRoleName one before reading.
				int iBegin4 = 48;
				if (szRoleName.Length < iBegin4) {
 					 szRoleName = new byte[(int)(LENGTH_szRoleName)];
				}
				iRet = srcBuf.readCString(ref szRoleName, 48);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				  return iRet;
				}

			iRet = srcBuf.readUInt8(ref bCmd);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref iPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destVisual = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destVisual, indent, separator);
			buffer = destVisual.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// The numbers print in decimal, and bCmd and iPos print as two-digit hex, so 255 appears
		/// as 0xff.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoint]", "{0:d}", iPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPower]", "{0:d}", iPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printString (ref destBuf, indent, separator, "[szRoleName]", szRoleName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCmd]", "0x{0:x2}", bCmd);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPos]", "0x{0:x2}", iPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// No size information is available for this record either.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}




	};
}

namespace net
{
	/// <summary>
	/// Two signed 32-bit values, written and read as iLeftTime then iMapID, with no strings or
	/// prefixes.
	/// </summary>
	public class CSResCityWarInfo : IPackable, IUnpackable, tsf4g_csharp_interface {
		public Int32 iLeftTime = 0;
		public Int32 iMapID = 0;

		public CSResCityWarInfo() {
		}

	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// iLeftTime precedes iMapID on the wire; swapping these writes would require swapping
			// the reads in unpack and load too.
			iRet = destBuf.writeInt32(iLeftTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeInt32(iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iLeftTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Matches unpack except for the disableEndian call made before the two reads.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iLeftTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destVisual = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destVisual, indent, separator);
			buffer = destVisual.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Both values print in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftTime]", "{0:d}", iLeftTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always reports that no size information is set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}




	  };
}
