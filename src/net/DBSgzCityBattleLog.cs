/*
 * Holds a list of DBSgzCityBattleLogEntry items capped at 16, where iCount says how many leading
 * slots of astLog are in use, and converts it to and from TDR buffers. pack writes iCount followed
 * by only the first iCount entries, and unpack reads that same layout after checking that the
 * count is between 0 and 16. load reads a different layout: the count and then always 16 entries,
 * with no range check on the count. visualize prints the count and then each used entry, nested
 * one indent level deeper.
 */
using System;

namespace net
{
public class DBSgzCityBattleLog: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// All 16 slots are pre-filled so pack, load and visualize can index entries without
    /// allocating; 16 is also the cap that pack and unpack enforce on iCount.
    /// </summary>
    public DBSgzCityBattleLog ()
    {
        astLog = new DBSgzCityBattleLogEntry[16];
        for (int i = 0; i < 16; ++i)
        {
            astLog[i] = new DBSgzCityBattleLogEntry();
        }
    }

    /// <summary>
    /// Both constants are 1, so any cutVer is normalized to 1 and the too-small check never
    /// returns.
    /// </summary>
    public static readonly UInt32 BASEVERSION = (uint)1;
    public static readonly UInt32 CURRVERSION = (uint)1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// A null or empty array, or a size larger than the array, is rejected; buffer and usedSize are
    /// updated only when packing succeeds.
    /// </summary>
    public TdrError.ErrorType pack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        UInt32 cutVer
    )
    {
        if (null == buffer 
            || 0 == buffer.GetLength(0)
            || size > buffer.GetLength(0))
        {  
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);


        if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(
        ref TdrWriteBuf destBuf,
        UInt32 cutVer
    )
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


        // iCount is written before it is validated, so a rejected count still leaves its four
        // bytes in destBuf when the error is returned.
        iRet = destBuf.writeInt32(this.iCount);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        
        
        // The accepted range is 0 to 16: iCount 3 writes the count and entries 0, 1 and 2, while
        // iCount 0 writes only the count.
        if(this.iCount < 0)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        

        if( this.iCount > 16 )
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // This covers the case where astLog has been replaced by a shorter array, which would
        // otherwise make the loop index past its end.
        if( this.astLog.Length < this.iCount )
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }

        for( int i = 0; i < this.iCount; i++)
        {
            iRet = this.astLog[i].pack(ref destBuf,cutVer);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType unpack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        UInt32 cutVer
    )
    {
        if (null == buffer
            || 0 == buffer.GetLength(0)
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    /// <summary>
    /// The count is read and checked like in pack, and then exactly iCount entries are decoded;
    /// slots beyond iCount keep whatever they held before.
    /// </summary>
    public TdrError.ErrorType unpack(
        ref TdrReadBuf srcBuf,
        UInt32 cutVer
    )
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


        iRet = srcBuf.readInt32(ref this.iCount);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        
        if(this.iCount < 0)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        

        if( this.iCount > 16 )
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // astLog grows only when it is too short, and it is replaced by an array of exactly iCount
        // fresh entries: a 4-slot array with count 6 becomes a 6-slot array, while a 16-slot array
        // is reused as is.
        if( this.astLog.Length < this.iCount )
        {
            this.astLog = new DBSgzCityBattleLogEntry[this.iCount];
            for (int i = 0; i < this.iCount; ++i)
            {
                this.astLog[i] = new DBSgzCityBattleLogEntry();
            }
        }

        for( int i = 0; i < this.iCount; i++)
        {
            iRet = this.astLog[i].unpack(ref srcBuf,cutVer);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType load(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        UInt32 cutVer
    )
    {
        if (null == buffer
            || 0 == buffer.GetLength(0)
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Unlike unpack, the count read here is not range-checked, and all 16 entries are loaded
    /// whatever iCount says, so the expected layout is the count plus 16 fixed slots.
    /// </summary>
    public TdrError.ErrorType load(
        ref TdrReadBuf srcBuf,
        UInt32 cutVer
    )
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


        iRet = srcBuf.readInt32(ref this.iCount);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // At least 16 slots must exist before the fixed 16-entry loop; a shorter array is
        // replaced, and its old entries are dropped.
        if( this.astLog.Length < 16 )
        {
            this.astLog = new DBSgzCityBattleLogEntry[16];
            for (int i = 0; i < 16; ++i)
            {
                this.astLog[i] = new DBSgzCityBattleLogEntry();
            }
        }

        for( int i = 0; i < 16; i++)
        {
            iRet = this.astLog[i].load(ref srcBuf,cutVer);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(
        ref string buffer,
        int indent,
        char separator
    )
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// An iCount outside 0 to 16 stops with an error before any entry is printed, and null slots
    /// are skipped so they do not throw.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref TdrVisualBuf destBuf,
        int indent,
        char separator
    )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iCount]", "{0:d}", this.iCount);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if(this.iCount < 0)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        

        if( this.iCount > 16 )
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for( int i = 0; i < this.iCount; i++)
        {
            if(null == this.astLog[i]) { continue;}
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                        "[astLog]",i, true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent is passed through as is, while a non-negative indent gains one
            // level for each entry.
            if (indent < 0)
            {
                iRet = this.astLog[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.astLog[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;

    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer,
                                          int size,
                                          ref UInt32 sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// This returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    /// <summary>
    /// iCount is the number of leading astLog entries that pack, unpack and visualize treat as in
    /// use; pack succeeds only while it is between 0 and 16 and no larger than astLog.Length.
    /// </summary>
    public int iCount;
    public DBSgzCityBattleLogEntry[] astLog;
}


}
