
/*
 * Carries a single 64-bit mail identifier and converts it between an object and a byte buffer.
 * pack writes it with writeUInt64, and unpack and load both read it back with readUInt64; load
 * first calls disableEndian on the source buffer. visualize prints the identifier as one decimal
 * line. The byte[] overloads validate the buffer, wrap it and delegate to the buffer-object
 * overloads, while getSizeInfo reports that no size information is defined.
 */
namespace net
{
    public class CSNotifyNewMail: IPackable, IUnpackable
{
    /// <summary>
    /// The only payload: eight bytes on the wire, with no prefix or terminator.
    /// </summary>
    public ulong ullMailID ;
    public CSNotifyNewMail()
    {
    }
    /// <summary>
    /// Both versions are 1, so any cutVer, including 0, is clamped to 1 and the too-small check
    /// never fires.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Has nothing to initialise and simply reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }
    /// <summary>
    /// On success, buffer and usedSize are updated; for example, usedSize becomes 8 after the
    /// identifier is written. On failure, usedSize is left as passed in.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CSNotifyNewMail.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyNewMail.CURRVERSION;
        }
        if (CSNotifyNewMail.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = destBuf.writeUInt64(this.ullMailID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// usedSize is set even on failure, to the number of bytes read before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CSNotifyNewMail.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyNewMail.CURRVERSION;
        }
        if (CSNotifyNewMail.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readUInt64(ref this.ullMailID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }
    /// <summary>
    /// Reads the same eight bytes as unpack, but first calls disableEndian on srcBuf.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CSNotifyNewMail.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyNewMail.CURRVERSION;
        }
        if (CSNotifyNewMail.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readUInt64(ref this.ullMailID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // Printed in decimal through the {0:d} format.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMailID]", "{0:d}", this.ullMailID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// Returns invalid-buffer, or else the fixed not-set error from the other overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
        return ret;
    }
    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

}
