/*
 * Serializes four message records: a breed reply, a wake request, a wake reply and a wash request.
 * The byte-array overloads of pack, unpack and load check the array, wrap it in a TDR write or
 * read buffer, and hand it to the buffer overloads. Those overloads move fields in declaration
 * order and stop at the first non-success code. The two replies pass the same buffer and version
 * into their nested attribute record, so its bytes sit between the fields around it. visualize
 * renders fields as text, and getSizeInfo only reports that no size info is set.
 */
using System;
using System.Net.Sockets;
using Guid = System.UInt32;
using ACTORID = System.UInt32;
using UInt32 = System.UInt32;

namespace net
{
/// <summary>
/// Breed reply, in wire order: iShenBingID, iResult, the nested stBreedAttr, iOldBreedOrder, then
/// iCritVal. Nothing on the wire names a field, so pack, unpack and load must keep exactly this
/// order.
/// </summary>
public class CSResShenBingBreed : IPackable, IUnpackable,tsf4g_csharp_interface{
	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cut version. Each buffer method clamps the requested
	/// cutVer to CURRVERSION and rejects anything below BASEVERSION.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public int iShenBingID;
	public int iResult;
	public CSShenBingBreedAttr stBreedAttr;
	public int iOldBreedOrder;
	public int iCritVal;
	/// <summary>
	/// The nested record is allocated here so the buffer methods can call into it. Setting
	/// stBreedAttr to null would make pack, unpack, load and visualize throw on that call.
	/// </summary>
	public CSResShenBingBreed() {
		stBreedAttr = new CSShenBingBreedAttr();
	}
	/// <summary>
	/// Does no work and reports success. Fields keep their C# defaults, zero for the ints, until
	/// they are set or read.
	/// </summary>
	public TdrError.ErrorType construct() {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, for example a 16-byte array
	/// with size 20. On success, buffer is replaced with the write buffer's start array and
	/// usedSize gets the bytes written. On failure, both are left as passed in.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}
	/// <summary>
	/// Each write returns at the first error. A failed pack can leave the first fields already in
	/// the buffer while the caller sees only the error code.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer = 0) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 means current, and any value above CURRVERSION is lowered to it. For
		// example, 0 becomes 1, 7 becomes 1, and 1 stays 1.
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		// After clamping, cutVer is at least 1. With both constants at 1, this branch is not
		// reached.
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = destBuf.writeInt32(this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = destBuf.writeInt32(this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		// The nested record gets the same buffer and the already clamped cutVer, so its bytes land
		// right after iResult and before iOldBreedOrder.
		ret = this.stBreedAttr.pack(ref destBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = destBuf.writeInt32(this.iOldBreedOrder);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = destBuf.writeInt32(this.iCritVal);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// Uses the same parameter checks as pack. usedSize is set even when reading fails, so it
	/// reports how many bytes were consumed before the failure.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/// <summary>
	/// Reads back in the order pack writes. On an error, fields read before it keep their new
	/// values and later ones keep their old values, so the object can end up part old and part new.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer = 0) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32(ref this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readInt32(ref this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		// Reads the nested record from the current buffer position. Its size decides where
		// iOldBreedOrder starts.
		ret = this.stBreedAttr.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readInt32(ref this.iOldBreedOrder);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readInt32(ref this.iCritVal);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// Same checks and usedSize handling as the unpack wrapper, but it routes to load.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/// <summary>
	/// Reads the same field sequence as unpack, but first turns off the read buffer's endian
	/// handling. Because the nested load shares this buffer, that setting applies to its fields
	/// too.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer = 0) {
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32(ref this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readInt32(ref this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = this.stBreedAttr.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readInt32(ref this.iOldBreedOrder);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readInt32(ref this.iCritVal);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// Builds a fresh TdrVisualBuf and returns its text through buffer even when an error code
	/// comes back, so the text can be partial.
	/// </summary>
	public TdrError.ErrorType visualize(ref String buffer, int indent = 0, char separator = '\n') {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	/// <summary>
	/// Prints each field under its bracketed name at the given indent. For the nested record it
	/// prints a header line and then lets the record print its own fields.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent = 0, char separator = '\n') {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShenBingID]", "{0:d}", this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBreedAttr]",true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		// A negative indent is passed to the nested record unchanged; otherwise the nested fields
		// go one level deeper. For example, indent 0 gives 1, 2 gives 3, and -1 stays -1.
		if (0 > indent) {
			ret = this.stBreedAttr.visualize(ref destBuf, indent, separator);
		} else {
			ret = this.stBreedAttr.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOldBreedOrder]", "{0:d}", this.iOldBreedOrder);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCritVal]", "{0:d}", this.iCritVal);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// Checks the array length and size like the other wrappers, then builds a read buffer only to
	/// forward it. The result comes entirely from the overload below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) {
		if ((buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and never writes sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
namespace net
{
/// <summary>
/// Wake request: a signed iShenBingID followed by an unsigned dwItemNo, both 32-bit. It has no
/// nested record, so the constructor allocates nothing.
/// </summary>
public class CSReqShenBingWake : IPackable, IUnpackable,tsf4g_csharp_interface{
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public int iShenBingID;
	/// <summary>
	/// dwItemNo goes through the unsigned 32-bit read and write calls, so values above int.MaxValue
	/// round-trip intact. Those calls must stay unsigned to match the field type.
	/// </summary>
	public UInt32 dwItemNo;
	public CSReqShenBingWake() {
	}
	public TdrError.ErrorType construct() {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	/// <summary>
	/// On success, buffer and usedSize are updated from the write buffer. An invalid array or a
	/// failed write leaves both untouched.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}
	/// <summary>
	/// Writes iShenBingID, then dwItemNo. A reader must use the same order and the same signedness
	/// for each field.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer = 0) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = destBuf.writeInt32(this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = destBuf.writeUInt32(this.dwItemNo);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// Sets usedSize from the read buffer whether or not the read succeeds.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/// <summary>
	/// If dwItemNo fails to read, iShenBingID has already been overwritten.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer = 0) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32(ref this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readUInt32(ref this.dwItemNo);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/// <summary>
	/// Same two reads as unpack, after turning off the buffer's endian handling.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer = 0) {
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32(ref this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readUInt32(ref this.dwItemNo);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType visualize(ref String buffer, int indent = 0, char separator = '\n') {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	/// <summary>
	/// Both fields are printed in decimal, with dwItemNo formatted as an unsigned value.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent = 0, char separator = '\n') {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShenBingID]", "{0:d}", this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNo]", "{0:d}", this.dwItemNo);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) {
		if ((buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}
	/// <summary>
	/// Gives the same fixed "not set" code as the other records, leaving sizeInfo as passed.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
namespace net
{
/// <summary>
/// Wake reply, in wire order: iShenBingID, iResult, the nested stWakeAttr, bAddAttrCnt,
/// bOldWakeLevel, then iOldFightingPower. The two single-byte fields sit between the nested record
/// and the last 32-bit field.
/// </summary>
public class CSResShenBingWake : IPackable, IUnpackable,tsf4g_csharp_interface{
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public int iShenBingID;
	public int iResult;
	public CSShenBingWakeAttr stWakeAttr;
	/// <summary>
	/// bAddAttrCnt and bOldWakeLevel are bytes, so each holds 0 to 255 and uses the 8-bit read and
	/// write calls. Widening either would shift every later byte on the wire.
	/// </summary>
	public byte bAddAttrCnt;
	public byte bOldWakeLevel;
	public int iOldFightingPower;
	/// <summary>
	/// The nested stWakeAttr is created up front, so the buffer methods can call into it on a new
	/// object.
	/// </summary>
	public CSResShenBingWake() {
		stWakeAttr = new CSShenBingWakeAttr();
	}
	public TdrError.ErrorType construct() {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	/// <summary>
	/// Same guard as the other pack wrappers. buffer and usedSize change only when every field,
	/// including the nested record, was written.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}
	/// <summary>
	/// Version clamping happens before any write, so the nested record always receives a cutVer
	/// between BASEVERSION and CURRVERSION.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer = 0) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = destBuf.writeInt32(this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = destBuf.writeInt32(this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		// The nested record writes with the same buffer and version. Its length decides where
		// bAddAttrCnt begins.
		ret = this.stWakeAttr.pack(ref destBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		// Each byte field takes one write call, with no padding before iOldFightingPower.
		ret = destBuf.writeUInt8(this.bAddAttrCnt);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = destBuf.writeUInt8(this.bOldWakeLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = destBuf.writeInt32(this.iOldFightingPower);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// usedSize reflects the bytes consumed even when the read stops early.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/// <summary>
	/// Mirrors pack field for field, including the 8-bit reads for the two byte fields.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer = 0) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32(ref this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readInt32(ref this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		// Reads the nested record in place. A failure there leaves the three trailing fields
		// unchanged from before the call.
		ret = this.stWakeAttr.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readUInt8(ref this.bAddAttrCnt);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readUInt8(ref this.bOldWakeLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readInt32(ref this.iOldFightingPower);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// Routes to load rather than unpack; otherwise it matches the unpack wrapper.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/// <summary>
	/// Endian handling is turned off once on the shared buffer before any field is read, nested
	/// record included.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer = 0) {
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32(ref this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readInt32(ref this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = this.stWakeAttr.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readUInt8(ref this.bAddAttrCnt);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readUInt8(ref this.bOldWakeLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readInt32(ref this.iOldFightingPower);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType visualize(ref String buffer, int indent = 0, char separator = '\n') {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	/// <summary>
	/// Prints the fields in wire order. The nested record gets a header line followed by its own
	/// lines.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent = 0, char separator = '\n') {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShenBingID]", "{0:d}", this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWakeAttr]",true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		// Negative indents pass through unchanged; otherwise the nested record prints one level
		// in, for example 1 becomes 2.
		if (0 > indent) {
			ret = this.stWakeAttr.visualize(ref destBuf, indent, separator);
		} else {
			ret = this.stWakeAttr.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		// bAddAttrCnt is shown as two hex digits with a 0x prefix, so 10 prints as 0x0a. The next
		// field, bOldWakeLevel, is decimal.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAddAttrCnt]", "0x{0:x2}", this.bAddAttrCnt);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOldWakeLevel]", "{0:d}", this.bOldWakeLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOldFightingPower]", "{0:d}", this.iOldFightingPower);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) {
		if ((buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}
	/// <summary>
	/// Always reports that no size info is set, regardless of buffer contents.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
namespace net
{
/// <summary>
/// Wash request, with the same layout as the wake request: iShenBingID, then an unsigned dwItemNo.
/// The bytes alone cannot tell the two apart, so the message type has to come from elsewhere.
/// </summary>
public class CSReqShenBingWash : IPackable, IUnpackable,tsf4g_csharp_interface{
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public int iShenBingID;
	public UInt32 dwItemNo;
	public CSReqShenBingWash() {
	}
	public TdrError.ErrorType construct() {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	/// <summary>
	/// Rejects a null or empty array, or a size beyond its length. Otherwise it packs and, only on
	/// success, reports the array and bytes used.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}
	/// <summary>
	/// Clamps cutVer the same way as the other records, then writes the two 32-bit fields in order.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer = 0) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = destBuf.writeInt32(this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = destBuf.writeUInt32(this.dwItemNo);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/// <summary>
	/// Reads iShenBingID before dwItemNo. A failed second read leaves dwItemNo at its previous
	/// value.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer = 0) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32(ref this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readUInt32(ref this.dwItemNo);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer = 0) {
		if ((buffer == null)||(buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/// <summary>
	/// Reads the same two fields as unpack, with the buffer's endian handling turned off first.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer = 0) {
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32(ref this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = srcBuf.readUInt32(ref this.dwItemNo);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType visualize(ref String buffer, int indent = 0, char separator = '\n') {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	/// <summary>
	/// Text output lists iShenBingID and then dwItemNo, both in decimal, each on its own
	/// separator-ended entry.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent = 0, char separator = '\n') {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShenBingID]", "{0:d}", this.iShenBingID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNo]", "{0:d}", this.dwItemNo);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) {
		if ((buffer.GetLength(0) <= 0)||(size > buffer.GetLength(0))) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}
	/// <summary>
	/// Fixed "not set" result; sizeInfo is never assigned.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
