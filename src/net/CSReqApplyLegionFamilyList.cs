
    /// <summary>
    ///请求行会列表
    /// </summary>
namespace net
{
    /// <summary>
    /// Request for the legion family list. Its whole body is one placeholder byte, bReserve, which
    /// pack, unpack and load each write or read exactly once.
    /// </summary>
    public class CSReqApplyLegionFamilyList : IPackable, IUnpackable, tsf4g_csharp_interface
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
        ///占位
        ///</summary>
        public byte bReserve = new byte();

        /// <summary>
        /// inital
        /// </summary>
        public CSReqApplyLegionFamilyList()
        {
        }

        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType construct()
        {
            // No setup is needed; bReserve starts at 0 from its initialiser.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null buffer, an empty buffer, or a size past the end of the array fails with
            // TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);

            // The work is done by the TdrWriteBuf overload; this wrapper only checks the buffer
            // and copies the results back.
            TdrError.ErrorType iRet = this.pack(ref hostWriteBuf, cutVer);
            
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The buffer reference and usedSize change only on success. Because the message is
                // one byte, a successful pack reports 1 byte more than the buffer held at the
                // start.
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
            // 1, every input ends as 1.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // This single byte is the entire encoded message, whatever its value.
            iRet = destBuf.writeUInt8(this.bReserve);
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

            // usedSize is reported even when the read failed, so callers must check the returned
            // code first.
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

            // Reading the placeholder moves the stream past this message's only byte.
            iRet = srcBuf.readUInt8(ref this.bReserve);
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
            // The only difference between load and unpack is this disableEndian call on the read
            // buffer.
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

            // load reads the same single byte as unpack and stops at the first error.
            iRet = srcBuf.readUInt8(ref this.bReserve);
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
            // A new TdrVisualBuf is made for each call, and its text is returned even if printing
            // failed.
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
                        // Prints the one field as a decimal under the label [bReserve], using the
                        // given indent and separator.
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", this.bReserve);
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

            // The wrapped buffer goes to the overload below, which does not read it.
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(hostReadBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// this class implement the method defined in tsf4g_csharp_interface
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Size info is not set for this message, so this overload always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
