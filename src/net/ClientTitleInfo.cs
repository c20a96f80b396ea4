/*
 * Serializes one title entry (four 32-bit integers, a one-byte flag and a text name) to and from
 * TDR byte buffers, and renders it as text. Each byte-array method wraps the buffer in a
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf and delegates to the overload that takes that wrapper.
 * That overload does the field-by-field work and stops at the first non-success code. pack and
 * unpack share one layout, in which a 4-byte length comes before the name; load reads a different
 * layout with a fixed 128-byte name and no length. Failures are reported through
 * TdrError.ErrorType values.
 */
using System;

namespace net
{
public class ClientTitleInfo : IPackable,  IUnpackable, tsf4g_csharp_interface
{
    public int iTitleID;
    public int iExpireTime;
    public int iAddedAttrPower;
    public int iActiveAttrPower;
    public byte bHasThisTitle;
    /// <summary>
    /// Holds the name as zero-terminated bytes; the constructor sizes it to 128, and unpack or load
    /// may replace the array.
    /// </summary>
    public byte[] szTitleName;

    public ClientTitleInfo()
    {
        szTitleName = new byte[128];
    }

    /// <summary>
    /// Both bounds are 1, so every cutVer passed to pack, unpack or load ends up as 1, and the
    /// layout has no version-dependent fields.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Capacity of the name in bytes, terminator included, so a packed name may hold at most 127
    /// characters.
    /// </summary>
    public static readonly uint LENGTH_szTitleName = 128;
    /// <summary>
    /// There is nothing to initialise, so this always reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Checks that size fits inside buffer and packs into the first size bytes. Only on success
    /// does it copy the wrapper's buffer back and set usedSize; on failure both are left as passed
    /// in.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return ret;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one newer than this type knows, is treated as the current version.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Fields are written in declaration order, and unpack must read them in exactly this
        // order.
        iRet = destBuf.writeInt32(this.iTitleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iExpireTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iAddedAttrPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iActiveAttrPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(this.bHasThisTitle);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // The name is length-prefixed. The start of the 4-byte prefix is remembered and reserved
        // now, because its value is known only after the string is written.
        int iRefIndexOfszTitleName = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int iUsedSzTitleName = destBuf.getUsedSize();
        int iStrLen_szTitleName = TdrTypeUtil.cstrlen(this.szTitleName);
        // Rejects names of 128 or more characters, so the string plus terminator never exceeds
        // LENGTH_szTitleName, the cap unpack enforces.
        if (iStrLen_szTitleName >= (int)LENGTH_szTitleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(this.szTitleName, iStrLen_szTitleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The terminator is written explicitly. The prefix counts it, and unpack rejects a field
        // whose last byte is not zero.
        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Counts the bytes written since the reservation. For the name Hero, 4 characters plus the
        // terminator give 5, which is stored at the reserved offset.
        int iUsedSubSzTitleName = destBuf.getUsedSize()-iUsedSzTitleName;
        iRet = destBuf.writeUInt32((UInt32)iUsedSubSzTitleName, iRefIndexOfszTitleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }


    /// <summary>
    /// usedSize is set even when decoding fails, so the caller can see how far reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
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
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref this.iTitleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iExpireTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iAddedAttrPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iActiveAttrPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bHasThisTitle);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // Reads the length prefix written by pack; it counts the terminator.
        UInt32 unSzSzTitleName = (UInt32)0;
        iRet = srcBuf.readUInt32(ref unSzSzTitleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Refuses a prefix larger than the bytes still unread, before the name array is touched.
        if (unSzSzTitleName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // The existing array is reused when it is big enough. Otherwise a new array of exactly the
        // prefix size is made, up to 128 bytes, and a larger prefix is refused.
        if ((int)unSzSzTitleName > this.szTitleName.GetLength(0))
        {
            if ((UInt32)unSzSzTitleName <= LENGTH_szTitleName)
            {
                this.szTitleName = new byte[unSzSzTitleName];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // A prefix of 0 cannot hold even the terminator.
        if (1 > unSzSzTitleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref this.szTitleName, (int)unSzSzTitleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The last byte read must be the terminator.
        if (0 != this.szTitleName[(int)unSzSzTitleName-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // Catches a zero inside the string, because cstrlen stops at the first zero. With prefix 5
        // and bytes H, e, 0, o, 0, cstrlen gives 2, and 2+1 is not 5, so the field is rejected.
        int iRealLen_szTitleName = TdrTypeUtil.cstrlen(this.szTitleName) + 1;
        if (unSzSzTitleName != iRealLen_szTitleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        return iRet;
    }


    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    /// <summary>
    /// Reads the fixed-width layout. It calls disableEndian on the read buffer, reads the five
    /// numeric fields in the same order as unpack, then reads 128 name bytes with no length prefix
    /// and no terminator check.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref this.iTitleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iExpireTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iAddedAttrPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iActiveAttrPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bHasThisTitle);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        int used_szTitleName;

        used_szTitleName = 128;
        // Restores a full 128-byte array if the public field was replaced by a shorter one, so the
        // fixed-width read has room.
        if (this.szTitleName.GetLength(0) < used_szTitleName)
        {
            this.szTitleName = new byte[LENGTH_szTitleName];
        }
        iRet = srcBuf.readCString(ref this.szTitleName, used_szTitleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }


    /// <summary>
    /// Assigns the text to buffer even when a field fails, so it may hold partial output.
    /// </summary>
    public TdrError.ErrorType visualize(ref System.String buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();
        return ret;
    }

    /// <summary>
    /// Prints fields in declaration order through TdrBufUtil, the numeric ones with the {0:d}
    /// format, and stops at the first error.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTitleID]", "{0:d}", this.iTitleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExpireTime]", "{0:d}", this.iExpireTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddedAttrPower]", "{0:d}", this.iAddedAttrPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActiveAttrPower]", "{0:d}", this.iActiveAttrPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasThisTitle]", "{0:d}", this.bHasThisTitle);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitleName]", this.szTitleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Validates the buffer and delegates, so any valid buffer gets the same error code.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// Not supported for this type: it always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
    /// sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}    // namespace net
