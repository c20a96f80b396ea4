/*
 * Defines the wire messages for a shared-spa feature: a player node, a panel response listing up
 * to 50 such nodes, an invite request carrying one role ID, and two single-byte body-type
 * messages. Each type offers pack/unpack for a length-prefixed binary form over
 * TdrWriteBuf/TdrReadBuf, a load path that reads a fixed-width form after calling disableEndian,
 * and visualize for a labelled text dump. The panel response passes its one buffer to each
 * TogetherSpaPlayerNode in turn, so entries sit back to back. Every step returns a TdrError code
 * and stops at the first failure, which can leave the object or output buffer partly filled.
 */
using System;

namespace net
{
    ///<summary>
    ///@brief 共浴显示玩家节点
    ///</summary>
    public class TogetherSpaPlayerNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the name array at its full 48-byte capacity so pack, unpack and load can index
        /// it straight away; the numeric fields start at zero.
        /// </summary>
        public TogetherSpaPlayerNode()
        {
            szRolename = new byte[(int)LENGTH_szRolename];
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so every cutVer the methods below receive
        /// normalizes to 1 and the too-small branch cannot be reached with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no work and always reports success; the array allocation happens in the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Wraps buffer in a TdrWriteBuf bounded by size and delegates to the overload below;
        /// buffer and usedSize are assigned only when packing succeeds, so after an error usedSize
        /// keeps whatever the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                         ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array, so the write buffer
            // never claims more room than the real storage has.
            if (null == buffer || 0 == buffer.GetLength(0) || 
                buffer.GetLength(0) < size )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize(); 
            }
                
