
/*
 * Serialises a 32-bit value followed by a one-byte count and up to two OneWeddingRoleBrief
 * entries, with byte[] wrappers that validate the array and delegate to the TdrWriteBuf and
 * TdrReadBuf overloads. pack and unpack handle only the first bMemberNum entries, each entry
 * packing or unpacking itself into the same buffer. load calls disableEndian and always reads both
 * slots, so its input layout differs from unpack's. visualize renders the same fields as indented
 * text.
 */
namespace net
{
public class OneWeddingRecord : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Allocates both member slots up front so pack, unpack and load can use indices 0 and 1
    /// without allocating.
    /// </summary>
    public OneWeddingRecord ()
    {
        astMember = new OneWeddingRoleBrief[2];
        for(int i=0;i<2;++i)
        {
            astMember[i] = new OneWeddingRoleBrief();
        }
    }
    
    /// <summary>
    /// Both version bounds are 1, so any cutVer, including 0 or 5, is normalised to 1 before it is
    /// passed to each member.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    
    public uint    dwDate;
    /// <summary>
    /// Number of live leading entries in astMember; pack and unpack refuse values above 2.
    /// </summary>
    public byte    bMemberNum;
    /// <summary>
    /// pack fails with TDR_ERR_VAR_ARRAY_CONFLICT if this holds fewer entries than bMemberNum,
    /// while unpack replaces a shorter array with exactly bMemberNum fresh entries.
    /// </summary>
    public OneWeddingRoleBrief[]    astMember;
    
    /// <summary>
    /// Does nothing and reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
    /// <summary>
    /// buffer and usedSize change only when packing succeeds; an invalid array or size returns
    /// before any buffer is made.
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
    /// The layout is dwDate (4 bytes), bMemberNum (1 byte), then each member's packed bytes in
    /// order; with bMemberNum 0 the output is 5 bytes.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = destBuf.writeUInt32(this.dwDate);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count byte is written before the range check, so a rejected count of 3 is already in
        // destBuf when the error returns.
        iRet = destBuf.writeUInt8(this.bMemberNum);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if( 2 < this.bMemberNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        else if( this.astMember.Length < this.bMemberNum)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        // Members are packed back to back with the same cutVer and no separator, so unpack relies
        // on each member knowing its own length.
        for (uint i = 0; i < this.bMemberNum; ++i )
        {
            iRet = this.astMember[i].pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    /// <summary>
    /// usedSize is reported whether or not unpacking succeeds.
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
    /// Reads in the same order and widths that pack writes, so the two must change together.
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


        iRet = srcBuf.readUInt32(ref this.dwDate);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bMemberNum);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count is range-checked before the array is touched, so a count of 3 fails with no
        // members read.
        if( 2 < this.bMemberNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Replaces a shorter array with exactly bMemberNum fresh entries, for example a 1-slot
        // array with a count of 2; a count of 0 reads no members and leaves the array as it is.
        if(this.astMember.Length < this.bMemberNum)
        {
            this.astMember = new OneWeddingRoleBrief[this.bMemberNum];
            for(int i=0;i < this.bMemberNum;++i)
            {
                this.astMember[i] = new OneWeddingRoleBrief();	
            }
        }
        for (int i = 0; i < this.bMemberNum; ++i )
        {
            iRet = this.astMember[i].unpack(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }
    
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
    /// Calls disableEndian first and reads both member slots regardless of bMemberNum, which is
    /// stored without a range check, so the input must carry two full member entries.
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


        iRet = srcBuf.readUInt32(ref this.dwDate);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bMemberNum);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Restores two fresh slots if the array is shorter than 2, so the fixed two-iteration loop
        // below stays in range.
        if(this.astMember.Length < 2)
        {
            this.astMember = new OneWeddingRoleBrief[2];
            for(int i=0;i <  2;++i)
            {
                this.astMember[i] = new OneWeddingRoleBrief();	
            }
        }
        for (int i = 0; i <  2; ++i )
        {
            iRet = this.astMember[i].load(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }
    
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        
        TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
        
        buffer = visualBuf.getVisualBuf();
        
        return iRet;
    }
    
    /// <summary>
    /// Prints dwDate, then the count, then each non-null member under its index; members are nested
    /// one indent deeper unless indent is negative.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDate]", "{0:d}", this.dwDate);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMemberNum]", "{0:d}", this.bMemberNum);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Returns an error after the count has been printed if it exceeds 2.
        if( 2 < this.bMemberNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int i = 0; i < this.bMemberNum; ++i )
        {
            if(null == this.astMember[i])
            {
                continue;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[astMember]", i, true);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if(0 > indent)
            {
                iRet = this.astMember[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.astMember[i].visualize(ref destBuf, indent + 1, separator);
            }
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }
    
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
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
