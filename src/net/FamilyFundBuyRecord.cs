/*
 * Serializes a record of a role name followed by two 32-bit integers to and from TDR byte buffers,
 * and renders it as text. Byte-array overloads wrap the buffer and delegate to the wrapper
 * overloads, which handle fields in a fixed order and return the first non-success code. In pack
 * and unpack the name comes first, carried as a 4-byte length, the characters and a zero
 * terminator. load instead reads a fixed 48-byte name field followed by the integers.
 */
using System;

namespace net
{
public class FamilyFundBuyRecord : IPackable,  IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Zero-terminated name bytes, 48 by default; unpack and load may replace the array.
    /// </summary>
    public byte[] szRolename;
    public int iTime;
    public int iValue;

    public FamilyFundBuyRecord()
    {
        szRolename = new byte[48];
    }

    /// <summary>
    /// With both bounds at 1, every cutVer is normalised to 1, and nothing in the layout depends on
    /// the version.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Byte capacity including the terminator, so at most 47 characters are packed.
    /// </summary>
    public static readonly uint LENGTH_szRolename = 48;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// buffer and usedSize change only when packing succeeds.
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

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }



        // Reserves the 4-byte length slot in front of the name and records its offset, so it can
        // be filled in once the name's length is known.
        int iRefIndexOfszRolename = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int iUsedSzRolename = destBuf.getUsedSize();
        int iStrLen_szRolename = TdrTypeUtil.cstrlen(this.szRolename);
        // A 48-character name would need 49 bytes, more than unpack accepts, so names of 48 or
        // more characters are refused.
        if (iStrLen_szRolename >= (int)LENGTH_szRolename)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(this.szRolename, iStrLen_szRolename);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The stored length covers the characters plus the terminator, so a 10-character name
        // stores 11. The two integers are written only after this slot is filled.
        int iUsedSubSzRolename = destBuf.getUsedSize()-iUsedSzRolename;
        iRet = destBuf.writeUInt32((UInt32)iUsedSubSzRolename, iRefIndexOfszRolename);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }


    /// <summary>
    /// usedSize reflects the bytes consumed even when decoding fails.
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

        // The name is decoded first because it is first on the wire, and the integers follow its
        // variable-length field.
        UInt32 unSzSzRolename = (UInt32)0;
        iRet = srcBuf.readUInt32(ref unSzSzRolename);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (unSzSzRolename > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // A prefix up to 48 gets an exact-size array if the current one is too small; anything
        // larger is refused.
        if ((int)unSzSzRolename > this.szRolename.GetLength(0))
        {
            if ((UInt32)unSzSzRolename <= LENGTH_szRolename)
            {
                this.szRolename = new byte[unSzSzRolename];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        if (1 > unSzSzRolename)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref this.szRolename, (int)unSzSzRolename);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // These two checks make the prefix agree with the string. The last byte must be zero, and
        // cstrlen (which stops at the first zero) plus one must equal the prefix, so embedded
        // zeros fail.
        if (0 != this.szRolename[(int)unSzSzRolename-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int iRealLen_szRolename = TdrTypeUtil.cstrlen(this.szRolename) + 1;
        if (unSzSzRolename != iRealLen_szRolename)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        // Reached only after the name has been validated, so a bad name leaves iTime and iValue
        // unchanged.
        iRet = srcBuf.readInt32(ref this.iTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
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
    /// Reads the fixed layout. It calls disableEndian on the buffer, reads 48 name bytes with no
    /// prefix and no terminator check, then reads the two integers.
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

        int used_szRolename;

        used_szRolename = 48;
        // Restores a full 48-byte array if the field was replaced by a shorter one, so the
        // fixed-width read fits.
        if (this.szRolename.GetLength(0) < used_szRolename)
        {
            this.szRolename = new byte[LENGTH_szRolename];
        }
        iRet = srcBuf.readCString(ref this.szRolename, used_szRolename);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }


    /// <summary>
    /// buffer receives whatever text was produced, even after a field fails.
    /// </summary>
    public TdrError.ErrorType visualize(ref System.String buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();
        return ret;
    }

    /// <summary>
    /// Prints the name first and then the integers with {0:d}, matching the wire order, and stops
    /// at the first error.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRolename]", this.szRolename);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", this.iTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", this.iValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Validates the buffer and delegates; the result is the same error code for any valid buffer.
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
    /// Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}    // namespace net
