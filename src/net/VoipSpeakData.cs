/*
 * Converts a record of two unsigned 32-bit values, dwAuthKeyExpireTime and dwLastGetAuthKeyTime,
 * between its fields and binary form, and renders them as labelled decimal text. pack, unpack and
 * load each handle the two values in that same order with no length prefixes, so the encoding has
 * a fixed size. load differs from unpack only in calling disableEndian on the buffer first. The
 * byte[] overloads check the caller's array, wrap it and delegate to the buffer overloads.
 */
namespace net {
public class VoipSpeakData : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Nothing needs allocating, since both fields are value types that start at 0.
    /// </summary>
    public VoipSpeakData(){
    }
    /// <summary>
    /// Always reports success and changes nothing.
    /// </summary>
    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    //内存结构到网络或文件二进制数据定义
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // A null or empty array, or a size beyond its length, is refused. buffer and usedSize are
        // assigned only when packing succeeds.
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Both version constants are 1, so after this clamp the version check cannot fail, and
        // both fields are always written.
        if (cutVer == 0 || cutVer > CURRVERSION) 
            cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        // dwAuthKeyExpireTime must come first; unpack and load read the two values in this order,
        // and swapping them in one method would silently exchange their values.
        iRet = destBuf.writeUInt32(this.dwAuthKeyExpireTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeUInt32(this.dwLastGetAuthKeyTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }

    //网络或文件二进制数据到内存结构定义
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // usedSize is set even when reading fails, so it reflects how far the read buffer
        // advanced.
        if (buffer == null || (buffer.GetLength(0) == 0) || size > (buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || cutVer > CURRVERSION)
            cutVer = CURRVERSION;
        if (cutVer < BASEVERSION)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        // Reads the two values back in pack's order.
        iRet = srcBuf.readUInt32(ref this.dwAuthKeyExpireTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readUInt32(ref this.dwLastGetAuthKeyTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        return iRet;
    }
    //文件二进制流到内存结构定义
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Uses the same checks as the unpack wrapper, but forwards to load.
        if (buffer == null || (buffer.GetLength(0) == 0) || size > (buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
        // The call to disableEndian before the first read is the only difference from unpack.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || cutVer > CURRVERSION) 
            cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        iRet = srcBuf.readUInt32(ref this.dwAuthKeyExpireTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readUInt32(ref this.dwLastGetAuthKeyTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Prints both values in decimal, in wire order, and stops at the first error; the string
    /// overload above still returns whatever text was produced.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAuthKeyExpireTime]", "{0:d}", this.dwAuthKeyExpireTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastGetAuthKeyTime]", "{0:d}", this.dwLastGetAuthKeyTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
        // Checks only that the array is non-empty and covers size before forwarding.
        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    //二进制字节流到内存类存储布局定义结构的 getSizeInfo() 这里忽略详细布局信息读取
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
        // Size information is not provided for this type: always returns
        // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

                                                                                                             
    // 用于保存最终认证密钥的过期时间
    public uint dwAuthKeyExpireTime;

    // 上次获取认证密钥的时间
    public uint dwLastGetAuthKeyTime;

}

}
