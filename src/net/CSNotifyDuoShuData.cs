/*
 * Serializes a notification carrying a count iGaoSengCnt, up to four aiHpPoint values and a
 * one-byte bCountryID, in three forms. pack and unpack use a count-driven layout, load reads a
 * fixed layout that always fills all four array slots, and visualize renders the fields as text.
 * Each byte[] overload only validates the buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and
 * hands it to the same-named overload that does the field work. Every method reports through a
 * TdrError.ErrorType value and stops at the first failing step. unpack and load leave any fields
 * read before a failure already overwritten.
 */
namespace net
{
public class CSNotifyDuoShuData :
    IPackable, IUnpackable, tsf4g_csharp_interface
{
    public int iGaoSengCnt;  


    //! [TDR_METALIB_DEFINE_aiHpPoint_COUNT_TAG] !//
    public int[] aiHpPoint;
    //! [TDR_METALIB_DEFINE_aiHpPoint_COUNT_TAG] !//

    public byte bCountryID;  


    public CSNotifyDuoShuData()

	{
        // The array starts at its maximum of four slots, so unpack never has to reallocate it for
        // a valid count, and pack's length check passes for any count from 0 to 4.
        aiHpPoint = new int[4];

    }


    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// pack, unpack and load clamp cutVer to this value: 0 or anything above 1 becomes 1. With both
    /// constants at 1, every call runs at version 1 and the too-small branch after the clamp is
    /// never taken.
    /// </summary>
    public static readonly uint CURRVERSION = 1;


    /// <summary>
    /// Returns success without touching any field; the defaults come from the constructor.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }


    /// <summary>
    /// Rejects a null or empty buffer, or a size past its end. On success, buffer is set to the
    /// write buffer's begin pointer and usedSize to the bytes written; on failure, usedSize keeps
    /// its old value.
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


    /// <summary>
    /// Writes the count, then the first iGaoSengCnt entries of aiHpPoint, then bCountryID. For a
    /// count of 2 the output is the 32-bit count, two 32-bit values and one byte.
    /// </summary>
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



        iRet = destBuf.writeInt32(iGaoSengCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Counts outside 0..4 fail here, with separate errors for negative and too large values;
        // the count itself has already gone into destBuf by this point.
        if (0 > iGaoSengCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (4 < iGaoSengCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        

        if (aiHpPoint.Length < iGaoSengCnt)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        for (int i = 0; i < iGaoSengCnt; i++)
        {
            
            iRet = destBuf.writeInt32(aiHpPoint[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
        }


        iRet = destBuf.writeUInt8(bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


      return iRet;
    }


    /// <summary>
    /// Unlike pack, usedSize is set from the read buffer even when unpacking fails, so it reflects
    /// how far reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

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


        // The count read from the stream decides how many array entries follow, so it is
        // range-checked before any element is read.
        iRet = srcBuf.readInt32(ref iGaoSengCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 > iGaoSengCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (4 < iGaoSengCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        

        // Reallocates only when the existing array is shorter than the count. Slots past the count
        // keep their earlier values; for example, a count of 1 overwrites slot 0 and leaves slots
        // 1 to 3 alone.
        if (aiHpPoint.Length < iGaoSengCnt)
        {
            aiHpPoint = new int[iGaoSengCnt];
        }
        for (int i = 0; i < iGaoSengCnt; i++)
        {
            
            iRet = srcBuf.readInt32(ref aiHpPoint[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
        }


        iRet = srcBuf.readUInt8(ref bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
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
    /// Reads a fixed layout instead of the count-driven one, after calling disableEndian on srcBuf.
    /// It reads the count field, then always four array values regardless of iGaoSengCnt, then
    /// bCountryID. The count is not range-checked here.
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


        iRet = srcBuf.readInt32(ref iGaoSengCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (aiHpPoint.Length < 4)
        {
            aiHpPoint = new int[4];
        }
        for (int i = 0; i < 4; i++)
        {
            
            iRet = srcBuf.readInt32(ref aiHpPoint[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
        }


        iRet = srcBuf.readUInt8(ref bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        return iRet;
    }


    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();

        return iRet;
    }



    /// <summary>
    /// Prints the count and checks the same 0..4 range as pack. It then prints the array header,
    /// each value followed by a space, and a separator, and finally bCountryID as two hex digits;
    /// for example, 10 prints as 0x0a.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
            "[iGaoSengCnt]", "{0:d}", iGaoSengCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 > iGaoSengCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (4 < iGaoSengCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator,
            "[aiHpPoint]", iGaoSengCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        for (int i = 0; i < iGaoSengCnt; i++)
        {
            iRet = destBuf.sprintf("{0:d} ", aiHpPoint[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }




        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
            "[bCountryID]", "0x{0:x2}", bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }




      return iRet;
    }



    /// <summary>
    /// Validates the buffer and delegates to the TdrReadBuf overload, which always returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so this type never reports a
    /// size.
    /// </summary>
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

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
