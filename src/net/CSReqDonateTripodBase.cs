/*
 * Defines the one-field request body for donating to the tripod, with routines that move bReserve
 * between the object and byte buffers or an indented text dump. Each byte[]-based method checks
 * the array, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the matching buffer-based
 * overload. That overload clamps the requested cut version and then reads or writes the field.
 * pack and unpack form the normal pair, while load reads the same field after calling
 * disableEndian on the reader. Every method reports its outcome as a TdrError.ErrorType.
 */
namespace net
{
    /// <summary>
    /// 捐赠时空鼎请求
    /// </summary>
    public class CSReqDonateTripodBase : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// 系统保留
        /// </summary>
        public byte bReserve;
        
        /// <summary>
        /// Both layout versions are 1, so any cutVer passed in ends up as 1 after clamping.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// A single byte field needs no setup, so construct only reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            return _ret;
        }
        
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before wrapping it.
        /// buffer and usedSize are updated only when packing succeeds, so on failure usedSize keeps
        /// the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf _destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _ret = pack(ref _destBuf, cutVer);
            if ((_ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = _destBuf.getBeginPtr();
                usedSize = _destBuf.getUsedSize();
            }
            return _ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, means the current layout. For example,
            // cutVer 0 and cutVer 5 both become 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The whole body is this one field, so a successful pack is this single write and
            // nothing follows it.
            _ret = destBuf.writeUInt8(this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = unpack(ref _srcBuf, cutVer);
            // usedSize is copied even when reading failed, so the caller can see how far the
            // reader got.
            usedSize = _srcBuf.getUsedSize();
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readUInt8(ref this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = load(ref _srcBuf, cutVer);
            usedSize = _srcBuf.getUsedSize();
            return _ret;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This call is the only difference from unpack, and it is made on the reader before
            // any field is read.
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readUInt8(ref this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf collects the text, and its contents are copied to buffer even
            // when printing fails.
            TdrVisualBuf _destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(ref _destBuf, indent, separator);
            buffer = _destBuf.getVisualBuf();
            return _ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = getSizeInfo(_srcBuf, ref sizeInfo);
            return _ret;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size information is defined for this message, so this overload always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO. The byte[] overload can only return the
            // invalid-buffer error in its place.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
