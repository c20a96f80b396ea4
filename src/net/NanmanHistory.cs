
/*
 * Holds two bounded lists of history records, each with a last-index value and a count, plus two
 * trailing 32-bit values, and converts them to and from bytes through TdrWriteBuf and TdrReadBuf.
 * The byte[] overloads of pack, unpack and load validate the array, wrap it in a buffer and
 * delegate to the buffer overloads. Those overloads write or read the fields in declaration order
 * and recurse into each record's own pack, unpack or load. pack and unpack carry only the first
 * count entries of each list, while load calls disableEndian and always reads all 100 slots of
 * each list, so their byte layouts differ. visualize prints the same fields as text in the same
 * order.
 */
namespace net
{
/// <summary>
/// Every method returns a TdrError.ErrorType and stops at the first non-success result, so the
/// fields may be only partly updated when an error comes back.
/// </summary>
public class NanmanHistory : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Fills both lists with 100 fresh records so pack, unpack and load can index any slot below
    /// 100 without allocating first.
    /// </summary>
    public NanmanHistory ()
    {
        astInvadeRecList = new NanmanInvadeHistoryRec[100];
        for(int i=0;i<100;++i)
        {
            astInvadeRecList[i] = new NanmanInvadeHistoryRec();
        }
        astDefenderRecList = new NanmanDefenderHistoryRec[100];
        for(int i=0;i<100;++i)
        {
            astDefenderRecList[i] = new NanmanDefenderHistoryRec();
        }
    }
    
    /// <summary>
    /// These bounds limit the cutVer the serialization methods accept; a cutVer of 0 or above 4 is
    /// treated as 4, and the normalised value is passed unchanged to every nested record.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 4;
    
    public uint    dwInvadeLastIndex;
    /// <summary>
    /// Number of leading entries of astInvadeRecList that pack, unpack and visualize process; it
    /// must be at most 100, and pack also needs it to be at most the array length.
    /// </summary>
    public ushort    nInvadeRecNum;
    /// <summary>
    /// Set to 100 slots by the constructor and load; unpack replaces it only when it is shorter
    /// than the count, so slots past nInvadeRecNum keep whatever they held before.
    /// </summary>
    public NanmanInvadeHistoryRec[]    astInvadeRecList;
    public uint    dwDefenderLastIndex;
    /// <summary>
    /// Same role and limits as nInvadeRecNum, applied to astDefenderRecList.
    /// </summary>
    public ushort    nDefenderRecNum;
    public NanmanDefenderHistoryRec[]    astDefenderRecList;
    /// <summary>
    /// Both trailing values are written and read as plain unsigned 32-bit integers after the two
    /// lists, with no interpretation in this class.
    /// </summary>
    public uint    dwLastBuildMusicianTime;
    public uint    dwLastBuildTreasureTime;
    
