/*
 * Converts the end-of-battle message between object fields and byte buffers. The message holds the
 * winning team GID, a battle time, a count and up to three member records for each of two teams,
 * an award node and a win count. pack and unpack write or read each count, then that many records,
 * and accept only counts from 0 to 3. load always reads three records per team whatever the count
 * says. The records and the award node use their own pack, unpack, load and visualize with the
 * same cutVer, so their layouts sit inside this one, and each buffer overload stops at the first
 * error code.
 */
namespace net{



public class CSNotifyBattle3v3End: IPackable, IUnpackable, tsf4g_csharp_interface
{
    public ulong iWinBattleTeamGID;
    public int iBattleLastTime;
    /// <summary>
    /// Number of valid entries at the front of astFirstTeamMemberRecord; pack and unpack accept 0
    /// to 3.
    /// </summary>
    public short nFirstTeamMemberCnt;
    /// <summary>
    /// Has three slots after construction. pack, unpack and visualize use only the first
    /// nFirstTeamMemberCnt slots, while load fills all three.
    /// </summary>
    public Battle3v3RecordForClient[] astFirstTeamMemberRecord;
    public short nSecondTeamMemberCnt;
    public Battle3v3RecordForClient[] astSecondTeamMemberRecord;
    public Battle3v3AwardNode stAwardNode;
    public int iWinCnt;
    /// <summary>
    /// Fills every slot of both record arrays, and the award node, with new objects, so no slot
    /// starts out null.
    /// </summary>
    public CSNotifyBattle3v3End()
    {
        this.astFirstTeamMemberRecord = new Battle3v3RecordForClient[3];
        for (int i=0; i<3; i++)
        {
            this.astFirstTeamMemberRecord[i] = new Battle3v3RecordForClient();
        }
        this.astSecondTeamMemberRecord = new Battle3v3RecordForClient[3];
        for (int i=0; i<3; i++)
        {
            this.astSecondTeamMemberRecord[i] = new Battle3v3RecordForClient();
        }
        this.stAwardNode = new Battle3v3AwardNode();
    }

    /// <summary>
    /// Both bounds are 1, so any cutVer becomes 1 before the range check, and nested records
    /// receive that value.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
            
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType errorCode = TdrError.ErrorType.TDR_NO_ERROR;

        return errorCode;
    }
    
    /// <summary>
    /// buffer and usedSize are replaced from the write buffer only when packing succeeds; on an
    /// error both keep the caller's values.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ( (null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType errorCode = pack(ref destBuf, cutVer);
        
