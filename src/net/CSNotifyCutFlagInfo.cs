/*
 * Converts a notification record holding a country value, a map value, two family-name byte
 * strings, start and end times and an attack-state value. In pack and unpack, each name is a
 * 4-byte length followed by its bytes and a zero terminator. Pack reserves the length slot first
 * and fills it in once the string has been written. Load instead reads each name as a fixed
 * 48-byte block with no prefix and no terminator checks. The byte[] overloads validate the array
 * and hand off to the TdrWriteBuf or TdrReadBuf overloads, and visualize renders the fields as
 * text in wire order.
 */
using System;

namespace net
{
public class CSNotifyCutFlagInfo : IPackable,IUnpackable,tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;
    /// <summary>
    /// Capacity of each name array. A packed name must be shorter than this so its zero terminator
    /// still fits, which allows at most 47 bytes before the zero.
    /// </summary>
    public static readonly uint LENGTH_szApplyFamilyName = 48;
    public static readonly uint LENGTH_szOccupyFamilyName = 48;

    public byte bCountryID;
    public int iMapID;
    public byte[] szApplyFamilyName;
    public byte[] szOccupyFamilyName;
    public int iStartTime;
    public int iEndTime;
    public byte bAttackStat;

    /// <summary>
    /// Allocates both name arrays at full 48-byte capacity, so pack, unpack and load find a
    /// non-null array until something replaces it.
    /// </summary>
    public CSNotifyCutFlagInfo()
    {
        szApplyFamilyName = new byte[LENGTH_szApplyFamilyName];
        szOccupyFamilyName = new byte[LENGTH_szOccupyFamilyName];
    }

    /// <summary>
    /// Sets no fields and always returns TDR_NO_ERROR; the name arrays stay as the constructor made
    /// them.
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
            // buffer and usedSize are updated only when every field was packed; on failure
            // usedSize is left as it was.
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one above 1, becomes 1. Both bounds are 1, so the TOO_SMALL return is
        // not reached with the current constants.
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


        // Records the offset of the 4-byte length slot before reserving it. The length is known
        // only after the string and terminator are written, so the value is stored later at this
        // offset.
        int pos__szApplyFamilyName = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Offset where the string bytes start. The stored length is measured from here, so it
        // excludes the 4-byte prefix itself.
        int pos_szApplyFamilyName = destBuf.getUsedSize();

