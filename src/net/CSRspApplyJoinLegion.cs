
    /// <summary>
    ///请求行会申请响应
    /// </summary>
namespace net
{
    /// <summary>
    /// Response to a legion join request that holds one result byte, bResult. Every encode and
    /// decode path moves exactly that byte.
    /// </summary>
    public class CSRspApplyJoinLegion : IPackable, IUnpackable, tsf4g_csharp_interface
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
        ///返回结果
        ///</summary>
        public byte bResult = new byte();

        /// <summary>
        /// inital
        /// </summary>
        public CSRspApplyJoinLegion()
        {
        }

        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType construct()
        {
            // construct leaves bResult at the 0 given by its initialiser.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty buffer, or a size beyond the array length, before the write
            // buffer is created.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);

            // Packing is delegated to the TdrWriteBuf overload below, which holds the version and
            // field logic.
            TdrError.ErrorType iRet = this.pack(ref hostWriteBuf, cutVer);
            
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Results are copied back only when packing succeeded; a failure leaves buffer and
                // usedSize untouched.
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

            // A cutVer of 0 or above CURRVERSION falls back to CURRVERSION. With both at 1, a
            // request for version 3 becomes 1.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The result code is written as one unsigned byte, so values range from 0 to 255.
            iRet = destBuf.writeUInt8(this.bResult);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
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

            // usedSize is always written, even after a failed unpack, and then shows the bytes
            // consumed before the failure.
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

            // Overwrites bResult with the next byte from srcBuf; on failure the returned error
            // tells the caller.
            iRet = srcBuf.readUInt8(ref this.bResult);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
            // disableEndian is applied to the read buffer first; otherwise load follows the same
            // steps as unpack.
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

            // Reads the single result byte, just as unpack does.
            iRet = srcBuf.readUInt8(ref this.bResult);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new TdrVisualBuf is used for each call, and its contents are handed back whatever
            // the returned code.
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
                        // Writes bResult as a decimal under the label [bResult] at the given
                        // indent, ended by the separator.
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", this.bResult);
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

            // The buffer is validated and wrapped, but the called overload does not read it.
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(hostReadBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This message has no size info; this overload always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
