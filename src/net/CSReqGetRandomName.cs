/*
 * Carries one byte, bGender, through TDR packing, unpacking, loading and text rendering. Each
 * byte-array entry point validates the array, wraps it in a TdrWriteBuf or TdrReadBuf and calls
 * the buffer overload. That overload settles the cut version and then moves the single byte. load
 * behaves like unpack, except that it first calls disableEndian on the read buffer. The packed
 * form is exactly one byte.
 */
namespace net
{
    public class CSReqGetRandomName : IPackable, IUnpackable , tsf4g_csharp_interface
    {
        /// <summary>
        /// Cut version bounds; both are 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// The value is copied as is with no range check, so any byte value from 0 to 255 packs and
        /// unpacks.
        /// </summary>
        public byte bGender;
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            return terrno;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // A null array, an empty array, or a size beyond the array length fails before any
            // buffer is built.
            if (buffer == null  ||  buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf  destBuf = new TdrWriteBuf(ref buffer, size);
        
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
                
            // buffer and usedSize change only on success; usedSize is then 1.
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
            
            // 0 and any value above 1 become 1, and 1 stays 1. With these constants the too-small
            // branch below cannot be taken.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            // The single byte is the whole message; a write error is passed back unchanged.
            terrno = destBuf.writeUInt8(this.bGender);
            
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
                
            // usedSize is assigned on failure as well, so it reflects how far the read buffer got
            // before the error.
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
            
            
            // Reads straight into the field; there is nothing else to decode.
            terrno  = srcBuf.readUInt8(ref this.bGender);
            
            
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
            // Apart from this call, load matches unpack step for step.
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
            
            
            terrno  = srcBuf.readUInt8(ref this.bGender);
            
            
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
            
            // buffer receives the rendered text even when printVariable fails.
            buffer = destBuf.getVisualBuf();
            
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
            // Decimal output under the label [bGender].
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", this.bGender);
            
            if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            
            return terrno;
        }
        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversized size.
        /// Otherwise it returns the overload's TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo stays as
        /// passed in.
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
