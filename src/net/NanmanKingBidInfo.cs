/*
 * Encodes a record of a 64-bit role number, a job byte, a 32-bit character type, a zero-terminated
 * name of up to 48 bytes and two 32-bit values, decodes it again, and prints it as text.
 * Byte-array overloads validate the array and hand off to buffer overloads, which clamp the cut
 * version to 1 and handle fields in declaration order. At the first failure they return, with the
 * earlier fields already written or read. pack and unpack frame the name as a 4-byte length, then
 * the bytes, then a terminator, and unpack validates that framing. load uses a fixed 48-byte name
 * after calling disableEndian, so any field change must be made alike in all three paths.
 */
using System;

namespace net
{
public class NanmanKingBidInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public UInt64    RoleID;
    public byte    JobType;
    public Int32    CharacterType;
    /// <summary>
    /// Holds zero-terminated bytes, sized to 48 by the constructor. unpack may swap in an array
    /// exactly as long as the received count.
    /// </summary>
    public byte[]    Name;
    public Int32    CountryID;
    public Int32    Bid;
    public NanmanKingBidInfo()
    {
        Name = new byte[48];
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public static readonly UInt32 BASEVERSION = 1;

    public static readonly UInt32 CURRVERSION = 1;
    /// <summary>
    /// Name limit including the terminator. pack allows at most 47 name bytes, and load always
    /// reads 48.
    /// </summary>
    public static readonly UInt32 LENGTH_Name = 48;

    #region pack
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        // buffer and usedSize are updated only when packing succeeds. After a failure the caller's
        // usedSize is unchanged.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or any value above CURRVERSION, is treated as the current version: 0 and
        // 9 both become 1.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The fixed fields before the name take 8 + 1 + 4 bytes, so the length placeholder starts
        // 13 bytes into the record.
        iRet = destBuf.writeUInt64(RoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(JobType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(CharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // UsedSize_1 records where the length goes. reserve advances past those 4 bytes so the
        // name can be written before its length is known.
        Int32 UsedSize_1 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // UsedSize_2 marks the first name byte. The count later measured from it covers the name
        // and terminator only.
        Int32 UsedSize_2 = destBuf.getUsedSize();
        int Name_num = TdrTypeUtil.cstrlen(Name);
        // A cstrlen of 48 or more is refused, so the name plus its appended zero never exceeds 48
        // bytes.
        if (Name_num >= (int)LENGTH_Name)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        else
        {
            iRet = destBuf.writeCString(Name, (int)Name_num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        // writeCString gets only the counted bytes, so the terminator is appended here explicitly.
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Worked example: the name abc gives 3 bytes plus a zero, so the count is 4 and the record
        // is 8 + 1 + 4 + 4 + 4 + 4 + 4 = 29 bytes. In general it is 26 bytes plus the name length.
        UInt32 cntName = (UInt32)(destBuf.getUsedSize() - UsedSize_2);
        // The offset argument places the count in the reserved slot instead of appending it.
        iRet = destBuf.writeUInt32(cntName, UsedSize_1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(CountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(Bid);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    #endregion
    #region unpack

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        // Reports how many bytes were consumed even when unpack failed partway.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

        iRet = srcBuf.readUInt64(ref RoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref JobType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref CharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Holds the name length plus terminator as pack produced it, so abc arrives as 4.
        UInt32 cnt_Name = 0;
        /* read count indicator for member Name */
        iRet = srcBuf.readUInt32(ref cnt_Name);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Compared with the unread bytes before allocating, so a count larger than the data fails
        // without building an array.
        if (cnt_Name > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // A long-enough array is reused as is. A shorter one is replaced by an array of exactly
        // cnt_Name bytes, but only while the count is within 48.
        if (Name.GetLength(0) < cnt_Name)
        {
            if (cnt_Name <= LENGTH_Name)
            {
                Name = new byte[cnt_Name];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A zero count is refused, since at least the terminator must be present. Without this
        // check, the unsigned cnt_Name - 1 below would wrap.
        if (1 > cnt_Name)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref Name, (Int32)cnt_Name);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The final received byte must be zero.
        if (0 != Name[cnt_Name - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        {
            // The zero that cstrlen finds must be the last received byte. abc plus a zero with
            // count 4 passes, while x, zero, y, zero gives 1 + 1 = 2 against 4 and fails.
            Int32 iCstrLen = (Int32)(TdrTypeUtil.cstrlen(Name)+1);
            if (cnt_Name != iCstrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }

        iRet = srcBuf.readInt32(ref CountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref Bid);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    #endregion
    #region load
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // load calls disableEndian before reading, which unpack does not, and uses a fixed-size
        // name instead of a length prefix.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt64(ref RoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref JobType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref CharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

		// The name is read as exactly 48 bytes with no prefix or terminator checks, making the
		// load layout 8 + 1 + 4 + 48 + 4 + 4 = 69 bytes.
		uint cnt_Name = 48;
        // An array shortened by an earlier unpack is replaced with a 48-byte one before the
        // fixed-width read.
        if (Name.GetLength(0) < cnt_Name)
        {
			Name = new byte[LENGTH_Name];
        }
        iRet = srcBuf.readCString(ref Name, (Int32)cnt_Name);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref CountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref Bid);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    #endregion
    #region visualize
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)//可视化输出
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        // The text is returned even when printing stopped early, so it may list only the fields
        // printed before the failure.
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[RoleID]", "{0:d}", RoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[JobType]", "{0:d}", JobType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CharacterType]", "{0:d}", CharacterType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Name is printed through printString, while every other field here prints in decimal
        // through printVariable.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[Name]", Name);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CountryID]", "{0:d}", CountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Bid]", "{0:d}", Bid);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    #endregion
        #region getInfo

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // Returns the not-set code and reads nothing, so sizeInfo keeps the caller's value.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    #endregion
}
}
