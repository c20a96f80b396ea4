/*
 * Serializes a title record to and from TDR byte buffers and renders it as text. The record holds
 * an ID, an expiry time and, from version 4 on, a text name. The cutVer argument selects the
 * layout: pack, unpack and load include the name only when the normalised version is at least
 * VERSION_szTitleName, so both sides must use the same version. Byte-array overloads wrap the
 * buffer and delegate to wrapper overloads that stop at the first non-success code. pack and
 * unpack carry the name behind a 4-byte length prefix, while load reads a fixed 128-byte field.
 */
using System;

namespace net
{
public class TitleRecord : IPackable,  IUnpackable, tsf4g_csharp_interface
{
    public int iTitleID;
    public int iExpireTime;
    /// <summary>
    /// Serialised only at version 4 or above; with older versions it keeps whatever it already
    /// held.
    /// </summary>
    public byte[] szTitleName;

    public TitleRecord()
    {
        szTitleName = new byte[128];
    }

    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// A cutVer of 0 or above 4 becomes 4. Values 1 to 3 are kept and produce the older layout
    /// without the name.
    /// </summary>
    public static readonly uint CURRVERSION = 4;
    /// <summary>
    /// The version from which the name field is part of the layout.
    /// </summary>
    public static readonly uint VERSION_szTitleName = 4;
    public static readonly uint LENGTH_szTitleName = 128;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// buffer and usedSize are updated only when packing succeeds.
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

        // For example, cutVer 3 writes only the two integers, while cutVer 0 becomes 4 and also
        // writes the prefix, the name and the terminator.
        if (VERSION_szTitleName <= cutVer)
        {
            // Reserves the 4-byte length slot. It is filled after the string is written, with the
            // count of characters plus terminator.
            int iRefIndexOfszTitleName = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iUsedSzTitleName = destBuf.getUsedSize();
            int iStrLen_szTitleName = TdrTypeUtil.cstrlen(this.szTitleName);
            // 127 characters plus the terminator is the most that unpack's 128-byte cap accepts.
            if (iStrLen_szTitleName >= (int)LENGTH_szTitleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(this.szTitleName, iStrLen_szTitleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iUsedSubSzTitleName = destBuf.getUsedSize()-iUsedSzTitleName;
            // Fills in the slot at the remembered offset; a 5-character name stores 6.
            iRet = destBuf.writeUInt32((UInt32)iUsedSubSzTitleName, iRefIndexOfszTitleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }


    /// <summary>
    /// usedSize is set even when decoding fails.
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

        // The version must match the one used when packing. Otherwise the first bytes after the
        // integers are read as a name prefix when none was written, or a written name is left
        // unread.
        if (VERSION_szTitleName <= cutVer)
        {
            UInt32 unSzSzTitleName = (UInt32)0;
            iRet = srcBuf.readUInt32(ref unSzSzTitleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (unSzSzTitleName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // Grows the array to exactly the prefix size when needed, up to 128 bytes; larger
            // prefixes are refused.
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

            // A prefix of zero cannot hold even the terminator.
            if (1 > unSzSzTitleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szTitleName, (int)unSzSzTitleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte must be zero, and cstrlen plus one must equal the prefix. So a 6-byte
            // field must hold five non-zero bytes followed by a zero.
            if (0 != this.szTitleName[(int)unSzSzTitleName-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iRealLen_szTitleName = TdrTypeUtil.cstrlen(this.szTitleName) + 1;
            if (unSzSzTitleName != iRealLen_szTitleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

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
    /// Reads the fixed layout. It calls disableEndian, reads the two integers and then, from
    /// version 4, a raw 128-byte name with no prefix.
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

        if (VERSION_szTitleName <= cutVer)
        {
            int used_szTitleName;

            used_szTitleName = 128;
            // Re-widens the array to 128 bytes if it is shorter, so the fixed read fits.
            if (this.szTitleName.GetLength(0) < used_szTitleName)
            {
                this.szTitleName = new byte[LENGTH_szTitleName];
            }
            iRet = srcBuf.readCString(ref this.szTitleName, used_szTitleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }

        return iRet;
    }


    /// <summary>
    /// The text is assigned even when a field fails.
    /// </summary>
    public TdrError.ErrorType visualize(ref System.String buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();
        return ret;
    }

    /// <summary>
    /// Prints the name whatever the version, because visualize takes no cutVer; it stops at the
    /// first error.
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
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}    // namespace net
