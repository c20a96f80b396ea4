/*
 * Serializes a response with two fixed-capacity C-style strings, szStartTime and szEndTime, a
 * count bCountryNum, and up to five astCountryID bytes. pack writes each string behind a 4-byte
 * size slot that it reserves first and back-fills once the string and its terminator are written.
 * unpack reads that size and validates it against the remaining bytes, the array capacity and the
 * terminator, then reads the count and that many IDs. load instead reads a fixed layout with no
 * size prefixes, and visualize renders the fields as text. The byte[] overloads only validate and
 * forward to the buffer-object overloads.
 */
namespace net
{
public class CSResGetDuoShuCountryInfo :
    IPackable, IUnpackable, tsf4g_csharp_interface
{
    //! [TDR_METALIB_LENGTH_szStartTime_TAG] !//
    public static readonly uint LENGTH_szStartTime = 10;
    public byte[] szStartTime;
    //! [TDR_METALIB_LENGTH_szStartTime_TAG] !//

    //! [TDR_METALIB_LENGTH_szEndTime_TAG] !//
    public static readonly uint LENGTH_szEndTime = 10;
    public byte[] szEndTime;
    //! [TDR_METALIB_LENGTH_szEndTime_TAG] !//

    public byte bCountryNum;  

    //! [TDR_METALIB_LENGTH_astCountryID_TAG] !//
    public byte[] astCountryID;
    //! [TDR_METALIB_LENGTH_astCountryID_TAG] !//


    public CSResGetDuoShuCountryInfo()

	{
        // Ten bytes hold at most nine characters plus the zero terminator, which is the limit pack
        // enforces.
        szStartTime = new byte[10];


        szEndTime = new byte[10];


        // Five slots match the largest bCountryNum that pack and unpack accept.
        astCountryID = new byte[5];

    }


    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Every cutVer is clamped to 1 by the version checks below, so only one layout exists.
    /// </summary>
    public static readonly uint CURRVERSION = 1;


    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }


    /// <summary>
    /// On success, buffer is replaced by the write buffer's begin pointer and usedSize is set to
    /// the bytes written; on failure, neither is assigned.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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



