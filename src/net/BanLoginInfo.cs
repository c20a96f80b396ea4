/*
 * Holds an Int32 expiry value and a reason string kept as zero-terminated bytes in a buffer of up
 * to 256 bytes, and converts them to and from bytes through the TDR buffer types. The byte[]
 * overloads of pack, unpack, load and getSizeInfo check the caller's array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and forward to the buffer overloads that do the work. pack and unpack
 * share a layout in which the reason carries a length prefix. load reads a fixed 256-byte reason
 * with no prefix, after calling disableEndian on the read buffer. visualize renders both fields as
 * text, and getSizeInfo reports that no size is available.
 */
using System;
using tsf4g_tdr_csharp;

namespace net
{
    //封号信息
    public class BanLoginInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
    	public BanLoginInfo()
    	{
    		// The reason buffer starts at its full 256-byte capacity; pack measures the string
    		// inside it with cstrlen, and load keeps an array of this size.
    		szBanReason=new Byte[LENGTH_szBanReason];
    	}
        /// <summary>
        /// Both version bounds are 1, so every normalized cutVer becomes 1 and the
        /// TDR_ERR_CUTVER_TOO_SMALL branches below are not reached.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public Int32 iBanExpireTime;                                        //封号时间
        /// <summary>
        /// The capacity includes the zero terminator, so pack accepts at most 255 string bytes.
        /// </summary>
        public static readonly UInt32 LENGTH_szBanReason  =  256;
        public Byte[] szBanReason;                                          //封号理由
    
        /// <summary>
        /// Only reports success; the values set by the constructor are left as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;  
            
            return iRet;
        }
    
        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or when size exceeds
        /// its length. On success, buffer takes the write buffer's begin pointer and usedSize gets
        /// the number of bytes written; on failure neither is assigned.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, means the current version; unpack and load
            // repeat the same normalization.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(this.iBanExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // Records where the length prefix goes and reserves four bytes for it, because the
            // string length is only known after the bytes are written.
            int szBanReasonSizePos = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int szBanReasonrSize = destBuf.getUsedSize();
            int szBanReasonStrCount;
            int szBanReasonMaxStrCount;
            // Counts the bytes before the first zero. A count above 255 returns
            // TDR_ERR_STR_LEN_TOO_BIG, but by then the expiry value and the reserved prefix are
            // already in the buffer.
            szBanReasonStrCount = TdrTypeUtil.cstrlen(this.szBanReason);
            szBanReasonMaxStrCount = (int)(LENGTH_szBanReason - 1);
            if (szBanReasonStrCount > szBanReasonMaxStrCount)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
            }
            
            iRet =destBuf.writeCString(this.szBanReason, szBanReasonStrCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The terminator is written separately, since only the counted bytes were copied.
            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // The prefix counts the string bytes plus the terminator: for the reason "abc", three
            // bytes and a zero are written, so 4 is stored back at the reserved position.
            UInt32 szBanReasonActualSize = (UInt32)(destBuf.getUsedSize() - szBanReasonrSize);
            iRet = destBuf.writeUInt32(szBanReasonActualSize, szBanReasonSizePos);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Uses the same array checks as pack; usedSize is set from the read buffer whether or not
        /// unpacking succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize  = srcBuf.getUsedSize();
            
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iBanExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            
            UInt32 szBanReasonActualSize = 0;
            // Reads the length prefix that pack wrote and requires at least that many bytes to
            // remain in the buffer.
            iRet = srcBuf.readUInt32(ref szBanReasonActualSize);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            if ((int)szBanReasonActualSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The reason array is grown only when the declared length exceeds it, and then to
            // exactly that length; a length above 256 is rejected.
            if((int)szBanReasonActualSize > this.szBanReason.GetLength(0))
            {
                if( szBanReasonActualSize <= LENGTH_szBanReason )
                {
                    this.szBanReason = new Byte[szBanReasonActualSize];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A zero length cannot hold even the terminator, so it is refused before any bytes are
            // read.
            if (1 > szBanReasonActualSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
            }
            iRet = srcBuf.readCString(ref this.szBanReason,(int)szBanReasonActualSize);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The last byte read must be a zero, and cstrlen plus one must equal the declared
            // length, so a zero inside the string is refused: a prefix of 4 with bytes 'a', 0,
            // 'b', 0 gives 1 + 1 = 2, not 4, and returns TDR_ERR_STR_LEN_CONFLICT.
            if (this.szBanReason[szBanReasonActualSize-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iActualLen = TdrTypeUtil.cstrlen(this.szBanReason) + 1;
            if (szBanReasonActualSize != iActualLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize  = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Reads the fixed layout: the Int32 expiry, then all 256 reason bytes, with no length
        /// prefix and no terminator checks. disableEndian is called on the caller's read buffer
        /// before any field is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iBanExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int iBanReasonUsedCount = (int)LENGTH_szBanReason;
            // A reason array shorter than 256 bytes is replaced by a full-size one so the
            // fixed-width read fits.
            if(this.szBanReason.GetLength(0) < iBanReasonUsedCount )
            {
                this.szBanReason = new Byte[LENGTH_szBanReason];
            }
            iRet = srcBuf.readCString(ref this.szBanReason,iBanReasonUsedCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Renders into a new TdrVisualBuf and returns its text even if rendering stopped on an
        /// error, so buffer may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {            
            TdrVisualBuf destBufReference = new TdrVisualBuf();
            
            TdrError.ErrorType ret = this.visualize(ref destBufReference, indent, separator);
            
            buffer = destBufReference.getVisualBuf();
            
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The expiry is printed in decimal and the reason through printString, each under its
            // bracketed field name.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBanExpireTime]", "{0:d}", this.iBanExpireTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBanReason]", this.szBanReason);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Checks size against the array length, then forwards to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers
        /// cannot get a size from this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;;
        }
    };
}
