
    /// <summary>
    ///请求行会列表响应
    /// </summary>
namespace net
{
    /// <summary>
    /// Response listing up to 99 ClientLegionFamilyInfo entries, counted by bFamilyNum. This class
    /// writes or reads only the count byte and hands each entry the same buffer in order, so every
    /// entry encodes and decodes itself.
    /// </summary>
    public class CSRspApplyLegionFamilyList : IPackable, IUnpackable, tsf4g_csharp_interface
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
        ///家族行会总数
        ///<<count>>
        ///</summary>
        public byte bFamilyNum = new byte();

        ///<summary>
        ///行会列表
        ///</summary>
        public ClientLegionFamilyInfo[] astFamilyInfo = null;
        
        /// <summary>
        /// inital
        /// </summary>
        public CSRspApplyLegionFamilyList()
        {
            // All 99 slots get new objects up front, so pack, load and visualize can call into any
            // slot up to the limit without meeting a null.
            astFamilyInfo = new ClientLegionFamilyInfo[99];
            for( int i = 0; i < 99; ++i)
            {
                astFamilyInfo[i] = new ClientLegionFamilyInfo();
            }        }

        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);

            // Packing is done by the TdrWriteBuf overload; this wrapper only validates the buffer
            // and copies back the results.
            TdrError.ErrorType iRet = this.pack(ref hostWriteBuf, cutVer);
            
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are replaced only when every entry packed successfully.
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

            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. That clamped value is
            // then passed unchanged to every entry.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count byte comes first, then each entry's own encoding back to back, so the
            // total is 1 byte plus the sizes ClientLegionFamilyInfo produces.
            iRet = destBuf.writeUInt8(this.bFamilyNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            // This limit is checked after the count was written, so a count over 99 fails with
            // that byte already in destBuf.
            if( 99 < this.bFamilyNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            
            // Stops indexing past a replacement array that is shorter than bFamilyNum.
            if( this.astFamilyInfo.Length < bFamilyNum )
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            

            for(int i = 0; i < this.bFamilyNum; ++i)
            {
                // The first entry that fails stops the loop and its error is returned; entries
                // packed before it remain in destBuf.
                iRet = this.astFamilyInfo[i].pack(ref destBuf, cutVer);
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

            // usedSize is set even when an entry failed, so it marks how far reading reached.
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

            iRet = srcBuf.readUInt8(ref this.bFamilyNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count over 99 stops before any entry is read, leaving bFamilyNum holding the
            // rejected value.
            if( 99 < this.bFamilyNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // The array is replaced only when it is too short, and the new array holds exactly
            // bFamilyNum fresh entries. With the constructor's 99 slots this branch is skipped for
            // every accepted count.
            if( this.astFamilyInfo.Length < bFamilyNum )
            {
            astFamilyInfo = new ClientLegionFamilyInfo[this.bFamilyNum];
            for( int i = 0; i < this.bFamilyNum; ++i)
            {
                astFamilyInfo[i] = new ClientLegionFamilyInfo();
            }            }
            

            for(int i = 0; i < this.bFamilyNum; ++i)
            {
                // Entries are unpacked in place into the existing objects, so slots past
                // bFamilyNum keep their earlier contents.
                iRet = this.astFamilyInfo[i].unpack(ref srcBuf, cutVer);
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
            // load calls disableEndian on the read buffer before anything is read, unlike unpack.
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

            // load reads the count but does not check it against 99.
            iRet = srcBuf.readUInt8(ref this.bFamilyNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            
            // If the array has fewer than 99 slots it is rebuilt at 99. All 99 entries are then
            // loaded whatever bFamilyNum says, so the input must be the count byte followed by 99
            // records.
            if( this.astFamilyInfo.Length < 99 )
            {
            astFamilyInfo = new ClientLegionFamilyInfo[99];
            for( int i = 0; i < 99; ++i)
            {
                astFamilyInfo[i] = new ClientLegionFamilyInfo();
            }            }

            for(int i = 0; i < 99; ++i)
            {
                iRet = this.astFamilyInfo[i].load(ref srcBuf, cutVer);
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
            // A fresh TdrVisualBuf is created for each call, and its text is returned even after
            // an error.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                        // The count is printed first as a decimal under [bFamilyNum].
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFamilyNum]", "{0:d}", this.bFamilyNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count over 99 ends the output after the count line.
            if(99 < this.bFamilyNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for(int i = 0; i < this.bFamilyNum; ++i)
            {
                // Null slots are skipped without output. They can only appear if a caller stored
                // null into the array.
                if (null == this.astFamilyInfo[i])
                {
                    continue;
                }
                // Prints the [astFamilyInfo] label with index i as a header line, followed by the
                // entry's own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilyInfo]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged. A zero or positive indent is
                // raised by one, so each entry's fields nest under its header; for example, indent
                // 2 becomes 3.
                if(0 > indent)
                {
                    iRet = astFamilyInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astFamilyInfo[i].visualize(ref destBuf, indent + 1, separator);
                }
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
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(hostReadBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Size info is not set for this message, so this method always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
