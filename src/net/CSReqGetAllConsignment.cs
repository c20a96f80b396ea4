/*
 * Carries a request holding one page number, and converts it to and from byte buffers and a
 * readable text dump. Each byte-array entry point checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and passes it to the overload that works on that buffer object. As a result, the
 * field layout is written out only once for each direction. pack and unpack share a layout of a
 * single unsigned byte. load reads that same byte, but first calls disableEndian on the reader.
 * getSizeInfo reports that no size information is set.
 */
namespace net
{
    public class CSReqGetAllConsignment: IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        /// <summary>
        /// Both version bounds are 1, so after the clamp in pack, unpack and load every cutVer ends
        /// up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bPageNO;    /*页码*/
      
        public CSReqGetAllConsignment()
        {
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
      
        /// <summary>
        /// A null or empty array, or a size larger than the array, is rejected before anything is
        /// written. buffer and usedSize are written back only when packing succeeds, so on failure
        /// the caller's values stay as passed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size );
            TdrError.ErrorType ret = pack(ref hostBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return ret;
        }
      
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {   
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, is treated as the current version; for
            // example, both 0 and 5 become 1.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The whole body is this one byte, so a packed request is exactly 1 byte long.
            ret = destBuf.writeUInt8(bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
      
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size );
            TdrError.ErrorType ret = unpack(ref hostBuf, cutVer);
            // usedSize is set even when unpacking fails, and then gives the number of bytes the
            // reader had consumed at that point.
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
      
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readUInt8(ref bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
      
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size );
            TdrError.ErrorType ret = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
      
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This call on the reader is the only step that differs from unpack. It comes before
            // any read, so every read that follows uses that reader setting.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readUInt8(ref bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "{0:d}", bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The reader built here is only passed on. The overload below returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading it, and sizeInfo is left as the caller
        /// passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size );
            TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);
            return ret;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
