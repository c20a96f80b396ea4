/*
 * Converts a record of two 32-bit integers followed by two 64-bit values, labelled current and
 * maximum HP, to and from a fixed 24-byte layout (4 + 4 + 8 + 8). The byte[] overloads of pack,
 * unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the
 * buffer overloads. Those overloads handle the fields in one order and return at the first
 * non-success code. Load reads the same layout after calling disableEndian on the reader, and
 * visualize renders the four fields as text.
 */
using System;

namespace net
{
public class FlagHPInfo : IPackable,IUnpackable,tsf4g_csharp_interface
{
    /// <summary>
    /// Bounds for the cut version; both are 1, so every requested version is clamped to 1.
    /// </summary>
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;

    public int iNpcNO;
    public int iType;
    public Int64 llCurHP;
    public Int64 llMaxHP;

    /// <summary>
    /// Sets no fields and always returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array, and a size larger than the array, before a write buffer
        // is built over it.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref hostWriteBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are written back only on success; after a failure usedSize keeps
            // its previous value.
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above 1 becomes 1, for example 0 becomes 1 and 3 becomes 1. The
        // TOO_SMALL return is not reached with both bounds at 1.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // iNpcNO

        iRet = destBuf.writeInt32(	iNpcNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // iType

        iRet = destBuf.writeInt32(	iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // llCurHP

        iRet = destBuf.writeInt64(	llCurHP);
        // No check relates llCurHP to llMaxHP; any pair of values is written as given.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // llMaxHP

        iRet = destBuf.writeInt64(	llMaxHP);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // All four writes succeeded, giving 24 bytes. There are no field tags, so this write order
        // is the layout that unpack and load expect.
        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref hostReadBuf, cutVer);
        // usedSize is set even when unpacking fails, so it then shows how many bytes were consumed
        // before the failing read.
        usedSize = hostReadBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Fields are overwritten as they are read. A buffer shorter than 24 bytes fails part way and
    /// leaves the earlier fields already updated.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // iNpcNO

        iRet = srcBuf.readInt32(ref iNpcNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // iType

        iRet = srcBuf.readInt32(ref iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // llCurHP

        iRet = srcBuf.readInt64(ref llCurHP);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // llMaxHP

        iRet = srcBuf.readInt64(ref llMaxHP);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref hostReadBuf, cutVer);
        // usedSize is assigned whatever load returned, including on failure.
        usedSize = hostReadBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called on the caller's reader and is not undone here, so the setting
        // persists on srcBuf after load returns.
        srcBuf.disableEndian();
        {        
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // iNpcNO

            iRet = srcBuf.readInt32(ref iNpcNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iType

            iRet = srcBuf.readInt32(ref iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // llCurHP

            iRet = srcBuf.readInt64(ref llCurHP);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // llMaxHP

            iRet = srcBuf.readInt64(ref llMaxHP);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            return iRet;
        } // endian disable
    }

    public TdrError.ErrorType visualize(ref string buffer,  int indent,   char separator)
    {
        TdrVisualBuf dest = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref dest, indent, separator);
        // buffer receives the text built so far even when a field fails.
        buffer = dest.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Adds one labelled entry per field through printVariable with {0:d}, which formats the 64-bit
    /// values as whole decimal numbers. Entries follow the wire order and stop at the first error.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // iNpcNO
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNpcNO]", "{0:d}", iNpcNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // iType
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // llCurHP
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llCurHP]", "{0:d}", llCurHP);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // llMaxHP
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llMaxHP]", "{0:d}", llMaxHP);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }
    /// <summary>
    /// Checks size against the array, wraps it in a reader and returns the reader overload's
    /// result, which here is always TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never assigned.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer,  int size,  ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(hostReadBuf, ref sizeInfo);

        return iRet;
        
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,  ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        

    }
}
}
