/*
 * Converts a message holding two team GIDs, two team names stored as 48-byte arrays and a kill
 * limit between object fields and byte buffers. pack and unpack give each name a length prefix and
 * a terminating zero, while load reads a fixed layout in which each name takes exactly 48 bytes
 * with no prefix. The byte-array overloads of pack, unpack and load check the buffer, wrap it in a
 * TdrWriteBuf or TdrReadBuf and forward to the buffer overloads. Those overloads handle the fields
 * in declaration order and stop at the first error code. visualize renders the same fields as
 * labelled text.
 */
namespace net{



public class CSNotifyBattle3v3AgainstInfo: IPackable, IUnpackable, tsf4g_csharp_interface
{
    public ulong ullFirstBattleTeamGID;
    /// <summary>
    /// Handled as a C-style string: pack sends the first cstrlen bytes plus one zero byte, so
    /// cstrlen must stay below 48. unpack may replace the array with one sized to the received
    /// prefix.
    /// </summary>
    public byte[] szFisrtBattleTeamName;
    public ulong ullSecondBattleTeamGID;
    public byte[] szSecondBattleTeamName;
    public int iMaxKillNum;
    /// <summary>
    /// Allocates both name arrays at 48 bytes, the capacity that pack, unpack and load size
    /// against.
    /// </summary>
    public CSNotifyBattle3v3AgainstInfo()
    {
        this.szFisrtBattleTeamName = new byte[48];
        this.szSecondBattleTeamName = new byte[48];
    }

    /// <summary>
    /// Both version bounds are 1, so every cutVer given to pack, unpack or load ends up as 1. Zero
    /// and anything above 1 become CURRVERSION, and the BASEVERSION check that follows then sees 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public static readonly uint LENGTH_szFisrtBattleTeamName = 48;
    public static readonly uint LENGTH_szSecondBattleTeamName = 48;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType errorCode = TdrError.ErrorType.TDR_NO_ERROR;

        return errorCode;
    }
    
    /// <summary>
    /// A null or empty buffer, or a size larger than the array, is rejected before anything is
    /// written. buffer and usedSize are replaced from the write buffer only on success, so on any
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
                
        // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
       
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        errorCode = destBuf.writeUInt64(this.ullFirstBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        // Each name is framed as a 4-byte length, then the name bytes, then a zero. The length is
        // known only after the string is written, so its slot offset is saved and the slot is
        // reserved now and filled in afterwards.
        int stringSize_szFisrtBattleTeamName = destBuf.getUsedSize();
        errorCode = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        int stringSizeUsedBefore_szFisrtBattleTeamName = destBuf.getUsedSize();
        
        int strLen_szFisrtBattleTeamName = TdrTypeUtil.cstrlen(this.szFisrtBattleTeamName);
        // A cstrlen of 48 or more would leave no room for the terminator in the 48-byte field, so
        // it is rejected. Example: cstrlen 47 writes 47 bytes plus a zero, and the prefix becomes
        // 48.
        if (48 <= strLen_szFisrtBattleTeamName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        errorCode = destBuf.writeCString(this.szFisrtBattleTeamName, strLen_szFisrtBattleTeamName);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }

        errorCode = destBuf.writeUInt8((byte)(0));
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }        

