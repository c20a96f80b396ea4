
/*
 * Converts a three-field record (an 8-bit country value, a 32-bit map value and an 8-bit
 * attack-state value) to and from byte buffers, and renders it as text. The byte[] overloads of
 * pack, unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to
 * the buffer overloads. Those overloads handle the fields in one fixed order and stop at the first
 * non-success code. Pack and unpack share a 6-byte layout (1 + 4 + 1), and load reads the same
 * layout after calling disableEndian on the reader.
 */
namespace net
{
public class CSNotifyCutFlagEnd : IPackable,IUnpackable,tsf4g_csharp_interface
{
    /// <summary>
    /// These two bounds limit the cut version that pack, unpack and load accept. Both are 1, so
    /// every requested version ends up as 1 after clamping.
    /// </summary>
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;

    public byte bCountryID;
    public int iMapID;
    public byte bAttackStat;

    /// <summary>
    /// Sets no fields and always returns TDR_NO_ERROR, so fields keep their C# defaults or whatever
    /// was last assigned.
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
            // The caller's buffer and usedSize are written back only on success; after a failure
            // usedSize keeps its previous value.
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one above CURRVERSION, falls back to CURRVERSION. For example, 0
        // becomes 1 and 7 becomes 1, so with both bounds at 1 the TOO_SMALL return below is not
        // reached.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // bCountryID

        iRet = destBuf.writeUInt8(	bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // iMapID

        iRet = destBuf.writeInt32(	iMapID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // bAttackStat

        iRet = destBuf.writeUInt8(	bAttackStat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // Reaching here means all three writes succeeded, giving 6 bytes. The format carries no
        // field tags, so this write order is the layout that unpack and load read back.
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
    /// Fields are overwritten one by one as they are read, so a buffer that runs short leaves the
    /// earlier fields already updated when the error is returned.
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


        // bCountryID

        iRet = srcBuf.readUInt8(ref bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // iMapID

        iRet = srcBuf.readInt32(ref iMapID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // bAttackStat

        iRet = srcBuf.readUInt8(ref bAttackStat);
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
        usedSize = hostReadBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called on the caller's reader and is not undone here, so the setting
        // remains on srcBuf after load returns.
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


            // bCountryID

            iRet = srcBuf.readUInt8(ref bCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iMapID

            iRet = srcBuf.readInt32(ref iMapID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bAttackStat

            iRet = srcBuf.readUInt8(ref bAttackStat);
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
        // buffer receives whatever text was built, even when a field fails part way through.
        buffer = dest.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Adds one labelled entry per field through printVariable with the decimal format {0:d}, in
    /// wire order, and stops at the first error.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // bCountryID
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // iMapID
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // bAttackStat
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackStat]", "{0:d}", bAttackStat);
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
