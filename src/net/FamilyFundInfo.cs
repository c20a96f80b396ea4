/*
 * Holds an Int32 and a counted list of up to 20 FamilyFundBuyRecord entries, and converts them to
 * and from TDR buffers. The byte-array overloads of pack, unpack and load check the buffer, wrap
 * it in a TdrWriteBuf or TdrReadBuf, and call the buffer overloads. Those clamp cutVer and hand
 * each record to its own pack, unpack or load. pack and unpack carry only wBuyRecordCnt records,
 * while load always reads all 20 slots, so the two read paths expect different layouts. visualize
 * writes a text dump and nests each record one indent level deeper.
 */
using System;


namespace net
{
public class FamilyFundInfo: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Fills all 20 slots with fresh records so that pack and load can index every slot up to the
    /// limit.
    /// </summary>
    public FamilyFundInfo ()
    {
        astBuyRecord = new FamilyFundBuyRecord[20];
        for (int i = 0; i < 20; i++)
        {
            astBuyRecord[i] = new FamilyFundBuyRecord();
        }
    }

    /// <summary>
    /// Lowest cutVer accepted. A cutVer of 0 is first replaced by CURRVERSION, so the too-small
    /// check only fires if this constant is raised above 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public Int32 iDayFamilyFund;
    /// <summary>
    /// Number of leading astBuyRecord entries that pack, unpack and visualize treat as valid; each
    /// of them rejects values above 20.
    /// </summary>
    public UInt16 wBuyRecordCnt = 0;
    public FamilyFundBuyRecord[] astBuyRecord;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// On success the buffer reference and usedSize are taken from the write buffer. On any error
    /// neither is touched, so usedSize keeps whatever the caller passed in.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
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

        // Clamps the requested version: 0 or anything above CURRVERSION means the current layout,
        // so for example cutVer 7 becomes 1 here.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeInt32(this.iDayFamilyFund);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(this.wBuyRecordCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count has already been written when this check fails, so destBuf holds a partial
        // record and only the returned code tells the caller.
        if (20 < wBuyRecordCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Catches astBuyRecord having been replaced by a shorter array, for example 5 slots with a
        // count of 8.
        if (astBuyRecord.Length < wBuyRecordCnt)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        // Each record packs itself into the same destBuf, so the records follow the count in
        // order. With a count of 3, only slots 0 to 2 are written and slots 3 to 19 are ignored.
        for (UInt16 i = 0; i < wBuyRecordCnt; i++)
        {
            iRet = this.astBuyRecord[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    /// <summary>
    /// Unlike pack, this sets usedSize even when unpack fails, showing how far the read got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = srcBuf.readInt32(ref this.iDayFamilyFund);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref this.wBuyRecordCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (20 < wBuyRecordCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

	    // The array only grows and never shrinks. A replacement holds exactly wBuyRecordCnt new
	    // records, while the records in a long-enough array are reused and overwritten in place.
	    if (astBuyRecord.Length < wBuyRecordCnt)
	    {
            astBuyRecord = new FamilyFundBuyRecord[wBuyRecordCnt];
            for (int i = 0; i < wBuyRecordCnt; i++)
            {
                astBuyRecord[i] = new FamilyFundBuyRecord();
            }
	    }

        // Slots past wBuyRecordCnt keep whatever they held before this call.
        for (UInt16 i = 0; i < wBuyRecordCnt; i++)
        {
            iRet = this.astBuyRecord[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // load calls disableEndian on the read buffer before any read, which the unpack path never
        // does.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref this.iDayFamilyFund);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref this.wBuyRecordCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

	    // load ignores wBuyRecordCnt when sizing the array and instead makes sure there are 20
	    // slots, because the loop below always reads 20 records.
	    if (astBuyRecord.Length < 20)
	    {
            astBuyRecord = new FamilyFundBuyRecord[20];
            for (int i = 0; i < 20; i++)
            {
                astBuyRecord[i] = new FamilyFundBuyRecord();
            }
	    }

        // All 20 records are read even when the count is smaller; with a count of 3, records 3 to
        // 19 are still loaded from the buffer.
        for (Int32 i = 0; i < 20; i++)
        {
            iRet = this.astBuyRecord[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDayFamilyFund]", "{0:d}",iDayFamilyFund);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBuyRecordCnt]", "{0:d}",wBuyRecordCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (20 < wBuyRecordCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (UInt16 i = 0; i < wBuyRecordCnt; i++)
        { 
            // Null slots are skipped without any output, so an array with holes still prints its
            // remaining records.
            if (null == astBuyRecord[i])
            {
                continue;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBuyRecord]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed to the children unchanged. Otherwise the children print
            // one level deeper, so indent 2 gives records at indent 3.
            if (0 > indent)
            {
                iRet = this.astBuyRecord[i].visualize(ref destBuf, indent, separator); 
            }
            else
            {
                iRet = this.astBuyRecord[i].visualize(ref destBuf, (indent + 1), separator); 
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
    {
        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged. The byte-array
    /// overload only adds its buffer checks before reaching the same result.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
