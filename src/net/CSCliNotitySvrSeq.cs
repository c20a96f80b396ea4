/*
 * Moves one unsigned 32-bit field, dwSvrSeq, into and out of TDR byte buffers and renders it as
 * text. Each byte-array entry point checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and
 * calls the matching buffer overload. That overload clamps the cut version and then writes or
 * reads the field. unpack and load read the same four bytes; load first calls disableEndian on the
 * read buffer. The encoded message is the field alone, with nothing before or after it.
 */
namespace net
{
    public class CSCliNotitySvrSeq : IPackable, IUnpackable , tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the accepted cut version; both are 1, so version 1 is
        /// the only layout.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public uint dwSvrSeq;
        
        /// <summary>
        /// There are no fields to set up, so this returns TDR_NO_ERROR and leaves dwSvrSeq as it
        /// is.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            return terrno;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // Fails on a null array, an empty array, or a size larger than the array, before any
            // write buffer is built.
            if (buffer == null  ||  buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf  destBuf = new TdrWriteBuf(ref buffer, size);
        
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
                
            // buffer and usedSize are updated only on success; usedSize is then the byte count
            // written, four for this type.
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
        
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cut version of 0, or one above CURRVERSION, falls back to CURRVERSION, so 0
            // becomes 1 and 7 becomes 1. With both constants at 1, every input leaves this step as
            // 1. The next check therefore returns an error only if BASEVERSION is raised above
            // CURRVERSION.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            // The field is the entire message; a write error from the buffer is returned
            // unchanged.
            terrno = destBuf.writeUInt32(this.dwSvrSeq);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            
            
            
            return terrno;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (buffer == null  ||  buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf  srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
                
            // usedSize is set even when the read fails, and then holds the read buffer's position
            // at the point decoding stopped.
            usedSize = srcBuf.getUsedSize();
        
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            terrno  = srcBuf.readUInt32(ref this.dwSvrSeq);
            
            
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            return terrno;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (buffer == null  ||  buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf  srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
                
            usedSize = srcBuf.getUsedSize();
        
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            // This call is the only difference from unpack; the version clamp and the four-byte
            // read are the same.
            srcBuf.disableEndian();
        
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            terrno  = srcBuf.readUInt32(ref this.dwSvrSeq);
            
            
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            return terrno;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            // Whatever the visual buffer holds is copied into buffer even when printing returns an
            // error.
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
            // Prints the field in decimal under the label [dwSvrSeq].
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSvrSeq]", "{0:d}", this.dwSvrSeq);
            
            if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            
            return terrno;
        }
        /// <summary>
        /// The read buffer built here goes only to the overload below, which never reports a size.
        /// The result is TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversized size,
        /// and TDR_ERR_HAVE_NOT_SET_SIZEINFO otherwise. sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
