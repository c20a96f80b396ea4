/*
 * Defines three small TDR messages, each with a fixed layout and no variable parts.
 * CSNotifyWarCountDown carries the signed byte iTime, CSReqWarChariot the signed byte iState, and
 * CSNotifyMonsterState a signed byte iState followed by the 32-bit iNpcID. All three follow the
 * same path: the byte[] overloads check the array and size, wrap it in a TdrReadBuf or TdrWriteBuf
 * and delegate to the buffer overloads. Those overloads clamp cutVer into the version window and
 * then read or write the fields in declaration order. load differs from unpack only by first
 * switching off the buffer's endian handling, and visualize renders each field as one line through
 * TdrBufUtil.printVariable.
 */
namespace net
{
    /// <summary>
    /// A one-byte message; its entire encoded form is the value of iTime.
    /// </summary>
    public class CSNotifyWarCountDown :
	IPackable,
	IUnpackable,
	tsf4g_csharp_interface
    {
	/// <summary>
	/// Both bounds are 1, so any requested cutVer is clamped to 1 and accepted.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// No field needs setup; this returns TDR_NO_ERROR without changing iTime.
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
	    // Rejects a null or empty array, or a size larger than the array, before any buffer object
	    // is created.
	    if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    TdrWriteBuf _buf=new TdrWriteBuf(ref buffer, size);
	    TdrError.ErrorType _ret = pack(ref _buf, cutVer);
	    // On failure the caller's buffer reference and usedSize are left as they were.
	    if (_ret == TdrError.ErrorType.TDR_NO_ERROR) {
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
	    // Clamp example: a cutVer of 0 or 9 becomes CURRVERSION, which is 1.
	    if ((cutVer == 0) || (CURRVERSION < cutVer)) {
		cutVer = CURRVERSION;
	    }
	    if (BASEVERSION > cutVer) {
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	    }
	    // The only field; any error from writeInt8 is returned unchanged.
	    _error = destBuf.writeInt8(this.iTime);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    // The consumed size is reported whether or not the read succeeded.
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
	    _error = srcBuf.readInt8(ref this.iTime);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    // Puts the caller's srcBuf into non-endian mode and leaves it that way. For the single
	    // byte read here, byte order makes no difference, so the result matches unpack.
	    srcBuf.disableEndian();
	    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
	    if ((cutVer == 0) || (CURRVERSION < cutVer)) {
		cutVer = CURRVERSION;
	    }
	    if (BASEVERSION > cutVer) {
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	    }
	    _error = srcBuf.readInt8(ref this.iTime);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    // Printed in hex, so an iTime of 10 shows as 0x0a.
	    _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "0x{0:x2}", this.iTime);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    // No size lookup is defined for this message; the result is fixed and sizeInfo is not
	    // written.
	    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	/// <summary>
	/// A signed byte, so values range from -128 to 127.
	/// </summary>
	public sbyte iTime;
    }
    /// <summary>
    /// A one-byte request with the same layout and call path as CSNotifyWarCountDown, carrying
    /// iState instead of iTime.
    /// </summary>
    public class CSReqWarChariot :
	IPackable,
	IUnpackable,
	tsf4g_csharp_interface
    {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Returns TDR_NO_ERROR and leaves iState untouched.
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
	    if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    TdrWriteBuf _buf=new TdrWriteBuf(ref buffer, size);
	    TdrError.ErrorType _ret = pack(ref _buf, cutVer);
	    // The caller sees a new buffer reference and usedSize only when packing succeeded.
	    if (_ret == TdrError.ErrorType.TDR_NO_ERROR) {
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
	    // Any cutVer, including 0, ends up as 1 here.
	    if ((cutVer == 0) || (CURRVERSION < cutVer)) {
		cutVer = CURRVERSION;
	    }
	    if (BASEVERSION > cutVer) {
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	    }
	    // The whole payload is this one byte; a failed write leaves nothing else to undo.
	    _error = destBuf.writeInt8(this.iState);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    // usedSize is written even on error, so callers should check the return value before
	    // trusting it.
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
	    _error = srcBuf.readInt8(ref this.iState);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    // Endian handling is disabled on the shared srcBuf and stays disabled for any later reads
	    // from it.
	    srcBuf.disableEndian();
	    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
	    if ((cutVer == 0) || (CURRVERSION < cutVer)) {
		cutVer = CURRVERSION;
	    }
	    if (BASEVERSION > cutVer) {
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	    }
	    _error = srcBuf.readInt8(ref this.iState);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    // Hex output; for example, an iState of 3 prints as 0x03.
	    _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iState]", "0x{0:x2}", this.iState);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; the buffer is never read.
	    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	/// <summary>
	/// One signed byte, sent as is, with no range check in any path.
	/// </summary>
	public sbyte iState;
    }
    /// <summary>
    /// A five-byte message: iState as one byte, then iNpcID as a 32-bit integer. Every read path
    /// must consume them in this order.
    /// </summary>
    public class CSNotifyMonsterState :
	IPackable,
	IUnpackable,
	tsf4g_csharp_interface
    {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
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
	    if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	    }
	    TdrWriteBuf _buf=new TdrWriteBuf(ref buffer, size);
	    TdrError.ErrorType _ret = pack(ref _buf, cutVer);
	    if (_ret == TdrError.ErrorType.TDR_NO_ERROR) {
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
	    if ((cutVer == 0) || (CURRVERSION < cutVer)) {
		cutVer = CURRVERSION;
	    }
	    if (BASEVERSION > cutVer) {
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	    }
	    _error = destBuf.writeInt8(this.iState);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    // Written after iState, so iNpcID occupies the four bytes that follow the first byte of
	    // this message.
	    _error = destBuf.writeInt32(this.iNpcID);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    usedSize = _buf.getUsedSize();
	    // Reports the bytes consumed so far, including a partial read if iNpcID failed.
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
	    // If iState reads but iNpcID fails, iState keeps its new value and iNpcID keeps its old
	    // one.
	    _error = srcBuf.readInt8(ref this.iState);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = srcBuf.readInt32(ref this.iNpcID);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    // This call is the only difference from unpack. It can matter only for the four-byte
	    // iNpcID, since a single byte has no byte order.
	    srcBuf.disableEndian();
	    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
	    if ((cutVer == 0) || (CURRVERSION < cutVer)) {
		cutVer = CURRVERSION;
	    }
	    if (BASEVERSION > cutVer) {
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	    }
	    _error = srcBuf.readInt8(ref this.iState);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    _error = srcBuf.readInt32(ref this.iNpcID);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iState]", "0x{0:x2}", this.iState);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
	    }
	    // iNpcID prints in decimal while iState prints in hex; for example, 255 and 0x05.
	    _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNpcID]", "{0:d}", this.iNpcID);
	    if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
		return _error;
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
	    // Fixed result; size information is not defined for this message either.
	    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	public sbyte iState;
	/// <summary>
	/// A 32-bit signed integer, written with writeInt32 and read back with readInt32.
	/// </summary>
	public int iNpcID;
    }
}
