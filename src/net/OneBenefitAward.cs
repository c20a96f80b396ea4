/*
 * Serialises one award record: a type byte, a key whose encoding is chosen by that type, a status
 * byte and a 32-bit status time. Each byte-array method wraps the caller's array in a TdrWriteBuf
 * or TdrReadBuf and delegates to its buffer overload. pack, unpack and load walk the four fields
 * in the same order and stop at the first error. load differs from unpack only in calling
 * disableEndian first and reading the key through stKey.load. visualize prints the same fields and
 * nests the key one indent deeper.
 */
using System;
namespace net
{
// struct OneBenefitAward
public class OneBenefitAward : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// cutVer is clamped into this window first: 0 or any value above 10 becomes 10.
    /// </summary>
    public static readonly uint BASEVERSION = (uint)(1);
    public static readonly uint CURRVERSION = (uint)(10);

    /// <summary>
    /// Written first and passed, widened to Int64, as the selector for stKey, so it decides how the
    /// key is encoded.
    /// </summary>
    public byte bAwardType;
    public AwardKeyInfo stKey;
    public byte bStatus;
    public uint dwStatusTime;

    /// <summary>
    /// Only stKey needs an object here; the other fields are value types and start at zero.
    /// </summary>
    public OneBenefitAward()
    {
        stKey = new AwardKeyInfo();
    }

    /// <summary>
    /// Changes nothing and always returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // check input params
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType ret = pack(ref srcBuf, cutVer);

        // buffer and usedSize are updated only on success; on failure the caller's values stay as
        // passed.
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = srcBuf.getBeginPtr();
            usedSize = srcBuf.getUsedSize();
        }

        return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Example: cutVer 0 or 11 becomes 10, and cutVer 5 is kept as 5.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = destBuf.writeUInt8(bAwardType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        {
            // The key is packed with bAwardType as its selector. The type byte must therefore be
            // written before the key, and read back before the key, or the key would be encoded
            // and decoded with different selectors.
            Int64 selector = (Int64)(bAwardType);
            ret = stKey.pack(selector, ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        // bStatus and dwStatusTime follow the key with no version gate, so every accepted cutVer
        // carries them.
        ret = destBuf.writeUInt8(bStatus);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = destBuf.writeUInt32(dwStatusTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // check input params
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = unpack(ref destBuf, cutVer);
        // usedSize is set from the read buffer even when unpack returns an error.
        usedSize = destBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // bAwardType is read before the key so that the selector below matches the bytes that
        // follow.
        ret = srcBuf.readUInt8(ref bAwardType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        {
            Int64 selector = (Int64)(bAwardType);
            ret = stKey.unpack(selector, ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        ret = srcBuf.readUInt8(ref bStatus);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = srcBuf.readUInt32(ref dwStatusTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // check input params
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called before the first read, so all four fields and the key are read
        // with that setting.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = srcBuf.readUInt8(ref bAwardType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        {
            Int64 selector = (Int64)(bAwardType);
            // The selector rule is the same as in unpack, but the key goes through stKey.load, so
            // it follows load's layout.
            ret = stKey.load(selector, ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        ret = srcBuf.readUInt8(ref bStatus);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = srcBuf.readUInt32(ref dwStatusTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf visualBuf = new TdrVisualBuf();

        TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
        buffer = visualBuf.getVisualBuf();

        return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {        
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardType]", "{0:d}", bAwardType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // The [stKey] header is printed first and the key's own fields follow it, chosen by the
        // same selector that pack and unpack use.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKey]", true);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        {
            Int64 selector = (Int64)(bAwardType);
            // A negative indent is passed to the key unchanged; otherwise the key's fields are
            // printed one level deeper.
            if (0 > indent)
            {
                ret = stKey.visualize(selector, ref destBuf, indent, separator);
            }
            else
            {
                ret = stKey.visualize(selector, ref destBuf, indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "{0:d}", bStatus);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStatusTime]", "{0:d}", dwStatusTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }


    /// <summary>
    /// Validates and wraps the buffer, then defers to the overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // check input params
        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
        return ret;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