        // The consumed count includes the terminator, so cstrlen 3 gives 4. That value goes into
        // the slot reserved earlier, not at the current end of the buffer.
        int stringSizeConsumed_szFisrtBattleTeamName = destBuf.getUsedSize() - stringSizeUsedBefore_szFisrtBattleTeamName;
        errorCode = destBuf.writeUInt32((uint)stringSizeConsumed_szFisrtBattleTeamName, stringSize_szFisrtBattleTeamName);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }

        errorCode = destBuf.writeUInt64(this.ullSecondBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        // The second name uses the same framing: reserve the length slot, write the bytes and a
        // zero, then fill in the length.
        int stringSize_szSecondBattleTeamName = destBuf.getUsedSize();
        errorCode = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        int stringSizeUsedBefore_szSecondBattleTeamName = destBuf.getUsedSize();
        
        int strLen_szSecondBattleTeamName = TdrTypeUtil.cstrlen(this.szSecondBattleTeamName);
        if (48 <= strLen_szSecondBattleTeamName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        errorCode = destBuf.writeCString(this.szSecondBattleTeamName, strLen_szSecondBattleTeamName);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }

        errorCode = destBuf.writeUInt8((byte)(0));
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }        

        int stringSizeConsumed_szSecondBattleTeamName = destBuf.getUsedSize() - stringSizeUsedBefore_szSecondBattleTeamName;
        errorCode = destBuf.writeUInt32((uint)stringSizeConsumed_szSecondBattleTeamName, stringSize_szSecondBattleTeamName);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        errorCode = destBuf.writeInt32(this.iMaxKillNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        return errorCode;
    }
    
    
    /// <summary>
    /// Unlike pack, usedSize is assigned from the read buffer whether or not unpacking succeeded.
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

        errorCode = srcBuf.readUInt64(ref this.ullFirstBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        uint szFisrtBattleTeamNameStrLen = 0;
        // The 4-byte prefix counts the name bytes including the terminator, as pack writes it.
        errorCode = srcBuf.readUInt32(ref szFisrtBattleTeamNameStrLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        // A prefix larger than the unread remainder fails before any allocation or copy.
        if (szFisrtBattleTeamNameStrLen > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        
        // The array is only grown, never shrunk. A prefix beyond the current length is accepted up
        // to 48, and the array is replaced by one of exactly that size; a prefix above 48 is
        // rejected. Example: a prefix of 4 into the 48-byte array reuses the array.
        if (szFisrtBattleTeamNameStrLen > szFisrtBattleTeamName.GetLength(0))
        {
            if (szFisrtBattleTeamNameStrLen <= 48)
            {
                this.szFisrtBattleTeamName = new byte[szFisrtBattleTeamNameStrLen];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // A prefix of 0 is rejected, because even an empty name carries its terminator and so has
        // a prefix of 1.
        if (1 > szFisrtBattleTeamNameStrLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        
        errorCode = srcBuf.readCString(ref this.szFisrtBattleTeamName, (int)szFisrtBattleTeamNameStrLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }

        // The last received byte must be zero, and cstrlen plus one must equal the prefix.
        // Example: a prefix of 4 whose bytes give cstrlen 3 passes, while one giving cstrlen 1
        // fails with TDR_ERR_STR_LEN_CONFLICT.
        if (0 != szFisrtBattleTeamName[szFisrtBattleTeamNameStrLen - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int szFisrtBattleTeamNameRealStrLen = TdrTypeUtil.cstrlen(this.szFisrtBattleTeamName) + 1;
        if (szFisrtBattleTeamNameStrLen != szFisrtBattleTeamNameRealStrLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        errorCode = srcBuf.readUInt64(ref this.ullSecondBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        // The second name goes through the same steps: check the remaining size, grow the array up
        // to 48, reject a zero prefix, then check the terminator and length agreement.
        uint szSecondBattleTeamNameStrLen = 0;
        errorCode = srcBuf.readUInt32(ref szSecondBattleTeamNameStrLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        if (szSecondBattleTeamNameStrLen > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        
        if (szSecondBattleTeamNameStrLen > szSecondBattleTeamName.GetLength(0))
        {
            if (szSecondBattleTeamNameStrLen <= 48)
            {
                this.szSecondBattleTeamName = new byte[szSecondBattleTeamNameStrLen];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        if (1 > szSecondBattleTeamNameStrLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        
        errorCode = srcBuf.readCString(ref this.szSecondBattleTeamName, (int)szSecondBattleTeamNameStrLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }

        if (0 != szSecondBattleTeamName[szSecondBattleTeamNameStrLen - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int szSecondBattleTeamNameRealStrLen = TdrTypeUtil.cstrlen(this.szSecondBattleTeamName) + 1;
        if (szSecondBattleTeamNameStrLen != szSecondBattleTeamNameRealStrLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        // iMaxKillNum is the last field, and the read position after it is what the wrapper
        // reports as usedSize.
        errorCode = srcBuf.readInt32(ref this.iMaxKillNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }


        return errorCode;
    }
    

    /// <summary>
    /// The buffer checks and usedSize reporting match the unpack wrapper, but this forwards to the
    /// fixed-layout load.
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
        // The endian setting of srcBuf is changed before the first read and is not restored on
        // return. The caller's buffer stays in that mode for any later reads.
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

        errorCode = srcBuf.readUInt64(ref this.ullFirstBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        // In this layout each name takes exactly 48 bytes with no length prefix, and a shorter
        // array is replaced by a 48-byte one so the read has room. Unlike unpack, no terminator or
        // length agreement is checked here.
        int szFisrtBattleTeamNameStrLen = 48;
        if (szFisrtBattleTeamName.GetLength(0) < szFisrtBattleTeamNameStrLen)
        {
            this.szFisrtBattleTeamName = new byte[LENGTH_szFisrtBattleTeamName];
        }
       
        errorCode = srcBuf.readCString(ref this.szFisrtBattleTeamName, szFisrtBattleTeamNameStrLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        errorCode = srcBuf.readUInt64(ref this.ullSecondBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        int szSecondBattleTeamNameStrLen = 48;
        if (szSecondBattleTeamName.GetLength(0) < szSecondBattleTeamNameStrLen)
        {
            this.szSecondBattleTeamName = new byte[LENGTH_szSecondBattleTeamName];
        }
       
        errorCode = srcBuf.readCString(ref this.szSecondBattleTeamName, szSecondBattleTeamNameStrLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        errorCode = srcBuf.readInt32(ref this.iMaxKillNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }

        return errorCode;
     }
    
    
    /// <summary>
    /// The text is copied to buffer even when rendering stops on an error, so it may hold only the
    /// fields printed before the failure.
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
        
        
        
        // Fields are printed in wire order, each under its bracketed name. The names go to
        // printString as byte arrays.
        errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFirstBattleTeamGID]",
        "{0:d}",  this.ullFirstBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        

        errorCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFisrtBattleTeamName]", this.szFisrtBattleTeamName);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSecondBattleTeamGID]",
        "{0:d}",  this.ullSecondBattleTeamGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        

        errorCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSecondBattleTeamName]", this.szSecondBattleTeamName);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxKillNum]",
        "{0:d}",  this.iMaxKillNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != errorCode)
        {
            return errorCode;
        }
        
        return errorCode;
    }

    
    /// <summary>
    /// The buffer length and size are checked, but the overload below always returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never assigned.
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
