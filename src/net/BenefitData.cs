/*
 * Holds a counted list of up to 50 OneBenefitAward entries and moves it to and from TDR buffers.
 * Each byte-array method wraps the caller's array in a TdrWriteBuf or TdrReadBuf, calls its buffer
 * overload, and reports the used size back. pack and unpack move the int32 count followed by only
 * that many entries. load reads the count and then all 50 slots. Every buffer overload first
 * clamps cutVer and then hands that same cutVer down to each entry, so the entries are versioned
 * together with the list.
 */
namespace net
{
// struct BenefitData
public class BenefitData : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// cutVer is clamped into this window before any field is touched: 0 or any value above 10
    /// becomes 10, so 0 and 12 both act as 10.
    /// </summary>
    public static readonly uint BASEVERSION = (uint)(1);
    public static readonly uint CURRVERSION = (uint)(10);

    /// <summary>
    /// Number of meaningful entries in astAwardEntry. pack and unpack accept only 0 to 50 and act
    /// on just the first iAwardEntryCnt slots; load ignores it when reading.
    /// </summary>
    public int iAwardEntryCnt;
    public OneBenefitAward[] astAwardEntry;

    /// <summary>
    /// All 50 slots are filled up front, so pack can call into every slot up to the count without
    /// allocating.
    /// </summary>
    public BenefitData()
    {
        astAwardEntry = new OneBenefitAward[50];
    for (int i = 0; i < 50; i++)
        {
            astAwardEntry[i] = new OneBenefitAward();
        }

    }

    /// <summary>
    /// Changes nothing and always returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// A null or empty array, or a size larger than the array, is rejected before any wrapping.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // check input params
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType ret = pack(ref srcBuf, cutVer);

        // buffer and usedSize are updated only on success; on any error the caller's values are
        // left as they were passed in.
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

        // Example: cutVer 0 becomes 10, cutVer 3 stays 3, and cutVer 15 becomes 10.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = destBuf.writeInt32(iAwardEntryCnt);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The count must lie in 0..50 and within the array length. For example, -1 gives
        // TDR_ERR_MINUS_REFER_VALUE and 51 gives TDR_ERR_REFER_SURPASS_COUNT.
        if (0 > iAwardEntryCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (50 < iAwardEntryCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        if(astAwardEntry.Length < iAwardEntryCnt)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        // Only the first iAwardEntryCnt entries are packed, each with the same cutVer, and the
        // first failing entry stops the loop. A count of 0 packs just the int32 count.
        for (int i = 0; i < iAwardEntryCnt; i++)
        {
            ret = astAwardEntry[i].pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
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
        // usedSize is set from the read buffer whether or not unpack succeeded.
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

        ret = srcBuf.readInt32(ref iAwardEntryCnt);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        if (0 > iAwardEntryCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (50 < iAwardEntryCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
       // The array is only ever grown. If it is shorter than the count, it is replaced with
       // exactly iAwardEntryCnt fresh entries; otherwise the existing objects are reused and
       // overwritten in place.
       if(astAwardEntry.Length < iAwardEntryCnt)
        {
            astAwardEntry = new OneBenefitAward[iAwardEntryCnt];
        for (int i = 0; i < iAwardEntryCnt; i++)
            {
                astAwardEntry[i] = new OneBenefitAward();
            }

        }
        for (int i = 0; i < iAwardEntryCnt; i++)
        {
            ret = astAwardEntry[i].unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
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
        // disableEndian is called on srcBuf before the first read, so the count and every entry
        // are read with that setting.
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

        // Unlike in unpack, the count read here is not range-checked and does not limit the reads
        // that follow.
        ret = srcBuf.readInt32(ref iAwardEntryCnt);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
       // load uses a fixed layout. It makes sure 50 slots exist and then loads every one of them,
       // whatever iAwardEntryCnt holds.
       if(astAwardEntry.Length < 50)
        {
            astAwardEntry = new OneBenefitAward[50];
        for (int i = 0; i < 50; i++)
            {
                astAwardEntry[i] = new OneBenefitAward();
            }

        }
        for (int i = 0; i < 50; i++)
        {
            ret = astAwardEntry[i].load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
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

        // The count is printed first, so an out-of-range count still appears in the output before
        // its error is returned.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardEntryCnt]", "{0:d}", iAwardEntryCnt);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        if (0 > iAwardEntryCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (50 < iAwardEntryCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Each of the first iAwardEntryCnt entries is printed under an indexed [astAwardEntry]
        // header. Null slots are skipped without output.
        for (int i = 0; i < iAwardEntryCnt; i++)
        {
            if (astAwardEntry[i] == null)
            {
                continue;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardEntry]", i, true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // A negative indent is passed to the entry unchanged; otherwise the entry is printed
            // one level deeper than the list.
            if (0 > indent)
            {
                ret = astAwardEntry[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = astAwardEntry[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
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