        // Remembers where the size slot starts and reserves 4 bytes for it, to be filled in once
        // the string's encoded length is known.
        int iEntryCutSizeBegin_szStartTime = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int iEntrySizeBegin_szStartTime = destBuf.getUsedSize();
        // The length must leave room for the terminator inside the 10-byte field, so 9 characters
        // pass and 10 fail.
        int iSizeOf_szStartTime = TdrTypeUtil.cstrlen(szStartTime);
        if (10 <= iSizeOf_szStartTime)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szStartTime, iSizeOf_szStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // 写入该字符串字段的终止符
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // The size covers the characters plus the terminator and is written back into the reserved
        // slot by offset. For "12:30", cstrlen gives 5 and the stored size is 6.
        int iEntryCutSize_szStartTime = destBuf.getUsedSize() - iEntrySizeBegin_szStartTime;
        iRet = destBuf.writeUInt32((uint)(iEntryCutSize_szStartTime), iEntryCutSizeBegin_szStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // szEndTime uses the same reserve, write and back-fill sequence as szStartTime.
        int iEntryCutSizeBegin_szEndTime = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int iEntrySizeBegin_szEndTime = destBuf.getUsedSize();
        int iSizeOf_szEndTime = TdrTypeUtil.cstrlen(szEndTime);
        if (10 <= iSizeOf_szEndTime)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szEndTime, iSizeOf_szEndTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // 写入该字符串字段的终止符
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        int iEntryCutSize_szEndTime = destBuf.getUsedSize() - iEntrySizeBegin_szEndTime;
        iRet = destBuf.writeUInt32((uint)(iEntryCutSize_szEndTime), iEntryCutSizeBegin_szEndTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = destBuf.writeUInt8(bCountryNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // bCountryNum is unsigned, so only the upper bound of 5 needs checking; the count also
        // bounds how many IDs follow.
        if (5 < bCountryNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        

        // Checks that the array still has bCountryNum slots, since a caller may have replaced
        // astCountryID with a shorter array.
        if (astCountryID.Length < bCountryNum)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        for (int i = 0; i < bCountryNum; i++)
        {
            
            iRet = destBuf.writeUInt8(astCountryID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
        }


      return iRet;
    }


    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        // usedSize is assigned from the read buffer whatever unpack returns.
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }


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


        // Reads the 4-byte size that pack back-filled, then rejects it if it claims more bytes
        // than remain in srcBuf.
        uint iEntryCutSize_szStartTime = 0;
        iRet = srcBuf.readUInt32(ref iEntryCutSize_szStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if ((int)iEntryCutSize_szStartTime > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // The array is replaced only when the claimed size exceeds its current length and still
        // fits LENGTH_szStartTime. A size over 10 fails as too big, while a smaller size reuses
        // the existing array.
        if ((int)iEntryCutSize_szStartTime > szStartTime.GetLength(0))
        {
            if ( (int)iEntryCutSize_szStartTime <= LENGTH_szStartTime)
            {
                szStartTime = new byte[iEntryCutSize_szStartTime];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A size of 0 fails here. An empty string packs as size 1, its lone terminator, and the
        // terminator check below needs at least one byte.
        if (1 > iEntryCutSize_szStartTime)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szStartTime, (int)iEntryCutSize_szStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Two checks tie the size to the content: the last byte read must be 0, and the first zero
        // must be that byte. For size 6, "12:30\0" passes, while "1\0:30\0" gives cstrlen 1, so 2
        // does not equal 6 and the read fails.
        if (0 != szStartTime[(int)iEntryCutSize_szStartTime-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int iUsedSize_szStartTime = TdrTypeUtil.cstrlen(szStartTime)+1;
        if (iEntryCutSize_szStartTime != iUsedSize_szStartTime)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        // szEndTime goes through the same size, capacity, terminator and length checks as
        // szStartTime.
        uint iEntryCutSize_szEndTime = 0;
        iRet = srcBuf.readUInt32(ref iEntryCutSize_szEndTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if ((int)iEntryCutSize_szEndTime > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if ((int)iEntryCutSize_szEndTime > szEndTime.GetLength(0))
        {
            if ( (int)iEntryCutSize_szEndTime <= LENGTH_szEndTime)
            {
                szEndTime = new byte[iEntryCutSize_szEndTime];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        if (1 > iEntryCutSize_szEndTime)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szEndTime, (int)iEntryCutSize_szEndTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (0 != szEndTime[(int)iEntryCutSize_szEndTime-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int iUsedSize_szEndTime = TdrTypeUtil.cstrlen(szEndTime)+1;
        if (iEntryCutSize_szEndTime != iUsedSize_szEndTime)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        iRet = srcBuf.readUInt8(ref bCountryNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Counts above 5 fail before any ID is read. A valid count reads that many bytes and
        // leaves later slots with their old values.
        if (5 < bCountryNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        

        // Grows the array only if it is shorter than the count, which can happen only when the
        // constructor's five-slot array was replaced.
        if (astCountryID.Length < bCountryNum)
        {
            astCountryID = new byte[bCountryNum];
        }
        for (int i = 0; i < bCountryNum; i++)
        {
            
            iRet = srcBuf.readUInt8(ref astCountryID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
        }


        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = load( ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    /// <summary>
    /// Reads a fixed layout after calling disableEndian on srcBuf: 10 bytes for each string, the
    /// count byte, and all five ID bytes, 26 bytes in all. There are no size prefixes and no
    /// terminator or count checks.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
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


        int iEntrySize_szStartTime = 10;
        // Reallocates only when the array is shorter than the 10 bytes to be read, so a longer
        // array already in place is kept.
        if ( szStartTime.GetLength(0) < iEntrySize_szStartTime)
        {
            szStartTime = new byte[LENGTH_szStartTime];
        }
        iRet = srcBuf.readCString(ref szStartTime, iEntrySize_szStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        int iEntrySize_szEndTime = 10;
        if ( szEndTime.GetLength(0) < iEntrySize_szEndTime)
        {
            szEndTime = new byte[LENGTH_szEndTime];
        }
        iRet = srcBuf.readCString(ref szEndTime, iEntrySize_szEndTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8(ref bCountryNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        

        // All five IDs are read whatever bCountryNum says, and bCountryNum is not checked against
        // 5 here.
        int iEntrySize_astCountryID = 5;
        if (astCountryID.Length < iEntrySize_astCountryID)
        {
            astCountryID = new byte[5];
        }
        for (int i = 0; i < 5; i++)
        {
            
            iRet = srcBuf.readUInt8(ref astCountryID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
        }



        return iRet;
    }


    /// <summary>
    /// A fresh TdrVisualBuf is used, and its text is copied into buffer even when visualize stops
    /// on an error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();

        return iRet;
    }



    /// <summary>
    /// Prints both strings via printString, then the count as two hex digits, checks the count
    /// against 5, and prints the IDs.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator,
            "[szStartTime]", szStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        iRet = TdrBufUtil.printString(ref destBuf, indent, separator,
            "[szEndTime]", szEndTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
            "[bCountryNum]", "0x{0:x2}", bCountryNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (5 < bCountryNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator,
            "[astCountryID]", bCountryNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        for (int i = 0; i < bCountryNum; i++)
        {
            // Each ID prints as 0x with two hex digits and no space between entries, so IDs 1 and
            // 2 come out as 0x010x02.
            iRet = destBuf.sprintf("0x{0:x2}", astCountryID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        // The separator ends the array line after the last ID.
        iRet = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }




      return iRet;
    }



    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ( buffer.GetLength(0)==0 ||  size > buffer.GetLength(0) ) 
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        ret = getSizeInfo(srcBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo; the byte[] overload
    /// above passes this result through.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
