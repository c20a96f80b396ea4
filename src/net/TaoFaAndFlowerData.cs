/*
 * Defines three records that each turn themselves into bytes and back: a flat entry of seven
 * numbers, a container holding up to 30 of those entries plus three trailing numbers, and a record
 * with a bounded, zero-terminated byte-string name. Every class offers the same paths. pack writes
 * fields in declaration order into a TdrWriteBuf, and unpack reads them back in that order. load
 * reads with endian handling switched off, and visualize prints one labelled line per field. The
 * byte[] overloads only check and wrap the array, then delegate to the buffer overloads. The
 * container calls those buffer overloads on each nested entry, so one buffer carries its position
 * through the whole record.
 */
namespace net {
/// <summary>
/// Flat record with no nested data. pack, unpack and load all walk the fields in the order dwSeq,
/// bColor, iStartTime, iNeedKillNum, iAlreadyKillNum, bLevelSeq, bStatus, so that order is the byte
/// layout, and reordering fields changes how existing bytes are read.
/// </summary>
public class TaoFaInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Bounds for cutVer: after normalisation, a request below BASEVERSION fails with
    /// CUTVER_TOO_SMALL before any byte is touched.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public uint dwSeq;
    public byte bColor;
    public int iStartTime;
    public int iNeedKillNum;
    public int iAlreadyKillNum;
    public byte bLevelSeq;
    public byte bStatus;

    public TaoFaInfo()
    {
    }