        int strLen = TdrTypeUtil.cstrlen(szApplyFamilyName);
        // A name whose cstrlen is 47 passes, while 48 returns TDR_ERR_STR_LEN_TOO_BIG. This keeps
        // the string plus terminator within 48 bytes.
        if (strLen >= LENGTH_szApplyFamilyName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(	szApplyFamilyName, strLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // The terminator is written separately, because writeCString is given strLen, which does
        // not count it.
        iRet = destBuf.writeUInt8((Byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The stored length counts the string bytes plus the terminator. For a name whose cstrlen
        // is 2, the slot gets 3 and the record grows by 4 + 3 bytes.
        UInt32 next__szApplyFamilyName = (UInt32)(destBuf.getUsedSize() - pos_szApplyFamilyName);
        iRet = destBuf.writeUInt32(next__szApplyFamilyName, pos__szApplyFamilyName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // Same reserve, write, terminate and fill-in sequence for the second name. strLen is
        // reused for it.
        int pos__szOccupyFamilyName = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int pos_szOccupyFamilyName = destBuf.getUsedSize();

        strLen = TdrTypeUtil.cstrlen(szOccupyFamilyName);
        if (strLen >= LENGTH_szOccupyFamilyName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(	szOccupyFamilyName, strLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = destBuf.writeUInt8((Byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        UInt32 next__szOccupyFamilyName = (UInt32)(destBuf.getUsedSize() - pos_szOccupyFamilyName);
        iRet = destBuf.writeUInt32(next__szOccupyFamilyName, pos__szOccupyFamilyName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // iStartTime

        iRet = destBuf.writeInt32(	iStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // iEndTime

        iRet = destBuf.writeInt32(	iEndTime);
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


        // Total size is 14 bytes of fixed fields plus 5 + cstrlen for each name. Two empty names
        // give 24 bytes, and a first name with cstrlen 2 makes it 26.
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
        // usedSize is set even on failure, showing how far reading got before the error.
        usedSize = hostReadBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads fields in pack's order. Fields read before a failure are already overwritten when the
    /// error code is returned.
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


        // Reads the length that pack filled in, which counts the string bytes plus the terminator.
        UInt32 next__szApplyFamilyName = 0;
        iRet = srcBuf.readUInt32(ref next__szApplyFamilyName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // A length larger than the bytes remaining fails with TDR_ERR_SHORT_BUF_FOR_READ before
        // any allocation or copy.
        if (next__szApplyFamilyName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // The array is replaced only when the incoming length exceeds its current size. A length
        // up to 48 gets an array of exactly that size, and anything above 48 returns
        // TDR_ERR_STR_LEN_TOO_BIG. With the constructor's 48-byte array, this branch runs only if
        // the field was set to a shorter array.
        if (next__szApplyFamilyName > szApplyFamilyName.GetLength(0))
        {
            if (next__szApplyFamilyName <= LENGTH_szApplyFamilyName)
            {
                szApplyFamilyName = new Byte [(next__szApplyFamilyName)];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // A length of 0 passes the checks above but leaves no room for a terminator. It is refused
        // here, before the read and before the index n - 1 below.
        if (1 > next__szApplyFamilyName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szApplyFamilyName, (int)next__szApplyFamilyName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The last byte read must be the zero terminator that pack wrote.
        if (szApplyFamilyName[next__szApplyFamilyName - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The length must also equal cstrlen + 1, matching how pack computed it. For example, a
        // stored length of 3 requires cstrlen to report 2, otherwise TDR_ERR_STR_LEN_CONFLICT is
        // returned.
        if (next__szApplyFamilyName != TdrTypeUtil.cstrlen(szApplyFamilyName) + 1)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        // The second name goes through the same prefix, bounds, size, terminator and length checks
        // as the first.
        UInt32 next__szOccupyFamilyName = 0;
        iRet = srcBuf.readUInt32(ref next__szOccupyFamilyName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (next__szOccupyFamilyName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if (next__szOccupyFamilyName > szOccupyFamilyName.GetLength(0))
        {
            if (next__szOccupyFamilyName <= LENGTH_szOccupyFamilyName)
            {
                szOccupyFamilyName = new Byte [(next__szOccupyFamilyName)];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        if (1 > next__szOccupyFamilyName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szOccupyFamilyName, (int)next__szOccupyFamilyName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (szOccupyFamilyName[next__szOccupyFamilyName - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        if (next__szOccupyFamilyName != TdrTypeUtil.cstrlen(szOccupyFamilyName) + 1)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        // iStartTime

        iRet = srcBuf.readInt32(ref iStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // iEndTime

        iRet = srcBuf.readInt32(ref iEndTime);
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


        // Reaching here means every field, including both checked names, was read in pack's order.
        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array, and a size larger than the array, before a reader is
        // built over it.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref hostReadBuf, cutVer);
        // usedSize is assigned whatever load returned, so on failure it shows how far reading got.
        usedSize = hostReadBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// load expects a different layout from the one pack writes. Each name is a fixed 48-byte block
    /// with no length prefix, so the record takes 1 + 4 + 48 + 48 + 4 + 4 + 1 = 110 bytes. No
    /// terminator or length checks are made on the names.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called on the caller's reader and is not undone, so the setting stays
        // on srcBuf after load returns.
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

            // The block width equals LENGTH_szApplyFamilyName. The array is regrown to 48 bytes if
            // it is shorter, so the 48-byte read has room.
            int strOctetsLen__szApplyFamilyName = 48;
            if (szApplyFamilyName.GetLength(0) < strOctetsLen__szApplyFamilyName)
            {
                szApplyFamilyName = new Byte [(LENGTH_szApplyFamilyName)];
            }
            iRet = srcBuf.readCString(ref szApplyFamilyName, strOctetsLen__szApplyFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same fixed 48-byte read for the second name, with the same regrow rule.
            int strOctetsLen__szOccupyFamilyName = 48;
            if (szOccupyFamilyName.GetLength(0) < strOctetsLen__szOccupyFamilyName)
            {
                szOccupyFamilyName = new Byte [(LENGTH_szOccupyFamilyName)];
            }
            iRet = srcBuf.readCString(ref szOccupyFamilyName, strOctetsLen__szOccupyFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iStartTime

            iRet = srcBuf.readInt32(ref iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iEndTime

            iRet = srcBuf.readInt32(ref iEndTime);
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
        // buffer receives the text built so far even when a field fails.
        buffer = dest.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Names are rendered with printString from their byte arrays, and the numeric fields with
    /// printVariable using {0:d}. Entries follow the wire order and stop at the first error.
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


        // szApplyFamilyName
        
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szApplyFamilyName]", szApplyFamilyName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // szOccupyFamilyName
        
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOccupyFamilyName]", szOccupyFamilyName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // iStartTime
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // iEndTime
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndTime]", "{0:d}", iEndTime);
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
    /// Checks size against the array and returns the reader overload's result, which here is always
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not assigned.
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
