
    /// <summary>
    ///请求行会申请
    /// </summary>
namespace net
{
    /// <summary>
    /// Request message carrying up to 20 legion GIDs. The byte bApplyNum says how many entries of
    /// aullLegionGID are in use. pack and unpack write and read only that many entries, while load
    /// always reads a fixed block of all 20 slots.
    /// </summary>
    public class CSReqApplyJoinLegion : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        ///<summary>
        ///BASEVERSION
        ///</summary>
        public static readonly uint BASEVERSION = 1;

        ///<summary>
        ///CURRVERSION
        ///</summary>
        public static readonly uint CURRVERSION = 1;

        ///<summary>
        ///申请行会条数
        ///<<count>>
        ///</summary>
        public byte bApplyNum = new byte();

        ///<summary>
        ///申请行会GID
        ///</summary>
        public ulong[] aullLegionGID = null;
        
        /// <summary>
        /// inital
        /// </summary>
        public CSReqApplyJoinLegion()
        {
            // The array starts at the 20-entry limit that pack and unpack enforce, so any accepted
            // count fits unless a caller swaps in a shorter array.
            aullLegionGID = new ulong[20];

        }

        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType construct()
        {
            // Nothing is set up here; the fields keep the values from their initialisers and the
            // constructor.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty buffer, or a size larger than the array, is rejected before any
            // TdrWriteBuf is made. A size smaller than the array limits how much may be written.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref hostWriteBuf, cutVer);
            
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are replaced only on success; on any error the caller's
                // reference and usedSize stay as they were.
                buffer = hostWriteBuf.getBeginPtr();
                usedSize = hostWriteBuf.getUsedSize();
            }

            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. With both constants at
            // 1, inputs such as 0 or 7 become 1 and the check below passes.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count byte goes out first so the reader knows how many 8-byte GIDs follow; a
            // count of 3 gives 1 + 3*8 = 25 bytes.
            iRet = destBuf.writeUInt8(this.bApplyNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            // This check runs after the count has been written, so a count above 20 returns an
            // error with that byte already in destBuf.
            if( 20 < this.bApplyNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            
            // Stops indexing past a caller-supplied array that is shorter than bApplyNum.
            if( this.aullLegionGID.Length < bApplyNum )
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            

            // Only the first bApplyNum entries are sent; later slots are ignored. The first failed
            // write ends the loop and returns its error.
            for(int i = 0; i < this.bApplyNum; ++i)
            {
                iRet = destBuf.writeUInt64(this.aullLegionGID[i]);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                     return iRet;
                }
            }

            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.unpack(ref hostReadBuf, cutVer);

            // usedSize is set whether or not unpack succeeded, so after an error it shows how far
            // reading got.
            usedSize = hostReadBuf.getUsedSize();

            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

            iRet = srcBuf.readUInt8(ref this.bApplyNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count over 20 stops the read before any GID is taken, and bApplyNum keeps the
            // rejected value.
            if( 20 < this.bApplyNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // The array is grown but never shrunk. If it holds 20 entries and the count is 3,
            // entries 3 to 19 keep their earlier values.
            if( this.aullLegionGID.Length < bApplyNum )
            {
               aullLegionGID = new ulong[this.bApplyNum];
            }
            

            for(int i = 0; i < this.bApplyNum; ++i)
            {
                iRet = srcBuf.readUInt64(ref this.aullLegionGID[i]);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();

            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian on the read buffer before reading anything, which unpack
            // does not do.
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

            // Unlike unpack, load does not compare the count with 20.
            iRet = srcBuf.readUInt8(ref this.bApplyNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            
            // load reads all 20 slots whatever bApplyNum says, so it expects a fixed 1 + 20*8 =
            // 161 bytes.
            if( this.aullLegionGID.Length < 20 )
            {
                aullLegionGID = new ulong[20];
            }
            
            for(int i = 0; i < 20; ++i)
            {
                iRet = srcBuf.readUInt64(ref this.aullLegionGID[i]);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // A fresh TdrVisualBuf is used for each call, and its text is copied out even when
            // visualize returned an error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                        // The output is the count line, then the array header, then each GID
                        // followed by a space, and then the separator, which ends the array line.
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bApplyNum]", "{0:d}", this.bApplyNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count over 20 ends the output after the count line.
            if(20 < this.bApplyNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Only the first bApplyNum GIDs are listed, the same entries that pack would send.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aullLegionGID]", this.bApplyNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for(int i=0; i<this.bApplyNum; ++i)
            {
                iRet = destBuf.sprintf("{0:d} ", this.aullLegionGID[i]);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The read buffer is built and handed on, but the overload below returns without
            // reading it.
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(hostReadBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Size info is not available for this message; this method always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