    /// <summary>
    /// Does no work and always reports success; the fields keep their C# defaults of zero.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before wrapping it. buffer
    /// and usedSize are reassigned only when packing succeeds, so after a failure usedSize keeps
    /// whatever value the caller passed in.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // Reassigns the caller's reference to the array the write buffer ended with, so
            // callers should read the result from buffer after the call.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Each write's code is checked, and the first failure breaks out of the do/while(false) block
    /// with that code; fields written before it stay in destBuf.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION means the newest layout; for example, cutVer 0 and
        // cutVer 7 both become 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
        do
        {
            iRet = destBuf.writeUInt32(dwSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeUInt8(bColor);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeInt32(iStartTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeInt32(iNeedKillNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeInt32(iAlreadyKillNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeUInt8(bLevelSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeUInt8(bStatus);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

        } while (false);

        return iRet;
    }

    /// <summary>
    /// Unlike pack, this sets usedSize even when unpacking fails, so the caller learns how far
    /// reading got before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Fields are overwritten in place in pack order. On a failure, the fields read before it hold
    /// new values and the rest keep their old ones.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
        do
        {
            iRet = srcBuf.readUInt32(ref dwSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt8(ref bColor);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readInt32(ref iStartTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readInt32(ref iNeedKillNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readInt32(ref iAlreadyKillNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt8(ref bLevelSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt8(ref bStatus);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

        } while (false);

        return iRet;
    }

    /// <summary>
    /// Same argument checks and usedSize reporting as unpack, but routes to the load path.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads the same seven fields in the same order as unpack; for this record the only difference
    /// is the disableEndian call before reading.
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
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
        do
        {
            iRet = srcBuf.readUInt32(ref dwSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt8(ref bColor);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readInt32(ref iStartTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readInt32(ref iNeedKillNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readInt32(ref iAlreadyKillNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt8(ref bLevelSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt8(ref bStatus);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

        } while (false);

        return iRet;
    }

    /// <summary>
    /// Builds text in a fresh TdrVisualBuf and copies it into buffer even when a field fails, so
    /// buffer can hold a partial dump.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }
    
    /// <summary>
    /// Prints one line per field with the caller's indent and separator. Every field uses decimal
    /// {0:d}, so bColor 3 prints as 3. Returns at the first print failure.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "{0:d}", bColor);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedKillNum]", "{0:d}", iNeedKillNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAlreadyKillNum]", "{0:d}", iAlreadyKillNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevelSeq]", "{0:d}", bLevelSeq);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "{0:d}", bStatus);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        return iRet;
    }

    /// <summary>
    /// Only validates size against the array and wraps it; the answer comes from the overload
    /// below, which always reports that no size information is set and never writes sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

/// <summary>
/// Container of a counted TaoFaInfo array followed by iTaskID, dwSeq and dwMaxSeq. pack and unpack
/// carry only the first bTaoFaNum entries, while load always walks 30 entries. For counts below 30,
/// the pack/unpack layout and the load layout therefore differ.
/// </summary>
public class PlayerTaoFaData : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Number of leading entries of astTaoFaInfo in use; pack, unpack and visualize reject values
    /// above 30.
    /// </summary>
    public byte bTaoFaNum;
    /// <summary>
    /// pack, unpack and visualize use only the indices below bTaoFaNum, while load fills all 30.
    /// </summary>
    public TaoFaInfo[] astTaoFaInfo;
    public int iTaskID;
    public uint dwSeq;
    public uint dwMaxSeq;

    /// <summary>
    /// Fills every slot with an empty TaoFaInfo, so the nested pack, unpack and load calls on a
    /// freshly constructed object never meet a null entry.
    /// </summary>
    public PlayerTaoFaData()
    {
        astTaoFaInfo = new TaoFaInfo[ 30];
        for( int i1 = 0; i1 < 30; ++ i1 )
        {
            astTaoFaInfo[ i1] = new TaoFaInfo();
        }
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Same wrapper behaviour as TaoFaInfo.pack: buffer and usedSize change only on success.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// The output is the count byte, then bTaoFaNum nested records, then iTaskID, dwSeq and
    /// dwMaxSeq. For example, with bTaoFaNum 2 that is one byte, two seven-field TaoFaInfo records
    /// and three numbers.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
        do
        {
            iRet = destBuf.writeUInt8(bTaoFaNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            // A count above 30 fails with SURPASS_COUNT. A count of 30 or less that exceeds the
            // array length, possible if astTaoFaInfo was replaced by a shorter array, fails with
            // VAR_ARRAY_CONFLICT.
            if (30 < bTaoFaNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            if ( astTaoFaInfo.Length < bTaoFaNum )
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;


            // Each entry writes into the same destBuf with the same cutVer. A nested failure
            // returns at once instead of breaking, which gives the same result because only the
            // return follows the loop.
            for (int i1 = 0; i1 < bTaoFaNum; ++i1)
            {
                 iRet = astTaoFaInfo[i1].pack(ref destBuf, cutVer);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return iRet;
            }

            iRet = destBuf.writeInt32(iTaskID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeUInt32(dwSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeUInt32(dwMaxSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

        } while (false);

        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// The count is read first and decides how many nested records follow, so a wrong count byte
    /// shifts where every later field is read from.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
        do
        {
            iRet = srcBuf.readUInt8(ref bTaoFaNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            // At most 30 nested records are ever read; counts 31 to 255 stop here before any entry
            // is touched.
            if (30 < bTaoFaNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            // The array is replaced only when it is shorter than the count: a 10-slot array with
            // count 12 becomes a fresh 12-slot array. Otherwise the array is kept, and entries at
            // or above the count keep their previous contents.
            if ( astTaoFaInfo.Length < bTaoFaNum )
            {
                astTaoFaInfo = new TaoFaInfo[ bTaoFaNum];
                for( int i1 = 0; i1 < bTaoFaNum; ++ i1 )
                {
                    astTaoFaInfo[ i1] = new TaoFaInfo();
                }
            }
            for (int i1 = 0; i1 < bTaoFaNum; ++i1)
            {
                 // Nested entries read from the shared srcBuf in sequence, so entry i starts where
                 // entry i-1 ended.
                 iRet = astTaoFaInfo[i1].unpack(ref srcBuf, cutVer);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return iRet;
            }

            iRet = srcBuf.readInt32(ref iTaskID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt32(ref dwSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt32(ref dwMaxSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

        } while (false);

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads a fixed layout: the count byte, then always 30 TaoFaInfo records whatever bTaoFaNum
    /// holds, then the three trailing fields. With bTaoFaNum 3 the loop still consumes 30 records,
    /// and the count is not compared against 30 here.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Set once here; each nested TaoFaInfo.load also calls disableEndian on the same buffer.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
        do
        {
            iRet = srcBuf.readUInt8(ref bTaoFaNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            // Grows the array to 30 when it is shorter, so the fixed loop below never indexes past
            // its end; a longer array keeps its extra slots untouched.
            if ( astTaoFaInfo.Length < 30 )
            {
                astTaoFaInfo = new TaoFaInfo[ 30];
                for( int i1 = 0; i1 < 30; ++ i1 )
                {
                    astTaoFaInfo[ i1] = new TaoFaInfo();
                }
            }
            for (int i1 = 0; i1 < 30; ++i1)
            {
                 // Every one of the 30 entries is overwritten from srcBuf, including those at or
                 // above bTaoFaNum.
                 iRet = astTaoFaInfo[i1].load(ref srcBuf, cutVer);
                 if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return iRet;
            }

            iRet = srcBuf.readInt32(ref iTaskID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt32(ref dwSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt32(ref dwMaxSeq);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

        } while (false);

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
    /// Prints the count, then for each non-null entry below the count an index header followed by
    /// that entry's fields, then the three trailing numbers.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTaoFaNum]", "{0:d}", bTaoFaNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        // Stops with SURPASS_COUNT after the count line is already printed, so the output ends
        // with that line.
        if (30 < bTaoFaNum)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        for (int i1 = 0; i1 < bTaoFaNum; ++i1)
        {
            // Null entries are skipped without any line, so the printed indices can have gaps.
            if ( astTaoFaInfo[i1] == null )
                continue;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTaoFaInfo]", i1, true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;

            // A negative indent is passed down unchanged; otherwise nested entries print one level
            // deeper, so indent 0 gives the children indent 1.
            if (0 > indent) 
            {
                iRet = astTaoFaInfo[i1].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astTaoFaInfo[i1].visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", iTaskID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxSeq]", "{0:d}", dwMaxSeq);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        return iRet;
    }

    /// <summary>
    /// As in TaoFaInfo, a buffer that passes these checks always ends in HAVE_NOT_SET_SIZEINFO.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

/// <summary>
/// Flat record whose only variable-length part is szSenderRoleName, a zero-terminated byte string
/// of at most 48 bytes including the terminator. pack and unpack carry the name behind a four-byte
/// length prefix that counts text plus terminator. load instead reads a fixed 48-byte block with no
/// prefix.
/// </summary>
public class RecvFlowerRecord : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Capacity of szSenderRoleName in bytes, terminator included. unpack accepts a length prefix
    /// up to this value, and load always reads this many bytes.
    /// </summary>
    public static readonly uint LENGTH_szSenderRoleName = 48;

    public byte bAnonymous;
    public ulong ullSenderRoleID;
    /// <summary>
    /// Held as raw bytes ending in a zero byte, not as a C# string; the constructor allocates 48
    /// zeroed bytes.
    /// </summary>
    public byte[] szSenderRoleName;
    public byte bSenderCountryID;
    public uint dwFlowerItemNO;
    public int iSendFlowerCnt;
    public int iSendTime;
    public byte bOfflineRecv;

    public RecvFlowerRecord()
    {
        szSenderRoleName = new byte[48];
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// The fixed fields break out of the loop on failure, while the name block returns directly;
    /// both paths end with the failing code returned.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
        do
        {
            iRet = destBuf.writeUInt8(bAnonymous);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeUInt64(ullSenderRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            {
                // Length-prefixed string: four bytes are reserved first, the text and a zero
                // terminator are written after them, and the prefix is filled in once the byte
                // count is known.
                int beginOffset = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return  iRet;

                int nowOffset = destBuf.getUsedSize();
                // curlen must stay below 48 so that text plus terminator fit the limit. A curlen
                // of 47 packs as 48 bytes, while a curlen of 48 fails with STR_LEN_TOO_BIG before
                // anything past the reserved slot is written.
                int curlen = TdrTypeUtil.cstrlen(szSenderRoleName);
                if (curlen >= 48)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

                iRet = destBuf.writeCString(szSenderRoleName, curlen);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return  iRet;

                iRet = destBuf.writeUInt8(0);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return iRet;

                // strSize counts text plus terminator, measured from just after the reserved slot,
                // so the prefix does not count itself. A 3-byte name gives 4, which is written
                // into the slot at beginOffset.
                int strSize = destBuf.getUsedSize() - nowOffset;
                iRet = destBuf.writeUInt32((uint)strSize, beginOffset);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return iRet;
            }

            iRet = destBuf.writeUInt8(bSenderCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeUInt32(dwFlowerItemNO);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeInt32(iSendFlowerCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeInt32(iSendTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = destBuf.writeUInt8(bOfflineRecv);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

        } while (false);

        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
        do
        {
            iRet = srcBuf.readUInt8(ref bAnonymous);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt64(ref ullSenderRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            {
                // Reads the prefix that pack wrote and validates it before szSenderRoleName is
                // touched.
                uint curStrSize = 0;
                iRet = srcBuf.readUInt32(ref curStrSize);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return  iRet;

                // The prefix may not claim more bytes than remain in srcBuf.
                if((int)curStrSize  > srcBuf.getLeftSize())
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

                // The array only grows and never shrinks. A prefix larger than the current array
                // but within 48 allocates exactly curStrSize bytes, a prefix above 48 fails, and a
                // smaller prefix reuses the existing array.
                if ((int)curStrSize > szSenderRoleName.GetLength(0))
                {
                    if((int)curStrSize <= LENGTH_szSenderRoleName)
                    {
                        szSenderRoleName = new byte[curStrSize];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }

                // A zero prefix is refused because even an empty name needs its terminator byte;
                // the allocation step above never runs for zero.
                if(1 > curStrSize)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

                // Reads exactly curStrSize bytes into the start of the array.
                iRet = srcBuf.readCString(ref szSenderRoleName, (int)curStrSize);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return iRet;

                // The last byte read must be zero, and the first zero must be that last byte.
                // Prefix 4 with three letters and a zero passes. Prefix 6 with three letters and
                // three zeros fails, because cstrlen + 1 is 4, not 6.
                if(szSenderRoleName[curStrSize-1] != 0)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

                int realStrSize = TdrTypeUtil.cstrlen(szSenderRoleName) + 1;
                if (curStrSize != realStrSize)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readUInt8(ref bSenderCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt32(ref dwFlowerItemNO);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readInt32(ref iSendFlowerCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readInt32(ref iSendTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt8(ref bOfflineRecv);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

        } while (false);

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Same field order as unpack, but the name is a fixed 48-byte block with no length prefix and
    /// no terminator checks.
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
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
        do
        {
            iRet = srcBuf.readUInt8(ref bAnonymous);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt64(ref ullSenderRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            {
                // An array shorter than 48 is replaced with a 48-byte one so the read has room; a
                // longer array is kept.
                int strSize = 48;
                 if (szSenderRoleName.GetLength(0) < strSize)
                    szSenderRoleName = new byte[ LENGTH_szSenderRoleName];
                // A name shorter than 48 bytes still consumes all 48, so the following fields
                // always start at the same offset.
                iRet = srcBuf.readCString(ref szSenderRoleName, strSize);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return iRet;
            }

            iRet = srcBuf.readUInt8(ref bSenderCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt32(ref dwFlowerItemNO);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readInt32(ref iSendFlowerCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readInt32(ref iSendTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

            iRet = srcBuf.readUInt8(ref bOfflineRecv);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                break;

        } while (false);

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
    /// bAnonymous, bSenderCountryID and bOfflineRecv print as two-digit hex, so 1 shows as 0x01.
    /// The other numbers print in decimal, and the name goes through printString as a byte string.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAnonymous]", "0x{0:x2}", bAnonymous);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSenderRoleID]", "{0:d}", ullSenderRoleID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSenderRoleName]", szSenderRoleName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSenderCountryID]", "0x{0:x2}", bSenderCountryID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFlowerItemNO]", "{0:d}", dwFlowerItemNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSendFlowerCnt]", "{0:d}", iSendFlowerCnt);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSendTime]", "{0:d}", iSendTime);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOfflineRecv]", "0x{0:x2}", bOfflineRecv);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        return iRet;
    }

    /// <summary>
    /// Checks and wraps the buffer like the other records; the overload below never computes a
    /// size.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
