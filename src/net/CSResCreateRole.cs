/*
 * Packs and unpacks a single result byte, bResult, in TDR form and prints it as text. Every
 * byte-array overload validates the array, wraps it in a TdrWriteBuf or TdrReadBuf and hands off
 * to the buffer overload. That overload clamps the cut version and then writes or reads the byte.
 * load repeats unpack after calling disableEndian on the read buffer. The message is one byte
 * long.
 */
namespace net
{
    public class CSResCreateRole : IPackable, IUnpackable , tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version constants are 1, so the accepted cut version always resolves to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Written and read as a raw byte; no value is checked or interpreted here.
        /// </summary>
        public byte bResult;
        
        /// <summary>
        /// Nothing to initialise; returns TDR_NO_ERROR without changing bResult.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            return terrno;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // Rejects a null or empty array, and a size larger than the array.
            if (buffer == null  ||  buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf  destBuf = new TdrWriteBuf(ref buffer, size);
        
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
                
            // On success usedSize becomes the bytes written, which is 1 here; on failure neither
            // buffer nor usedSize is assigned.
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
            
            // For example, a cut version of 0 or 3 becomes 1. Because every value ends as 1, the
            // BASEVERSION check that follows does not fire while the constants are equal.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            // The byte is written with no further content; any error from the write buffer is
            // returned as is.
            terrno = destBuf.writeUInt8(this.bResult);
            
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
                
            // usedSize is taken from the read buffer whether or not unpacking succeeded.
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
            
            
            // Reads the one byte into the field.
            terrno  = srcBuf.readUInt8(ref this.bResult);
            
            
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
            // load differs from unpack only by this call, made before the version clamp.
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
            
            
            terrno  = srcBuf.readUInt8(ref this.bResult);
            
            
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            return terrno;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            
            // The text is copied out even if printing failed.
            buffer = destBuf.getVisualBuf();
            
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
            // Printed in decimal under the label [bResult].
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", this.bResult);
            
            if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            
            return terrno;
        }
        /// <summary>
        /// Gives TDR_ERR_INVALID_BUFFER_PARAMETER for a bad array or size, else
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload; sizeInfo is never set.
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