        if (TdrError.ErrorType.TDR_NO_ERROR == errorCode)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return errorCode;
    }
    
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType errorCode = TdrError.ErrorType.TDR_NO_ERROR;
                
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
       
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // The winning GID and the battle time come before the first team's count.
        errorCode = destBuf.writeUInt64(this.iWinBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        errorCode = destBuf.writeInt32(this.iBattleLastTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        // The count is written before it is checked. If a check below fails, the count is already
        // in destBuf, and the byte-array wrapper then leaves the caller's buffer and usedSize
        // unchanged.
        errorCode = destBuf.writeInt16(this.nFirstTeamMemberCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        // The count must be between 0 and 3 and must not exceed the array length, which is below 3
        // only if the array was replaced by a shorter one. Example: a count of 2 packs records 0
        // and 1 and leaves slot 2 out.
        if (0 > this.nFirstTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (3 < this.nFirstTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
        }

        if (this.astFirstTeamMemberRecord.Length < this.nFirstTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        
        for (int i = 0; i < this.nFirstTeamMemberCnt; i++)
        {
            errorCode = this.astFirstTeamMemberRecord[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
            {
                return errorCode;
            }
        }
        
        // The second team follows the same pattern: count, range checks, then that many records.
        errorCode = destBuf.writeInt16(this.nSecondTeamMemberCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        if (0 > this.nSecondTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (3 < this.nSecondTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
        }

        if (this.astSecondTeamMemberRecord.Length < this.nSecondTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        
        for (int i = 0; i < this.nSecondTeamMemberCnt; i++)
        {
            errorCode = this.astSecondTeamMemberRecord[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
            {
                return errorCode;
            }
        }
        
        // The award node is always packed, after both teams' records, with the same normalised
        // cutVer.
        errorCode = this.stAwardNode.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        errorCode = destBuf.writeInt32(this.iWinCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        return errorCode;
    }
    
    
    /// <summary>
    /// usedSize is assigned from the read buffer whether or not unpacking succeeded.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ( (null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType errorCode =  unpack(ref srcBuf, cutVer);
        
        usedSize = srcBuf.getUsedSize();
        
        return errorCode;    
    }
    
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType errorCode = TdrError.ErrorType.TDR_NO_ERROR;
        
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
       
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        errorCode = srcBuf.readUInt64(ref this.iWinBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }


        errorCode = srcBuf.readInt32(ref this.iBattleLastTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }


        // The count read here decides how many records follow, and it is checked against 0 to 3
        // before any record is read.
        errorCode = srcBuf.readInt16(ref this.nFirstTeamMemberCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }


        if (0 > this.nFirstTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (3 < this.nFirstTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
        }
        // The array is replaced only when it is shorter than the count, and then it gets exactly
        // count fresh records. Slots at or beyond the count are not touched and keep what they
        // held. Example: a count of 2 with the constructor's three slots reuses slots 0 and 1 and
        // leaves slot 2 as it was.
        if (this.astFirstTeamMemberRecord.Length < this.nFirstTeamMemberCnt)
        {
            this.astFirstTeamMemberRecord = new Battle3v3RecordForClient[this.nFirstTeamMemberCnt];
            for (int i=0; i<this.nFirstTeamMemberCnt; i++)
            {
                this.astFirstTeamMemberRecord[i] = new Battle3v3RecordForClient();
            }
        } 
        
        for (int i = 0; i < this.nFirstTeamMemberCnt; i++)
        {
            errorCode = this.astFirstTeamMemberRecord[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
            {
                return errorCode;
            }
        }


        // The second team uses the same count read, range check, array growth and record loop as
        // above.
        errorCode = srcBuf.readInt16(ref this.nSecondTeamMemberCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }


        if (0 > this.nSecondTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (3 < this.nSecondTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
        }
        if (this.astSecondTeamMemberRecord.Length < this.nSecondTeamMemberCnt)
        {
            this.astSecondTeamMemberRecord = new Battle3v3RecordForClient[this.nSecondTeamMemberCnt];
            for (int i=0; i<this.nSecondTeamMemberCnt; i++)
            {
                this.astSecondTeamMemberRecord[i] = new Battle3v3RecordForClient();
            }
        } 
        
        for (int i = 0; i < this.nSecondTeamMemberCnt; i++)
        {
            errorCode = this.astSecondTeamMemberRecord[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
            {
                return errorCode;
            }
        }

        // The award node follows both record lists, in the order pack writes them.
        errorCode = this.stAwardNode.unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }


        errorCode = srcBuf.readInt32(ref this.iWinCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }


        return errorCode;
    }
    

    /// <summary>
    /// The buffer checks and usedSize reporting match the unpack wrapper, but the work is done by
    /// the fixed-layout load below.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType errorCode =  load(ref srcBuf, cutVer);
        
        usedSize = srcBuf.getUsedSize();
        
        return errorCode;    
    }
    
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // The endian setting of srcBuf is changed before any read and is left changed on return.
        // This also applies to the nested record and award loads, which share srcBuf.
        srcBuf.disableEndian();
        
        TdrError.ErrorType errorCode = TdrError.ErrorType.TDR_NO_ERROR;
        
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
       
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        errorCode = srcBuf.readUInt64(ref this.iWinBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        errorCode = srcBuf.readInt32(ref this.iBattleLastTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        // In this fixed layout the count is stored as read, but it is not range-checked and does
        // not limit the loop: three records always follow it.
        errorCode = srcBuf.readInt16(ref this.nFirstTeamMemberCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        // A shorter array is replaced by three fresh records so that all three slots can be
        // loaded. Example: a count of 1 still loads slots 0, 1 and 2.
        if (this.astFirstTeamMemberRecord.Length < 3)
        {
            this.astFirstTeamMemberRecord = new Battle3v3RecordForClient[3];
            for (int i=0; i<3; i++)
            {
                this.astFirstTeamMemberRecord[i] = new Battle3v3RecordForClient();
            }
        } 
        
        for (int i = 0; i < 3; i++)
        {
            errorCode = this.astFirstTeamMemberRecord[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
            {
                return errorCode;
            }
        }
        
        // For the second team the count is also stored as read, and three records are loaded after
        // it.
        errorCode = srcBuf.readInt16(ref this.nSecondTeamMemberCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        if (this.astSecondTeamMemberRecord.Length < 3)
        {
            this.astSecondTeamMemberRecord = new Battle3v3RecordForClient[3];
            for (int i=0; i<3; i++)
            {
                this.astSecondTeamMemberRecord[i] = new Battle3v3RecordForClient();
            }
        } 
        
        for (int i = 0; i < 3; i++)
        {
            errorCode = this.astSecondTeamMemberRecord[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
            {
                return errorCode;
            }
        }

        // The award node and the win count end the fixed layout, in the same order as pack and
        // unpack.
        errorCode = this.stAwardNode.load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }

        errorCode = srcBuf.readInt32(ref this.iWinCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }

        return errorCode;
     }
    
    
    /// <summary>
    /// The text is copied to buffer even if rendering fails partway, so it may hold only the fields
    /// printed before the error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType errorCode = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return errorCode;
    }
    
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType errorCode = TdrError.ErrorType.TDR_NO_ERROR;
        
        
        
        errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWinBattleTeamGID]",
        "{0:d}",  this.iWinBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        

        errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleLastTime]",
        "{0:d}",  this.iBattleLastTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        

        // Each count is printed before it is range-checked, so an out-of-range count appears in
        // the text just before the error return.
        errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nFirstTeamMemberCnt]",
        "{0:d}",  this.nFirstTeamMemberCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        

        if (0 > this.nFirstTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (3 < this.nFirstTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
        }

        // Only the first count slots are printed, and a null slot is skipped without a header.
        // Each record gets an indexed header and is printed one indent level deeper, except that a
        // negative indent is passed on unchanged.
        for (int i=0; i<this.nFirstTeamMemberCnt; ++i)
        {
            if(null == this.astFirstTeamMemberRecord[i])
            {
                continue;
            }
            
            errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFirstTeamMemberRecord]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
            {
                return errorCode;
            }

            if( 0 > indent)
            {
                errorCode = this.astFirstTeamMemberRecord[i].visualize(ref destBuf,  indent, separator);
            }
            else
            {
                errorCode = this.astFirstTeamMemberRecord[i].visualize(ref destBuf,  indent+1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
            {
               return errorCode;
            }
        }
        
        errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nSecondTeamMemberCnt]",
        "{0:d}",  this.nSecondTeamMemberCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        

        if (0 > this.nSecondTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        
        if (3 < this.nSecondTeamMemberCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
        }

        for (int i=0; i<this.nSecondTeamMemberCnt; ++i)
        {
            if(null == this.astSecondTeamMemberRecord[i])
            {
                continue;
            }
            
            errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSecondTeamMemberRecord]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
            {
                return errorCode;
            }

            if( 0 > indent)
            {
                errorCode = this.astSecondTeamMemberRecord[i].visualize(ref destBuf,  indent, separator);
            }
            else
            {
                errorCode = this.astSecondTeamMemberRecord[i].visualize(ref destBuf,  indent+1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
            {
               return errorCode;
            }
        }
        
        // The award node gets a header line and is printed nested, with the same indent rule as
        // the records.
        errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAwardNode]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }

        if( 0 > indent)
        {
            errorCode = this.stAwardNode.visualize(ref destBuf,  indent, separator);
        }
        else
        {
            errorCode = this.stAwardNode.visualize(ref destBuf,  indent+1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWinCnt]",
        "{0:d}",  this.iWinCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        return errorCode;
    }

    
    /// <summary>
    /// The buffer checks run, but the forwarded overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
    /// without assigning sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) ||  size > buffer.GetLength(0)  )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType errorCode = getSizeInfo(srcBuf, ref sizeInfo);
        
        return errorCode;
    }
    
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

}