            return iRet;
        }
        
        /// <summary>
        /// Writes, in order, the 8-byte role ID, a 4-byte byte count, the name bytes plus a
        /// terminating zero, then one byte each for gender and relation. For the name "abc" that is
        /// 8 + 4 + 4 + 1 + 1 = 18 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and anything newer is clamped down to it;
            // for example 0 becomes 1 and 7 becomes 1.
            if((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION; 
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }

            iRet = destBuf.writeUInt64(this.ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }

{
    // Records where the length field begins so it can be filled in after the string, whose encoded
    // size is only known once it has been written.
    int iBeginPos = destBuf.getUsedSize();


    // Advances past four bytes as a placeholder; they are overwritten at iBeginPos once the string
    // is out.
    iRet = destBuf.reserve(sizeof(UInt32)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    {
        int iBeginPos1 = destBuf.getUsedSize();


        // cstrlen counts bytes up to the first zero, so array bytes after the terminator are never
        // sent.
        int iStrLen0 = TdrTypeUtil.cstrlen(szRolename);
        // At most 47 characters pass, leaving room for the terminator inside the 48-byte limit
        // that unpack applies to the length field.
        if ( 48 <= iStrLen0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szRolename, iStrLen0); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Appends the terminator itself because writeCString was given the length without it;
        // unpack requires this final byte to be zero.
        iRet = destBuf.writeUInt8((byte)0); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



{
    int iCurPos = destBuf.getUsedSize();
    // The count covers string bytes plus terminator but not the 4-byte prefix, since iBeginPos1
    // was taken after the reserve; "abc" gives 4.
    UInt32 dwChoosedSize = (UInt32)(iCurPos - iBeginPos1);

    // Writes at an explicit offset, back-patching the reserved slot rather than appending at the
    // current end.
    iRet = destBuf.writeUInt32(dwChoosedSize, iBeginPos);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
}
    }} 

            iRet = destBuf.writeUInt8(this.bGender);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }

            iRet = destBuf.writeUInt8(this.bRelaType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            

            return iRet;

    }

        /// <summary>
        /// Wraps buffer in a TdrReadBuf bounded by size; usedSize is set even when unpacking fails,
        /// showing how far the read got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                                             ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || 
                buffer.GetLength(0) < size )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

 
            return iRet;   
        }

        /// <summary>
        /// Reads the length-prefixed layout written by pack, field by field in the same order;
        /// fields read before an error remain overwritten on this object.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION; 
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }
                
            iRet = srcBuf.readUInt64(ref this.ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

{
    UInt32 dwChoosedSize = 0;

    // The 4-byte count gives the name's byte length including its terminator.
    iRet = srcBuf.readUInt32(ref dwChoosedSize);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    // Refuses a count larger than the bytes still unread, before any allocation or copy.
    if ( dwChoosedSize > (UInt32)srcBuf.getLeftSize())
    {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }
    // The array grows only when the count exceeds its current length, and only up to 48; since the
    // constructor already allocates 48, this branch matters only if szRolename has been replaced
    // by a shorter array. A count of 49 or more returns TDR_ERR_STR_LEN_TOO_BIG.
    if ( dwChoosedSize > (UInt32)szRolename.GetLength(0))
    {
                          
        if( dwChoosedSize <= 48)
        {
            szRolename = new byte[(int)dwChoosedSize];
        }
        else 
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
                          
        
        
    }
    // A count of 0 is rejected because even an empty name carries its terminator, making 1 the
    // smallest valid count.
    if ( 1 > (int)dwChoosedSize)
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    }
                    
    // When the array is longer than the count, only its first dwChoosedSize bytes are replaced;
    // later bytes keep earlier contents, but the terminator read here ends the string before them.
    iRet = srcBuf.readCString(ref szRolename, (int)dwChoosedSize); 
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    // The last byte read must be the terminator that pack appends.
    if ( 0 != szRolename[dwChoosedSize - 1] )
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }

    // Also rejects a zero inside the string: a count of 4 carrying "a", 0, "b", 0 gives cstrlen 1,
    // so 2 differs from 4 and the read fails.
    int iStrLen = TdrTypeUtil.cstrlen(szRolename) + 1;
    if ( iStrLen != dwChoosedSize)
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
}

            // Gender and relation follow the string as single bytes and accept any value.
            iRet = srcBuf.readUInt8(ref this.bGender);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bRelaType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    

            
            return iRet;
    }

    /// <summary>
    /// Same wrapper shape as unpack but runs the fixed-width load path; usedSize is reported even
    /// on failure.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, 
                                             ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || 
            buffer.GetLength(0) < size )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads a fixed-width form with no length prefix: the 8-byte role ID, exactly 48 name bytes,
    /// then the gender and relation bytes, 58 bytes in all. disableEndian is called on the read
    /// buffer first, so this path differs from unpack in the buffer's endian setting as well as in
    /// layout.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if((0 == cutVer) || (cutVer > CURRVERSION))
        {
            cutVer = CURRVERSION; 
        }

        if(cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }
            
        iRet = srcBuf.readUInt64(ref this.ullRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

{
    // The name always occupies 48 bytes here whatever its content; a shorter array is replaced
    // with a fresh 48-byte one because readCString is asked to fill 48 bytes.
    int iArrSize = 48;
    if(szRolename.GetLength(0) < iArrSize)
    {
        szRolename = new byte[LENGTH_szRolename];
    }

    // No terminator or length check follows on this path, so all 48 bytes are taken as read.
    iRet = srcBuf.readCString(ref szRolename,iArrSize); 
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
}        

        iRet = srcBuf.readUInt8(ref this.bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bRelaType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    
        return iRet;    
    }

        /// <summary>
        /// Builds the dump in a fresh TdrVisualBuf and hands back its text; buffer is assigned even
        /// when a field fails to print, holding the text produced up to that point.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
      
            return iRet;        
        }


        /// <summary>
        /// Prints the four fields in wire order, each under its bracketed name; the integers use
        /// the decimal "{0:d}" format and the name goes through printString.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", this.ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            
                    iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szRolename]", szRolename); 
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }      
            
            iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", this.bGender);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            
            iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRelaType]", "{0:d}", this.bRelaType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            
            
            return iRet;
    
    }

        /// <summary>
        /// Checks only that the array is non-empty and at least size long before delegating; the
        /// result is then the fixed error from the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// No size field is configured for this type, so it always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        /// <summary>
        /// Capacity of the name array; the constructor and load allocate this many bytes, and pack
        /// and unpack cap a name at it, which means 47 characters plus the terminator.
        /// </summary>
        public static readonly uint LENGTH_szRolename = 48; 
        
        public ulong ullRoleID;	//玩家roleId
        /// <summary>
        /// Zero-terminated byte string; pack sends only the bytes before the first zero.
        /// </summary>
        public byte[] szRolename;	//玩家名
        public byte bGender;	//性别
        public byte bRelaType;	//和人的关系
    }




    ///<summary>
    ///@brief 打开共浴界面返回
    ///</summary>
    public class CSOpenTogetherSpaPanelRes : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 50 slots with empty nodes so pack and visualize can index any slot below
        /// iListCnt without allocating.
        /// </summary>
        public CSOpenTogetherSpaPanelRes()
        {
            astPlayerList = new global::net.TogetherSpaPlayerNode[(int)CSOPENTOGETHERSPAPANELRES_MAX];
            for(int i=0; i < (int)CSOPENTOGETHERSPAPANELRES_MAX; ++i)
            {
                astPlayerList[i] = new global::net.TogetherSpaPlayerNode();
            }
        }

        /// <summary>
        /// Both versions are 1, so cutVer normalizes to 1 here and is passed on unchanged to every
        /// entry.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same wrapper as the node's: buffer and usedSize change only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                         ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || 
                buffer.GetLength(0) < size )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize(); 
            }
                
            return iRet;
        }
        
        /// <summary>
        /// Writes a 2-byte signed count followed by that many nodes in their length-prefixed form,
        /// each appended to the same destBuf; slots at or beyond iListCnt are not sent.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION; 
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }

            // The count is written before it is checked, so a negative or over-50 count returns an
            // error with those two bytes already in destBuf.
            iRet = destBuf.writeInt16(this.iListCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }


            // Valid counts run from 0 to 50; a count of 0 yields a message of just the two count
            // bytes.
            if ( (short)0 > this.iListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if ( (int)CSOPENTOGETHERSPAPANELRES_MAX < this.iListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }            
            





            // Returns an error, rather than indexing past the end, when astPlayerList has been
            // replaced by an array with fewer entries than the count.
            if (astPlayerList.Length < this.iListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // The first failing entry stops the loop and its error is returned, with the earlier
            // entries already in destBuf.
            for (int i=0;i<this.iListCnt;++i)
            {

                iRet = astPlayerList[i].pack(ref destBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;

    }

        /// <summary>
        /// Same read wrapper as the node's; usedSize is set even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                                             ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || 
                buffer.GetLength(0) < size )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

 
            return iRet;   
        }

        /// <summary>
        /// Reads the 2-byte count, applies the same 0 to 50 range as pack, then unpacks that many
        /// nodes from the shared read buffer so each starts where the previous one ended.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION; 
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }
                
            iRet = srcBuf.readInt16(ref this.iListCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ( (short)0 > this.iListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
                
            if ( (int)CSOPENTOGETHERSPAPANELRES_MAX < this.iListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }            


            // Reallocates only when the array is too short, and then to exactly iListCnt entries;
            // otherwise existing nodes are reused and overwritten in place, and slots past the
            // count keep what they held before.
            if (astPlayerList.Length < this.iListCnt)
            {
                astPlayerList = new global::net.TogetherSpaPlayerNode[(int)iListCnt];
                    
                for(int i=0; i < this.iListCnt; ++i)
                {
                    astPlayerList[i] = new global::net.TogetherSpaPlayerNode();
                }
            }

            // Each node is read in place; on a failure the earlier nodes are already updated and
            // the rest are left as they were.
            for (int i=0; i<this.iListCnt;++i)
            {
                iRet = astPlayerList[i].unpack(ref srcBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
    }

    /// <summary>
    /// Same fixed-width wrapper as the node's; usedSize is reported even on failure.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, 
                                             ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || 
            buffer.GetLength(0) < size )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads the count, then loads all 50 fixed-width nodes whatever value the count holds, so the
    /// fixed form spans 2 + 50 × 58 = 2902 bytes.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if((0 == cutVer) || (cutVer > CURRVERSION))
        {
            cutVer = CURRVERSION; 
        }

        if(cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }
            
        iRet = srcBuf.readInt16(ref this.iListCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }





        // Guarantees 50 nodes to load into; an array with fewer entries is replaced by 50 fresh
        // nodes and its old contents are dropped.
        if (astPlayerList.Length < CSOPENTOGETHERSPAPANELRES_MAX)
        {
            astPlayerList = new global::net.TogetherSpaPlayerNode[CSOPENTOGETHERSPAPANELRES_MAX];
           
            for(int i=0; i < CSOPENTOGETHERSPAPANELRES_MAX; ++i)
            { 
                astPlayerList[i] = new global::net.TogetherSpaPlayerNode();
            }
        }


        for (int i=0; i<CSOPENTOGETHERSPAPANELRES_MAX;++i)
        { 
            // Each node's load calls disableEndian again on this same shared buffer before reading
            // its fields.
            iRet = astPlayerList[i].load(ref srcBuf,cutVer);   
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;    
    }

        /// <summary>
        /// Same text wrapper as the node's: buffer receives the accumulated text even after a
        /// failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
      
            return iRet;        
        }


        /// <summary>
        /// Prints the count, stops with an error if it lies outside 0 to 50, then prints each
        /// listed entry under an indexed "[astPlayerList]" header followed by that entry's own
        /// fields.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iListCnt]", "{0:d}", this.iListCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ( (short)0 > this.iListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
                
            if ( (int)CSOPENTOGETHERSPAPANELRES_MAX < this.iListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }            
            




            for (int i=0; i<this.iListCnt;++i)
            { 
                // Null slots are skipped with no output, so the printed indexes can have gaps.
                if(astPlayerList[i] == null)
                {
                   continue; 
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayerList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A non-negative indent is raised by one so each entry's fields nest under its
                // header; a negative indent is passed through unchanged.
                if ( 0 > indent)
                {
                    iRet = astPlayerList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {    
                    iRet = astPlayerList[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            
            
            return iRet;
    
    }

        /// <summary>
        /// Checks only the array length before delegating; the overload below decides the result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// No size field is configured, so it always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
        /// leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        /// <summary>
        /// Upper bound on iListCnt and the number of slots the constructor and load allocate; load
        /// always reads exactly this many nodes.
        /// </summary>
        public static readonly uint CSOPENTOGETHERSPAPANELRES_MAX = 50; 
        
        /// <summary>
        /// Signed 16-bit on the wire; pack, unpack and visualize accept only 0 to 50.
        /// </summary>
        public short iListCnt;	//(半)在线玩家列表长度
        public TogetherSpaPlayerNode[] astPlayerList;	//(半)在线玩家列表
    }


    ///<summary>
    ///@brief 发起共浴请求
    ///</summary>
    public class CSInviteTogetherSpaReq : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so every cutVer normalizes to 1 for this message.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same pack wrapper as the other types: buffer and usedSize are assigned only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                         ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || 
                buffer.GetLength(0) < size )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize(); 
            }
                
            return iRet;
        }
        
        /// <summary>
        /// The whole message is the 8-byte role ID, so a successful pack leaves 8 bytes used.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION; 
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }

            iRet = destBuf.writeUInt64(this.ullInviteRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            

            return iRet;

    }

        /// <summary>
        /// Same read wrapper; usedSize is set even when the read fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                                             ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || 
                buffer.GetLength(0) < size )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

 
            return iRet;   
        }

        /// <summary>
        /// Reads the 8-byte ID back; any value is accepted.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION; 
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }
                
            iRet = srcBuf.readUInt64(ref this.ullInviteRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            

            
            return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, 
                                             ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || 
            buffer.GetLength(0) < size )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads the same single field as unpack; the disableEndian call on the buffer is the only
    /// difference between the two paths for this message.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if((0 == cutVer) || (cutVer > CURRVERSION))
        {
            cutVer = CURRVERSION; 
        }

        if(cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }
            
        iRet = srcBuf.readUInt64(ref this.ullInviteRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

 
    
        return iRet;    
    }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
      
            return iRet;        
        }


        /// <summary>
        /// Prints the one field under "[ullInviteRoleID]" in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullInviteRoleID]", "{0:d}", this.ullInviteRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

    
            
            return iRet;
    
    }

        /// <summary>
        /// Checks only the array length before delegating to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; this type has no size field.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        /// <summary>
        /// Role ID of the player being invited, sent as an unsigned 64-bit value.
        /// </summary>
        public ulong ullInviteRoleID;	//邀请roleid
    }

    ///<summary>
    ///@brief 选择共浴体位
    ///</summary>
    public class CSChooseTogetherSpaBodyTypeReq : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so every cutVer normalizes to 1 for this message.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same pack wrapper: buffer and usedSize change only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                         ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || 
                buffer.GetLength(0) < size )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize(); 
            }
                
            return iRet;
        }
        
        /// <summary>
        /// The message is a single byte, so a successful pack uses 1 byte; any value from 0 to 255
        /// is written as is.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION; 
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }

            iRet = destBuf.writeUInt8(this.bBodyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            

            return iRet;

    }

        /// <summary>
        /// Same read wrapper; usedSize is set even on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                                             ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || 
                buffer.GetLength(0) < size )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

 
            return iRet;   
        }

        /// <summary>
        /// Reads the one byte; no range is enforced on the body type.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION; 
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }
                
            iRet = srcBuf.readUInt8(ref this.bBodyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            

            
            return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, 
                                             ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || 
            buffer.GetLength(0) < size )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// For a single byte the load and unpack paths read the same data, since one byte has no byte
    /// order for disableEndian to affect.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if((0 == cutVer) || (cutVer > CURRVERSION))
        {
            cutVer = CURRVERSION; 
        }

        if(cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }
            
        iRet = srcBuf.readUInt8(ref this.bBodyType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

 
    
        return iRet;    
    }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
      
            return iRet;        
        }


        /// <summary>
        /// Prints the one field under "[bBodyType]" in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBodyType]", "{0:d}", this.bBodyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

    
            
            return iRet;
    
    }

        /// <summary>
        /// Checks only the array length before delegating to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; this type has no size field.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        /// <summary>
        /// One byte on the wire; its meaning is assigned outside this code.
        /// </summary>
        public byte bBodyType;	//请求选择的体位
    }

    ///<summary>
    ///@brief 选择共浴体位
    ///</summary>
    public class CSNotifyTogetherSpaBodyType : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so cutVer normalizes to 1; the layout is identical to
        /// CSChooseTogetherSpaBodyTypeReq, so bytes packed by either type unpack into the other.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same pack wrapper: buffer and usedSize change only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                         ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || 
                buffer.GetLength(0) < size )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize(); 
            }
                
            return iRet;
        }
        
        /// <summary>
        /// Writes the single body-type byte and nothing else, giving a 1-byte message.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION; 
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }

            iRet = destBuf.writeUInt8(this.bBodyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            

            return iRet;

    }

        /// <summary>
        /// Same read wrapper; usedSize is set even on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                                             ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || 
                buffer.GetLength(0) < size )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

 
            return iRet;   
        }

        /// <summary>
        /// Reads the one byte with no range check.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION; 
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }
                
            iRet = srcBuf.readUInt8(ref this.bBodyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            

            
            return iRet;
    }

    /// <summary>
    /// Same fixed-width wrapper; usedSize is reported even on failure.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, 
                                             ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || 
            buffer.GetLength(0) < size )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads the same single byte as unpack, so both paths yield identical results for this
    /// message.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if((0 == cutVer) || (cutVer > CURRVERSION))
        {
            cutVer = CURRVERSION; 
        }

        if(cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }
            
        iRet = srcBuf.readUInt8(ref this.bBodyType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

 
    
        return iRet;    
    }

        /// <summary>
        /// Same text wrapper: buffer receives whatever text was produced, even after a failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
      
            return iRet;        
        }


        /// <summary>
        /// Prints the one field under "[bBodyType]" in decimal, as the request type does.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBodyType]", "{0:d}", this.bBodyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

    
            
            return iRet;
    
    }

        /// <summary>
        /// Checks only the array length before delegating to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; this type has no size field.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        /// <summary>
        /// One byte on the wire, with the same layout as the request's bBodyType.
        /// </summary>
        public byte bBodyType;	//请求选择的体位
    }
}