    /// <summary>
    /// Performs no initialisation and always reports success; the constructor does all the set-up.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
    /// <summary>
    /// Rejects a null or empty array or a size larger than the array, then packs into a TdrWriteBuf
    /// over the first size bytes; buffer and usedSize are assigned only on success and keep their
    /// old values on failure.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = this.pack(ref writeBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = writeBuf.getBeginPtr();
            usedSize = writeBuf.getUsedSize();		
        }
        
        return iRet;
    }

    /// <summary>
    /// Writes, in order: the invade last index (4 bytes), the invade count (2 bytes), that many
    /// invade records, then the same three parts for defenders, then the two trailing 4-byte
    /// values; with both counts 0 the output is 4+2+4+2+4+4 = 20 bytes.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Normalises cutVer so that 0 and any value above CURRVERSION become 4: a cutVer of 0 or 9
        // packs as version 4, while 2 stays 2.
        if (0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = destBuf.writeUInt32(this.dwInvadeLastIndex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count is written before it is range-checked, so when the check below fails its two
        // bytes are already in destBuf at the time the error returns.
        iRet = destBuf.writeUInt16(this.nInvadeRecNum);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // A count above 100 is refused outright; a count within 100 but larger than the array
        // length gets a separate error.
        if( 100 < this.nInvadeRecNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        else if( this.astInvadeRecList.Length < this.nInvadeRecNum)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        // Each record packs itself into the same destBuf with the same cutVer, so records follow
        // the count directly, with no separators or per-record lengths added here.
        for (uint i = 0; i < this.nInvadeRecNum; ++i )
        {
            iRet = this.astInvadeRecList[i].pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }


        // The defender list uses exactly the same layout and checks as the invade list.
        iRet = destBuf.writeUInt32(this.dwDefenderLastIndex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(this.nDefenderRecNum);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if( 100 < this.nDefenderRecNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        else if( this.astDefenderRecList.Length < this.nDefenderRecNum)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        for (uint i = 0; i < this.nDefenderRecNum; ++i )
        {
            iRet = this.astDefenderRecList[i].pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }


        iRet = destBuf.writeUInt32(this.dwLastBuildMusicianTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = destBuf.writeUInt32(this.dwLastBuildTreasureTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Unlike the pack wrapper, this sets usedSize even when unpacking fails, reporting how far
    /// reading got before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.unpack(ref readBuf, cutVer);
        
        usedSize = readBuf.getUsedSize();
		
        return iRet;      
    }

    /// <summary>
    /// Reads the fields in the same order and widths that pack writes them, so the two methods must
    /// change together or data from one will not parse in the other.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = srcBuf.readUInt32(ref this.dwInvadeLastIndex);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref this.nInvadeRecNum);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Checked before any record is read, so a count of 101 fails without touching the array.
        if( 100 < this.nInvadeRecNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Grows the array to exactly the count when it is shorter: a 3-slot array with a count of
        // 5 becomes a new 5-slot array. A longer array is kept, so a count of 2 into a 100-slot
        // array reads only slots 0 and 1.
        if(this.astInvadeRecList.Length < this.nInvadeRecNum)
        {
            this.astInvadeRecList = new NanmanInvadeHistoryRec[this.nInvadeRecNum];
            for(int i=0;i < this.nInvadeRecNum;++i)
            {
                this.astInvadeRecList[i] = new NanmanInvadeHistoryRec();	
            }
        }
        for (int i = 0; i < this.nInvadeRecNum; ++i )
        {
            iRet = this.astInvadeRecList[i].unpack(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }


        iRet = srcBuf.readUInt32(ref this.dwDefenderLastIndex);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref this.nDefenderRecNum);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Same bound and growth rules as the invade list.
        if( 100 < this.nDefenderRecNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        if(this.astDefenderRecList.Length < this.nDefenderRecNum)
        {
            this.astDefenderRecList = new NanmanDefenderHistoryRec[this.nDefenderRecNum];
            for(int i=0;i < this.nDefenderRecNum;++i)
            {
                this.astDefenderRecList[i] = new NanmanDefenderHistoryRec();	
            }
        }
        for (int i = 0; i < this.nDefenderRecNum; ++i )
        {
            iRet = this.astDefenderRecList[i].unpack(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }


        iRet = srcBuf.readUInt32(ref this.dwLastBuildMusicianTime);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt32(ref this.dwLastBuildTreasureTime);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }
    
    /// <summary>
    /// Same buffer checks and usedSize reporting as the unpack wrapper, but delegates to the
    /// fixed-layout load.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.load(ref readBuf, cutVer);
        
        usedSize = readBuf.getUsedSize();
		
        return iRet;      
    }
    
    /// <summary>
    /// Differs from unpack in two ways: it calls disableEndian first, and it reads every slot
    /// rather than only the first count slots. Data laid out for one path therefore cannot be fed
    /// to the other.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = srcBuf.readUInt32(ref this.dwInvadeLastIndex);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count is stored as read; the loop below reads all 100 slots whatever its value.
        iRet = srcBuf.readUInt16(ref this.nInvadeRecNum);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Replaces an array shorter than 100 with 100 fresh records, so every index up to 99 is
        // valid for the fixed loop.
        if(this.astInvadeRecList.Length < 100)
        {
            this.astInvadeRecList = new NanmanInvadeHistoryRec[100];
            for(int i=0;i <  100;++i)
            {
                this.astInvadeRecList[i] = new NanmanInvadeHistoryRec();	
            }
        }
        // All 100 records are loaded, so the input must hold all 100 in full even when fewer are
        // in use.
        for (int i = 0; i <  100; ++i )
        {
            iRet = this.astInvadeRecList[i].load(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }


        iRet = srcBuf.readUInt32(ref this.dwDefenderLastIndex);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref this.nDefenderRecNum);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Same fixed 100-slot handling as the invade list.
        if(this.astDefenderRecList.Length < 100)
        {
            this.astDefenderRecList = new NanmanDefenderHistoryRec[100];
            for(int i=0;i <  100;++i)
            {
                this.astDefenderRecList[i] = new NanmanDefenderHistoryRec();	
            }
        }
        for (int i = 0; i <  100; ++i )
        {
            iRet = this.astDefenderRecList[i].load(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }


        iRet = srcBuf.readUInt32(ref this.dwLastBuildMusicianTime);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt32(ref this.dwLastBuildTreasureTime);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }
    
    /// <summary>
    /// Builds a fresh TdrVisualBuf, renders into it and returns its text even when rendering
    /// stopped on an error, so the string may be partial.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        
        TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
        
        buffer = visualBuf.getVisualBuf();
        
        return iRet;
    }
    
    /// <summary>
    /// Prints each field under a bracketed label, in serialization order. Nested records go one
    /// indent level deeper, so indent 2 puts them at 3, while a negative indent is passed through
    /// unchanged. Null slots within the count are skipped.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwInvadeLastIndex]", "{0:d}", this.dwInvadeLastIndex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nInvadeRecNum]", "{0:d}", this.nInvadeRecNum);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // A count over 100 stops the output here, after the count line has already been emitted.
        if( 100 < this.nInvadeRecNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int i = 0; i < this.nInvadeRecNum; ++i )
        {
            if(null == this.astInvadeRecList[i])
            {
                continue;
            }
            // Prints the slot index i under the list's label before the record prints its own
            // fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[astInvadeRecList]", i, true);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if(0 > indent)
            {
                iRet = this.astInvadeRecList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.astInvadeRecList[i].visualize(ref destBuf, indent + 1, separator);
            }
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDefenderLastIndex]", "{0:d}", this.dwDefenderLastIndex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nDefenderRecNum]", "{0:d}", this.nDefenderRecNum);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if( 100 < this.nDefenderRecNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int i = 0; i < this.nDefenderRecNum; ++i )
        {
            if(null == this.astDefenderRecList[i])
            {
                continue;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[astDefenderRecList]", i, true);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if(0 > indent)
            {
                iRet = this.astDefenderRecList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.astDefenderRecList[i].visualize(ref destBuf, indent + 1, separator);
            }
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastBuildMusicianTime]", "{0:d}", this.dwLastBuildMusicianTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastBuildTreasureTime]", "{0:d}", this.dwLastBuildTreasureTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }
    
    /// <summary>
    /// Checks and wraps the array, but the reader overload it calls does not look at the data.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if(0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) 
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = getSizeInfo(readBuf,ref sizeInfo);
        
        return iRet;
    }

    /// <summary>
    /// No size field is defined for this type, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
    /// and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
