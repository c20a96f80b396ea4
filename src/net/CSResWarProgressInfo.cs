/*
 * Serializes one record of four signed bytes, a count byte bCnt and up to five ProgressNpcInfo
 * entries, using the TDR call pattern shared by the other classes in this package. pack writes the
 * five bytes and then the first bCnt entries into a TdrWriteBuf. unpack reads them back in the
 * same order. load reads the same five bytes and then always five entries, after switching off the
 * buffer's endian handling. visualize prints the same fields as text, and each byte[] overload
 * wraps the array in a buffer object before delegating to the buffer overload.
 */
using UnityEngine;

namespace net
{
    public class CSResWarProgressInfo :
	IPackable,
	IUnpackable,
	tsf4g_csharp_interface
    {
	/// <summary>
	/// Fills all five slots up front, so pack can call pack on any entry below a valid bCnt without
	/// meeting an empty slot.
	/// </summary>
	public CSResWarProgressInfo()
	{
	    this.stProgressNpcInfo = new ProgressNpcInfo [5];
	    for (int i = 0; i < 5; ++i) {
		this.stProgressNpcInfo[i] = new ProgressNpcInfo();
	    }
	}
	/// <summary>
	/// Version window for cutVer: a requested version of 0 or above CURRVERSION is clamped to
	/// CURRVERSION, and anything still below BASEVERSION is refused.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// There is nothing to initialise; this returns TDR_NO_ERROR and leaves every field as it is.
	/// </summary>
	public TdrError.ErrorType construct()
	{
	    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
	    return _error;
	}
	public TdrError.ErrorType pack(
	    ref byte[] buffer,
	    int size,
	    ref int usedSize,
	    uint cutVer
	)
	{
	    // size must fit inside the array; for example, a 16-byte array with size 20 is rejected
	    // before anything is written.
	    if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    TdrWriteBuf _buf=new TdrWriteBuf(ref buffer, size);
	    TdrError.ErrorType _ret = pack(ref _buf, cutVer);
	    if (_ret == TdrError.ErrorType.TDR_NO_ERROR) {
		// buffer and usedSize are updated only on success, so a failed pack leaves the caller's
		// usedSize unchanged.
		buffer = _buf.getBeginPtr();
		usedSize = _buf.getUsedSize();
	    }
	    return _ret;
	}
	public TdrError.ErrorType pack(
	    ref TdrWriteBuf destBuf,
	    uint cutVer
	)
	{
	    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
	    // Example: a cutVer of 0 or 3 becomes 1. A cutVer of 1 stays 1, so with both constants at
	    // 1 every call continues with version 1.
	    if ((cutVer == 0) || (CURRVERSION < cutVer)) {
		cutVer = CURRVERSION;
	    }
	    if (BASEVERSION > cutVer) {
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	    }
	    // The wire order is fixed: four single bytes, then bCnt, then bCnt entries. unpack and
	    // load read in exactly this order.
	    _error = destBuf.writeInt8(this.iAttackCountry);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = destBuf.writeInt8(this.iAttackAlly);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = destBuf.writeInt8(this.iDefenceCountry);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = destBuf.writeInt8(this.iDefenceAlly);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = destBuf.writeInt8(this.bCnt);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    // The count is checked only after it has been written, so a rejected count still leaves
	    // five bytes in destBuf. The valid range is 0 to 5; for example, bCnt = -1 or 6 stops
	    // here.
	    if (0 > this.bCnt) {
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	    }
	    if (5 < this.bCnt) {
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    }
// Guards against the array having been reassigned to a shorter one; with 3 slots and bCnt 4, the
// entries are not written.
if (this.stProgressNpcInfo.Length < this.bCnt)
{
 return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
}
	    // Only the first bCnt entries are sent, so with bCnt 0 the record ends after the five
	    // single bytes.
	    for (int i = 0; i < this.bCnt; ++i) {
		_error = this.stProgressNpcInfo[i].pack(ref destBuf, cutVer);
		if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		    return _error;
		}
	    }
	    return _error;
	}
	public TdrError.ErrorType unpack(
	    ref byte[] buffer,
	    int size, ref int usedSize,
	    uint cutVer
	)
	{
	    if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    TdrReadBuf _buf=new TdrReadBuf(ref buffer, size);
	    TdrError.ErrorType _ret = unpack(ref _buf, cutVer);
	    // usedSize is set even when unpacking fails, reporting how far reading got.
	    usedSize = _buf.getUsedSize();
	    return _ret;
	}
	public TdrError.ErrorType unpack(
	    ref TdrReadBuf srcBuf,
	    uint cutVer
	)
	{
	    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
	    if ((cutVer == 0) || (CURRVERSION < cutVer)) {
		cutVer = CURRVERSION;
	    }
	    if (BASEVERSION > cutVer) {
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	    }
	    _error = srcBuf.readInt8(ref this.iAttackCountry);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = srcBuf.readInt8(ref this.iAttackAlly);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = srcBuf.readInt8(ref this.iDefenceCountry);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = srcBuf.readInt8(ref this.iDefenceAlly);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = srcBuf.readInt8(ref this.bCnt);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    // Same 0 to 5 rule as pack, but the count here comes from the buffer, and the fields
	    // already read keep their new values when the check fails.
	    if (0 > this.bCnt) {
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	    }
	    if (5 < this.bCnt) {
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    }
// The array is replaced only when it is too short. A longer array is reused, so with bCnt 2 the
// slots 2 to 4 keep whatever they held before.
if (this.stProgressNpcInfo.Length < this.bCnt)
{
this.stProgressNpcInfo = new ProgressNpcInfo [(int)this.bCnt];
 for (int i = 0; i < this.bCnt; ++i)
 {
  this.stProgressNpcInfo[i] = new ProgressNpcInfo();
 }
}
	    for (int i = 0; i < this.bCnt; ++i) {
		_error = this.stProgressNpcInfo[i].unpack(ref srcBuf, cutVer);
		if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		    return _error;
		}
	    }
	    return _error;
	}
	public TdrError.ErrorType load(
	    ref byte[] buffer,
	    int size,
	    ref int usedSize,
	    uint cutVer
	)
	{
	    if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    TdrReadBuf _buf=new TdrReadBuf(ref buffer, size);
	    TdrError.ErrorType _ret = load(ref _buf, cutVer);
	    usedSize = _buf.getUsedSize();
	    return _ret;
	}
	public TdrError.ErrorType load(
	    ref TdrReadBuf srcBuf,
	    uint cutVer
	)
	{
	    // Switches off endian handling on the caller's srcBuf; nothing here turns it back on.
	    srcBuf.disableEndian();
	    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
	    if ((cutVer == 0) || (CURRVERSION < cutVer)) {
		cutVer = CURRVERSION;
	    }
	    if (BASEVERSION > cutVer) {
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	    }
	    _error = srcBuf.readInt8(ref this.iAttackCountry);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = srcBuf.readInt8(ref this.iAttackAlly);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = srcBuf.readInt8(ref this.iDefenceCountry);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = srcBuf.readInt8(ref this.iDefenceAlly);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = srcBuf.readInt8(ref this.bCnt);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
// The entry loop below ignores bCnt and always reads five entries, so the source must hold all
// five. bCnt is stored exactly as read.
if (this.stProgressNpcInfo.Length < 5)
{
this.stProgressNpcInfo = new ProgressNpcInfo [5];
 for (int i = 0; i < 5; ++i)
 {
  this.stProgressNpcInfo[i] = new ProgressNpcInfo();
 }
}
	    for (int i = 0; i < 5; ++i) {
		_error = this.stProgressNpcInfo[i].load(ref srcBuf, cutVer);
		if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		    return _error;
		}
	    }
	    return _error;
	}
	public TdrError.ErrorType visualize(
	    ref string buffer,
	    int indent,
	    char separator
	)
	{
	    TdrVisualBuf _buf = new TdrVisualBuf();
	    TdrError.ErrorType _ret = visualize(ref _buf, indent, separator);
	    buffer = _buf.getVisualBuf();
	    return _ret;
	}
	public TdrError.ErrorType visualize(
	    ref TdrVisualBuf destBuf,
	    int indent,
	    char separator
	)
	{
	    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
	    // Each signed byte prints as two hex digits; for example, an sbyte of -1 formats with x2
	    // as 0xff.
	    _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackCountry]", "0x{0:x2}", this.iAttackCountry);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackAlly]", "0x{0:x2}", this.iAttackAlly);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDefenceCountry]", "0x{0:x2}", this.iDefenceCountry);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDefenceAlly]", "0x{0:x2}", this.iDefenceAlly);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", this.bCnt);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    // Same 0 to 5 rule as pack; a bad count stops output after the five scalar lines.
	    if (0 > this.bCnt) {
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	    }
	    if (5 < this.bCnt) {
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    }
	    for (int i = 0; i < this.bCnt; ++i) {
		// Empty slots are skipped, and no header line is printed for them.
		if (this.stProgressNpcInfo[i] == null) {
		    continue;
		}
		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stProgressNpcInfo]", i, true);
		if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		    return _error;
		}
		// A negative indent is passed to the nested entry unchanged; otherwise each entry is
		// printed one level deeper.
		if (0 > indent) {
		    _error = this.stProgressNpcInfo[i].visualize(ref destBuf, indent, separator);
		} else {
		    _error = this.stProgressNpcInfo[i].visualize(ref destBuf, indent + 1, separator);
		}
		if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		    return _error;
		}
	    }
	    return _error;
	}
	public TdrError.ErrorType getSizeInfo(
	    byte[] buffer,
	    int size,
	    ref uint sizeInfo
	)
	{
	    if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
	    TdrError.ErrorType _error = getSizeInfo(_srcBuf, ref sizeInfo);
	    return _error;
	}
	public TdrError.ErrorType getSizeInfo(
	    TdrReadBuf srcBuf,
	    ref uint sizeInfo
	)
	{
	    // No size field is defined for this record, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
	    // without reading and leaves sizeInfo untouched.
	    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	/// <summary>
	/// These four are independent signed bytes, each written and read as a single byte in
	/// declaration order.
	/// </summary>
	public sbyte iAttackCountry;
	public sbyte iAttackAlly;
	public sbyte iDefenceCountry;
	public sbyte iDefenceAlly;
	/// <summary>
	/// The number of valid entries in stProgressNpcInfo; pack, unpack and visualize accept only 0
	/// to 5.
	/// </summary>
	public sbyte bCnt;
	/// <summary>
	/// Holds five slots after construction; unpack replaces the array with one of length bCnt when
	/// the current one is shorter.
	/// </summary>
	public ProgressNpcInfo[] stProgressNpcInfo;
    }
}
